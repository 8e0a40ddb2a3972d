/*
 * Reports trial state from a SeriousBit.Licensing TimeBomb that is built on first use from the
 * TrialDays and TrialGUID a subclass supplies. Every query calls Update on the timer before
 * reading it.
 */
using System;
using SeriousBit.Licensing;

namespace NorroVio
{
	public class TrialLicense : IDisposable
	{
		SeriousBit.Licensing.TimeBomb __Bomb = null;
		private SeriousBit.Licensing.TimeBomb _Bomb
		{
			get
			{
				if (null == __Bomb)
				{
					__Bomb = new TimeBomb(TrialDays, TrialGUID);
				}
				return __Bomb;
			}
		}
		public virtual bool IsExpired
		{
			get
			{
				_Bomb.Update();
				return _Bomb.IsExpired;
			}
		}
		public virtual int DaysLeft
		{
			get
			{
				_Bomb.Update();	
				return _Bomb.DaysLeft;
			}
		}
		public virtual DateTime ExpirationDate
		{
			get
			{
				_Bomb.Update();
				return _Bomb.EndDate;
			}
		}
		/// <summary>
		/// Subclasses must override this and TrialGUID, because the base versions throw and so make
		/// the first use of _Bomb fail.
		/// </summary>
		protected virtual int TrialDays
		{
			get { throw new NotImplementedException("Must implement Trial Days"); }
		}
		protected virtual Guid TrialGUID
		{
			get { throw new NotImplementedException("Must implement TrialGUID"); }
		}
		public TrialLicense() 
		{
		}
		public void ResetBomb() { _Bomb.Reset(); }
		public void Dispose()
		{
			((IDisposable)_Bomb).Dispose();
		}
	}
}
