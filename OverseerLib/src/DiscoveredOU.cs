using System;

namespace OverseerLib
{
    /// <summary>
    /// The [Serializable] attribute lets the unit be written out with its tick state intact.
    /// </summary>
    [Serializable]
    /// <summary>
    /// Represents a discovered OU found in a local or non-local Active Directory
    /// </summary>
    public class DiscoveredOU
    {
        /// <summary>
        /// Name of the OU
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Whether or not it's been selected for deployment/re-publish.
        /// </summary>
        public bool Selected { get; set; }

        /// <summary>
        /// Initializes the DiscoveredOU
        /// </summary>
        /// <param name="pName"></param>
        public DiscoveredOU(string pName)
        {
            Name = pName;
            // Every discovered unit starts ticked, so deployment covers all units unless the user
            // clears some.
            Selected = true;
        }

        /// <summary>
        /// Friendly-ish string equivalent of this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty name stands for machines outside any unit; a null name is returned as is.
            return ("" == Name ? "<<Unassigned Computers>>" : Name);
        }
    }
}
