/*
 * The maker's update server, which answers the support and version checks of the console. Its
 * address is the machine setting "Update Server" (registry); it ends with a slash.
 */
using System.IO;
using System.Net;
using OverseerLib;

namespace Overseer
{
    internal static class UpdateServer
    {
        public static string Address
        {
            get { return OverseerApp.GetInstance().ral.GetStringValue("Update Server", "http://www.vendor.example/"); }
        }

        /// <summary>
        /// The text of the page pPage (relative to Address); throws when the server can't be reached.
        /// </summary>
        public static string Ask(string pPage)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Address + pPage);
            request.Timeout = 10000;
            request.Proxy = OverseerApp.GetInstance().GetProxy();
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException we)
            {
                if (null != we.Response)
                {
                    we.Response.Close();
                }
                throw;
            }
        }
    }
}
