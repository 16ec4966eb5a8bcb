// Stand-in for the Silverlight plug-in runtime: the members DDSDemo calls, and the plug-in's part
// (Application.Run). It parses no XAML, binds nothing and draws nothing.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>
        /// Finds the XAML embedded in the assembly that "/Assembly;component/Path" names; no tree is built from it.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            if (Assembly.Load(parts[0]).GetManifestResourceInfo(parts[1]) == null)
                throw new ArgumentException("No resource " + resourceLocator, nameof(resourceLocator));
        }

        /// <summary>
        /// The plug-in's part: loads the application from the page at source, raises Startup, runs the
        /// dispatcher's queued work and raises Exit. An exception goes to UnhandledException first and
        /// is thrown on only when not handled.
        /// </summary>
        public void Run(Uri source)
        {
            Host.Source = source;
            Guard(() => Startup?.Invoke(this, new StartupEventArgs()));
            while (Deployment.Current.Dispatcher.Queue.TryDequeue(out Action work))
                Guard(work);
            Guard(() => Exit?.Invoke(this, EventArgs.Empty));
        }

        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
                UnhandledException?.Invoke(this, e);
                if (!e.Handled)
                    throw;
            }
        }
    }

    public class SilverlightHost
    {
        public Uri Source { get; set; }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject)
        {
            ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        public object DataContext { get; set; }

        /// <summary>No element tree is built, so no name is found.</summary>
        public object FindName(string name)
        {
            return null;
        }
    }
}

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
    }

    public class UserControl : Control
    {
    }

    public class Grid : FrameworkElement
    {
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal Queue<Action> Queue { get; } = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    /// <summary>The page's script engine: the script is written to standard error.</summary>
    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
