/*
 * Reads every action from the database on each GetList call, sorted by name. New supplies a blank,
 * unsaved OverseerAction with ID 0.
 */
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// Every action (OverseerAction), by name.
    /// </summary>
    public class List_Actions : OverseerDataEditableItemList<OverseerAction>
    {
        public override DataEditableItem New()
        {
            return new OverseerAction(null);
        }

        public static List_Actions GetList()
        {
            List_Actions list = new List_Actions();
            list.Load("SELECT * FROM Actions ORDER BY cName");
            return list;
        }
    }
}
