/*
 * Measures lap times: each Write logs the milliseconds since the constructor, SetStartTime or the
 * previous Write, and then restarts the clock.
 */
using System;
namespace NorroVio
{
	public class Profiler
	{
		private DateTime _tStart = DateTime.MinValue;

		public Profiler()
		{
			SetStartTime();
		}
		public void SetStartTime()
		{
			_tStart = DateTime.Now;
		}
		public void Write(string strData, params object[] args)
		{
			double dMS = DateTime.Now.Subtract(_tStart).TotalMilliseconds;
			string strTotalTime = string.Format("{0:n2}", dMS).PadLeft(10);
			// strData is passed in as an argument, so its own placeholders are kept for Log.Write
			// to fill from args.
			Log.Write(string.Format("{0}ms - {1}", strTotalTime, strData), args);
			_tStart = DateTime.Now;
		}
	}
}
