/*
 * Represents one combobox row whose value is a string, and ToString returns the caption. Equality,
 * hashing and == depend only on the value, and the class defines no ordering.
 */
#region using

using System;

#endregion

namespace PelviTra
{
	/// <summary>
	/// DropdownStringItem becomes one row in a combobox
	/// </summary>
	public class DropdownStringItem
	{
		#region Data Members 

		private string _Caption;
		private string _Value;

		#endregion

		#region Properties 

		public string Caption
		{
			get
			{
				return _Caption;
			}
		}

		public string Value
		{
			get
			{
				return _Value;
			}
		}

		#endregion

		#region Constructors

		public DropdownStringItem(string pCaption, string pValue)
		{
			_Caption = pCaption;
			_Value = pValue;
		}
		
		#endregion

		#region Standard Operations

		public override string ToString()
		{
			return _Caption;
		}

		public override bool Equals(object obj)
		{
			DropdownStringItem ddi = (DropdownStringItem)obj;

			// String == compares contents ordinally, so ("Yes", "Y") equals ("Ja", "Y") but not
			// ("Yes", "y").
			return this._Value == ddi._Value;
		}

		public override int GetHashCode()
		{
			// A null value makes this call throw, so such items cannot be placed in hashed
			// collections.
			return _Value.GetHashCode();
		}

		/// <summary>
		/// The null checks cast to object so that they do not call this operator again and recurse.
		/// </summary>
		public static bool operator ==(DropdownStringItem ddi1, DropdownStringItem ddi2)
		{
			//If both are null, OR both are the same instance
			if (object.ReferenceEquals(ddi1, ddi2))
				return true;

			//One is null but not both
			if (((object)ddi1 == null) || (null == (object)ddi2))
				return false;

			//They are two different instances.  Perform an explicit check
			return ddi1.Equals(ddi2);
		}

		public static bool operator !=(DropdownStringItem ddi1, DropdownStringItem ddi2)
		{
			return !(ddi1 == ddi2);
		}
		#endregion
	}
}
