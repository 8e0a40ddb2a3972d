/*
 * Holds one monitored resource as a row of the Resources table plus its rows in
 * ResourceDependencies, with generic integer, decimal, string and memo slots that subclasses
 * interpret per resource type. The reader-based constructor either fills defaults from application
 * settings (null reader) or loads the row, its dependency IDs and its actions. GetByID and GetByDR
 * pick the concrete subclass from iType and invoke that constructor. Save writes the row through
 * CoreSave, then applies only the dependency differences between the loaded snapshot and the
 * current list, then saves actions. Delete and DeleteAllHistory hand history removal to a
 * background thread running CleanupResourceHistory.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using Microsoft.Win32;
using System.Text;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// Abstract base for all resource kinds. GetByDR needs each subclass to have a public
    /// constructor taking DALDataReader. GetFieldValues reads cHostName, so a subclass that does
    /// not override it cannot be saved.
    /// </summary>
    [Serializable]
    public abstract class Resource : OverseerDataEditableItem
    {
        #region Properties
        /// <summary>
        /// Display text for Type, taken from the GetDescription extension on ResourceType.
        /// </summary>
        public string ResourceTypeString
        {
            get 
            {
                return this.Type.GetDescription();
            }
        }
        public string LastStateString
        {
            get
            {
                return this.LastState.ToString();
            }
        }

        /// <summary>
        /// Chooses which default custom text a new resource receives. The base constructor calls
        /// it, so an override runs before the subclass constructor body and must not rely on
        /// subclass fields set there.
        /// </summary>
        public virtual CustomText.CustomTextType CustomTextTypeNeeded
        {
            get
            {
                return CustomText.CustomTextType.Normal;
            }
        }
        /// <summary>
        /// Throws unless a subclass overrides it. GetDefaultName and GetFieldValues both read it,
        /// so either call fails on a subclass that leaves it out.
        /// </summary>
        public virtual string cHostName
        {
            get
            {
                throw new NotImplementedException(string.Format("Must implement cHostName in {0}",this.GetType().Name) );
            }
        }
        
        /// <summary>
        /// Defaults to cHostName, so it throws on a subclass that overrides neither member.
        /// </summary>
        public virtual string GetDefaultName()
        {
            return this.cHostName;
        }

        public virtual string ImportStringInstructions
        {
            get
            {
                return "One item per line";
            }
        }

        /// <summary>
        /// Throws unless a subclass overrides it. Each call receives a single line, matching the
        /// one-item-per-line default of ImportStringInstructions.
        /// </summary>
        public virtual void ImportFromFile(string pLine)
        {
            throw new NotImplementedException(string.Format("ImportFromFile not implemented for {0}", this.GetType()));
        }

        /// <summary>
        /// An ID of zero marks a resource not yet written. Save uses the same test to decide
        /// whether to clear history after CoreSave assigns the ID.
        /// </summary>
        public override bool New
        {
            get { return (0 == this.ID) ; }
        }
        public override int KeyValue
        {
            get { return this.ID; }
        }

        #endregion        
        #region Fields
        /// <summary>
        /// Dependency IDs as loaded from the database. Save compares against this snapshot to know
        /// which ResourceDependencies rows to delete and which to insert. Only the loading
        /// constructor fills it, so on a new resource it is empty and every current dependency is
        /// inserted.
        /// </summary>
        private List<int> _OriginalDependencyIDs = new List<int>();
        /// <summary>
        /// Current, editable dependency IDs, exposed through DependencyIDs and refilled by
        /// UpdateDependencies.
        /// </summary>
        private List<int> _DependencyIDs = new List<int>();
        #endregion
        #region Constructors
        /// <summary>
        /// A null reader builds an unsaved resource from settings defaults. Otherwise the
        /// constructor loads every column of the reader's current row plus dependencies and
        /// actions. ResourceActions is created first, so both paths leave it non-null.
        /// </summary>
        public Resource(DALDataReader dr)
        {
            this.ResourceActions = new ResourceActionList();
            if (null == dr)
            {
                this.Name = "";
                OverseerApp CoreApp = OverseerApp.GetInstance(null);
                this.GroupID = CoreApp.Settings.GetSettingInt("DEFAULT RESOURCE GROUP");
                List_ResourceGroups ListResourceGroups = List_ResourceGroups.GetList();
                // A default group of -1 is replaced only when exactly one resource group exists.
                // With a setting of -1 and a single group whose ID is 7, GroupID becomes 7; with
                // two or more groups it stays -1.
                if (this.GroupID == -1 && ListResourceGroups.Count == 1)
                {
                    this.GroupID = ListResourceGroups[0].ID;
                }
                this.ScheduleID = CoreApp.Settings.GetSettingInt("DEFAULT SCHEDULE");
                this.NotificationGroupID = CoreApp.Settings.GetSettingInt("DEFAULT NOTIFICATION GROUP");
                this.PasswordID = CoreApp.Settings.GetSettingInt("DEFAULT PASSWORD");
                this.Type = ResourceType.Ping;
                // Timestamps start at DateTime.MinValue and state at Unknown, so a new resource
                // reads as never checked, notified or recovered.
                this.FirstFail = DateTime.MinValue;
                this.LastCheck = DateTime.MinValue;
                this.LastNotify = DateTime.MinValue;
                this.LastState = ResourceState.Unknown;
                this.nLastData = 0;
                this.LastRecovery = DateTime.MinValue;
                this.Disabled = false;
                // Uses the possibly overridden CustomTextTypeNeeded to pick the matching default
                // custom text.
                this.CustomTextID = List_CustomTexts.GetDefaultCustomText(this.CustomTextTypeNeeded).ID;
                this.bNotifyDependencyFailure = false;

                // All generic slots start at zero or empty strings rather than null, so
                // GetFieldValues and the copy helpers always carry defined values.
                this.iVal1 = 0;
                this.iVal2 = 0;
                this.iVal3 = 0;
                this.iVal4 = 0;
                this.iVal5 = 0;
                this.iVal6 = 0;
                this.iVal7 = 0;
                this.iVal8 = 0;
                this.iVal9 = 0;
                this.iVal10 = 0;

                this.nVal1 = 0;
                this.nVal2 = 0;
                this.nVal3 = 0;
                this.nVal4 = 0;
                this.nVal5 = 0;
                this.nVal6 = 0;
                this.nVal7 = 0;
                this.nVal8 = 0;
                this.nVal9 = 0;
                this.nVal10 = 0;

                this.cVal1 = "";
                this.cVal2 = "";
                this.cVal3 = "";
                this.cVal4 = "";
                this.cVal5 = "";
                this.cVal6 = "";
                this.cVal7 = "";
                this.cVal8 = "";
                this.cVal9 = "";
                this.cVal10 = "";

                this.mVal1 = "";
                this.mVal2 = "";

            }
            else
            {
                // Column names here must match the Resources table. GetFieldValues writes the same
                // names back, except the check-state columns, which it never writes.
                this.ID = dr.GetInt32("iID");
                this.Name = dr.GetString("cName");
                this.GroupID = dr.GetInt32("iGroupID");
                this.Type = (ResourceType)dr.GetInt32("iType");
                this.FirstFail = dr.GetDateTime("tFirstFail");
                this.LastCheck = dr.GetDateTime("tLastCheck");
                this.LastNotify = dr.GetDateTime("tLastNotify");
                this.LastState = (ResourceState)dr.GetInt32("iLastState");
                this.LastRecovery = dr.GetDateTime("tLastRecovery");
                this.nLastData = Convert.ToDouble(dr.GetDecimal("nLastData"));
                this.Disabled = dr.GetBoolean("bDisabled");
                this.ScheduleID = dr.GetInt32("iScheduleID");
                this.NotificationGroupID = dr.GetInt32("iNotificationGroupID");
                this.CustomTextID = dr.GetInt32("iCustomTextID"); 
                this.bNotifyDependencyFailure = dr.GetBoolean("bNotifyDependencyFailure");
                this.PasswordID = dr.GetInt32("iPasswordID"); 

                this.iVal1 = dr.GetInt32("iVal1");
                this.iVal2 = dr.GetInt32("iVal2");
                this.iVal3 = dr.GetInt32("iVal3");
                this.iVal4 = dr.GetInt32("iVal4");
                this.iVal5 = dr.GetInt32("iVal5");
                this.iVal6 = dr.GetInt32("iVal6");
                this.iVal7 = dr.GetInt32("iVal7");
                this.iVal8 = dr.GetInt32("iVal8");
                this.iVal9 = dr.GetInt32("iVal9");
                this.iVal10 = dr.GetInt32("iVal10");

                this.nVal1 = dr.GetDecimal("nVal1");
                this.nVal2 = dr.GetDecimal("nVal2");
                this.nVal3 = dr.GetDecimal("nVal3");
                this.nVal4 = dr.GetDecimal("nVal4");
                this.nVal5 = dr.GetDecimal("nVal5");
                this.nVal6 = dr.GetDecimal("nVal6");
                this.nVal7 = dr.GetDecimal("nVal7");
                this.nVal8 = dr.GetDecimal("nVal8");
                this.nVal9 = dr.GetDecimal("nVal9");
                this.nVal10 = dr.GetDecimal("nVal10");

                this.cVal1 = dr.GetString("cVal1");
                this.cVal2 = dr.GetString("cVal2");
                this.cVal3 = dr.GetString("cVal3");
                this.cVal4 = dr.GetString("cVal4");
                this.cVal5 = dr.GetString("cVal5");
                this.cVal6 = dr.GetString("cVal6");
                this.cVal7 = dr.GetString("cVal7");
                this.cVal8 = dr.GetString("cVal8");
                this.cVal9 = dr.GetString("cVal9");
                this.cVal10 = dr.GetString("cVal10");

                this.mVal1 = dr.GetString("mVal1");
                this.mVal2 = dr.GetString("mVal2");

                // Opens its own connection for the dependency query. When this constructor is
                // reached from GetByID, that caller's reader is still open on its own connection.
                using (DALConnection db = OverseerApp.GetInstance(null).db.ConnectDB())
                {
                    using (DALCommand dbCmd = db.CreateCommand())
                    {
                        dbCmd.CommandText = "SELECT iDependencyID FROM ResourceDependencies WHERE iResourceID=@iResourceID";
                        dbCmd.AddParamWithValue("@iResourceID", this.ID);
                        using (DALDataReader dbReader=dbCmd.ExecuteReader())
                        { 
                            while(dbReader.Read())
                            {
                                this._DependencyIDs.Add(dbReader.GetInt32("iDependencyID"));
                            }
                        }
                    }
                }                    
                // Snapshot of the loaded dependencies that Save diffs against. It is taken after
                // the loop, so it holds every row read.
                this._OriginalDependencyIDs.AddRange(this._DependencyIDs);
                // Loads the actions belonging to this resource ID.
                this.ResourceActions.Fill(this.ID);
            }
        }
        /// <summary>
        /// Throws unless a subclass overrides it.
        /// </summary>
        public virtual ResourceTester GetTester()
        {
            throw new NotImplementedException();
        }
        #endregion
        #region Auto Properties
        /// <summary>
        /// The private setter means only the loading constructor and Save assign the ID; Save takes
        /// the value CoreSave returns.
        /// </summary>
        public virtual int ID { get; private set; }
        public string Name { get; set; }
        public virtual int GroupID { get; set; }
        public virtual ResourceType Type { get; set; }
        /// <summary>
        /// Check-state values are set only by the constructor and the Set methods below, and are
        /// never part of GetFieldValues.
        /// </summary>
        public DateTime FirstFail { get; private set; }
        public DateTime LastCheck { get; private set; }
        public DateTime LastNotify { get; private set; }
        public ResourceState LastState { get; private set; }
        public DateTime LastRecovery { get; private set; }
        public double nLastData { get; private set; }
        public bool Disabled { get; set; }
        public int ScheduleID { get; set; }
        public int NotificationGroupID { get; set; }
        public int CustomTextID { get; set; }
        public bool bNotifyDependencyFailure { get; set; }
        public int PasswordID { get; set; }
        public int iVal1 { get; set; }
        public int iVal2 { get; set; }
        public int iVal3 { get; set; }
        public int iVal4 { get; set; }
        public int iVal5 { get; set; }
        public int iVal6 { get; set; }
        public int iVal7 { get; set; }
        public int iVal8 { get; set; }
        public int iVal9 { get; set; }
        public int iVal10 { get; set; }

        public decimal nVal1 { get; set; }
        public decimal nVal2 { get; set; }
        public decimal nVal3 { get; set; }
        public decimal nVal4 { get; set; }
        public decimal nVal5 { get; set; }
        public decimal nVal6 { get; set; }
        public decimal nVal7 { get; set; }
        public decimal nVal8 { get; set; }
        public decimal nVal9 { get; set; }
        public decimal nVal10 { get; set; }

        public string cVal1 { get; set; }
        public string cVal2 { get; set; }
        public string cVal3 { get; set; }
        public string cVal4 { get; set; }
        public string cVal5 { get; set; }
        public string cVal6 { get; set; }
        public string cVal7 { get; set; }
        public string cVal8 { get; set; }
        public string cVal9 { get; set; }
        public string cVal10 { get; set; }

        public string mVal1 { get; set; }
        public string mVal2 { get; set; }

        /// <summary>
        /// The setter replaces the list object itself, so later edits a caller makes to the list it
        /// passed in change this resource's dependencies too. The original snapshot is unaffected.
        /// </summary>
        public List<int> DependencyIDs
        {
            get
            {
                return this._DependencyIDs;
            }
            set
            {
                this._DependencyIDs = value;
            }
        }

        /// <summary>
        /// Never null after construction; it is filled from the database only for loaded resources.
        /// </summary>
        public ResourceActionList ResourceActions { get; private set; }
        /// <summary>
        /// Clears and refills the current list in place from the entries' IDs. Duplicate entries
        /// give duplicate IDs.
        /// </summary>
        public void UpdateDependencies(List<ResourceEntry> pDependencies)
        {
            this._DependencyIDs.Clear();
            foreach(ResourceEntry re in pDependencies)
            {   
                this._DependencyIDs.Add(re.ID);
            }
            
        }
        
        /// <summary>
        /// Returns ID, name and type for each current dependency, sorted by name. An empty list
        /// returns before querying, which also keeps the IN clause from being empty. IDs with no
        /// row in Resources simply yield no entry.
        /// </summary>
        public List<ResourceEntry> GetDependentResourceEntries()
        {
            List<ResourceEntry> of = new List<ResourceEntry>();
            if (this.DependencyIDs.Count > 0)
            {
                using (DALConnection db = OverseerApp.GetInstance(null).db.ConnectDB())
                {
                    using (DALCommand dbCmd = db.CreateCommand())
                    {
                        dbCmd.CommandText = string.Format("SELECT iID,cName,iType FROM Resources WHERE iID IN({0}) ORDER BY cName", Utils.MakeIDList(this.DependencyIDs));
                        using (DALDataReader dbReader = dbCmd.ExecuteReader())
                        {
                            while(dbReader.Read())
                            {
                                of.Add(new ResourceEntry(dbReader));
                            }
                        }
                    }
                }
            }
            return of;
        }

        #endregion
        #region Functions

        /// <summary>
        /// Supplies the column values CoreSave writes for this resource. cHostName is written but
        /// never read back by the constructor. The check-state columns are left out, so saving
        /// edited settings does not overwrite them.
        /// </summary>
        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", this.Name);
            pFieldValues.Add("iGroupID", this.GroupID);
            pFieldValues.Add("iType", (int)this.Type);
            pFieldValues.Add("bDisabled", this.Disabled);
            pFieldValues.Add("iScheduleID", this.ScheduleID);
            pFieldValues.Add("iNotificationGroupID", this.NotificationGroupID);
            pFieldValues.Add("iCustomTextID", this.CustomTextID);
            pFieldValues.Add("bNotifyDependencyFailure", this.bNotifyDependencyFailure);
            pFieldValues.Add("iPasswordID", this.PasswordID);
            pFieldValues.Add("cHostName", this.cHostName);

            pFieldValues.Add("iVal1", this.iVal1);
            pFieldValues.Add("iVal2", this.iVal2);
            pFieldValues.Add("iVal3", this.iVal3);
            pFieldValues.Add("iVal4", this.iVal4);
            pFieldValues.Add("iVal5", this.iVal5);
            pFieldValues.Add("iVal6", this.iVal6);
            pFieldValues.Add("iVal7", this.iVal7);
            pFieldValues.Add("iVal8", this.iVal8);
            pFieldValues.Add("iVal9", this.iVal9);
            pFieldValues.Add("iVal10", this.iVal10);

            pFieldValues.Add("nVal1", this.nVal1);
            pFieldValues.Add("nVal2", this.nVal2);
            pFieldValues.Add("nVal3", this.nVal3);
            pFieldValues.Add("nVal4", this.nVal4);
            pFieldValues.Add("nVal5", this.nVal5);
            pFieldValues.Add("nVal6", this.nVal6);
            pFieldValues.Add("nVal7", this.nVal7);
            pFieldValues.Add("nVal8", this.nVal8);
            pFieldValues.Add("nVal9", this.nVal9);
            pFieldValues.Add("nVal10", this.nVal10);

            pFieldValues.Add("cVal1", this.cVal1);
            pFieldValues.Add("cVal2", this.cVal2);
            pFieldValues.Add("cVal3", this.cVal3);
            pFieldValues.Add("cVal4", this.cVal4);
            pFieldValues.Add("cVal5", this.cVal5);
            pFieldValues.Add("cVal6", this.cVal6);
            pFieldValues.Add("cVal7", this.cVal7);
            pFieldValues.Add("cVal8", this.cVal8);
            pFieldValues.Add("cVal9", this.cVal9);
            pFieldValues.Add("cVal10", this.cVal10);

            pFieldValues.Add("mVal1", this.mVal1);
            pFieldValues.Add("mVal2", this.mVal2);
            
        }
        
        /// <summary>
        /// Builds a fresh resource of pTypeSpecificResource's type. Name, group, schedule,
        /// notification, custom text, dependency flag and password come from pCommonResource; every
        /// iVal, nVal, cVal and mVal slot comes from pTypeSpecificResource. Neither source's ID,
        /// dependencies, actions or check state are carried over.
        /// </summary>
        public static Resource Merge(Resource pCommonResource, Resource pTypeSpecificResource)
        {
            Resource r = ResourceList.New(pTypeSpecificResource.Type);
            CopyCommonSettings(pCommonResource, r);
            CopyTypeSpecificSettings(pTypeSpecificResource, r);
            return r;
        }
        
        /// <summary>
        /// Copies the settings shared by all resource types. Type, ID, dependencies and actions are
        /// not touched.
        /// </summary>
        private static void CopyCommonSettings(Resource pFromResource, Resource pToResource)
        {
            pToResource.Name = pFromResource.Name;
            pToResource.GroupID = pFromResource.GroupID;
            pToResource.Disabled = pFromResource.Disabled;
            pToResource.ScheduleID = pFromResource.ScheduleID;
            pToResource.NotificationGroupID = pFromResource.NotificationGroupID;
            pToResource.CustomTextID = pFromResource.CustomTextID;
            pToResource.bNotifyDependencyFailure = pFromResource.bNotifyDependencyFailure;
            pToResource.PasswordID = pFromResource.PasswordID;
        }

        /// <summary>
        /// Copies the generic slots by value; the string slots end up referring to the same
        /// immutable string objects.
        /// </summary>
        private static void CopyTypeSpecificSettings(Resource pFromResource, Resource pToResource)
        {
            pToResource.iVal1 = pFromResource.iVal1;
            pToResource.iVal2 = pFromResource.iVal2;
            pToResource.iVal3 = pFromResource.iVal3;
            pToResource.iVal4 = pFromResource.iVal4;
            pToResource.iVal5 = pFromResource.iVal5;
            pToResource.iVal6 = pFromResource.iVal6;
            pToResource.iVal7 = pFromResource.iVal7;
            pToResource.iVal8 = pFromResource.iVal8;
            pToResource.iVal9 = pFromResource.iVal9;
            pToResource.iVal10 = pFromResource.iVal10;

            pToResource.nVal1 = pFromResource.nVal1;
            pToResource.nVal2 = pFromResource.nVal2;
            pToResource.nVal3 = pFromResource.nVal3;
            pToResource.nVal4 = pFromResource.nVal4;
            pToResource.nVal5 = pFromResource.nVal5;
            pToResource.nVal6 = pFromResource.nVal6;
            pToResource.nVal7 = pFromResource.nVal7;
            pToResource.nVal8 = pFromResource.nVal8;
            pToResource.nVal9 = pFromResource.nVal9;
            pToResource.nVal10 = pFromResource.nVal10;

            pToResource.cVal1 = pFromResource.cVal1;
            pToResource.cVal2 = pFromResource.cVal2;
            pToResource.cVal3 = pFromResource.cVal3;
            pToResource.cVal4 = pFromResource.cVal4;
            pToResource.cVal5 = pFromResource.cVal5;
            pToResource.cVal6 = pFromResource.cVal6;
            pToResource.cVal7 = pFromResource.cVal7;
            pToResource.cVal8 = pFromResource.cVal8;
            pToResource.cVal9 = pFromResource.cVal9;
            pToResource.cVal10 = pFromResource.cVal10;

            pToResource.mVal1 = pFromResource.mVal1;
            pToResource.mVal2 = pFromResource.mVal2;
        }

        /// <summary>
        /// Copies settings and generic slots into a new instance from ResourceList.New for the same
        /// Type. Dependencies, actions and check state stay as the new instance has them.
        /// </summary>
        public virtual Resource DuplicateResource()
        {
            Resource r = ResourceList.New(this.Type);
            Resource.CopyCommonSettings(this, r);
            Resource.CopyTypeSpecificSettings(this, r);
            return r;
        }

        /// <summary>
        /// Writes the row, then syncs ResourceDependencies by difference, then saves actions. The
        /// ID must be assigned before the dependency rows are written so they carry it.
        /// </summary>
        public override void Save()
        {
            // Captured before CoreSave, which replaces ID with the stored key for a new row.
            bool bNew = (0 == this.ID);
            this.ID = base.CoreSave("Resources", "iID", this.ID);
            if (bNew)
            {
                // For a newly inserted row, starts background removal of any CheckLog,
                // NotificationLog, ActionLog and Incidents rows already keyed to the new ID. Save
                // does not wait for it.
                this.DeleteAllHistory();
            }
            using (DALConnection db = OverseerApp.GetInstance(null).db.ConnectDB())
            {
                using (DALCommand dbCmd = db.CreateCommand())
                {
                    dbCmd.AddParamWithValue("@iResourceID", this.ID);
                    // Collects each snapshot ID no longer in DependencyIDs as ",id". For example,
                    // snapshot {2,5} with current {5,9} gives ",2". The leading comma is stripped
                    // before this becomes the IN list, and nothing runs when no ID was removed.
                    StringBuilder sbRemove = new StringBuilder("");
                    foreach(int id in this._OriginalDependencyIDs)
                    {                        
                        if (!this.DependencyIDs.Contains(id))
                        {
                            sbRemove.Append(string.Format(",{0}", id));
                        }
                    }
                    if(sbRemove.Length>0)
                    {
                        sbRemove.Remove(0,1);
                        dbCmd.CommandText = string.Format("DELETE FROM ResourceDependencies WHERE iResourceID=@iResourceID AND iDependencyID IN({0})", sbRemove.ToString());
                        dbCmd.ExecuteNonQuery();
                    }
                    // The insert parameter is added once and only its value changes per row.
                    // Continuing the example, only 9 is absent from the snapshot, so a single row
                    // (ID, 9) is inserted and 5 is left as is.
                    dbCmd.CommandText = "INSERT INTO ResourceDependencies (iResourceID, iDependencyID) VALUES(@iResourceID, @iDependencyID)";
                    dbCmd.AddParamWithValue("@iDependencyID", 0);
                    foreach(int id in this.DependencyIDs)
                    {                        
                        if (!this._OriginalDependencyIDs.Contains(id))
                        {
                            dbCmd.SetParamValue("@iDependencyID", id);
                            dbCmd.ExecuteNonQuery();
                        }
                    }

                }
            }
            // The saved dependencies become the snapshot, so a later Save writes only later changes.
            this._OriginalDependencyIDs = new List<int>(this.DependencyIDs);
            this.ResourceActions.Save(this.ID);
        }

        /// <summary>
        /// Removes dependency rows where this resource is the dependent, then the resource row,
        /// then starts the history cleanup thread. Delete therefore returns before the log rows are
        /// gone.
        /// </summary>
        public override void Delete() 
        {
            base.CoreDelete("ResourceDependencies", "iResourceID", this.ID);
            base.CoreDelete("Resources", "iID", this.ID);
            this.DeleteAllHistory();
        }

        /// <summary>
        /// Runs CleanupResourceHistory on a new thread and returns at once. The lambda reads ID
        /// when the thread runs, not when it is created.
        /// </summary>
        public void DeleteAllHistory()
        {
            Thread thread = new Thread(() => Resource.CleanupResourceHistory(this.ID));
            thread.Start();
        }

        /// <summary>
        /// Deletes the resource's rows from CheckLog, NotificationLog, ActionLog and Incidents in
        /// that order, reusing one command and one parameter. Any exception is logged and
        /// swallowed, because an exception escaping a plain thread would end the process. Tables
        /// cleared before a failure stay cleared.
        /// </summary>
        public static void CleanupResourceHistory(int pResourceID)
        {
            try
            {
                Log.Write("Starting cleanup for {0}", pResourceID);

                using (DALConnection db = OverseerApp.GetInstance(null).db.ConnectDB())
                {
                    using (DALCommand dbCmd = db.CreateCommand())
                    {
                        dbCmd.AddParamWithValue("@iResourceID", pResourceID);
                        dbCmd.CommandText = "DELETE FROM CheckLog WHERE iResourceID=@iResourceID";
                        dbCmd.ExecuteNonQuery();
                        dbCmd.CommandText = "DELETE FROM NotificationLog WHERE iResourceID=@iResourceID";
                        dbCmd.ExecuteNonQuery();
                        dbCmd.CommandText = "DELETE FROM ActionLog WHERE iResourceID=@iResourceID";
                        dbCmd.ExecuteNonQuery();
                        dbCmd.CommandText = "DELETE FROM Incidents WHERE iResourceID=@iResourceID";
                        dbCmd.ExecuteNonQuery();
                    }
                }
                Log.Write("Finished cleanup for {0}", pResourceID);
            }
            catch (Exception ex)
            {
                Log.Write("Exception Cleaning up resource history: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Looks up by ID, so for an unsaved resource it queries ID 0.
        /// </summary>
        public Incident GetCurrentIncident()
        {
            return Incident.GetCurrentForResource(this.ID);
        }
        
        /// <summary>
        /// Updates only the in-memory value; GetFieldValues does not include it, so Save never
        /// writes it.
        /// </summary>
        public void SetLastNotify(DateTime pLastNotify)
        {
            this.LastNotify = pLastNotify;
        }

        /// <summary>
        /// Records a check result in memory, and the previous state decides which timestamp moves:
        /// after a Failure state the check time goes to LastRecovery, otherwise to FirstFail.
        /// Starting from Unknown, results at times 1, 2 and 3 of non-failure, Failure, Failure set
        /// FirstFail to 1, then 2, and LastRecovery to 3. Save writes none of these values.
        /// </summary>
        public void SetLastCheckAndState(ResourceCheckResult pLastTest)
        {
            if (this.LastState == ResourceState.Failure)
            {
                this.LastRecovery = pLastTest.Check;
            }
            else
            {
                this.FirstFail = pLastTest.Check;
            }
            this.LastCheck = pLastTest.Check;
            this.LastState = pLastTest.State;
            this.nLastData = pLastTest.dData;
        }
        #endregion
        #region Static Functions
        /// <summary>
        /// Maps iType to its concrete class and invokes that class's public constructor taking
        /// DALDataReader. GetConstructor returns null when no such public constructor exists, and
        /// the invoke then throws NullReferenceException. The reader must already be on a row.
        /// </summary>
        public static Resource GetByDR(DALDataReader dr)
        {
            Type t = ResourceTypes.GetObjectType((ResourceType)dr.GetInt32("iType"));
            System.Reflection.ConstructorInfo cInfo = t.GetConstructor(new Type[] { typeof(DALDataReader) });
            return (Resource)(cInfo.Invoke(new object[] { dr }));
        }

        /// <summary>
        /// Loads one resource with all columns, or returns null when no row has that ID. The
        /// subclass constructor also loads dependencies and actions.
        /// </summary>
        public static Resource GetByID(int pID)
        {
            using (DALConnection db = OverseerApp.GetInstance(null).db.ConnectDB())
            {
                using (DALCommand dbCmd = db.CreateCommand())
                {
                    dbCmd.CommandText = "SELECT * FROM Resources WHERE iID=@iID";
                    dbCmd.AddParamWithValue("@iID", pID);
                    using (DALDataReader dr = dbCmd.ExecuteReader())
                    {
                        if(dr.Read())
                        {
                            return Resource.GetByDR(dr);
                        }
                    }
                }                
            }
            return null;
        }
        #endregion
    }
}
