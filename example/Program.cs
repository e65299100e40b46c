using Diagram.Data.SilverlightData.Interfaces;
using Diagram.Stubs;
using Diagram.UI.SilverlightDiagramUI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace Diagram.Example
{
    /// <summary>
    /// Plays the host page: loads the alias control from the stand-in service and shows its save request.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Arguments: the desktops file, the desktop and the aliases name.
        /// </summary>
        [STAThread]
        public static void Main(String[] args)
        {
            IServiceClient service = new ServiceClient(XElement.Load(args[0]));
            SilverlightControlAlias alias = new SilverlightControlAlias();
            alias.Desktop = args[1];
            alias.Aliases = args[2];
            Button save = new Button();
            save.Content = "Save";
            StackPanel panel = new StackPanel();
            panel.Children.Add(alias);
            panel.Children.Add(save);
            panel.Children.Add(new SilverlightControlErrorHandler());
            Window window = new Window();
            window.Content = panel;
            window.Loaded += delegate
            {
                ((IPostLoadService)alias).PostLoad(service);
            };
            save.Click += delegate
            {
                XElement request = XElement.Parse("<Request/>");
                ((IAddRequest)alias).Add(request);
                MessageBox.Show(request.ToString());
            };
            new Application().Run(window);
        }
    }
}
