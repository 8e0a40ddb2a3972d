/*
 * Checks an FTP resource by asking its URL for a directory listing. Only CoreTest is overridden,
 * so the base Test stamps the time and, for scheduled checks, records the result. For the two
 * file-count kinds, the lines of the listing are counted and compared with FileCount, and dData
 * holds the count. For every other kind, any listing that arrives passes, and dData holds the
 * elapsed milliseconds. Web errors and other exceptions become a Failure carrying a message.
 * Thread aborts propagate.
 */
using System;
using System.Net;
using System.Threading;
using System.IO;

namespace OverseerLib.Resources
{
    public class FTPTester : ResourceTester
    {
        /// <summary>
        /// The cast holds because the constructor only accepts a ResourceFTP.
        /// </summary>
        private ResourceFTP _ResourceFTP { get { return (ResourceFTP)_Resource; } }

        public FTPTester(ResourceFTP pResource)
            : base(pResource)
        {
        }

        protected override ResourceCheckResult CoreTest()
        {
            OverseerLog.Write("Checking {0}", _ResourceFTP.URL);
            ResourceCheckResult Result = new ResourceCheckResult();
            try
            {
                string sFTP = _ResourceFTP.URL;
                if (false == sFTP.Contains("://"))
                {
                    sFTP = string.Format("ftp://{0}",sFTP);
                    OverseerLog.Write("Adding ftp:// to {0} to make it {1}", _ResourceFTP.URL, sFTP);
                }
                DateTime Start = DateTime.Now;
                OverseerLog.Write("Creating Request...");
                // Get a request to the FTP server
                FtpWebRequest Query = (FtpWebRequest)WebRequest.Create(sFTP);
                Query.Method = WebRequestMethods.Ftp.ListDirectory;
                // The request has a 10000 ms timeout, uses the application's proxy, and bypasses
                // the cache so each check reaches the server.
                Query.Timeout = 10000;
                Query.Proxy = OverseerApp.GetInstance(null).GetProxy();
                Query.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                // Credentials are attached only when PasswordID is positive. Otherwise the request
                // goes out without explicit credentials.
                if (_ResourceFTP.PasswordID > 0)
                {
                    OverseerLog.Write("Setting authentication information...");
                    Credential c = Credential.GetByID(_ResourceFTP.PasswordID);
                    string sUsername = c.Username;
                    string sDomain = null;
                    if (c.Username.Contains(@"\"))
                    {
                        sUsername = c.Username.Split('\\')[1].Trim();
                        sDomain = c.Username.Split('\\')[0].Trim();
                    }
                    else if (c.Username.Contains("@"))
                    {
                        sDomain = null;
                    }
                    if (null == sDomain)
                    {
                        Query.Credentials = new NetworkCredential(sUsername, c.Password);
                    }
                    else
                    {
                        Query.Credentials = new NetworkCredential(sUsername, c.Password, sDomain);
                    }
                }

                // Send the request to the server and wait for response
                OverseerLog.Write("Getting Response...");
                using (FtpWebResponse Resp = (FtpWebResponse)Query.GetResponse())
                {
                    OverseerLog.Write("Response Started");
                    // Read contents of response
                    using (Stream RespStream = Resp.GetResponseStream())
                    {
                        using (StreamReader RespReader = new StreamReader(RespStream))
                        {
                            string sData = RespReader.ReadToEnd();

                            // Milliseconds from just before the request was created to the end of
                            // reading the listing.
                            double UploadTime = DateTime.Now.Subtract(Start).TotalMilliseconds; // How long did it take to read the response
                            // Counts non-empty lines for both CRLF and LF endings. "a\r\nb\r\n"
                            // gives 2, and an empty listing gives 0.
                            int iFiles = sData.Split(new string[] {"\r\n","\n"},StringSplitOptions.RemoveEmptyEntries).Length;
                            switch (_ResourceFTP.FailIf)
                            {
                                case ResourceFTP.FailType.FileCountGreaterThan:
                                    Result.dData = iFiles;
                                    // The comparison is strict: with FileCount 5, a listing of 5
                                    // passes and 6 fails.
                                    if (iFiles > _ResourceFTP.FileCount)
                                    {
                                        Result.State = ResourceState.Failure;
                                        Result.strError = string.Format("More than {0} files found({1}):\r\n{2}", _ResourceFTP.FileCount, iFiles, sData);
                                    }
                                    else
                                    {
                                        Result.State = ResourceState.Success;
                                        Result.strInteractiveText = string.Format("FTP server responded in {0}ms\r\n{1} files:\r\n{2}", Convert.ToInt32(UploadTime), iFiles, sData);
                                    }
                                    break;
                                case ResourceFTP.FailType.FileCountLessThan:
                                    Result.dData = iFiles;
                                    // The comparison is strict: with FileCount 5, a listing of 5
                                    // passes and 4 fails.
                                    if (iFiles < _ResourceFTP.FileCount)
                                    {
                                        Result.State = ResourceState.Failure;
                                        Result.strError = string.Format("Less than {0} files found({1}):\r\n{2}", _ResourceFTP.FileCount, iFiles, sData);
                                    }
                                    else
                                    {
                                        Result.State = ResourceState.Success;
                                        Result.strInteractiveText = string.Format("FTP server responded in {0}ms\r\n{1} files:\r\n{2}", Convert.ToInt32(UploadTime), iFiles, sData);
                                    }
                                    break;
                                case ResourceFTP.FailType.Unreachable:
                                default:
                                    Result.State = ResourceState.Success;
                                    Result.dData = UploadTime;
                                    Result.strInteractiveText = string.Format("FTP server responded in {0}ms", Convert.ToInt32(UploadTime));
                                    break;
                            }
                        }
                    }
                }                
            }
            catch (WebException wEx)
            {
                OverseerLog.Write("WebException: {0}", wEx.ToString());
                Result.State = ResourceState.Failure;
                // When the server sent an FTP response, its status description is reported instead
                // of the exception message, and that response is closed.
                FtpWebResponse Resp = wEx.Response as FtpWebResponse;
                Result.strError = string.Format("FTP Error: {0}", (null != Resp) ? Resp.StatusDescription : wEx.Message);
                if (null != Resp) Resp.Close();
            }
            catch (ThreadAbortException taEx) { throw taEx; }
            catch (Exception ex)
            {
                OverseerLog.Write("Exception: {0}", ex.ToString());
                Result.State = ResourceState.Failure;
                Result.strError = ex.Message;
            }
            return Result;
        }
    }
}
