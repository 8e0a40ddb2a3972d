/*
 * The application's settings: name/value pairs in the Settings table (cName, mValue) of the
 * application's database, so every program using that database reads the same values. A setting
 * never stored reads as "", false, 0 or 0.0.
 */
using System;
using System.Globalization;

namespace NorroVio
{
	/// <summary>
	/// Each call opens and disposes its own DAL connection. The typed getters parse the string
	/// GetSetting returns; the typed setters turn their value into an invariant-culture string for
	/// the string SetSetting.
	/// </summary>
	public class AppSettings
	{
		private readonly DAL _DB;

		public AppSettings(DAL pDB)
		{
			_DB = pDB;
		}

		public string GetSetting(string pName)
		{
			using (DALConnection conn = _DB.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT mValue FROM Settings WHERE cName=@cName";
				cmd.AddParamWithValue("@cName", pName);
				return cmd.ExecuteScalarString();
			}
		}

		public bool GetSettingBool(string pName)
		{
			string strValue = GetSetting(pName);
			// Only "1" or "true" in any letter case gives true; "yes" or "0" give false.
			return "1" == strValue || "true" == strValue.ToLower();
		}

		public int GetSettingInt(string pName)
		{
			int iValue;
			return int.TryParse(GetSetting(pName), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue) ? iValue : 0;
		}

		public double GetSettingDouble(string pName)
		{
			double dValue;
			// The invariant culture matches the "R" text SetSetting(double) writes, so 2.5 reads
			// back even where the locale uses a decimal comma.
			return double.TryParse(GetSetting(pName), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue) ? dValue : 0.0;
		}

		public void SetSetting(string pName, string pValue)
		{
			using (DALConnection conn = _DB.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.AddParamWithValue("@cName", pName);
				cmd.CommandText = "SELECT COUNT(*) FROM Settings WHERE cName=@cName";
				// @cName stays on the command for the following statement; the count decides
				// between UPDATE and INSERT, and a null value is stored as an empty string.
				bool bExists = cmd.ExecuteScalarInt32() > 0;
				cmd.AddParamWithValue("@mValue", pValue ?? "");
				cmd.CommandText = bExists ? "UPDATE Settings SET mValue=@mValue WHERE cName=@cName" : "INSERT INTO Settings (cName, mValue) VALUES(@cName, @mValue)";
				cmd.ExecuteNonQuery();
			}
		}

		public void SetSetting(string pName, bool pValue)
		{
			SetSetting(pName, pValue ? "1" : "0");
		}

		public void SetSetting(string pName, int pValue)
		{
			SetSetting(pName, pValue.ToString(CultureInfo.InvariantCulture));
		}

		public void SetSetting(string pName, double pValue)
		{
			SetSetting(pName, pValue.ToString("R", CultureInfo.InvariantCulture));
		}
	}
}
