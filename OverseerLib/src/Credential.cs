/*
 * Maps rows of the Credentials table to editable objects and back. The reader constructor loads a
 * row and decrypts its password, while the parameterless one makes a blank, unsaved credential.
 * GetFieldValues hands column values, with the password encrypted again, to CoreSave, and Save
 * keeps the key it returns. List_Credentials loads every row, ordered by name, through the same
 * reader constructor.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A user name and password resources use to reach their host ("DOMAIN\user" or "user"). The
    /// password is plain here and kept encrypted in the database.
    /// </summary>
    [Serializable]
    public class Credential : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// A null reader means a new credential, not one loaded from the database.
        /// </summary>
        public Credential() : this(null) { }

        public Credential(DALDataReader dr)
        {
            // A blank credential keeps ID at 0, which New reports as not yet saved; its strings
            // start empty rather than null.
            if (null == dr)
            {
                Name = "";
                Username = "";
                Password = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                Username = dr.GetString("cUsername");
                // The column holds encrypted text, so Password is plain only in memory.
                Password = Crypto.Decrypt(dr.GetString("cPassword"));
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
            pFieldValues.Add("cUsername", Username);
            // A null password is stored as an encrypted empty string; the ?? keeps null away from
            // Encrypt.
            pFieldValues.Add("cPassword", Crypto.Encrypt(Password ?? ""));
        }

        public override void Save()
        {
            // ID takes the key CoreSave returns, which New and KeyValue then report.
            ID = CoreSave("Credentials", "iID", ID);
        }

        public override void Delete()
        {
            CoreDelete("Credentials", "iID", ID);
        }

        public static Credential GetByID(int pID)
        {
            return GetByIDCore<Credential>(DB, "Credentials", pID);
        }
    }

    public class List_Credentials : OverseerDataEditableItemList<Credential>
    {
        public override DataEditableItem New()
        {
            return new Credential(null);
        }

        public static List_Credentials GetList()
        {
            List_Credentials list = new List_Credentials();
            // SELECT * gives the reader constructor all four columns it reads.
            list.Load("SELECT * FROM Credentials ORDER BY cName");
            return list;
        }
    }
}
