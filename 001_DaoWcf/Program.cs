using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading;

namespace DaoWcf
{
    /// <summary>
    /// Hosts PopDataService at the endpoint in App.config, in place of IIS, and answers
    /// /clientaccesspolicy.xml at the root of that address as IIS did from the site's root.
    /// </summary>
    class Program
    {
        static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(PopDataService)))
            {
                host.Open();
                Uri address = host.Description.Endpoints[0].Address.Uri;
                using (WebServiceHost policyHost = new WebServiceHost(typeof(ClientAccessPolicy), new Uri(address, "/")))
                {
                    policyHost.Open();
                    Console.WriteLine("PopDataService at " + address);
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }
    }

    [ServiceContract]
    public class ClientAccessPolicy
    {
        [OperationContract, WebGet(UriTemplate = "clientaccesspolicy.xml")]
        public Stream Get()
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "text/xml";
            return File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "clientaccesspolicy.xml"));
        }
    }
}
