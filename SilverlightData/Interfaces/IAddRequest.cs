using System.Xml.Linq;

namespace Diagram.Data.SilverlightData.Interfaces
{
    /// <summary>
    /// Adds its values to a save request.
    /// </summary>
    public interface IAddRequest
    {
        /// <summary>
        /// Adds the values as children of the request.
        /// </summary>
        void Add(XElement x);
    }
}
