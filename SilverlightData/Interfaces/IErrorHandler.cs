using System.Xml.Linq;

namespace Diagram.Data.SilverlightData.Interfaces
{
    /// <summary>
    /// Shows the errors of a report.
    /// </summary>
    public interface IErrorHandler
    {
        /// <summary>
        /// Shows each Errors child of the report.
        /// </summary>
        void ShowErrorReport(XElement xe);
    }
}
