// Stand-in for SeriousBit.Licensing.TimeBomb (not the vendor's code): a trial timer. The day a trial
// starts is kept per trial GUID in the machine's registry (HKLM\Software\SeriousBit\TimeBomb),
// shared by every program and user of this machine; the trial ends that many days later. Reset
// re-reads the stored start and never moves it, so it cannot extend a trial.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace SeriousBit.Licensing
{
	public class TimeBomb : IDisposable
	{
		private readonly int _iDays;
		private readonly string _strID;
		private DateTime _dtStart;

		public TimeBomb(int pDays, Guid pID)
		{
			_iDays = pDays;
			_strID = pID.ToString("N");
			Update();
		}

		public DateTime EndDate { get { return _dtStart.AddDays(_iDays); } }
		public bool IsExpired { get { return DateTime.Now >= EndDate; } }
		public int DaysLeft { get { return IsExpired ? 0 : (int)Math.Ceiling((EndDate - DateTime.Now).TotalDays); } }

		/// <summary>
		/// Reads the start of the trial, recording today as the start on the first run.
		/// </summary>
		public void Update()
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\SeriousBit\TimeBomb"))
			{
				string strStart = key.GetValue(_strID) as string;
				if (null != strStart)
				{
					_dtStart = DateTime.ParseExact(strStart, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime();
				}
				else
				{
					_dtStart = DateTime.Now.Date;
					key.SetValue(_strID, _dtStart.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture));
				}
			}
		}

		public void Reset() { Update(); }

		public void Dispose() { }
	}
}
