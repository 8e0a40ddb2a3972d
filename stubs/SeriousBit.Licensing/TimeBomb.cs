// Stand-in for SeriousBit.Licensing.TimeBomb (not the vendor's code): a trial timer. The day a trial
// starts is kept per trial GUID in a file on this machine, shared by every program and user of it;
// the trial ends that many days later. Reset re-reads the stored start and never moves it, so it
// cannot extend a trial.
using System;
using System.Globalization;
using System.IO;

namespace SeriousBit.Licensing
{
	public class TimeBomb : IDisposable
	{
		private readonly int _iDays;
		private readonly string _strFile;
		private DateTime _dtStart;

		public TimeBomb(int pDays, Guid pID)
		{
			_iDays = pDays;
			_strFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SeriousBit", pID.ToString("N") + ".trial");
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
			if (File.Exists(_strFile))
			{
				_dtStart = DateTime.ParseExact(File.ReadAllText(_strFile).Trim(), "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime();
			}
			else
			{
				_dtStart = DateTime.Now.Date;
				Directory.CreateDirectory(Path.GetDirectoryName(_strFile));
				File.WriteAllText(_strFile, _dtStart.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture));
			}
		}

		public void Reset() { Update(); }

		public void Dispose() { }
	}
}
