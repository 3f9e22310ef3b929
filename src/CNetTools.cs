using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Reflection;									// needed for UrlJoin()

using System.Net.NetworkInformation;
using System.IO;
using System.Diagnostics;

namespace WebIO_TM
{
	internal class CNetTools
	{
		// *** our global app var
		string[] m_sReturnIPaddrs=new string[255];
		int m_iReturnPtr;
		string m_sResponse = string.Empty;
		// ERROR handling
		string m_sError = string.Empty;

		public string sResponse
		{
			get
			{
				return m_sResponse;
			}
			set
			{
				m_sResponse = value;
			}
		}
		
		public string sError
		{
			get
			{
				return m_sError;
			}
			set
			{
				m_sError = value;
			}
		}
		
		//----
		public bool PingAddress (string sIPaddr)
		{
			Ping pingSender = new Ping ();
			// Change the TTL and the fragmentation behavior.
			PingOptions options = new PingOptions();
			options.DontFragment = true;
			options.Ttl = 3;

			string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
			byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);
			int timeout = 14;
			PingReply reply = pingSender.Send(sIPaddr, timeout, buffer, options);
			pingSender.Dispose();
			if (reply.Status == IPStatus.Success)
			{
				Console.WriteLine("Address: {0}", reply.Address.ToString());
				Console.WriteLine("RoundTrip time: {0}", reply.RoundtripTime);
				Console.WriteLine("Time to live: {0}", reply.Options.Ttl);
				Console.WriteLine("Don't fragment: {0}", reply.Options.DontFragment);
				Console.WriteLine("Buffer size: {0}", reply.Buffer.Length);
				return true;
			}
			return false;
		}
		
		//---
		public string TCPHttpCall(string sIPAddr, string sPage)
		{
			string sRetStr = "";
			TcpClient tcpc = null;
			m_sError = "";

			try
			{
				byte[] Buffer = new byte[500];
				string sRequest = "GET /"+sPage + " HTTP/1.1\r\n";
				string Hoststr = "Host: " + sIPAddr + "\r\n\r\n";

				tcpc = new TcpClient();
				tcpc.ReceiveTimeout = 200;

				Console.WriteLine("Connecting.....");
				tcpc.Connect(sIPAddr, 80);
				Console.WriteLine("Connected");

				Stream oStream = tcpc.GetStream();
				ASCIIEncoding ASCII = new ASCIIEncoding();
				sRequest= sRequest+ Hoststr;
				Console.WriteLine( sRequest);         

				Byte[] send_byte = ASCII.GetBytes(sRequest);
				Console.WriteLine("Transmitting.....");
				oStream.Write(send_byte, 0, send_byte.Length);
				// the whole answer, read by read until the board closes, and only the bytes it sent
				int iRead;
				while ((iRead = oStream.Read(Buffer, 0, Buffer.Length)) > 0)
					sRetStr += Encoding.UTF8.GetString(Buffer, 0, iRead);
				tcpc.Close();
			}
			catch (Exception e)
			{
                m_sError = "CNetTools::TCPHttpCall: " + e.Message;
                Console.WriteLine("TCPHTTPCall Error: " + e.StackTrace);
                if (tcpc != null) tcpc.Close();
			}
			return sRetStr;
		}
		
		//-----
		public bool HTTPRequest(string sURL)
		{
			m_sResponse = "";
			m_sError = "";
			
			System.Net.WebResponse webResponse = null;
			try
			{
			System.Net.WebRequest webRequest;
			webRequest = System.Net.WebRequest.Create(sURL);
			webResponse = webRequest.GetResponse();
			System.IO.Stream stream;
			stream = webResponse.GetResponseStream();
			System.IO.StreamReader reader;
			reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);
			m_sResponse = reader.ReadToEnd();
			reader.Close();
			}
            catch (System.Net.WebException WEx)
            {
                m_sError = "CNetTools::getHttpRsp: WebException: " + WEx.Message;
                Console.WriteLine(m_sError);
                return false;
            }
            catch (System.UriFormatException UFEx)
            {
                m_sError = "CNetTools::getHttpRsp: UriFormatException: " + UFEx.Message;
                Console.WriteLine(m_sError);
                return false;
            }
			finally
			{
				if (webResponse != null) webResponse.Close();
			}
			
			return true;
		}
		

		//----
		private void PrintReturnIPList()
		{
			Console.WriteLine("----IP return List----");
			for (int i = 0; i < m_iReturnPtr; i++)
			{
				Console.WriteLine(m_sReturnIPaddrs[i]);
			}
			Console.WriteLine("----Done----");
		}


		//---------------------
		// *** allows HTTP Get to get into 'Range' error response    
		// see:http://stackoverflow.com/questions/173159/getallowunsafeheaderparsing20-with-net-2-0-rtm
		public static bool SetAllowUnsafeHeaderParsing()
		{
			//Get the assembly that contains the internal class
			Assembly aNetAssembly = Assembly.GetAssembly(typeof(System.Net.Configuration.SettingsSection));
			if (aNetAssembly != null)
			{
				//Use the assembly in order to get the internal type for the internal class
				Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
				if (aSettingsType != null)
				{
					//Use the internal static property to get an instance of the internal settings class.
					//If the static instance isn't created allready the property will create it for us.
					object anInstance = aSettingsType.InvokeMember("Section",
					                                               BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] {});
					if (anInstance != null)
					{
						//Locate the private bool field that tells the framework if unsafe header parsing is allowed
						FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
						if (aUseUnsafeHeaderParsing != null)
						{
							aUseUnsafeHeaderParsing.SetValue(anInstance, true);
							return true;
						}

					}
				}
			}
			return false;
		}


	}
}
