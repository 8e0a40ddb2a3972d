/*
 * Packs five boolean license options into the low five bits of a number and converts that number
 * to and from one base-36 character through NorroVio.Conversions.Base36.
 */
using SevenZip;
using System;
using System.Collections;
namespace NorroVio
{
	public class LicenseFlags5Bit
	{
		public bool bOption1 { get; set; }
		public bool bOption2 { get; set; }
		public bool bOption3 { get; set; }
		public bool bOption4 { get; set; }
		public bool bOption5 { get; set; }
		public bool bAnyOptionSelected 
		{
			get
			{
				return bOption1 || bOption2 || bOption3 || bOption4 || bOption5;
			}
		}
		public LicenseFlags5Bit() 
		{
			bool b;
			bOption1 = bOption2 = bOption3 = bOption4 = bOption5 = b = false;
		}
		/// <summary>
		/// Bit 0, the least significant bit of the decoded value, sets bOption1 and bit 4 sets
		/// bOption5; any higher bits are ignored.
		/// </summary>
		public LicenseFlags5Bit(char pBase36Raw)
		{
			byte bSource = NorroVio.Conversions.Base36.Base36DigitToNumber(pBase36Raw);
			System.Collections.BitArray b = new BitArray(new byte[] { bSource });
			bOption1 = b.Get(0);
			bOption2 = b.Get(1);
			bOption3 = b.Get(2);
			bOption4 = b.Get(3);	
			bOption5 = b.Get(4);
		}
		public char GetBase36()
		{
			BitArray b = new BitArray(5);
			b.Set(0, bOption1);
			b.Set(1, bOption2);
			b.Set(2, bOption3);
			b.Set(3, bOption4);
			b.Set(4, bOption5);
			byte[] t = new byte[1];
			// Example: with options 1 and 3 set, bits 0 and 2 are on, so t[0] becomes 5; the value
			// always lies in 0 to 31.
			b.CopyTo(t, 0);
			return NorroVio.Conversions.Base36.NumberToBase36Digit(t[0]);
		}
	}
}
