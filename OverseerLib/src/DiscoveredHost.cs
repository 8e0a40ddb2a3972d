using System;
using System.Collections.Generic;

namespace OverseerLib
{
    /// <summary>
    /// Serialising a host also serialises its resource list, so DiscoveredResource must be
    /// serialisable too.
    /// </summary>
    [Serializable]
    /// <summary>
    /// Represents a potential host based on 
    /// the results of Active Directory discovery
    /// </summary>
    public class DiscoveredHost
    {
        /// <summary>
        /// Set of resources that this computer indicates (via Active Directory)
        /// that it's the host too.
        /// </summary>
        public List<DiscoveredResource> DiscoveredResources { get; private set; }

        /// <summary>
        /// Name of the host
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Initializes the DiscoveredHost
        /// </summary>
        /// <param name="pName"></param>
        public DiscoveredHost(string pName)
        {
            // The list starts empty rather than null, so callers can add resources without
            // checking.
            DiscoveredResources = new List<DiscoveredResource>();
            Name = pName;
        }
    }
}
