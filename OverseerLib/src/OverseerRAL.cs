using NorroVio;

namespace OverseerLib
{
    public class OverseerRAL : RAL
    {
        /// <summary>
        /// Application will be Overseer
        /// </summary>
        public OverseerRAL()
            : base( "BelviMex", "Overseer", false )
        {
           
        }
    }
}
