// The plug-in's part: starts DDSDemo.App as loaded from the page address given, then prints the
// products that the root visual's DataContext holds, a line each: ProductName, a tab, UnitPrice.
using System;
using System.Collections.Generic;
using System.Windows;
using DDSDemo.Web;

DDSDemo.App app = new DDSDemo.App();
app.Run(new Uri(args[0]));
if (app.RootVisual is FrameworkElement { DataContext: IEnumerable<Product> products })
    foreach (Product product in products)
        Console.WriteLine(product.ProductName + "\t" + product.UnitPrice);
