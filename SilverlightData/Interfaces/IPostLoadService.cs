namespace Diagram.Data.SilverlightData.Interfaces
{
    /// <summary>
    /// Loads its data from the diagram service once the page is loaded.
    /// </summary>
    public interface IPostLoadService
    {
        /// <summary>
        /// Starts the load through the service.
        /// </summary>
        void PostLoad(IServiceClient service);
    }
}
