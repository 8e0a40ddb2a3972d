/*
 * Runs one HTTP GET check against a configured web resource and turns the outcome into a
 * ResourceCheckResult. CoreTest builds the request from the ResourceHTTP settings and attaches
 * credentials when the resource has them. When the resource ignores SSL warnings, CoreTest
 * registers the request in a shared static list that a process-wide certificate validation
 * callback consults, and removes it once GetResponse returns or throws. A 200 response is then
 * judged against the configured FailIf rule: response time, certificate expiry, or whether the
 * body contains a text. Web and other exceptions become Failure results instead of propagating;
 * thread aborts are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Cache;

namespace OverseerLib
{
    public class HTTPTester : ResourceTester
    {
        /// <summary>
        /// Casts the base class's _Resource to ResourceHTTP; the constructor takes a ResourceHTTP
        /// and hands it to the base.
        /// </summary>
        private ResourceHTTP _ResourceHTTP { get { return (ResourceHTTP)_Resource; } }

        public HTTPTester(ResourceHTTP pResource) : base (pResource) { }

        /// <summary>
        /// Handler attached once to ServicePointManager.ServerCertificateValidationCallback, which
        /// applies to the whole process. It stays non-null afterwards, so later checks do not
        /// attach it again; it is read and written only under the _IgnoreSSLRequests lock.
        /// </summary>
        private static System.Net.Security.RemoteCertificateValidationCallback fm;

        /// <summary>
        /// Requests in flight whose resource ignores SSL warnings. The list is shared by all
        /// HTTPTester instances and threads, so every access locks the list itself.
        /// </summary>
        private static readonly List<HttpWebRequest> _IgnoreSSLRequests = new List<HttpWebRequest>();

        // Accepts certificate errors only for requests whose resource is set to ignore SSL warnings.
        private static bool AcceptIgnoredCertificate(
              object sender,
              System.Security.Cryptography.X509Certificates.X509Certificate certificate,
              System.Security.Cryptography.X509Certificates.X509Chain chain,
              System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // A certificate with no policy errors is accepted for every request, whether or not it
            // is in the list.
            if (System.Net.Security.SslPolicyErrors.None == sslPolicyErrors)
            {
                return true;
            }
            // The callback is global, so sender may be a request made elsewhere or not an
            // HttpWebRequest at all; such senders get no exemption.
            HttpWebRequest request = sender as HttpWebRequest;
            if (null == request)
            {
                return false;
            }
            lock (_IgnoreSSLRequests)
            {
                // Contains matches the exact request object added in CoreTest, so certificate
                // errors on any other request are still rejected.
                return _IgnoreSSLRequests.Contains(request);
            }
        }

        // Allows responses whose headers violate the HTTP protocol to be parsed.
        private static Boolean SetUseUnsafeHeaderParsing(Boolean b)
        {
            // Get the assembly that contains the internal class
            System.Reflection.Assembly aNetAssembly = System.Reflection.Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
            // Each lookup can yield null if the running framework lacks this internal type,
            // property or field; any miss falls through to return false instead of throwing.
            if (aNetAssembly != null)
            {
                // Use the assembly in order to get the internal type for the internal class
                Type tSettingsSectionInternal = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
                if (tSettingsSectionInternal != null)
                {
                    // Use the internal static property to get an instance of the internal settings class.
                    object oSettingsSectionInternal = tSettingsSectionInternal.InvokeMember("Section",
                      System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, null, new object[] { });
                    if (oSettingsSectionInternal != null)
                    {
                        // Locate the private bool field that tells the framework if unsafe header parsing is allowed
                        System.Reflection.FieldInfo fiuseUnsafeHeaderParsing = tSettingsSectionInternal.GetField("useUnsafeHeaderParsing",
                          System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        if (fiuseUnsafeHeaderParsing != null)
                        {
                            // Writes into the framework's shared settings instance, so the setting
                            // takes effect for the whole process, not only for this tester's
                            // requests.
                            fiuseUnsafeHeaderParsing.SetValue(oSettingsSectionInternal, b);
                            return true;
                        }
                    }
                }
            }
            // In case something goes wrong
            return false;
        }

 
        /// <summary>
        /// Performs the check. Every path that does not throw sets State together with strError or
        /// strInteractiveText, and dData carries the response time in milliseconds once a 200 is
        /// received.
        /// </summary>
        protected override ResourceCheckResult CoreTest()
        {
            // Called before every check; the return value is ignored, so the check still runs if
            // the setting could not be changed.
            SetUseUnsafeHeaderParsing(true);
            OverseerLog.Write("Checking {0}",_ResourceHTTP.URL);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                string strURL = _ResourceHTTP.URL;
                if (! strURL.Contains("://"))
                {
                    strURL = string.Format("http://{0}",strURL);
                    OverseerLog.Write("Adding http:// to {0} to make it {1}", _ResourceHTTP.URL, strURL);
                }
                // The start time is taken before the request is created, so the measured duration
                // includes request setup, proxy use and connecting as well as the server's reply.
                DateTime dtUse = DateTime.Now;
                OverseerLog.Write("Creating Request...");
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(strURL);
                req.Method = "GET";
                req.UserAgent = "Overseer/5.x (http://www.product-site.example/)";
                // Default timeout of 10 s, replaced below when the response-time rule is selected.
                req.Timeout = 10000;
                req.Proxy = OverseerApp.GetInstance(null).GetProxy();
                // Bypasses caches so each check reaches the server and the timing reflects a real
                // round trip.
                req.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                req.AllowAutoRedirect = _ResourceHTTP.AllowRedirects;
                // A new, empty cookie container per check, so no cookies carry over from one check
                // to the next.
                req.CookieContainer = new CookieContainer();
                if (_ResourceHTTP.FailIf == ResourceHTTP.FailType.HighResponseTime)
                {
                    // Allows 10 s beyond the limit so a slow reply still completes and is reported
                    // as too slow instead of timing out; e.g. a limit of 2000 ms gives a 12000 ms
                    // timeout.
                    req.Timeout = _ResourceHTTP.ResponseTimeout + 10000;
                }
                // A PasswordID of zero or less means no credentials are sent.
                if (_ResourceHTTP.PasswordID > 0)
                {
                    OverseerLog.Write("Setting authentication information...");
                    Credential cred = Credential.GetByID(_ResourceHTTP.PasswordID);
                    string strUsername = cred.Username;
                    string strDomain = null;
                    // A name with a backslash is split there: 'DOM\name' gives domain 'DOM' and
                    // user 'name'. Only the first two segments are used, so 'A\B\C' gives domain
                    // 'A' and user 'B'.
                    if (cred.Username.Contains("\\"))
                    {
                        strUsername = cred.Username.Split("\\".ToCharArray())[1].Trim();
                        strDomain = cred.Username.Split("\\".ToCharArray())[0].Trim();
                    }
                    if (null == strDomain)
                    {
                        req.Credentials = new NetworkCredential(strUsername, cred.Password);
                    }
                    else
                    {
                        req.Credentials = new NetworkCredential(strUsername, cred.Password, strDomain);
                    }
                }
                if (_ResourceHTTP.IgnoreSSLWarnings)
                {
                    OverseerLog.Write("Ignoring SSL Warnings");
                    lock (_IgnoreSSLRequests)
                    {
                        // The callback is attached on the first request that ignores SSL warnings
                        // and is never detached.
                        if (null == fm)
                        {
                            fm = new System.Net.Security.RemoteCertificateValidationCallback(AcceptIgnoredCertificate);
                            System.Net.ServicePointManager.ServerCertificateValidationCallback += fm;
                        }
                        // The request must be in the list before GetResponse, because the TLS
                        // handshake that invokes the callback happens inside that call.
                        _IgnoreSSLRequests.Add(req);
                    }
                }

                OverseerLog.Write("Getting Response...");
                HttpWebResponse webResponse;
                // The finally removes the request whether GetResponse succeeds or throws, so the
                // list does not grow and the exemption ends with this call.
                try
                {
                    webResponse = (HttpWebResponse)req.GetResponse();
                }
                finally
                {
                    lock (_IgnoreSSLRequests)
                    {
                        _IgnoreSSLRequests.Remove(req);
                    }
                }
                // Disposing the response releases its connection.
                using (HttpWebResponse response = webResponse)
                {
                    OverseerLog.Write("Response Complete");
                    // Any other status that GetResponse returns without throwing, e.g. 204, goes
                    // to the failure branch at the end with the server's status description.
                    if (HttpStatusCode.OK == response.StatusCode)
                    {
                        // Whole milliseconds since the start time; e.g. 350.6 ms becomes 351.
                        int iDuration = Convert.ToInt32(DateTime.Now.Subtract(dtUse).TotalMilliseconds);
                        ret.dData = iDuration;
                        // Strictly greater: a duration equal to the limit passes.
                        if (_ResourceHTTP.FailIf == ResourceHTTP.FailType.HighResponseTime && iDuration > _ResourceHTTP.ResponseTimeout)
                        {
                            ret.State = ResourceState.Failure;
                            ret.strError = string.Format("Web server responded in {0}ms, which exceeds the configured limit of {1}ms", iDuration, _ResourceHTTP.ResponseTimeout);

                        }
                        else if (_ResourceHTTP.FailIf == ResourceHTTP.FailType.SSLCertificateExpires)
                        {
                            // Taken from the request's ServicePoint, so it is null when the
                            // connection used no certificate, such as plain HTTP.
                            System.Security.Cryptography.X509Certificates.X509Certificate cert = req.ServicePoint.Certificate;
                            if (null == cert)
                            {
                                ret.State = ResourceState.Failure;
                                ret.strError = "Certificate not in use!";
                            }
                            else
                            {
                                // Both dates are parsed from the certificate's date strings using
                                // the current culture.
                                DateTime dtEffective = DateTime.Parse(cert.GetEffectiveDateString());
                                DateTime dtExpiration = DateTime.Parse(cert.GetExpirationDateString());
                                // Whole days left, rounded: 29.6 days gives 30. An expired
                                // certificate gives a negative count, which falls into the failure
                                // branch below whenever Days is zero or more.
                                int iDays = Convert.ToInt32(Math.Round(dtExpiration.Subtract(DateTime.Now).TotalDays, 0));
                                // A certificate that is not yet valid fails before the expiry
                                // window is checked.
                                if (dtEffective > DateTime.Now)
                                {
                                    ret.State = ResourceState.Failure;
                                    ret.strError = string.Format("Certificate not valid until {0:d}", dtEffective);
                                }
                                else if (iDays <= _ResourceHTTP.Days)
                                {
                                    ret.State = ResourceState.Failure;
                                    ret.strError = string.Format("Certificate expires in {0} days on {1:d}", iDays, dtExpiration);
                                }
                                else
                                {
                                    ret.State = ResourceState.Success;
                                    ret.strInteractiveText = string.Format("Certificate expires in {0} days on {1:d}", iDays, dtExpiration);
                                }
                            }
                        } 
                        else if (_ResourceHTTP.FailIf == ResourceHTTP.FailType.ResponseContains)
                        {
                            string strResponse = this.GetResponseString(response.GetResponseStream());
                            // Case-insensitive search from index 0, where -1 means not found.
                            // Under ResponseContains, finding the text is the failure.
                            if (-1 == strResponse.IndexOf(_ResourceHTTP.ResponseText, 0, StringComparison.InvariantCultureIgnoreCase))
                            {
                                ret.State = ResourceState.Success;
                                ret.strInteractiveText = string.Format("Response text does not contain '{0}'", _ResourceHTTP.ResponseText);
                            }
                            else
                            {
                                ret.State = ResourceState.Failure;
                                ret.strError = string.Format("Response text contains '{0}'", _ResourceHTTP.ResponseText);
                            }
                        }
                        else if (_ResourceHTTP.FailIf == ResourceHTTP.FailType.ResponseDoesNotContain)
                        {
                            string strResponse = this.GetResponseString(response.GetResponseStream());
                            // The reverse of the branch above: a missing text is the failure.
                            if (-1 == strResponse.IndexOf(_ResourceHTTP.ResponseText, 0, StringComparison.InvariantCultureIgnoreCase))
                            {
                                ret.State = ResourceState.Failure;
                                ret.strError = string.Format("Response text does not contain '{0}'", _ResourceHTTP.ResponseText);
                            }
                            else
                            {
                                ret.State = ResourceState.Success;
                                ret.strInteractiveText = string.Format("Response text contains '{0}'", _ResourceHTTP.ResponseText);
                            }
                        }
                        else
                        {
                            // Reached for a HighResponseTime check within its limit and for any
                            // other FailIf value; a 200 alone counts as success.
                            ret.State = ResourceState.Success;
                            ret.dData = iDuration;
                            ret.strInteractiveText = string.Format("Web server responded with status code {0} in {1}ms", response.StatusCode, iDuration);
                        }
                    }
                    else
                    {
                        ret.State = ResourceState.Failure;
                        ret.strError = response.StatusDescription;
                    }
                }
            }
            catch (WebException we)
            {
                // GetResponse throws WebException for timeouts, connection and name-resolution
                // failures and for error statuses such as 404 or 500; its message becomes the
                // error text.
                OverseerLog.Write("WebException: {0}", we.ToString());
                ret.State = ResourceState.Failure;
                ret.strError = we.Message;
                if (null != we.Response)
                {
                    // An error status carries a response that keeps its connection until it is
                    // closed.
                    we.Response.Close();
                }
            }
            catch (System.Threading.ThreadAbortException ae)
            {
                // Rethrown so an aborted thread is not reported as a failed check by the general
                // catch below.
                throw ae;
            }
            catch (Exception ex)
            {
                OverseerLog.Write("Exception: {0}", ex.ToString());
                ret.State = ResourceState.Failure;
                ret.strError = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// Reads the whole body into one string, decoded as UTF-8 unless a byte order mark
        /// indicates otherwise; disposing the reader also closes the response stream.
        /// </summary>
        private string GetResponseString(System.IO.Stream pStream)
        {
            using (System.IO.StreamReader sr = new System.IO.StreamReader(pStream))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
