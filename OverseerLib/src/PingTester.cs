/*
 * Checks a host by sending a configured number of ICMP echo requests one after another and judging
 * the replies against the ResourcePing settings. Each ping goes through Send, which bounds it to
 * PING_TIMEOUT on a thread of its own. CoreTest counts successes, failures and replies over the
 * Latency threshold, and tracks the highest round-trip time. The FailIf mode then turns those
 * counts either into a percentage compared with TolerancePercent or into a reachable/unreachable
 * decision. Errors from single pings count as failed pings, while errors outside the loop fail the
 * whole check.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Threading;

namespace OverseerLib
{
    public class PingTester : ResourceTester
    {
        /// <summary>
        /// Casts the base class's _Resource to ResourcePing; the constructor takes a ResourcePing
        /// and hands it to the base.
        /// </summary>
        private ResourcePing _ResourcePing { get { return (ResourcePing)_Resource; } }

        public PingTester(ResourcePing pResource) : base(pResource) { }

        /// <summary>
        /// In milliseconds; it is both the ping's own timeout and the wait before the thread is
        /// aborted.
        /// </summary>
        private const int PING_TIMEOUT = 4000;

        /// <summary>
        /// Sends one ping that ends within PING_TIMEOUT. Under Mono as root the raw-socket receive
        /// restarts its full timeout whenever a runtime signal interrupts it, so the ping runs on a
        /// thread of its own that is aborted once the timeout has passed.
        /// </summary>
        private static PingReply Send(Ping pPing, string pHost)
        {
            PingReply reply = null;
            Exception error = null;
            // reply and error are captured by the lambda and read only after Join confirms the
            // thread has finished.
            Thread attempt = new Thread(() =>
            {
                try
                {
                    reply = pPing.Send(pHost, PING_TIMEOUT);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
            });
            // A background thread cannot keep the process alive if a ping hangs.
            attempt.IsBackground = true;
            attempt.Start();
            // Join returns false when the thread is still running after 4000 ms.
            if (!attempt.Join(PING_TIMEOUT))
            {
                attempt.Abort();
                // CoreTest catches this per ping and counts it as a failure, with 'TimedOut' as
                // the error text.
                throw new TimeoutException(IPStatus.TimedOut.ToString());
            }
            if (null != error)
            {
                // Rethrows the ping's own exception on the caller's thread so CoreTest counts it
                // like any other per-ping error.
                throw error;
            }
            return reply;
        }

        #region Protected Methods

        /// <summary>
        /// One Ping object serves every attempt, and the attempts run in sequence, so with Count 4
        /// and every ping timing out the check takes about 16 s. With Count zero no ping is sent,
        /// iSuccess stays 0 and the loss rules below report 100%.
        /// </summary>
        protected override ResourceCheckResult CoreTest()
        {
            OverseerLog.Write("Pinging {0}", _ResourcePing.Host);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                using (Ping ping = new Ping())
                {
                    List<PingReply> replies = new List<PingReply>();
                    int iSuccess = 0;
                    int iFail = 0;
                    int iHighLatencyCount = 0;
                    // Highest successful round trip in milliseconds; it stays 0 when nothing
                    // answers.
                    int iHighest = 0;
                    string strLastError = "";
                    for (int i = 0; i < _ResourcePing.Count; i++)
                    {
                        try
                        {
                            PingReply reply = Send(ping, _ResourcePing.Host);
                            if (IPStatus.Success == reply.Status)
                            {
                                OverseerLog.Write("{0} Ping Success - {1}ms", _ResourcePing.Host, reply.RoundtripTime);
                                iSuccess++;
                                // Only a round trip strictly above Latency counts as high; an
                                // equal one does not.
                                if (reply.RoundtripTime > _ResourcePing.Latency)
                                {
                                    iHighLatencyCount++;
                                }
                                if (reply.RoundtripTime > iHighest)
                                {
                                    iHighest = Convert.ToInt32(reply.RoundtripTime);
                                }
                            }
                            else
                            {
                                OverseerLog.Write("{0} - Unavailable - {1}", _ResourcePing.Host, reply.Status.ToString());
                                iFail++;
                                // A failed reply also counts as high latency, so lost pings raise
                                // the LATENCY_HIGHER percentage too.
                                iHighLatencyCount++;
                                strLastError = reply.Status.ToString();
                            }
                            replies.Add(reply);
                        }
                        catch (System.Threading.ThreadAbortException ae)
                        {
                            throw ae;
                        }
                        catch (Exception ex)
                        {
                            iFail++;
                            iHighLatencyCount++;
                            // Prefers the inner exception's message when there is one.
                            strLastError = null != ex.InnerException ? ex.InnerException.Message : ex.Message;
                        }
                    }
                    ret.dData = iHighest;
                    switch (_ResourcePing.FailIf)
                    {
                        case ResourcePing.FailType.UNREACHABLE:
                            // Loss as a rounded percentage of attempts: 1 failure in 3 gives 33.
                            // With no success at all it is 100, whatever the counts.
                            int iLoss = iSuccess > 0? Convert.ToInt32((Convert.ToDouble(iFail) / Convert.ToDouble(iSuccess + iFail)) * 100) : 100;
                            OverseerLog.Write("Failtype.Unreachable loss% = {0}; limit={1}",iLoss,this._ResourcePing.TolerancePercent);
                            // Strictly greater: with TolerancePercent 33, a loss of exactly 33%
                            // still passes.
                            if (iLoss > this._ResourcePing.TolerancePercent) 
                            {
                                ret.State = ResourceState.Failure;
                                ret.strError = strLastError;
                            }
                            else 
                            {
                                ret.State = ResourceState.Success;
                                ret.strInteractiveText = string.Format("Ping responded in {0}ms", iHighest);
                            }
                            break;
                        case ResourcePing.FailType.LATENCY_HIGHER:
                            // The same formula over the high-latency count, which includes failed
                            // pings: 4 attempts with one slow and one lost give 50.
                            int iLossB = iSuccess > 0 ? Convert.ToInt32((Convert.ToDouble(iHighLatencyCount) / Convert.ToDouble(iSuccess + iFail)) * 100) : 100;
                            OverseerLog.Write("Failtype.HighLatency loss% = {0}; limit={1}", iLossB, _ResourcePing.TolerancePercent);
                            if (iLossB > this._ResourcePing.TolerancePercent)
                            {
                                ret.State = ResourceState.Failure;
                                ret.strError = string.Format("Latency has exceeded {0}ms. Currently at {1}ms", _ResourcePing.Latency, iHighest);
                            }
                            else
                            {
                                ret.State = ResourceState.Success;
                                ret.strInteractiveText = string.Format("Ping responded in {0}ms", iHighest);
                            }
                            break;
                        case ResourcePing.FailType.REACHABLE:
                            OverseerLog.Write("Failtype.Reachable");
                            // Reversed check: no reply at all is success and any reply is failure;
                            // in both branches the message is stored in strError.
                            if (0 == iSuccess)
                            {
                                ret.State = ResourceState.Success;
                                ret.strError = "No response via ping.";
                            }
                            else
                            {
                                ret.State = ResourceState.Failure;
                                ret.strError = string.Format("Ping responded in {0}ms.",iHighest);
                            }
                            break;

                    }
                }
            }
            catch (PingException pe)
            {
                OverseerLog.Write("PingException: {0}", pe.ToString());
                ret.State = ResourceState.Failure;
                // Per-ping errors are caught inside the loop, so this handles ones raised outside
                // it.
                ret.strError = null != pe.InnerException ? pe.InnerException.Message : pe.Message;
            }
            catch (System.Threading.ThreadAbortException ae)
            {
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

        #endregion

    }
}
