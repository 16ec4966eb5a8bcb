#pragma warning disable 1591

namespace DDSDemo {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    
    
    public partial class MainPage : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.Grid LayoutRoot;

        internal Telerik.Windows.Controls.RadChart RadChart1;
        
        internal Telerik.Windows.Controls.Charting.ChartLegend MyLegend;
        
        private bool _contentLoaded;
        
		/// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/DDSDemo;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.RadChart1 = ((Telerik.Windows.Controls.RadChart)(this.FindName("RadChart1")));
            this.MyLegend = ((Telerik.Windows.Controls.Charting.ChartLegend)(this.FindName("MyLegend")));
        }
    }
}
