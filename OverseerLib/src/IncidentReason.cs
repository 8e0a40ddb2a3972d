/*
 * Stores the names that incidents can carry as a reason, keyed by iID, and counts the incidents
 * that use each one. Two list classes read the same rows. The typed List_IncidentReasons sorts
 * them by name, and the plain IncidentReasons is built from that list for callers that need the
 * non-generic base type.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A reason an incident can be given (Incidents.iReason).
    /// </summary>
    [Serializable]
    public class IncidentReason : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public string Name { get; set; }

        public IncidentReason(DALDataReader dr)
        {
            if (null == dr)
            {
                Name = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public int iIncidentsUsingReason
        {
            // Runs a fresh COUNT on every read. Incidents without a reason store NULL, which never
            // matches an equality test in SQL, so an unsaved reason (ID 0) counts none.
            get { return QueryInt("SELECT COUNT(*) FROM Incidents WHERE iReason=@iReason", "@iReason", ID); }
        }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
        }

        public override void Save()
        {
            ID = CoreSave("IncidentReasons", "iID", ID);
        }

        public override void Delete()
        {
            // Only the reason row is removed; incidents that name it keep their iReason, and
            // IncidentEntry then shows an empty reason for them.
            CoreDelete("IncidentReasons", "iID", ID);
        }

        public static IncidentReason GetByID(int pID)
        {
            return GetByIDCore<IncidentReason>(DB, "IncidentReasons", pID);
        }
    }

    public class List_IncidentReasons : OverseerDataEditableItemList<IncidentReason>
    {
        public override DataEditableItem New()
        {
            return new IncidentReason(null);
        }

        public static List_IncidentReasons GetList()
        {
            List_IncidentReasons list = new List_IncidentReasons();
            list.Load("SELECT * FROM IncidentReasons ORDER BY cName");
            return list;
        }
    }

    /// <summary>
    /// The incident reasons as a plain item list.
    /// </summary>
    public class IncidentReasons : OverseerDataEditableItemList
    {
        public override DataEditableItem New()
        {
            return new IncidentReason(null);
        }

        public static IncidentReasons GetList()
        {
            IncidentReasons list = new IncidentReasons();
            list.AddRange(List_IncidentReasons.GetList());
            return list;
        }
    }
}
