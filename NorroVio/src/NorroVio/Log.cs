/*
 * Static logger shared by the whole process. Init must run first: it sets the level, the size cap
 * and the file path, which is the directory passed through Utils.AddBS plus the process name and
 * ".log". It then writes a header listing every loaded module with its file version. Until Init
 * has run, Write does nothing. Each Write builds a line with a timestamp and thread id, trims old
 * lines from the top of the file if the cap would be passed, and appends the line while holding a
 * static lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace NorroVio
{
	//
	// This log is a utility that includes creation/rotation of the log automatically for the process calling it.
	//
	public class Log
	{
		public enum LogLevel { Off = 0, Minimal = 1, Default = 2, Maximum = 3 };
		private static bool _bInitialized = false;
		private static object ProcessLock = new object();
		/// <summary>
		/// A message is written only when its level is at or below this one; at Minimal,
		/// Default-level writes are dropped, and Off lets through only Off-level messages.
		/// </summary>
		private static LogLevel CurrentLogLevel = LogLevel.Default;
		private static string LogFile = "";
		/// <summary>
		/// A value of zero or less turns off size capping in TruncateFileIfNeeded.
		/// </summary>
		private static int MaxLogSize = 10; //in MB
		public static string LogFileName { get { return LogFile; } }
		//****************************************************************************
		public static void Init( LogLevel plevel, int pMaxSize, string pDirectory )
		{
			CurrentLogLevel = plevel;
			MaxLogSize = pMaxSize;
			LogFile = string.Format("{0}{1}.log", Utils.AddBS(pDirectory), Process.GetCurrentProcess().ProcessName);
			_bInitialized = true;

			Log.Write("****************************************");
			Log.Write("Logging ENABLED");
			Log.Write(" Log Level: \t{0}({1})", (int)CurrentLogLevel, CurrentLogLevel.ToString());
			Log.Write(" Max Size:  \t{0}", MaxLogSize);
			Log.Write(" Debug File:\t{0}",LogFileName);
			Log.Write("****************************************");
			Log.Write("Modules/File Versions:");
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				// If reading one module's version fails, the error is logged and the loop moves on
				// so the rest of the list still appears; thread aborts are rethrown.
				foreach (ProcessModule pm in currentProcess.Modules)
				{
					try
					{
						Log.Write("{0} - {1}", pm.FileName, pm.FileVersionInfo.FileVersion);
					}
					catch (ThreadAbortException) { throw; }
					catch (Exception e)
					{
						Log.Write("Error getting process module {0}: {1}", pm.FileName, e.ToString());
					}
				}
			}
			catch (ThreadAbortException) { throw; }
			catch (Exception e)
			{
				Log.Write("Error getting process modules!: {0}", e.ToString());
			}
			Log.Write("****************************************");
		}
		//****************************************************************************
		//
		// Write to the log
		//
		public static void Write( string strData, params object[] args )
		{
			//use default level
			Log.Write(LogLevel.Default, strData, args);
		}//end write
		//****************************************
		//
		// Write to the log
		//
		public static void Write(LogLevel level, string strData, params object[] args)
		{
			if (true == _bInitialized)
			{				
				// only write if the log level setting is high enough
				if (level <= CurrentLogLevel)
				{
					// The lock orders writers only within this process; FileShare.Read lets other
					// readers open the file while it is being written.
					lock (ProcessLock)
					{
						DateTime dtNow = DateTime.Now;
						// strData is always passed through string.Format with args, so literal
						// braces in it must be escaped even when no args are given.
						string strOut = string.Format("{0} [{1}]: {2}",
							dtNow.ToString("yyyy-MM-dd HH:mm:ss.fff"),
							Thread.CurrentThread.ManagedThreadId,
							string.Format(strData, args));

						Log.TruncateFileIfNeeded(strOut.Length);

						using (FileStream fsOut = File.Open(Log.LogFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read))
						{
							// OpenOrCreate opens the stream at position zero, so this seek is what
							// makes the write an append.
							fsOut.Seek(0, SeekOrigin.End);
							using (StreamWriter swOut = new StreamWriter(fsOut))
							{
								swOut.WriteLine(strOut);
								swOut.Flush();
							}
						}
					}
				}
			}
		}//end write
		//****************************************************************************
		//
		// Used when our logging gets too big
		//
		private static void TruncateFileIfNeeded(int iLengthNeeded)
		{
			if (MaxLogSize > 0)
			{
				// If the log file currently exists, and it is greater than our maximum
				// allotted space, then truncate it to only the latest information.
				FileInfo fi = new FileInfo(Log.LogFile);
				// The cap is in megabytes, so 10 means 10,485,760 bytes; it is compared with the
				// current file size plus the length of the new line.
				if ((true == fi.Exists) && (fi.Length + iLengthNeeded) > (MaxLogSize * 1024 * 1024))
				{
					string strTempFileName = string.Format("{0}.1", Log.LogFile);
					using (StreamReader sr = File.OpenText(Log.LogFile))
					{
						using (StreamWriter sw = File.CreateText(strTempFileName))
						{
							string strLine = null;
							int iBytesSkipped = 0;
							// Whole lines are dropped from the top until their summed character
							// count, line breaks not counted, reaches iLengthNeeded; every later
							// line is copied to the ".1" temp file, which then replaces the log.
							while (null != (strLine = sr.ReadLine()))
							{
								if (iBytesSkipped < iLengthNeeded)
								{
									iBytesSkipped += strLine.Length;
								}
								else
								{
									sw.WriteLine(strLine);
								}
							}
							sw.Flush();
						}
					}
					File.Copy(strTempFileName, Log.LogFile, true);
					File.Delete(strTempFileName);
				}
			}
		}//end TruncateFileIfNeeded.
		//****************************************************************************
	}//end Log class.
}//end namespace NorroVio.
