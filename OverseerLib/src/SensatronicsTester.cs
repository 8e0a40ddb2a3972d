/*
 * Reads the resource's sensor from its monitor and compares it with the limits; dData is the
 * reading.
 */
using System;
using System.IO;
using System.Threading;

namespace OverseerLib
{
    public class SensatronicsTester : ResourceTester
    {
        /// <summary>
        /// The cast always succeeds for resources given through the constructor, because the
        /// constructor only accepts a ResourceSensatronics.
        /// </summary>
        private ResourceSensatronics _ResourceSensatronics { get { return (ResourceSensatronics)_Resource; } }

        public SensatronicsTester(ResourceSensatronics pResource) : base(pResource) { }

        protected override ResourceCheckResult CoreTest()
        {
            ResourceSensatronics res = _ResourceSensatronics;
            OverseerLog.Write("Reading {0} of {1} on {2}", res.SensorType, res.GroupName, res.Address);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                // A new EM1Config is built from the address and model on every check, so this
                // class keeps nothing between checks.
                EM1Config config = new EM1Config(res.Address, res.Model);
                double dValue = config.GetGroup(res.GroupName).GetValue(res.SensorType);
                ret.dData = dValue;
                string strReading = String.Format("{0} {1} is {2}", res.GroupName, res.SensorType, dValue);
                // Both limits are exclusive, and the lower one is tested first. With LowerLimit
                // 10, a reading of 10 passes and 9.5 fails with "... is 9.5, below 10". A reading
                // below the lower limit never reaches the upper test.
                if (res.WarnBelowLimit && dValue < res.LowerLimit)
                {
                    ret.State = ResourceState.Failure;
                    ret.strError = String.Format("{0}, below {1}", strReading, res.LowerLimit);
                }
                else if (res.WarnAboveLimit && dValue > res.UpperLimit)
                {
                    ret.State = ResourceState.Failure;
                    ret.strError = String.Format("{0}, above {1}", strReading, res.UpperLimit);
                }
                else
                {
                    ret.State = ResourceState.Success;
                    ret.strInteractiveText = strReading;
                }
                // The line is appended whatever the state is, after that state has been set. If
                // the write throws, the catch below turns even a passing reading into a failure
                // carrying the file error's message.
                if (!String.IsNullOrEmpty(res.TextLogFile))
                {
                    File.AppendAllText(res.TextLogFile, String.Format("{0:G}\t{1}\t{2}\t{3}{4}", DateTime.Now, res.GroupName, res.SensorType, dValue, Environment.NewLine));
                }
            }
            catch (ThreadAbortException tae)
            {
                // A thread abort is passed on instead of being recorded as a failed check.
                throw tae;
            }
            catch (Exception ex)
            {
                OverseerLog.Write("Exception: {0}", ex.ToString());
                ret.State = ResourceState.Failure;
                ret.strError = ex.Message;
            }
            return ret;
        }
    }
}
