namespace Diagram.Data.SilverlightData.Interfaces
{
    /// <summary>
    /// Reports its errors to an error handler.
    /// </summary>
    public interface IErrorHandlerConsumer
    {
        /// <summary>
        /// The handler of the errors, or null.
        /// </summary>
        IErrorHandler ErrorHandler
        {
            get;
            set;
        }
    }
}
