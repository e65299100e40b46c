/*
 * Checks that error reports reach an error handler, or are dropped when none is set. The test
 * class acts as both handler and consumer, so any report it receives lands in a field that each
 * test then inspects.
 */
using Diagram.Data.SilverlightData;
using Diagram.Data.SilverlightData.Interfaces;
using System;
using System.Xml.Linq;
using Xunit;

namespace Diagram.Tests
{
    /// <summary>
    /// The error paths: reports reach their handler, or nothing happens without one.
    /// </summary>
    public class ErrorReportTests : IErrorHandler, IErrorHandlerConsumer
    {
        /// <summary>
        /// Only the handler callback sets this, so it stays null when no report arrives.
        /// </summary>
        XElement shown;

        public IErrorHandler ErrorHandler
        {
            get;
            set;
        }

        void IErrorHandler.ShowErrorReport(XElement xe)
        {
            shown = xe;
        }

        [Fact]
        public void ShowErrorReportsTheExceptionToTheConsumersHandler()
        {
            // Registers this instance so that ShowError finds a handler through the consumer.
            ErrorHandler = this;
            this.ShowError(new FormatException("bad Number"));
            XElement error = Assert.Single(shown.Elements("Errors"));
            Assert.Equal("Error", error.Element("Level").Value);
            Assert.Equal("bad Number", error.Element("Message").Value);
            Assert.Equal("FormatException", error.Element("Value").Value);
        }

        [Fact]
        public void ShowErrorReportHandsTheResponseToTheFoundHandler()
        {
            StaticExtensionSilverlightData.ErrorHandler = this;
            XElement response = XElement.Parse("<Response><Errors><Message>m</Message></Errors></Response>");
            response.ShowErrorReport();
            // Cleared before the assertion so that a failing assert cannot leave the static
            // handler set for other tests.
            StaticExtensionSilverlightData.ErrorHandler = null;
            Assert.Same(response, shown);
        }

        [Fact]
        public void WithoutHandlerNothingIsShown()
        {
            // Neither the consumer's handler nor the static handler is set here, so both calls are
            // expected to show nothing.
            this.ShowError(new FormatException());
            XElement.Parse("<Response><Errors/></Response>").ShowErrorReport();
            Assert.Null(shown);
        }
    }
}
