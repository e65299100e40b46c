// A stand-in for the diagram web service, which is not part of this project: it answers
// GetAliases from a desktops XML in place of the real service.
using Diagram.Data.SilverlightData.Interfaces;
using System;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Diagram.Stubs
{
    /// <summary>
    /// Service client over a desktops XML.
    /// </summary>
    public class ServiceClient : IServiceClient
    {
        XElement desktops;

        public ServiceClient(XElement desktops)
        {
            this.desktops = desktops;
        }

        /// <summary>
        /// Answers the Items of the desktops named in the request, off the calling thread.
        /// </summary>
        public IAsyncResult BeginExecute(String method, String request, AsyncCallback callback, Object state)
        {
            Task<String> task = Task.Factory.StartNew(delegate(Object s)
            {
                XElement req = XElement.Parse(request);
                XElement res = XElement.Parse("<Response/>");
                foreach (XElement desktop in desktops.Elements("Desktop"))
                {
                    if ((String)desktop.Attribute("Name") == (String)req.Attribute("Desktop")
                        && (String)desktop.Attribute("Aliases") == (String)req.Attribute("Aliases"))
                    {
                        res.Add(desktop.Elements("Item"));
                    }
                }
                return res.ToString();
            }, state);
            task.ContinueWith(delegate(Task<String> t)
            {
                callback(t);
            });
            return task;
        }

        public String EndExecute(IAsyncResult result)
        {
            return ((Task<String>)result).Result;
        }
    }
}
