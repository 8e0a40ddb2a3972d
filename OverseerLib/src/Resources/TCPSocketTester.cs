/*
 * Probes a TCP endpoint and turns the outcome into a ResourceCheckResult. It connects over IPv4,
 * then acts on the resource's FailIf setting: either a successful connect alone counts as success,
 * or one reply is read and must contain the configured text. Elapsed milliseconds since the start
 * of the check go into dData. Socket and general exceptions become failure results, while a
 * ThreadAbortException is rethrown.
 */
using System;
using System.Net.Sockets;
using System.Text;
using NorroVio;

namespace OverseerLib.Resources
{
    public class TCPSocketTester : ResourceTester
    {
        /// <summary>
        /// Casts the base class's _Resource back to the ResourceTCPSocket type this tester's
        /// constructor accepts.
        /// </summary>
        ResourceTCPSocket _ResourceTCPSocket
        {
            get { return (ResourceTCPSocket)_Resource; }
        }

        public TCPSocketTester(ResourceTCPSocket pResource)
            : base(pResource)
        {

        }

        protected override ResourceCheckResult CoreTest()
        {
            OverseerLog.Write("Checking {0} on port {1}", _ResourceTCPSocket.Host, _ResourceTCPSocket.Port);

            ResourceCheckResult lrcr = new ResourceCheckResult();

            try
            {
                // The start time is taken before the socket is created and connected, so dData
                // covers connect time plus any wait for a reply. For example, 37.6 ms elapsed is
                // stored as 37.6 and shown as 38 by Convert.ToInt32.
                DateTime ldtStart = DateTime.Now;

                // The using block disposes the socket even when Connect or Receive throws.
                using (Socket lsSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    Log.Write("Attempting to connect to {0} on tcp {1}", _ResourceTCPSocket.Host, _ResourceTCPSocket.Port);
                    // Connect blocks until it succeeds or throws. A refused or unresolved host
                    // raises a SocketException, which the first catch handles.
                    lsSocket.Connect(_ResourceTCPSocket.Host, _ResourceTCPSocket.Port);

                    if (lsSocket.Connected)
                    {
                        Log.Write("CONNECTED!");

                        switch (_ResourceTCPSocket.FailIf)
                        {
                            // Under this mode a successful connection is itself the passing
                            // condition, so nothing is read.
                            case ResourceTCPSocket.FailType.HostDoesNotConnect:

                                lrcr.State = ResourceState.Success;
                                lrcr.dData = DateTime.Now.Subtract(ldtStart).TotalMilliseconds;
                                lrcr.strInteractiveText = string.Format("Socket connected and responded in {0}ms.", Convert.ToInt32(lrcr.dData));

                                break;

                            case ResourceTCPSocket.FailType.ResponseContainsText:

                                // ReceiveTimeout is in milliseconds. If it expires, Receive throws
                                // a SocketException, which is reported as "Unable to connect".
                                lsSocket.ReceiveTimeout = _ResourceTCPSocket.ResponseTimeout;

                                byte[] lbtBuffer = new byte[4096];
                                Log.Write("Attempting to read from response buffer");

                                // Only the bytes returned by this single Receive call, at most
                                // 4096, are searched. Text arriving in a later segment is not
                                // seen.
                                int liBytes = lsSocket.Receive(lbtBuffer);

                                // Receive returns 0 when the peer closes the connection without
                                // sending anything.
                                if (liBytes > 0)
                                {
                                    string lstrResponse = Encoding.ASCII.GetString(lbtBuffer, 0, liBytes);
                                    Log.Write("Response received: {0}", lstrResponse);

                                    // Case-insensitive substring match: a reply of "220 Service
                                    // Ready" with ResponseText "ready" passes.
                                    if (-1 == lstrResponse.IndexOf(_ResourceTCPSocket.ResponseText, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        lrcr.State = ResourceState.Failure;

                                        lrcr.dData = DateTime.Now.Subtract(ldtStart).TotalMilliseconds;
                                        lrcr.strError = string.Format("Text '{0}' is not found in response.\r\nServer responded with '{1}'", _ResourceTCPSocket.ResponseText, lstrResponse);
                                    }
                                    else
                                    {
                                        lrcr.State = ResourceState.Success;

                                        lrcr.dData = DateTime.Now.Subtract(ldtStart).TotalMilliseconds;
                                        lrcr.strInteractiveText = string.Format("Socket connected and responded in {0}ms", Convert.ToInt32(lrcr.dData));
                                    }
                                }
                                else
                                {
                                    lrcr.State = ResourceState.Failure;

                                    lrcr.dData = DateTime.Now.Subtract(ldtStart).TotalMilliseconds;
                                    lrcr.strError = "No Data Received";
                                }


                                break;
                        }
                    }
                    else
                    {
                        lrcr.State = ResourceState.Failure;

                        lrcr.dData = DateTime.Now.Subtract(ldtStart).TotalMilliseconds;
                        lrcr.strError = "Unable to connect";
                    }

                    // Shutdown runs after every branch that completes normally. If it throws, the
                    // catches below replace the outcome already recorded.
                    lsSocket.Shutdown(SocketShutdown.Both);
                }
            }
            catch (SocketException lSocEx)
            {
                // On this path dData is left at its default because no timing is recorded.
                OverseerLog.Write("SocketException: {0}", lSocEx.ToString());

                lrcr.State = ResourceState.Failure;

                lrcr.strInteractiveText = "Unable to connect";
                lrcr.strError = "Unable to connect";
            }
            catch (System.Threading.ThreadAbortException lTae)
            {
                // The abort is passed on rather than being recorded as a failed check.
                throw lTae;
            }
            catch (Exception lEx)
            {
                // Any other exception becomes a failure whose error text is the exception message.
                OverseerLog.Write("Exception: {0}", lEx.ToString());

                lrcr.State = ResourceState.Failure;
                lrcr.strError = lEx.Message;
            }

            return lrcr;

        }
    }
}
