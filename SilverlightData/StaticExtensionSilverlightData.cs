using Diagram.Data.SilverlightData.Interfaces;
using System;
using System.Xml.Linq;

namespace Diagram.Data.SilverlightData
{
    /// <summary>
    /// Extensions for requests and error reports.
    /// </summary>
    public static class StaticExtensionSilverlightData
    {
        /// <summary>
        /// The handler that shows the errors of service responses, or null.
        /// </summary>
        public static IErrorHandler ErrorHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Stores the desktop's name on the request.
        /// </summary>
        public static void SetDesktop(this XElement x, String desktop)
        {
            x.SetAttributeValue("Desktop", desktop);
        }

        /// <summary>
        /// Stores the aliases' name on the request.
        /// </summary>
        public static void SetAliases(this XElement x, String aliases)
        {
            x.SetAttributeValue("Aliases", aliases);
        }

        /// <summary>
        /// Hands the response to the error handler.
        /// </summary>
        public static void ShowErrorReport(this XElement x)
        {
            if (ErrorHandler != null)
            {
                ErrorHandler.ShowErrorReport(x);
            }
        }

        /// <summary>
        /// Hands a report of the exception to the consumer's error handler.
        /// </summary>
        public static void ShowError(this IErrorHandlerConsumer consumer, Exception exception)
        {
            IErrorHandler handler = consumer.ErrorHandler;
            if (handler == null)
            {
                return;
            }
            XElement report = XElement.Parse("<Response/>");
            report.Add(new XElement("Errors", new XElement("Level", "Error"),
                new XElement("Message", exception.Message), new XElement("Value", exception.GetType().Name)));
            handler.ShowErrorReport(report);
        }
    }
}
