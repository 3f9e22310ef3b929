/*
 * Appends each message as one line to a log file, opening and closing the file on every call. When
 * that write fails, the message and the reason go, with a timestamp, to a second error file; if
 * that also fails, they go to the console.
 */
using System;
using System.IO;

namespace WebIO_TM
{
	public class CLogger
	{
		private string m_sFilename;
		private string m_sErrorLogFilename;

		//------
		public CLogger ()
		{
            m_sFilename = "CLogger.log";
            m_sErrorLogFilename = "ClogError.log";
		}

		//---
		public void SetLogFilename(string sFilename)
		{
			m_sFilename = sFilename;
		}
		//---
		public string GetLogFilename()
		{
			return m_sFilename;
		}
		//-------
		public void Log(string s)
		{
			try
			{
				TextWriter tw = File.AppendText(m_sFilename);
				tw.WriteLine(s);
				tw.Close();
			}
			catch (Exception e)
			{
				// The failure is only recorded in the error file, and Log returns normally either
				// way, so callers never learn that the write failed.
				ErrorLog("CLogger Error: msg= " + s + " Error:" + e.Message);
				return;
			}
		}

		//----
		private void ErrorLog(string s)
		{
			DateTime currentDateTime;
			currentDateTime = DateTime.Now;
			string sDateHour = currentDateTime.ToShortDateString() + " " + currentDateTime.ToLongTimeString();
			try
			{
				TextWriter tw = File.AppendText(m_sErrorLogFilename);
				tw.WriteLine(sDateHour+"\t"+s);
				tw.Close();
			}
			catch (Exception e)
			{
				System.Console.WriteLine("ERROR: CLogger::ErrorLog:  with msg= "+s+" Error:" + e.Message);
				return;
			}
		}

	}
}
