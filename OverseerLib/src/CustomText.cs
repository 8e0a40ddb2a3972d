/*
 * Holds one row of the CustomTexts table: a named set of subject and body templates of one
 * CustomTextType. The constructor reads it from a DALDataReader, or fills every text with "" when
 * the reader is null. GetFieldValues maps the properties back onto the same column names the
 * constructor reads. Save and Delete pass the table name and key to the base class, and New stays
 * true while ID is 0. List_CustomTexts loads whole lists and finds the earliest text of a type,
 * asking the application to repair the database when none exists.
 */
using System;
using System.ComponentModel;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// The subject and body of the notifications a resource sends, with %FIELD% parameters
    /// (ParameterTextFormatter): failure and recovery texts for normal resources, event texts for
    /// event-log resources.
    /// </summary>
    [Serializable]
    public class CustomText : OverseerDataEditableItem
    {
        /// <summary>
        /// Stored as its integer in the iType column; the Description attributes carry a readable
        /// name for each value.
        /// </summary>
        public enum CustomTextType
        {
            [Description("Normal")]
            Normal,
            [Description("Event Log")]
            EventLog
        }

        /// <summary>
        /// 0 for a text not yet stored; the private setter leaves the reader constructor and Save
        /// as the only places that change it.
        /// </summary>
        public int ID { get; private set; }
        public string Name { get; set; }
        public CustomTextType Type { get; set; }
        public string FailureSubject { get; set; }
        public string FailureBody { get; set; }
        public string RecoverySubject { get; set; }
        public string RecoveryBody { get; set; }
        public string EventLogSubject { get; set; }
        public string EventLogBody { get; set; }

        /// <summary>
        /// A null reader gives a blank, unsaved text (ID 0, Type Normal, every text ""), which
        /// CreateDefault and List_CustomTexts.New start from. Otherwise each column is read by
        /// name, and the stored iType integer is cast to the enum as it stands.
        /// </summary>
        public CustomText(DALDataReader dr)
        {
            if (null == dr)
            {
                Name = "";
                Type = CustomTextType.Normal;
                FailureSubject = "";
                FailureBody = "";
                RecoverySubject = "";
                RecoveryBody = "";
                EventLogSubject = "";
                EventLogBody = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                Type = (CustomTextType)dr.GetInt32("iType");
                FailureSubject = dr.GetString("cFailureSubject");
                FailureBody = dr.GetString("mFailureBody");
                RecoverySubject = dr.GetString("cRecoverySubject");
                RecoveryBody = dr.GetString("mRecoveryBody");
                EventLogSubject = dr.GetString("cEventLogSubject");
                EventLogBody = dr.GetString("mEventLogBody");
            }
        }

        /// <summary>
        /// The text a new database starts with for pType.
        /// </summary>
        public static CustomText CreateDefault(CustomTextType pType)
        {
            // Starting from the blank text keeps ID at 0, so the result counts as New until it is
            // saved.
            CustomText ct = new CustomText(null);
            ct.Type = pType;
            // Any type other than Normal, that is EventLog, gets the event-log name.
            ct.Name = CustomTextType.Normal == pType ? "Default" : "Default Event Log";
            // Both the failure/recovery texts and the event-log texts are filled for either type;
            // the %FIELD% placeholders stay literal here.
            ct.FailureSubject = "Overseer: %NAME% has failed";
            ct.FailureBody = "Resource: %NAME%\r\nType: %TYPE%\r\nStatus: %STATUS%\r\nError: %ERROR%\r\nFailed at: %FAILTIME%";
            ct.RecoverySubject = "Overseer: %NAME% has recovered";
            ct.RecoveryBody = "Resource: %NAME%\r\nType: %TYPE%\r\nStatus: %STATUS%\r\nFailed at: %FAILTIME%\r\nDown for: %DOWNTIME%";
            ct.EventLogSubject = "Overseer: %NAME% - %LEVEL% event %EVENTID% from %SOURCE%";
            ct.EventLogBody = "%MESSAGE%\r\n\r\nLog: %LOGNAME% on %MACHINENAME%\r\nTime: %TIME%";
            return ct;
        }

        /// <summary>
        /// True while ID is 0, that is, before Save has stored the key CoreSave returns.
        /// </summary>
        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public int iResourcesUseThis
        {
            // Runs a COUNT query on every read, matching Resources.iCustomTextID against this
            // text's ID, so the figure is never cached.
            get { return QueryInt("SELECT COUNT(*) FROM Resources WHERE iCustomTextID=@iCustomTextID", "@iCustomTextID", ID); }
        }

        /// <summary>
        /// The column names must match those the constructor reads, or a saved value would not load
        /// back.
        /// </summary>
        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
            pFieldValues.Add("iType", (int)Type);
            pFieldValues.Add("cFailureSubject", FailureSubject);
            pFieldValues.Add("mFailureBody", FailureBody);
            pFieldValues.Add("cRecoverySubject", RecoverySubject);
            pFieldValues.Add("mRecoveryBody", RecoveryBody);
            pFieldValues.Add("cEventLogSubject", EventLogSubject);
            pFieldValues.Add("mEventLogBody", EventLogBody);
        }

        public override void Save()
        {
            // CoreSave receives the current ID (0 for a new text) and its result replaces ID.
            ID = CoreSave("CustomTexts", "iID", ID);
        }

        public override void Delete()
        {
            CoreDelete("CustomTexts", "iID", ID);
        }

        public static CustomText GetByID(int pID)
        {
            return GetByIDCore<CustomText>(DB, "CustomTexts", pID);
        }
    }

    public class List_CustomTexts : OverseerDataEditableItemList<CustomText>
    {
        public override DataEditableItem New()
        {
            // Items added through the list start blank and unsaved, like CreateDefault's starting
            // point.
            return new CustomText(null);
        }

        public static List_CustomTexts GetList()
        {
            List_CustomTexts list = new List_CustomTexts();
            // Every row, ordered by cName.
            list.Load("SELECT * FROM CustomTexts ORDER BY cName");
            return list;
        }

        /// <summary>
        /// The oldest text of pType; the default ones are (re)created when none is left.
        /// </summary>
        public static CustomText GetDefaultCustomText(CustomText.CustomTextType pType)
        {
            // FindFirst returns null when no row of pType exists; FixUpDB then runs once and the
            // lookup is repeated, so the result is still null if the repair adds no text of that
            // type.
            CustomText ct = FindFirst(pType);
            if (null == ct)
            {
                OverseerApp.GetInstance(null).FixUpDB();
                ct = FindFirst(pType);
            }
            return ct;
        }

        internal static CustomText FindFirst(CustomText.CustomTextType pType)
        {
            List_CustomTexts list = new List_CustomTexts();
            // The lowest iID comes first, so the earliest stored text of the type is the one
            // returned; the type is passed as its integer parameter.
            list.Load("SELECT * FROM CustomTexts WHERE iType=@iType ORDER BY iID", "@iType", (int)pType);
            return 0 == list.Count ? null : list[0];
        }
    }
}
