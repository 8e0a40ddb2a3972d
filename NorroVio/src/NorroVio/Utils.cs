/*
 * Static helpers for hour rounding, date/time merging, SQL null mapping, path and string handling,
 * ID lists and Win32 error text. FormatAndThrowSystemError turns a numeric Win32 or DLL error code
 * into a message and always ends by throwing it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Runtime.InteropServices; //Used in the coversion from int error to string error
using System.Data.SQLite;

namespace NorroVio
{
    public class Utils
    {
      // Converted from Win32 headers
      [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
      static extern IntPtr LoadLibraryEx(
        [MarshalAs(UnmanagedType.LPTStr)] String lpFileName, IntPtr hFile, uint dwFlags);

      [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
      static extern int FormatMessageW(
        uint dwFormatFlags, IntPtr lpSource, int dwMessageId, int dwLanguageId, out IntPtr MsgBuffer, int nSize, IntPtr Arguments);

      [DllImport("kernel32.dll")]
      static extern bool FreeLibrary(IntPtr hModule);

      //Round up to the closest hour
      public static DateTime RoundUpToClosestHour(DateTime pDateTime)
      { 
        DateTime noMinutes = new DateTime(pDateTime.Year, pDateTime.Month, pDateTime.Day, pDateTime.Hour, 0, 0);
        return noMinutes.AddHours(pDateTime.Minute > 0 ? 1 : 0); 
      }

      /// <summary>
      /// Drops minutes, seconds and milliseconds, so 10:59 becomes 10:00.
      /// </summary>
      public static DateTime RoundDownToClosestHour(DateTime pDateTime)
      {
        return new DateTime(pDateTime.Year, pDateTime.Month, pDateTime.Day, pDateTime.Hour, 0, 0);
      }
      
      /// <summary>
      /// DateTime.MinValue marks "no value" here, so it becomes a database NULL for parameters.
      /// </summary>
      public static object DBNullIfMinValue(DateTime pDateTime)
      {
        if(DateTime.MinValue == pDateTime)
        {
          return DBNull.Value;
        }
        return pDateTime;
      }
      
      /// <summary>
      /// Date parts come from pDate and clock parts from pTime; seconds and milliseconds are zeroed
      /// unless bIncludeSeconds is set.
      /// </summary>
      public static DateTime CombineDateAndTime(DateTime pDate, DateTime pTime, bool bIncludeSeconds=false)
      {
        return new DateTime(pDate.Year, pDate.Month, pDate.Day, pTime.Hour, pTime.Minute, bIncludeSeconds ? pTime.Second : 0, bIncludeSeconds ? pTime.Millisecond : 0);
      }

      /// <summary>
      /// Appends the platform directory separator only when it is missing, so a path is never
      /// doubled: "C:\data" becomes "C:\data\".
      /// </summary>
      public static string AddBS(string Directory)
      {
        return Directory.EndsWith("" + Path.DirectorySeparatorChar) ?
          Directory : 
          Directory + Path.DirectorySeparatorChar;
      }


      /// <summary>
      /// Replaces every occurrence of pReplace, compared case-insensitively through upper-cased
      /// copies, while copying the untouched text from the original string.
      /// </summary>
      public static string ReplaceEx(string pString, string pReplace, string pReplaceWith)
      {
        int position0 = 0;
        int position1 = 0;
        int fixedLength = 0;
        fixedLength = pString.Length;
        // Worst-case growth: if every slice of pReplace.Length were a match, each would add the
        // length difference; for a shrinking replacement the buffer is just the input length.
        int count = pString.Length / pReplace.Length * (pReplaceWith.Length - pReplace.Length);
        char[] chars = new char[pString.Length + Math.Max(0, count)];
        int i;
        
        string pStringUpper = pString.ToUpper();
        string pReplaceUpper = pReplace.ToUpper();


        // After each match the search resumes just past it, so matches never overlap.
        for (; ; position1 = i + pReplace.Length)
        {
          i = pStringUpper.IndexOf(pReplaceUpper, position1);
          if (i == -1) break;

          for(int j = position1; j < i; j++)
          {
            chars[position0++] = pString[j];
          }

          for(int k = 0; k < pReplaceWith.Length; k++)
          {
            chars[position0++] = pReplaceWith[k];
          }
        }

        // no matching copy and return original
        if (position1 == 0) return pString;

        // end segment
        for(int l = position1; l < fixedLength; l++)
        {
            chars[position0++] = pString[l];
        }

        return new string(chars, 0, position0);
      }

      /// <summary>
      /// Builds a comma-separated list: [3, 7] becomes ",3,7" and the leading comma is removed to
      /// give "3,7"; an empty list gives "".
      /// </summary>
      public static string MakeIDList(List<int> pList)
      {
        StringBuilder List = new StringBuilder("");
        foreach(int id in pList)
        {
          List.Append(String.Format(",{0}", id));
        }
        if(List.Length > 0) List.Remove(0, 1);
        return List.ToString();
      }
      
      /// <summary>
      /// Prints DateTime.MinValue as "-" and any other date in the general short date/time pattern;
      /// arg must be a DateTime or the cast throws.
      /// </summary>
      public class DateTimeFormatterWithDashForMinValue : IFormatProvider, ICustomFormatter
      {
        public object GetFormat(Type type)
        {
          return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
          DateTime dateTime = (DateTime)arg;
          
          return (DateTime.MinValue == dateTime) ? "-" : dateTime.ToString("g");
        }
      }

      public static void FormatAndThrowSystemError(int pErrorCode)
      { //Pass blank fo rdllfile
        FormatAndThrowSystemError(pErrorCode, "");
      }
      //Use pDLLFile to Format the error from a DLL such as IceLib.dll
      public static void FormatAndThrowSystemError(int pErrorCode, string pDLLFile)
      {
          Log.Write("FormatAndThrowSystemError Start");

          IntPtr hModule = IntPtr.Zero;
          if (pDLLFile != "")
          {
              // 0x2 loads the DLL as a data file, only to read its message table; a failed load
              // leaves hModule zero and only system messages are searched.
              hModule = LoadLibraryEx(pDLLFile, IntPtr.Zero, 0x2);
          }

          Log.Write("FormatAndThrowSystemError 1");

          //FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS (from MSVC)
          uint dwFlags = (uint)(0x00001300 | ((IntPtr.Zero == hModule) ? 0x000 : 0x800)); // FORMAT_MESSAGE_FROM_HMODULE

          Log.Write("FormatAndThrowSystemError 2");

          IntPtr MessageBuffer;
          // With the allocate flag, Windows allocates MessageBuffer itself; language 0 lets the
          // system choose the language.
          int TextSize = FormatMessageW(dwFlags, hModule, pErrorCode, 0, out MessageBuffer, 0, IntPtr.Zero);
          Log.Write("FormatAndThrowSystemError 3");
         
          string response = "Unknown Error";
          if(TextSize > 0)
          {
              Log.Write("FormatAndThrowSystemError 4");
              response = Marshal.PtrToStringUni(MessageBuffer);
              Marshal.FreeHGlobal(MessageBuffer);
              Log.Write("Response was: {0}", response);

          }

          Log.Write("FormatAndThrowSystemError 5");

          if (IntPtr.Zero != hModule)
          {
              FreeLibrary(hModule);
          }

          throw (new Exception(response));
      }
    }
}
