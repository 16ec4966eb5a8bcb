/*
 * Starts an asynchronous product load when the page is built and binds the first ten loaded
 * products as the page's data context.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DDSDemo.Web;

namespace DDSDemo
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            DomainService1 service = new DomainService1();
            service.PropertyChanged += new PropertyChangedEventHandler(service_PropertyChanged);
            service.Load(service.GetProductsQuery());
        }

        void service_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            DomainService1 service = sender as DomainService1;
            // Fires on any property change; only a finished load with products replaces the data
            // context.
            if (!service.IsLoading && service.Products.Count > 0)
                this.DataContext = service.Products.Take(10);
        }

    }
}
