/*
 * Sets up the main window of the temperature monitor and handles its settings, mail, tray and
 * startup-with-Windows controls. The constructor keeps one previous log and reads app.conf, then
 * account.conf, then the sensor files chosen by the connect type. It then fills the sensor grids
 * and opens the UDP server. Settings are plain text lines beside the executable, split on ',' or
 * '='; blank lines and lines starting with '#' are skipped. State is shared through the g_ and m_
 * fields, the CSensors.m_oaSensors table (used from index 1) and m_oUDPServer, which the
 * constructor starts and FormClosing stops.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using System.Net;
using System.Net.Mail;
using System.Net.Sockets;

using System.Net.NetworkInformation;

using Microsoft.Win32;

using System.Diagnostics;


namespace WebIO_TM
{
    /// <summary>
    /// Form1's start and settings: app.conf, account.conf, sensors.conf, mail, Find Version, the
    /// sensor log, the tray, start with Windows, the grids' fill and the UDP server's start.
    /// </summary>
    public partial class Form1 : Form
    {

        public string m_sAppName = "WebIO TM";
        public string m_sAppVersion = "1.30";
        /// <summary>
        /// File names are relative: each is joined to m_sFilepath with a backslash before it is
        /// opened or written.
        /// </summary>
        public string m_sAppConfigFilename = "app.conf";
        public string m_sAccountConfFilename = "account.conf";
        public string m_sSensorsConfigFilename = "sensors.conf";
        public string m_sSensorsConfigListFilename = "sensorslist.conf";
        public string m_sSensorsAutoFilename = "sensorauto.conf";
        public string m_sSensorLogFilename = "SensorEvent.log";

        /// <summary>
        /// Set to Application.StartupPath in the constructor, so every config and log file lives in
        /// the executable's folder.
        /// </summary>
        public string m_sFilepath = "";

        /// <summary>
        /// Filled only by a successful Find Version or by the wip line of app.conf, and emptied
        /// when a probe fails; PreConnectToWebIO refuses to go on while it is empty.
        /// </summary>
        public string g_sWebIOIPaddr = "";
        public int g_iIPPort = 80;

        public string g_sPasscode = "";

        /// <summary>
        /// Log writes a message only when its level is at or below this value. With the default 2,
        /// level 3 and 7 messages are dropped unless app.conf raises tracelog.
        /// </summary>
        public int g_iTraceLog = 2;
        private CLogger m_oLog = new CLogger();

        /// <summary>
        /// FailToConnectToWebIO sends an alert mail once the failure count reaches this value, then
        /// resets the count. The value is read only from sensors.conf's notifyonfailcount.
        /// </summary>
        public int g_iNotifyOnConnectFailThreshold = 1000;

        private CLogger m_oSensorLog = new CLogger();

        /// <summary>
        /// These mail account values are replaced by account.conf when it loads and by
        /// cmdAccountSave_Click.
        /// </summary>
        private string g_sAccountEmailAddr = "email@gmail.com";
        private string g_sAccountEmailPwd = "pwd";
        private string g_sEMailServer = "smtp.gmail.com";
        private int  g_iEMailPort = 587;
        private string g_sSendToEmailAddr = "";

        public int g_iConnectType = 1;  //1=UDP, 2=direct use TCP LIB, 3=HTTP IO command

        /// <summary>
        /// Port the UDP server listens on; app.conf's udpserverport overrides it before
        /// StartUDPServer runs.
        /// </summary>
        private int m_iUDPServerPort = 4040;



        private string m_sTestX10Cmd = "3";


        public string m_sHouseCode = "";
        public string m_sUnitCode = "";




        public Form1()
        {
            InitializeComponent();

            CheckForIllegalCrossThreadCalls = false;
            
            Text = "WebIO Temperature Monitor   v" + m_sAppVersion;

            m_sFilepath = Application.StartupPath;
            lbPath.Text = m_sFilepath;

            // Copies the folder into CApp's static field, so other classes build paths from the
            // same place.
            CApp.m_sFilepath = m_sFilepath;

            //setup logger
            try
            {
                // Keeps one earlier run's log: the old WebIOtm_1.log goes and the current
                // WebIOtm.log is renamed to it, so this run writes a fresh file. On a first run
                // there is no log to move, so Move throws; the catch only prints to the console
                // and startup continues.
                File.Delete(m_sFilepath + "\\WebIOtm_1.log");
                File.Move(m_sFilepath + "\\WebIOtm.log", Application.StartupPath + "\\WebIOtm_1.log");
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR: delete and move logfile: " + e.Message);
            }

            //open temperature log file
            m_oLog.SetLogFilename(m_sFilepath + "\\WebIOtm.log");
            // These header lines use level 2 against the field's default threshold, because
            // app.conf, which may change tracelog, has not been read yet.
            Log("", "================ " + m_sAppName + " Start ================", 2);
            DateTime theTime = DateTime.Now;
            String sDateTime = theTime.ToShortDateString() + " " + theTime.ToLongTimeString();
            Log("", "Date: \t" + sDateTime, 2);
            Log("", "App Version: \t" + m_sAppVersion, 2);
            Log("", "App Path: \t" + m_sFilepath, 2);

            

            //initialized the event and temperature log files
            m_oSensorLog.SetLogFilename(m_sFilepath + "\\" + m_sSensorLogFilename);

            // The connect type is forced to UDP first, so only a wconnecttype line in app.conf can
            // change it.
            g_iConnectType = 1;

            // The order matters: app.conf supplies the connect type and the UDP port, and both are
            // used below.
            LoadAppConfig();

            LoadAccountConf();

            // Type 1 loads the sensor list and automation file and fills the grids. Type 3 reads
            // only sensors.conf. Any other value loads no sensor settings.
            if (g_iConnectType == 1)
            {
                LoadSensorConfList();

                LoadAutomation();

                PopulateSensorConfList();
                PopulateSensorNotifyList();
            }
            else if (g_iConnectType == 3)
            {
                LoadSensorConf();
            }


            DisplayEvent("app", "startup");


            notifyIconWebIO.ShowBalloonTip(1);


            lbSensorIDupdate.BackColor = Color.Beige;


            PopulateExpInputComboBoxes();
            LoadExpLabelsConf();


            // Started after LoadAppConfig, so a udpserverport value from app.conf is the port that
            // gets opened.
            StartUDPServer();

            // Makes the two startup checkboxes match the Run keys now in the registry.
            StartupState();


        }


        /// <summary>
        /// Writes "from&lt;TAB&gt;message" through m_oLog when iTrace &lt;= g_iTraceLog. For
        /// example, with tracelog=3 a level 3 call is written and a level 7 call is dropped.
        /// </summary>
        public void Log(String sFrom, String sMsg, int iTrace)
        {
            String sTmp = "\t";
            if (iTrace <= g_iTraceLog)
            {
                m_oLog.Log(sFrom + sTmp + sMsg);
            }


        }

        private void Display(string msg)
        {
        }


        /// <summary>
        /// Each event is put at index 0, so the newest is on top, with columns for time, type and
        /// message. The list grows until cmdClearEvents_Click empties it.
        /// </summary>
        private void DisplayEvent(string sType, String sMsg)
        {
            String sDateTime;
            DateTime theTime = DateTime.Now;
            sDateTime = theTime.ToShortDateString() + " " + theTime.ToLongTimeString();


            ListViewItem lvi = listViewEvents.Items.Insert(0, sDateTime);

            lvi.SubItems.Add(sType);
            lvi.SubItems.Add(sMsg);
        }

        private void LogSensorEvent()
        {


        }


        /// <summary>
        /// app.conf is saved whether or not the probe succeeds, so a failed probe also saves an
        /// empty wip and wipverified=False.
        /// </summary>
        private void cmdFindVersion_Click(object sender, EventArgs e)
        {
           URLconnect();
           SaveAppConfig();
        }

        /// <summary>
        /// Probes the address typed in txtIP with a bare HTTP/1.1 GET for /index.htm and looks for
        /// a version tag in the reply. On success it sets g_sWebIOIPaddr and marks it verified. On
        /// a missing tag or any exception it clears the address, marks it unverified and shows a
        /// message box.
        /// </summary>
        private void URLconnect()
        {
            string sResult = string.Empty;
            System.Net.Sockets.TcpClient client = null;
            try
            {
                string httpcmd = "GET /index.htm HTTP/1.1\r\n";
                // The Host header ends with an empty line, "\r\n\r\n", which closes the request
                // headers; without it the server would go on waiting for more headers.
                string chost = "Host: " + txtIP.Text + "\r\n\r\n";

                client = new System.Net.Sockets.TcpClient();
                Console.WriteLine("Connecting.....");

                // Port 80 is fixed here; g_iIPPort from the connection settings is not used for
                // this probe.
                client.Connect(txtIP.Text, 80);
                Console.WriteLine("Connected");

                Stream stm = client.GetStream();

                ASCIIEncoding asen = new ASCIIEncoding();

                httpcmd += chost;

                Console.WriteLine(httpcmd);

                byte[] ba = asen.GetBytes(httpcmd);

                Console.WriteLine("Transmitting.....");

                stm.Write(ba, 0, ba.Length);




                // Only one Read of at most 500 bytes is made. A version tag past that point, or in
                // a later TCP segment, is not seen, and the probe counts as failed.
                byte[] bb = new byte[500];
                int k = 0;


                k = stm.Read(bb, 0, bb.Length);

               for (int i = 0; i < k; i++)
                {
                    Console.Write(Convert.ToChar(bb[i]));
                }

                client.Close();

                string data = Encoding.UTF8.GetString(bb, 0, k);

                Log("cmdURLconnect:", "RSP=" + data, 3);

                // Only the address in the text box at this moment becomes g_sWebIOIPaddr, and it
                // is marked verified.
                if (getWebIOHttpVersion(data, ref sResult) == false)
                {
                  Log("cmdURLconnect:", "Failed to find WebIO as URL", 3);

                  g_sWebIOIPaddr = "";
                  g_bWebIOIPVerified = false;
                  MessageBox.Show("Failed to find WebIO as URL");
                }
                else
                {
                  txtWebIOversion.Text = sResult;

                  g_sWebIOIPaddr = txtIP.Text;
                  g_bWebIOIPVerified = true;
                }
 
      


            }
            catch (Exception ex)
            {
              Console.WriteLine("Error..... " + ex.StackTrace);
              if (client != null) client.Close();

              // No answer from the address: as with no version tag, it is cleared and marked unverified.
              Log("cmdURLconnect:", "Failed to find WebIO as URL: " + ex.Message, 3);
              g_sWebIOIPaddr = "";
              g_bWebIOIPVerified = false;
              MessageBox.Show("Failed to find WebIO as URL");
            }
        }

        /// <summary>
        /// Finds the first "&lt;version&gt;" and returns the 14 characters right after it. For
        /// example, a tag at index 100 gives Substring(109, 14), since the tag is 9 characters
        /// long.
        /// </summary>
        private bool getWebIOHttpVersion(string sMsg, ref string sVersion)
        {
            sVersion = string.Empty;
            int start = 0;


            Log("getWebIOHttpVersion:", "msg=" + sMsg, 3);

            //look for <version>

            start = sMsg.IndexOf("<version>", 0);
            // IndexOf returns -1 when the tag is absent, and that is reported as false with an
            // empty sVersion.
            if (start < 0)
            {
              Log("getWebIOHttpVersion:", "no Version in Http Rsp found", 3);
  
              return (false);
            }
     
            // If fewer than 14 characters follow the tag, Substring throws
            // ArgumentOutOfRangeException. URLconnect's catch then treats that as a failed probe.
            sVersion = sMsg.Substring(start+9, 14);

            Log("getWebIOHttpVersion:", "Version=" + sVersion, 2);

            return (true);
        }


        /// <summary>
        /// File.CreateText overwrites app.conf completely, so every setting must be written on each
        /// save. Any error is only logged, at level 1.
        /// </summary>
        private void SaveAppConfig()
        {
            try
            {
                //create the file
                TextWriter FileOut;
                FileOut = File.CreateText(m_sFilepath + "\\" + m_sAppConfigFilename);

                FileOut.WriteLine("confversion=1.00");

                FileOut.WriteLine("wip=" + g_sWebIOIPaddr);
                // bool.ToString writes "True" or "False"; LoadAppConfig compares against "true"
                // ignoring case, so both read back correctly.
                FileOut.WriteLine("wipverified=" + g_bWebIOIPVerified);
                FileOut.WriteLine("wipport=" + g_iIPPort);
                // The passcode is taken from the text box, not from g_sPasscode, so an unsaved
                // edit there is written too.
                FileOut.WriteLine("wpsc=" + txtPasscode.Text);
                // LoadAppConfig has no branch for sensorpollinterval or confversion, so these
                // lines change nothing when the file is read.
                FileOut.WriteLine("sensorpollinterval=" + g_iSensorPollMinutes);
                FileOut.WriteLine("tracelog=" + g_iTraceLog);
                FileOut.WriteLine("wconnecttype=" + g_iConnectType);
                
                FileOut.WriteLine("udpserverport=" + m_iUDPServerPort);
                FileOut.WriteLine("udpip=" + txtUDPIP.Text);
                FileOut.WriteLine("udpport=" + txtUDPPort.Text);
                FileOut.WriteLine("udpmac=" + txtUDPMAC.Text);
                
                FileOut.WriteLine("emailsendto=" + g_sSendToEmailAddr);
 
                //close file
                FileOut.Close();

                Log("SaveAppConfig:", m_sAppConfigFilename, 2);
            }
            catch (Exception e)
            {
                Log("SaveAppConfig:", "filename=" + m_sAppConfigFilename + " error: " + e.Message, 1);
            }
        }

        /// <summary>
        /// Reads app.conf line by line into fields and text boxes. Only Split[1] is used, so a
        /// value is cut at its first ',' or '='. A recognised key with no value, or a number that
        /// fails int.Parse, throws; only a missing file is caught here.
        /// </summary>
        private void LoadAppConfig()
        {
            string sInput = string.Empty;

            string[] Split;
            char[] splitchar = { ',', '=' };

            Log("LoadAppConfig:", "start", 2);

            try
            {
                StreamReader FileIn = File.OpenText(m_sFilepath + "\\" + m_sAppConfigFilename);
                while ((sInput = FileIn.ReadLine()) != null)
                {
                    // Empty lines and '#' comment lines are skipped before splitting.
                    if ((sInput.Length >= 1) && (!sInput.Substring(0, 1).Equals("#")))
                    {
                        Split = sInput.Split(splitchar, 20);
                        if (Split.Length > 0)
                        {
                            if (Split[0].Equals("wip"))
                            {
                                g_sWebIOIPaddr = Split[1];
                                txtIP.Text = g_sWebIOIPaddr;
                                Log("  wip=", g_sWebIOIPaddr, 3);
                            }
                            else if (Split[0].Equals("wipverified"))
                            {
                                if (Split[1].Equals("true", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    g_bWebIOIPVerified = true;
                                }
                                else
                                {
                                    g_bWebIOIPVerified = false;
                                }
                                Log("  wipverified=", g_bWebIOIPVerified.ToString(), 3);
                            }
                            else if (Split[0].Equals("wipport"))
                            {
                                g_iIPPort = int.Parse(Split[1]);
                                txtIPPort.Text = g_iIPPort.ToString();
                                Log("  TCP Port=", g_iIPPort.ToString(), 3);
                            }
                            else if (Split[0].Equals("tracelog"))
                            {
                                g_iTraceLog = int.Parse(Split[1]);
                                Log("  TraceLog=", g_iTraceLog.ToString(), 3);
                            }
                            else if (Split[0].Equals("wconnecttype"))
                            {
                                g_iConnectType = int.Parse(Split[1]);
                                // Keys logged at level 7 appear in the log only when tracelog is 7
                                // or higher.
                                Log("  wconnecttype=", g_iConnectType.ToString(), 7);
                            }
                            else if (Split[0].Equals("udpserverport"))
                            {
                                m_iUDPServerPort = int.Parse(Split[1]);
                                Log("  udpserverport=", m_iUDPServerPort.ToString(), 7);
                            }
                            else if (Split[0].Equals("udpip"))
                            {
                                txtUDPIP.Text  = Split[1];
                                Log("  udpip=", txtUDPIP.Text, 7);
                            }
                            else if (Split[0].Equals("udpport"))
                            {
                                txtUDPPort.Text = Split[1];
                                Log("  udpport=", txtUDPPort.Text, 7);
                            }
                            else if (Split[0].Equals("udpmac"))
                            {
                                txtUDPMAC.Text = Split[1];
                                Log("  udpmac=", txtUDPMAC.Text, 7);
                            }
                            else if (Split[0].Equals("wpsc"))
                            {
                                // The passcode is trimmed, and only a mask is logged, never its
                                // value.
                                g_sPasscode = Split[1].Trim();
                                txtPasscode.Text = g_sPasscode;
                                Log("  wpsc=", "****", 7);
                            }
                            else if (Split[0].Equals("emailsendto"))
                            {
                                g_sSendToEmailAddr = Split[1].Trim();
                                txtEmailSendTo.Text = g_sSendToEmailAddr;
                                Log("  emailsendto=", g_sSendToEmailAddr, 7);
                            }

                        }
                    }
                }
                FileIn.Close();
            }
            catch (FileNotFoundException e)
            {
                // When the file is missing, the field defaults stay in force. Level 1 is written
                // at any threshold of 1 or more.
                Log("LoadAppConfig:", "Error: load config faild for file: " + m_sAppConfigFilename + " ERROR: " + e.Message, 1);
            }

        }

        /// <summary>
        /// The text boxes are copied into the live fields before the write, so sending uses the new
        /// values even if saving fails. The password is written after passing through tcrypt.
        /// </summary>
        private void cmdAccountSave_Click(object sender, EventArgs e)
        {
            string sAccountEmailPwdEnc = "";
 
            Ctavcrypt oAVCrypto = new Ctavcrypt();

            g_sAccountEmailAddr = txtAccountEmailAddr.Text;
            g_sAccountEmailPwd = txtAccountPwd.Text;
            g_sEMailServer = txtAccountEmailServer.Text;
            g_iEMailPort = StrToInt(txtAccountEmailServerPort.Text);

            sAccountEmailPwdEnc = oAVCrypto.tcrypt(g_sAccountEmailPwd);

            try
            {
                //create the file
                TextWriter FileOut;
                FileOut = File.CreateText(m_sFilepath + "\\" + m_sAccountConfFilename);

                FileOut.WriteLine("confversion=1.00");
                // LoadAccountConf ignores every line before the one that holds this tag, including
                // confversion. The closing tag matches no key and is skipped.
                FileOut.WriteLine("<accountconf>");

                // These records use ',' where app.conf uses '='; the loader splits on both.
                FileOut.WriteLine("AEA," + g_sAccountEmailAddr);
                FileOut.WriteLine("AEP," + sAccountEmailPwdEnc);
                FileOut.WriteLine("AES," + g_sEMailServer);
                FileOut.WriteLine("AESP," + g_iEMailPort);
                FileOut.WriteLine("ASSL," + checkBoxMailSSL.Checked.ToString());
 
                FileOut.WriteLine("</accountconf>");

                //close file
                FileOut.Close();

                Log("AccountSave:", m_sAccountConfFilename, 2);
            }
            catch (Exception Ex)
            {
                Log("AccountSave:", "filename=" + m_sAccountConfFilename + " error: " + Ex.Message, 1);
                MessageBox.Show("Error saving Account to file: " + Ex.Message);
            }
        }

        /// <summary>
        /// Reads account.conf into the mail fields and the SSL checkbox, then shows them in the
        /// text boxes. It runs to the end even when the file is missing, so the boxes then show the
        /// defaults.
        /// </summary>
        private void LoadAccountConf()
        {
            string sInput = string.Empty;

            string[] Split;
            char[] splitchar = { ',', '=' };
            bool bTagFound = false;
            int iStartIndex = 0;
            string sAEP;
            string sSSL;

            Ctavcrypt oAVCrypto = new Ctavcrypt();

            bTagFound = false;
            iStartIndex = 0;
            sAEP = "";
            sSSL = "";

            try
            {
                StreamReader FileIn = File.OpenText(m_sFilepath + "\\" + m_sAccountConfFilename);
                while ((sInput = FileIn.ReadLine()) != null)
                {

                    // Until a line containing "<accountconf>" is found, lines are only searched
                    // for the tag, never parsed.
                    if (bTagFound == false)
                    {
                        iStartIndex = sInput.IndexOf("<accountconf>", 0);
                        if (iStartIndex >= 0)
                        {
                            bTagFound = true;    //else continue to look at every record
                        }
                    }
                    else
                    {

                        if ((sInput.Length >= 1) && (!sInput.Substring(0, 1).Equals("#")))
                        {
                            Split = sInput.Split(splitchar, 20);
                            if (Split.Length > 0)
                            {
                                if (Split[0].Equals("AEA"))
                                {
                                    g_sAccountEmailAddr = Split[1];
                                }
                                else if (Split[0].Equals("AEP"))
                                {
                                    // The whole value after "AEP,": the encoded password may hold ',' or '='.
                                    sAEP = sInput.Substring(4);
                                    iStartIndex = sAEP.IndexOf("@@@@");
                                    // A stored value that starts with "@@@@" is passed to
                                    // tdecrypt. Any other value is taken as the password just as
                                    // it is written.
                                    if (iStartIndex == 0)
                                    {
                                        g_sAccountEmailPwd = oAVCrypto.tdecrypt(sAEP);
                                    }
                                    else
                                    {
                                        g_sAccountEmailPwd = sAEP;
                                    }
                                }
                                else if (Split[0].Equals("AES"))
                                {
                                    g_sEMailServer = Split[1];
                                }
                                else if (Split[0].Equals("AESP"))
                                {
                                    g_iEMailPort = int.Parse(Split[1]);
                                }
                                else if (Split[0].Equals("ASSL"))
                                {
                                    // The checkbox is first cleared, so only "true" in any case,
                                    // after trimming, turns SSL on.
                                    checkBoxMailSSL.Checked = false;
                                    sSSL = Split[1].Trim();
                                    if (sSSL.Equals("true", StringComparison.OrdinalIgnoreCase))
                                    {
                                        checkBoxMailSSL.Checked = true;
                                    }
 
                                }

                            }
                        }
                    }
                }
                FileIn.Close();
            }
            catch (FileNotFoundException e)
            {
                Log("LoadAccountConf:", "Error: load Account config failed for file: " + m_sAccountConfFilename + " ERROR: " + e.Message, 1);
            }

            // The SSL value goes straight to its checkbox above; only these four values are copied
            // from fields.
            txtAccountEmailAddr.Text = g_sAccountEmailAddr;
            txtAccountPwd.Text = g_sAccountEmailPwd;
            txtAccountEmailServer.Text = g_sEMailServer;
            txtAccountEmailServerPort.Text = g_iEMailPort.ToString();

        }

        /// <summary>
        /// Sends to the address now in txtEmailSendTo, not the saved g_sSendToEmailAddr. "Not sent"
        /// also appears when notifications are switched off.
        /// </summary>
        private void cmdTestEmail_Click(object sender, EventArgs e)
        {
            string sSendTo = "";
            string sSubject = "";
            string sBody = "";

            String sDateTime;
            DateTime theTime;

            Log("cmdTestEmail", "start", 2);

            theTime = DateTime.Now;
            sDateTime = theTime.ToShortDateString() + " " + theTime.ToLongTimeString();

            sSendTo = txtEmailSendTo.Text;
            sSubject = "WebIO Temperature Monitor Test";
            sBody = "WebIO Temperature Monitor Test Email\n";
            sBody = sBody + "sent at: " + sDateTime + "\n";

            if (SendEmail(sSendTo, sSubject, sBody))
            {
                MessageBox.Show("Test Email Sent");
            }
            else
            {
                MessageBox.Show("Test Email not sent");
            }

        }

        /// <summary>
        /// A false return means either notifications are off or the send threw; both are shown in
        /// the event list.
        /// </summary>
        private bool SendEmail(string sToEmailAddr, string sEmailSubject, string sEmailBody)
        {
            Log("SendEmail", "start", 2);
            Log("SendEmail", "to: " + sToEmailAddr, 2);
            Log("SendEmail", "subject: " + sEmailSubject, 2);
            // The whole body is logged at level 2, which the default threshold writes.
            Log("SendEmail", "body: " + sEmailBody, 2);

            // This check comes first, so with the notify box cleared no mail is attempted at all,
            // test mail included.
            if (checkNotifyOn.Checked == false)
            {
                Log("SendEmail", "Notification Disabled", 2);
                DisplayEvent("email", "Notification Disabled");
                return false;
            }

            DisplayEvent("email", "to:" + sToEmailAddr + " sub:" + sEmailSubject);

            try
            {
                // The MailMessage constructor throws on an empty or malformed address; the catch
                // below turns that into a false return.
                MailMessage mailMessage = new MailMessage(g_sAccountEmailAddr, sToEmailAddr, sEmailSubject, sEmailBody);
                mailMessage.IsBodyHtml = false;

                //credentials
                NetworkCredential cred = new NetworkCredential(g_sAccountEmailAddr, g_sAccountEmailPwd);

                SmtpClient smtpclient = new SmtpClient(g_sEMailServer, g_iEMailPort);

                if (checkBoxMailSSL.Checked == true)
                {
                    smtpclient.EnableSsl = true;
                }
                else
                {
                    smtpclient.EnableSsl = false;
                }

                // This has to be set before Credentials: setting UseDefaultCredentials to false
                // clears Credentials, so doing it the other way round would send with no login.
                smtpclient.UseDefaultCredentials = false;
                smtpclient.Credentials = cred;
                // Send is synchronous and blocks the calling thread until the server answers or
                // the client's timeout passes.
                smtpclient.Send(mailMessage);
            }
            catch (Exception e)
            {
                Log("SendEmail:", "Error: " + e.Message, 1);
                DisplayEvent("email", "Error: " + e.Message);
                return false;
            }

            Log("SendEmail", "done", 2);
            // Returns false when notification is switched off or the send throws (logged and shown).
            return true;
        }

        /// <summary>
        /// Parses a temperature string, taking off a leading '-' and any spaces after it, then
        /// negating the result. For example, " - 12.5" becomes "12.5", then 12.5, then -12.5. On a
        /// parse failure it sets dval to 0 and returns false.
        /// </summary>
        private bool TempToDouble(String sTemp, ref double dval)
        {
            String sVal;
            String sSign;

            bool bNeg = false;


            sVal = sTemp.Trim();
            //handle negative

            sSign = sVal.Substring(0, 1);
            if (sSign.Equals("-"))
            {
                bNeg = true;
                sVal = sVal.Substring(1);
                sVal = sVal.Trim();
            }
            try
            {
                // Double.Parse uses the current culture, so whether '.' or ',' is the decimal mark
                // depends on the machine's settings.
                dval = Double.Parse(sVal);
            }

            catch
            {
                dval = 0;
                return false;

            }

            if (bNeg)
            {
                dval = dval * -1;
            }


            return true;
        }



        /// <summary>
        /// Counts one failed poll and, when the count reaches g_iNotifyOnConnectFailThreshold,
        /// mails an alert to g_sSendToEmailAddr. With the default of 1000, the 1000th failure sends
        /// mail and the next mail needs 1000 more failures.
        /// </summary>
        private void FailToConnectToWebIO()
        {
            String sTo = "";
            String sSubject = "";
            String sBody = "";

            g_iFailToConnectCount++;

            Log("FailToConnectToWebIO", "fail count= " + g_iFailToConnectCount.ToString(), 2);

            DisplayEvent("Connect", "Failed to poll WebIO count=" + g_iFailToConnectCount.ToString());


            if (g_iFailToConnectCount >= g_iNotifyOnConnectFailThreshold)
            {
                Log("FailToConnectToWebIO", "fail count over threshold of " + g_iNotifyOnConnectFailThreshold.ToString(), 2);

                sTo = g_sSendToEmailAddr;
                sSubject = "WebIO Alert";
                sBody = "Failed to connect to WebIO. Connect Tries=" + g_iFailToConnectCount.ToString();
                sBody = sBody + "\nWebIO at=" + txtIP.Text + " port=" + g_iIPPort.ToString();

                // The count is reset before sending, so it starts again even when SendEmail
                // returns false, for example with notifications off.
                g_iFailToConnectCount = 0;

                SendEmail(sTo, sSubject, sBody);

            }
        }

        /// <summary>
        /// Overwrites sensors.conf with the alert limits. Channels ch0 to ch3 map to table slots 1
        /// to 4, because the sensor table is used from index 1.
        /// </summary>
        private void SaveSensorsConf()
        {
            try
            {
                //create the file
                TextWriter FileOut;
                FileOut = File.CreateText(m_sFilepath + "\\" + m_sSensorsConfigFilename);

                FileOut.WriteLine("confversion=1.00");
                FileOut.WriteLine("ch0min=" + CSensors.m_oaSensors[1].iAlertLowValue.ToString());
                FileOut.WriteLine("ch0max=" + CSensors.m_oaSensors[1].iAlertHighValue.ToString());
                FileOut.WriteLine("ch1min=" + CSensors.m_oaSensors[2].iAlertLowValue.ToString());
                FileOut.WriteLine("ch1max=" + CSensors.m_oaSensors[2].iAlertHighValue.ToString());
                FileOut.WriteLine("ch2min=" + CSensors.m_oaSensors[3].iAlertLowValue.ToString());
                FileOut.WriteLine("ch2max=" + CSensors.m_oaSensors[3].iAlertHighValue.ToString());
                FileOut.WriteLine("ch3min=" + CSensors.m_oaSensors[4].iAlertLowValue.ToString());
                FileOut.WriteLine("ch3max=" + CSensors.m_oaSensors[4].iAlertHighValue.ToString());

                FileOut.WriteLine("emailsendto=" + g_sSendToEmailAddr);
                // notifyonfailcount is only read back by LoadSensorConf, which the constructor
                // calls only when the connect type is 3.
                FileOut.WriteLine("notifyonfailcount=" + g_iNotifyOnConnectFailThreshold);

                //close file
                FileOut.Close();

                Log("SaveSensorsConf:", m_sSensorsConfigFilename, 2);
            }
            catch (Exception e)
            {
                Log("SaveSensorsConf:", "filename=" + m_sSensorsConfigFilename + " error: " + e.Message, 1);
            }
        }



        /// <summary>
        /// Reads sensors.conf into table slots 1 to 4 and into the mail and threshold fields. Each
        /// line is tested against every key with separate ifs; since the keys differ, at most one
        /// matches. A non-numeric value throws out of the method.
        /// </summary>
        private void LoadSensorConf()
        {
            string sInput = string.Empty;

            string[] Split;
            char[] splitchar = { ',', '=' };
            int iTemp = 0;

            Log("LoadSensorConf:", "start", 2);

            try
            {
                StreamReader FileIn = File.OpenText(m_sFilepath + "\\" + m_sSensorsConfigFilename);
                while ((sInput = FileIn.ReadLine()) != null)
                {
                    if ((sInput.Length >= 1) && (!sInput.Substring(0, 1).Equals("#")))
                    {
                        Split = sInput.Split(splitchar, 20);
                        if (Split.Length > 0)
                        {
                            if (Split[0].Equals("ch0min"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[1].iAlertLowValue = iTemp;
                                Log("  ch0min=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch0max"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[1].iAlertHighValue = iTemp;
                                Log("  ch0max=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch1min"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[2].iAlertLowValue = iTemp;
                                Log("  ch1min=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch1max"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[2].iAlertHighValue = iTemp;
                                Log("  ch1max=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch2min"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[3].iAlertLowValue = iTemp;
                                Log("  ch2min=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch2max"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[3].iAlertHighValue = iTemp;
                                Log("  ch2max=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch3min"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[4].iAlertLowValue = iTemp;
                                Log("  ch3min=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("ch3max"))
                            {
                                iTemp = int.Parse(Split[1]);
                                CSensors.m_oaSensors[4].iAlertHighValue = iTemp;
                                Log("  ch3max=", iTemp.ToString(), 3);
                            }
                            if (Split[0].Equals("emailsendto"))
                            {
                                // Unlike app.conf's emailsendto, this value is not trimmed. In
                                // connect type 3 this file is read after app.conf, so its address
                                // wins.
                                g_sSendToEmailAddr = Split[1];
                                txtEmailSendTo.Text = g_sSendToEmailAddr;
                                Log("  email send to=", g_sSendToEmailAddr, 3);
                            }
                            if (Split[0].Equals("notifyonfailcount"))
                            {
                                g_iNotifyOnConnectFailThreshold = int.Parse(Split[1]);
                                Log("  NoifyOnConnectFailCount=", g_iNotifyOnConnectFailThreshold.ToString(), 3);
                            }

                        }
                    }
                }
                FileIn.Close();
            }
            catch (FileNotFoundException e)
            {
                Log("LoadSensorConf:", "Error: load config faild for file: " + m_sSensorsConfigFilename + " ERROR: " + e.Message, 1);
            }



        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
 

        }

        private void cmdViewSLog_Click(object sender, EventArgs e)
        {
            // Opens the sensor event log in Notepad by its full path.
            Process.Start("notepad.exe", m_sFilepath + "\\" + m_sSensorLogFilename);


        }

        /// <summary>
        /// The file is deleted only on Yes; File.Delete does nothing when the file is not there.
        /// </summary>
        private void cmdDeleteSLog_Click(object sender, EventArgs e)
        {
            DialogResult iReturn;


            iReturn = MessageBox.Show("Delete Sensor Log?", "WebIO Sensor Log", MessageBoxButtons.YesNo);
            switch (iReturn)
            {
                case DialogResult.Yes:
                    File.Delete(m_sFilepath + "\\" + m_sSensorLogFilename);
                    break;
                case DialogResult.No:
                    break;

            }



        }



        private void cmdClearEvents_Click(object sender, EventArgs e)
        {
            listViewEvents.Items.Clear();

        }

        /// <summary>
        /// Minimising hides the window, so only the tray icon is left; the tray icon's click
        /// handlers bring it back.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }

        private void notifyIconWebIO_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //Normal the window.
            this.Show();
            // Show comes before restoring the state, because a hidden form has to be visible again
            // before Normal has any effect; Activate then brings it to the front.
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }


        /// <summary>
        /// Adds the executable's path under the machine-wide Run key. If that throws, for example
        /// without admin rights, it shows a message and writes the current user's Run key instead.
        /// That second attempt is not guarded, so its failure leaves the method.
        /// </summary>
        private void cmdStartup_Click(object sender, EventArgs e)
        {
            Log("cmdStartup", "LocalMachine", 2);
            try
            {
                Microsoft.Win32.RegistryKey runwebio = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                runwebio.SetValue("KEWebIOTM", Application.ExecutablePath.ToString());
                runwebio.Close();

            }
            catch
            {
                MessageBox.Show("Error in access to Registry Key LocalMachine, trying CurrentUser");
                Log("cmdStartup", "Error it write to LocalMachine", 2);
                Microsoft.Win32.RegistryKey runwebio = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                runwebio.SetValue("KEWebIOTM", Application.ExecutablePath.ToString());
                runwebio.Close();

            }

            // Rereads both Run keys so the checkboxes show what actually got stored.
            StartupState();

        }

        /// <summary>
        /// Removes the Run value from both hives, each in its own try, so a failure in one does not
        /// stop the other. DeleteValue with false does not throw when the value is missing.
        /// </summary>
        private void cmdStartupNot_Click(object sender, EventArgs e)
        {

            Log("cmdStartupNot", "LocalMachine", 2);
            try
            {
                Microsoft.Win32.RegistryKey runwebio = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                runwebio.DeleteValue("KEWebIOTM", false);
                runwebio.Close();

            }
            catch
            {
                Log("cmdStartup", "Error it write to LocalMachine", 2);
            }

            try
            {
                Microsoft.Win32.RegistryKey runwebio = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                runwebio.DeleteValue("KEWebIOTM", false);
                runwebio.Close();

            }
            catch
            {
            }


            StartupState();
        }

        /// <summary>
        /// Sets each startup checkbox from whether its hive's Run key holds the value. If reading a
        /// hive throws, that checkbox keeps its earlier state and only a level 3 log entry is made.
        /// </summary>
        private void StartupState()
        {
 
            Log("StartupState", "start", 2);

            try
            {
                Microsoft.Win32.RegistryKey runwebio = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", false);

                if (runwebio.GetValue("KEWebIOTM") == null)
                {
                    checkBoxStartup.Checked = false;
                }
                else
                {
                    checkBoxStartup.Checked = true;
                    Log("StartupState", "LocalMachine=true", 3);
                }
                runwebio.Close();

            }
            catch
            {
                Log("StartupState", "Failed LocalMachine", 3);
            }

            try
            {
                Microsoft.Win32.RegistryKey runwebio = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                // Read under the name cmdStartup writes: Mono's registry matches names exactly.
                if (runwebio.GetValue("KEWebIOTM") == null)
                {
                    checkBoxStartupCurUser.Checked = false;
                }
                else
                {
                    checkBoxStartupCurUser.Checked = true;
                    Log("StartupState", "CurrentUser=true", 3);
                }
                runwebio.Close();

            }
            catch    
            {

                Log("StartupState", "Failed CurrentUser", 3);
            }


        }

        /// <summary>
        /// Same hide-on-minimise behaviour as Form1_Resize.
        /// </summary>
        private void Form1_Resize_1(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == this.WindowState)
            {
                this.Hide();
            }
        }

        private void notifyIconWebIO_DoubleClick(object sender, EventArgs e)
        {
            

        }

        private void notifyIconWebIO_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding the tray icon first removes it from the notification area when the app exits.
            notifyIconWebIO.Visible = false;

            Log("Form1_FormClosing:", "Close UDP Server", 7);
            // Stops the server that StartUDPServer created in the constructor.
            m_oUDPServer.UDPServerStop();

        }


        /// <summary>
        /// Returns false only when there is no device address. An unverified address only brings a
        /// warning, and the method still returns true, so callers go ahead.
        /// </summary>
        private bool PreConnectToWebIO()
        {
            if (g_sWebIOIPaddr.Equals(""))
            {
                MessageBox.Show("No IP address for WebIO");
                return false;
            }

            // if WebIO No IP found yet, can not verify at this point
            if (g_bWebIOIPVerified == false)
            {
                MessageBox.Show("IP address for WebIO not verified.  If IP address is wrong, first find Your WebIO IP address and enter it on the Connection page and verify");
            }

            return true;
        }


        /// <summary>
        /// Adds MAX_SENSORS - 1 placeholder rows numbered from 1 without clearing the grid first;
        /// if MAX_SENSORS were 8, rows 1 to 7 would be added.
        /// </summary>
        private void InitSensorConfList()
        {
            int iMaxSensors = CSensors.MAX_SENSORS;
            int iCount;

            for (iCount = 1; iCount < iMaxSensors; iCount++)
            {

                dataGridView1.Rows.Add(iCount.ToString(), "ID0", "Name");
            }


        }

        /// <summary>
        /// Rebuilds the alert grid from the sensor table. It walks from slot 1 and stops at the
        /// first slot whose iID is not positive, or after MAX_SENSORS. For example, with IDs in
        /// slots 1 and 2 and 0 in slot 3, two rows are shown, and slots after a gap never appear.
        /// The automation grid is then rebuilt too.
        /// </summary>
        private void PopulateSensorConfList()
        {
            int iMaxSensors = CSensors.MAX_SENSORS;
            int iCount = 1;

            dataGridView1.Rows.Clear();

            // The bound is checked before the slot is read, so the walk can reach slot MAX_SENSORS
            // when all earlier slots are in use.
            while ((iCount <= iMaxSensors) && (CSensors.m_oaSensors[iCount].iID > 0))
            {

                dataGridView1.Rows.Add(iCount.ToString(), 
                                       CSensors.m_oaSensors[iCount].sID, 
                                       CSensors.m_oaSensors[iCount].sName, 
                                       CSensors.m_oaSensors[iCount].iAlertLowValue.ToString(),
                                       CSensors.m_oaSensors[iCount].iAlertHighValue.ToString());
                iCount++;
            }

            PopulateSensorAutoList();

        }

        /// <summary>
        /// Same walk as PopulateSensorConfList, but shows each sensor's automation low and high
        /// values instead of its alert limits.
        /// </summary>
        private void PopulateSensorAutoList()
        {
            int iMaxSensors = CSensors.MAX_SENSORS;
            int iCount = 1;

            dataGridView2.Rows.Clear();

            while ((iCount <= iMaxSensors) && (CSensors.m_oaSensors[iCount].iID > 0))
            {

                dataGridView2.Rows.Add(iCount.ToString(), 
                                       CSensors.m_oaSensors[iCount].sID, 
                                       CSensors.m_oaSensors[iCount].sName, 
                                       CSensors.m_oaSensors[iCount].iAutoLowValue.ToString(),
                                       CSensors.m_oaSensors[iCount].iAutoHighValue.ToString());
                iCount++;
            }


        }

        /// <summary>
        /// Same walk again, filling the notify grid with the alert limits that the config grid also
        /// shows.
        /// </summary>
        private void PopulateSensorNotifyList()
        {
            int iMaxSensors = CSensors.MAX_SENSORS;
            int iCount = 1;

            dataGridViewNotify.Rows.Clear();

            while ((iCount <= iMaxSensors) && (CSensors.m_oaSensors[iCount].iID > 0))
            {

                dataGridViewNotify.Rows.Add(iCount.ToString(),
                                       CSensors.m_oaSensors[iCount].sID,
                                       CSensors.m_oaSensors[iCount].sName,
                                       CSensors.m_oaSensors[iCount].iAlertLowValue.ToString(),
                                       CSensors.m_oaSensors[iCount].iAlertHighValue.ToString());
                iCount++;
            }


        }

       
        /// <summary>
        /// Creates the UDP server with UDPReceiveDataCB as its callback, so incoming datagrams
        /// reach the form through that method. It then listens on m_iUDPServerPort. The status
        /// label shows progress before and after the start call.
        /// </summary>
        private void StartUDPServer()
        {
            Log("cmdConnect:", "Open UDP Server", 7);


            lbConnectStatus.Text = "Opening Network Connection...";
            m_oUDPServer = new CUDPServer(new CallBack(UDPReceiveDataCB));
            
            m_oUDPServer.UDPServerStart(m_iUDPServerPort);

            lbConnectStatus.Text = "Network Connection Open";
        }


     




    }
}
