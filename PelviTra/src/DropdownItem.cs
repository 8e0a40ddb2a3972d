/*
 * Represents one combobox row that pairs a caption with an integer value, and ToString returns the
 * caption. Equals, GetHashCode and == look only at the value, while CompareTo orders items by
 * caption.
 */
#region using

using System;

#endregion

namespace PelviTra
{
	/// <summary>
	/// DropdownItem becomes one row in a combobox
	/// </summary>
	public class DropdownItem : IComparable
	{
		#region Data Members 

		private string _Caption;
		private int _Value;

		#endregion

		#region Properties 

		public string Caption
		{
			get
			{
				return _Caption;
			}
		}

		public int Value
		{
			get
			{
				return _Value;
			}
		}

		#endregion

		#region Constructors

		public DropdownItem(string pCaption, int pValue)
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

		/// <summary>
		/// Captions are ignored, so ("Red", 1) equals ("Rot", 1); an argument that is not a
		/// DropdownItem throws InvalidCastException.
		/// </summary>
		public override bool Equals(object obj)
		{
			DropdownItem ddi = (DropdownItem)obj;

			return this._Value == ddi._Value;
		}

		/// <summary>
		/// Hashing the value alone gives the same hash code to any two items that Equals treats as
		/// equal.
		/// </summary>
		public override int GetHashCode()
		{
			return _Value.GetHashCode();
		}

		public static bool operator ==(DropdownItem ddi1, DropdownItem ddi2)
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

		public static bool operator !=(DropdownItem ddi1, DropdownItem ddi2)
		{
			return !(ddi1 == ddi2);
		}
		#endregion

		#region IComparable Members

		/// <summary>
		/// Orders by culture-aware caption comparison, so ("Apple", 9) sorts before ("Beta", 1).
		/// Items with the same caption compare as 0 even when their values differ.
		/// </summary>
		public int CompareTo(object obj)
		{
			DropdownItem ddi = (DropdownItem)obj;

			return _Caption.CompareTo(ddi._Caption);			
		}

		#endregion
	}
}
