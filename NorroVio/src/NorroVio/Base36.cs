using System;

namespace NorroVio.Conversions
{
	/// <summary>
	/// Single base-36 digits (0-9, A-Z; either letter case is read) and their values 0 to 35.
	/// </summary>
	public static class Base36
	{
		private const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		public static byte Base36DigitToNumber(char pDigit)
		{
			int iValue = Digits.IndexOf(Char.ToUpperInvariant(pDigit));
			if (iValue < 0) throw new ArgumentOutOfRangeException("pDigit", pDigit, "Not a base-36 digit");
			return (byte)iValue;
		}

		public static char NumberToBase36Digit(byte pNumber)
		{
			if (pNumber >= Digits.Length) throw new ArgumentOutOfRangeException("pNumber", pNumber, "Not a base-36 digit value");
			return Digits[pNumber];
		}
	}
}
