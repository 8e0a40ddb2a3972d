// Stand-in for SeriousBit.Licensing.SerialsManager (not the vendor's code). The real one checks keys
// against the maker's licence data, which can't be had here, so this one acts as a licence server
// that always refuses: no serial is ever valid, and a refused serial carries no date and no info.
using System;

namespace SeriousBit.Licensing
{
	public class SerialsManager : IDisposable
	{
		public string PublicKey { get; set; }
		public long[] BlackList { get; set; }

		public SerialsManager(string pDevName, string pDevKey)
		{
		}

		public bool IsValid(string pSerial) { return false; }
		public bool HasExpirationDate(string pSerial) { return false; }
		public DateTime GetExpirationDate(string pSerial) { return DateTime.MinValue; }
		public string GetInfo(string pSerial) { return ""; }
		public void Dispose() { }
	}
}
