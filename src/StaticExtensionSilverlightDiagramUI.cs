using Diagram.Data.SilverlightData;
using Diagram.Data.SilverlightData.Interfaces;
using System.Windows;
using System.Windows.Controls;

namespace Diagram.UI.SilverlightDiagramUI
{
    /// <summary>
    /// Extensions that need the element tree.
    /// </summary>
    public static class StaticExtensionSilverlightDiagramUI
    {
        /// <summary>
        /// Gives the consumer, and the service responses, the first error handler among the
        /// children of a panel above the consumer.
        /// </summary>
        public static void FindErrorHandler(this IErrorHandlerConsumer consumer)
        {
            for (FrameworkElement e = consumer as FrameworkElement; e != null; e = e.Parent as FrameworkElement)
            {
                Panel panel = e as Panel;
                if (panel == null)
                {
                    continue;
                }
                foreach (UIElement child in panel.Children)
                {
                    IErrorHandler handler = child as IErrorHandler;
                    if (handler != null)
                    {
                        consumer.ErrorHandler = handler;
                        StaticExtensionSilverlightData.ErrorHandler = handler;
                        return;
                    }
                }
            }
        }
    }
}
