using System;

namespace OverseerLib
{
    /// <summary>
    /// The outcome of one check: its time, state, error or interactive text, and its value (e.g. a
    /// response time) in dData plus text data in mData.
    /// </summary>
    [Serializable]
    public class ResourceCheckResult
    {
        public DateTime Check { get; set; }
        public ResourceState State { get; set; }
        public string strError { get; set; }
        public string strInteractiveText { get; set; }
        public double dData { get; set; }
        public string mData { get; set; }

        public ResourceCheckResult()
        {
            State = ResourceState.Unknown;
        }
    }
}
