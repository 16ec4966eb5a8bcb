/*
 * Runs the DDSDemo client against the site, which runs as a separate process. The tests cover
 * Product's checks on its values and its change notices, how failures are reported to the page,
 * WebContext.Current, the binding of the loaded products to MainPage, and merging when products
 * are loaded again. The class shares one Site, so each test that reads products first sets the
 * table's rows with SetProducts. Console.SetError captures what the app sends to the page's script
 * engine, which writes to standard error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using DDSDemo;
using DDSDemo.Web;
using Xunit;

// Application.Current, the dispatcher and the page are process-wide: these tests run one after another.
public class AppTests : IClassFixture<Site>
{
    private readonly Site site;

    public AppTests(Site site)
    {
        this.site = site;
    }

    /// <summary>
    /// Binding to port 0 makes the system choose an unused loopback port; the port is read and then
    /// released for the caller to use.
    /// </summary>
    internal static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void ProductRefusesValuesAgainstItsRules()
    {
        Product product = new Product { ProductID = 7, ProductName = "Chai", QuantityPerUnit = "10 boxes" };
        Assert.Equal(7, product.ProductID);
        // A null name, a 41-character name and a 21-character quantity are each refused, and a
        // refused value leaves the old one in place.
        Assert.Throws<ValidationException>(() => product.ProductName = null);
        Assert.Throws<ValidationException>(() => product.ProductName = new string('x', 41));
        Assert.Throws<ValidationException>(() => product.QuantityPerUnit = new string('x', 21));
        Assert.Equal("Chai", product.ProductName);
        Assert.Equal("10 boxes", product.QuantityPerUnit);

        int changes = 0;
        product.PropertyChanged += (sender, e) => changes++;
        // Setting a name equal to the current one raises no PropertyChanged, while a new valid
        // name of 40 characters raises exactly one.
        product.ProductName = "Chai";
        Assert.Equal(0, changes);
        product.ProductName = new string('x', 40);
        Assert.Equal(1, changes);
    }

    [Fact]
    public void FailuresInTheRunningAppAreReportedToThePageAndTheAppGoesOn()
    {
        StringWriter page = new StringWriter();
        Console.SetError(page);
        App app = new App();
        // Work queued before Run is executed by Run's dispatcher loop; the report shows its
        // message's double quote as a single quote and its CR LF as \n.
        Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("a \"quoted\"\r\nline"));

        // Nothing listens on a fresh free port, so loading the products fails with connection
        // refused; this is reported as well, and Run still returns.
        app.Run(new Uri("http://127.0.0.1:" + FreePort() + "/"));

        string reported = page.ToString();
        Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted'\\nline", reported);
        Assert.Contains("throw new Error(\"Unhandled Error in Silverlight Application Connection refused", reported);
    }

    [Fact]
    public void WebContextCurrentIsTheOneCreated()
    {
        WebContext context = new WebContext();
        Assert.Same(context, WebContext.Current);
    }

    [Fact]
    public void TheFirstTenProductsOfTheSiteAreBound()
    {
        // The names run from Product 12 down to Product 1, so the first ten in table order are
        // Product 12 to Product 3, and the first is priced 1.
        string[] names = Enumerable.Range(1, 12).Select(i => "Product " + i).Reverse().ToArray();
        site.SetProducts(names);
        StringWriter page = new StringWriter();
        Console.SetError(page);
        App app = new App();

        app.Run(site.Address);

        MainPage mainPage = Assert.IsType<MainPage>(app.RootVisual);
        IEnumerable<Product> products = Assert.IsAssignableFrom<IEnumerable<Product>>(mainPage.DataContext);
        Assert.Equal(names.Take(10), products.Select(product => product.ProductName));
        Assert.Equal(1m, products.First().UnitPrice);
        Assert.Empty(page.ToString());
    }

    [Fact]
    public void NoProductsLeavesTheChartUnbound()
    {
        // An empty table loads no rows.
        site.SetProducts();
        StringWriter page = new StringWriter();
        Console.SetError(page);
        App app = new App();

        app.Run(site.Address);

        Assert.Null(Assert.IsType<MainPage>(app.RootVisual).DataContext);
        Assert.Empty(page.ToString());
    }

    [Fact]
    public void LoadingAgainKeepsOneProductPerProductIDAndItsKey()
    {
        site.SetProducts("Chai", "Chang");
        // The relative address resolves against the site's address to DDSDemo.Web.DomainService1,
        // with its dots written as dashes.
        DomainService1 service = new DomainService1(new Uri(site.Address, "DDSDemo-Web-DomainService1.svc"));

        service.Load(service.GetProductsQuery());
        Product chai = service.Products.First();
        // The second load fetches the same two rows, but merging by identity keeps the first
        // objects, so the count stays 2 and Chai is the same instance.
        service.Load(service.GetProductsQuery());

        Assert.Equal(2, service.Products.Count);
        Assert.Same(chai, service.Products.First());
        // Once the entity is in a set, its key can no longer be changed.
        Assert.Throws<InvalidOperationException>(() => chai.ProductID = 99);
    }
}
