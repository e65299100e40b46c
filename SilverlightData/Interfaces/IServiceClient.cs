using System;

namespace Diagram.Data.SilverlightData.Interfaces
{
    /// <summary>
    /// Asynchronous client of the diagram service.
    /// </summary>
    public interface IServiceClient
    {
        /// <summary>
        /// Starts the method with the request; the callback gets the result whose AsyncState is state.
        /// </summary>
        IAsyncResult BeginExecute(String method, String request, AsyncCallback callback, Object state);

        /// <summary>
        /// Gives the answer of the call.
        /// </summary>
        String EndExecute(IAsyncResult result);
    }
}
