using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A row of a table in Overseer's database.
    /// </summary>
    [Serializable]
    public class OverseerDataEditableItem : DataEditableItem
    {
        public override DAL GetDB()
        {
            return OverseerApp.GetInstance(null).db;
        }

        protected static DAL DB
        {
            get { return OverseerApp.GetInstance(null).db; }
        }

        /// <summary>
        /// Runs pSQL with the given @name/value pairs and returns its scalar as an int (0 for none).
        /// </summary>
        protected static int QueryInt(string pSQL, params object[] pParams)
        {
            using (DALConnection conn = DB.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = pSQL;
                for (int i = 0; i + 1 < pParams.Length; i += 2)
                {
                    cmd.AddParamWithValue((string)pParams[i], pParams[i + 1]);
                }
                return cmd.ExecuteScalarInt32();
            }
        }
    }

    public class OverseerDataEditableItemList : DataEditableItemList
    {
    }

    public class OverseerDataEditableItemList<T> : DataEditableItemList<T> where T : DataEditableItem
    {
        /// <summary>
        /// Adds one item per row pSQL (with the given @name/value pairs) returns, built by T's
        /// constructor taking DALDataReader.
        /// </summary>
        protected void Load(string pSQL, params object[] pParams)
        {
            System.Reflection.ConstructorInfo ciCon = typeof(T).GetConstructor(new Type[] { typeof(DALDataReader) });
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = pSQL;
                for (int i = 0; i + 1 < pParams.Length; i += 2)
                {
                    cmd.AddParamWithValue((string)pParams[i], pParams[i + 1]);
                }
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        Add((T)ciCon.Invoke(new object[] { dr }));
                    }
                }
            }
        }
    }
}
