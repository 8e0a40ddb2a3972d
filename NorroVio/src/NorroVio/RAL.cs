/*
 * Registry access layer: the settings of one company's product, kept under
 * Software\{company}\{product} of the machine's registry (or the user's), so that every program of
 * the product on this machine reads the same values. A value that is absent gives the caller's
 * default.
 */
using System;
using Microsoft.Win32;

namespace NorroVio
{
	public class RAL
	{
		private readonly RegistryKey _Root;
		private readonly string _strKey;

		public RAL(string pCompany, string pProduct, bool pUserHive)
			: this(pUserHive ? Registry.CurrentUser : Registry.LocalMachine, String.Format(@"Software\{0}\{1}", pCompany, pProduct))
		{
		}

		private RAL(RegistryKey pRoot, string pKey)
		{
			_Root = pRoot;
			_strKey = pKey;
		}

		/// <summary>
		/// The values kept under a subkey of this node.
		/// </summary>
		public RAL GetSubKeyNode(string pName)
		{
			return new RAL(_Root, _strKey + @"\" + pName);
		}

		private object GetValue(string pName)
		{
			using (RegistryKey key = _Root.OpenSubKey(_strKey))
			{
				return null == key ? null : key.GetValue(pName);
			}
		}

		private void SetValue(string pName, object pValue)
		{
			using (RegistryKey key = _Root.CreateSubKey(_strKey))
			{
				key.SetValue(pName, pValue);
			}
		}

		public int GetIntValue(string pName, int pDefault)
		{
			object value = GetValue(pName);
			return null == value ? pDefault : Convert.ToInt32(value);
		}

		public string GetStringValue(string pName, string pDefault)
		{
			object value = GetValue(pName);
			return null == value ? pDefault : Convert.ToString(value);
		}

		public bool GetBoolValue(string pName, bool pDefault)
		{
			return 0 != GetIntValue(pName, pDefault ? 1 : 0);
		}

		public void SetIntValue(string pName, int pValue) { SetValue(pName, pValue); }
		public void SetStringValue(string pName, string pValue) { SetValue(pName, pValue); }
		public void SetBoolValue(string pName, bool pValue) { SetValue(pName, pValue ? 1 : 0); }
	}
}
