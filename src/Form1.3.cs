/*
 * Decodes the board's UDP datagrams by their first byte and turns temperature readings into sensor
 * table updates, list view rows, X10 automation runs and alert emails. A 'T' datagram that passes
 * its checksum is stored in the shared CSensors.m_oaSensors table, whose entries start at slot 1
 * and end at the first slot with an ID of zero or less. The stored slot is then shown in the list,
 * checked against the automation bands, and checked for an alert, in that order. An automation
 * band change copies the matching m_oaAuto entries into m_oaAutoRun, and RunAutomationList sends
 * each one to the board over HTTP, with g_iHTTPWaitFlag keeping one request at a time. The Test
 * X10 button uses the same HTTP path, and the Sensors save writes the grid to the config file and
 * then reloads every list from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Threading;


namespace WebIO_TM
{
	/// <summary>
	/// Form1's UDP side: the board's datagrams, readings, alerts and automation runs; also Test X10
	/// and the Sensors grid's save.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
        // UDP receive

        public void UDPReceiveDataCB(string s, byte[] baRawData)
		{
            // Both guards must come first, because every branch below reads baRawData[0].
            if (baRawData == null || baRawData.Length == 0)
                return;
			Console.WriteLine("\r\nUDPReceiverDataCB: " + s);
			// BitConverter prints the raw bytes as dash-separated hex pairs, e.g. "54-0A-1B".
			Console.WriteLine ( BitConverter.ToString(baRawData, 0, baRawData.Length));

            string[] oArray;
            // Splitting s on ',' or ':' and taking the first piece gives the sender's IP, whatever
            // follows it.
            char[] delimiterChars = { ',', ':' };
            string sIP = "";
            int iEnquirey = 0;
            Encoding ae = Encoding.ASCII;


            // The ASCII text is used only for the "WebIO" search at the end.
            string sRaw = ae.GetString(baRawData);

            // Two lowercase hex digits per byte; cutting the result to 28 characters shows at most
            // the first 14 bytes, e.g. a 20-byte datagram shows bytes 0 to 13.
            string sHex = "";
            foreach (byte b in baRawData)
                sHex += b.ToString("x2");

            if (sHex.Length > 28)
                sHex = sHex.Substring(0, 28);

            Log("UDPReceiveDataCB:", "UDP rx IP:" + s, 4);
            Display( "UDP rx IP:" + s);

            Log("UDPReceiveDataCB:", "UDP rx Data h:" + sHex, 4);
            Display("UDP rx Data h:" + sHex);

            // 'R' datagrams are logged and displayed above, then dropped.
            if (baRawData[0] == 82) // R
                return;

            if (baRawData[0] == 75) // K
            {
                // 'K' carries the board's identity; see ProcessUDPMessage for the layout.
                ProcessUDPMessage(s, baRawData);
                return;
            }

            if (baRawData[0] == 69)  // E
            {
                ProcessUDPExp(s, baRawData);
                return;
            }

            if (baRawData[0] == 84)  // T
            {
                // The sender IP is stored as the board address before the reading is parsed, so a
                // short packet or a failed checksum still updates g_sWebIOIPaddr and the label.
                oArray = s.Split(delimiterChars, 20);
                sIP = oArray[0].Trim();
                g_sWebIOIPaddr = sIP;
                Log("UDPReceiveDataCB:", "found WebIO IP: " + sIP, 4);
                lbWebIOIP.Text = sIP;

                ProcessUDPTemperature(s, baRawData);
                return;
            }



            // Any other datagram is checked for the text "WebIO" anywhere in its bytes and, if
            // found, sets the board IP shown in txtIP.
            iEnquirey = sRaw.IndexOf("WebIO", 0);

            if (iEnquirey >= 0)
            {
                oArray = s.Split(delimiterChars, 20);
                // Split always returns at least one element, so this check holds even when s has
                // no delimiter.
                if (oArray.Length > 0)
                {

                    sIP = oArray[0].Trim();
                    Log("UDPReceiveDataCB:", "found WebIO IP: " + sIP, 2);
                    txtIP.Text = sIP;
                    txtIP.Refresh();
                    DisplayEvent("UDP", "WebIO IP: " + sIP);
                    g_sWebIOIPaddr = sIP;

                }
            }

        }

        /// <summary>
        /// Turns a 'K' datagram into a MAC, IP and version event. Returns 1 when shown and 0 for a
        /// short packet or a missing 'M' at byte 5; byte 1 is not checked.
        /// </summary>
        private int ProcessUDPMessage(string sInput, byte[] baRawData)
        {
            int iMac1 = 0;
            int iMac2 = 0;
            int iMac3 = 0;

            string sMac = "";

            int iIP1 = 0;
            int iIP2 = 0;
            int iIP3 = 0;
            int iIP4 = 0;
            string sIP = "";

            int iVersion1 = 0;
            int iVersion2 = 0;
            int iVersion3 = 0;
            string sVersion = "";

            //  0=K 1=I 2-4=mac123 5=M 6-9=IPiptpdnmask 10-12 = versionx.yy.zz

            if (baRawData.Length < 13)
            {
                // Thirteen bytes are needed so that indexes 2 to 12 exist.
                Log("ProcessUDPm:", "short packet", 2);
                return 0;
            }

            if (baRawData[5] != 77) // not M
            {
                Log("ProcessUDPm:", "missing M", 2);
                return 0;
            }

            iMac1 = baRawData[2];
            iMac2 = baRawData[3];
            iMac3 = baRawData[4];
            // Three uppercase hex pairs, e.g. bytes 0x0A, 0x1B, 0xFF give "0A:1B:FF".
            sMac = iMac1.ToString("X2") + ":" + iMac2.ToString("X2") + ":" + iMac3.ToString("X2");
            Log("ProcessUDPm:", "MAC:" + sMac, 2);

            iIP1 = baRawData[6];
            iIP2 = baRawData[7];
            iIP3 = baRawData[8];
            iIP4 = baRawData[9];
            sIP = iIP1 + "." + iIP2 + "." + iIP3 + "." + iIP4;
            Log("ProcessUDPm:", "IP:" + sIP, 2);

            iVersion1 = baRawData[10];
            iVersion2 = baRawData[11];
            iVersion3 = baRawData[12];
            // Each version byte is printed in decimal, e.g. 1, 2, 3 gives "1.2.3".
            sVersion = iVersion1 + "." + iVersion2 + "." + iVersion3;
            Log("ProcessUDPm:", "WebIO Version:" + sVersion, 2);

            DisplayEvent("UDP", "WebIO ID:" + sMac + ",IP:" + sIP + ",Version:" + sVersion);
          
            return 1;
        }

        /// <summary>
        /// Turns an 'E' datagram into a relay and input state event. Returns 1 when shown and 0 for
        /// a short packet or a missing 'I' at byte 1.
        /// </summary>
        private int ProcessUDPExp(string sInput, byte[] baRawData)
        {
            int iMac1 = 0;
            int iMac2 = 0;
            int iMac3 = 0;

            string sMac = "";

	

            int iRelays = 0;
            int iInputs = 0;
            string sIn4 = "L";
            string sIn3 = "L";
            string sIn2 = "L";
            string sIn1 = "L";
            string sInputs = "";

            string sOut4 = "A";
            string sOut3 = "A";
            string sOut2 = "A";
            string sOut1 = "A";
            string sOutputs = "";


            //  0=E 1=I 2-4=mac123 5=relays 6=inputs

            if (baRawData.Length < 7)
            {
                // Seven bytes are needed so that index 6 exists.
                Log("ProcessUDPexp:", "short packet", 2);
                return 0;
            }

            // 73 is ASCII 'I'.
            if (baRawData[1] != 73) // not I
            {
                Log("ProcessUDPexp:", "missing I", 2);
                return 0;
            }

            iMac1 = baRawData[2];
            iMac2 = baRawData[3];
            iMac3 = baRawData[4];
            sMac = iMac1.ToString("X2") + ":" + iMac2.ToString("X2") + ":" + iMac3.ToString("X2");
            Log("ProcessUDPexp:", "MAC:" + sMac, 2);



            // Only the low four bits count: a set bit gives "B" and a clear bit "A", with relay 1
            // listed first. For example 0x05 gives "BABA".
            iRelays = baRawData[5];
            if ((iRelays & 8) == 8) sOut4 = "B";
            if ((iRelays & 4) == 4) sOut3 = "B";
            if ((iRelays & 2) == 2) sOut2 = "B";
            if ((iRelays & 1) == 1) sOut1 = "B";
            sOutputs = sOut1 + sOut2 + sOut3 + sOut4;
            Log("ProcessUDPm:", "WebIO Relays:" + sOutputs, 2);


            // Inputs use the same bit mapping with "H" for set and "L" for clear, e.g. 0x0C gives
            // "LLHH".
            iInputs = baRawData[6];
            if ((iInputs & 8) == 8) sIn4 = "H";
            if ((iInputs & 4) == 4) sIn3 = "H";
            if ((iInputs & 2) == 2) sIn2 = "H";
            if ((iInputs & 1) == 1) sIn1 = "H";
            sInputs = sIn1 + sIn2 + sIn3 + sIn4;
            Log("ProcessUDPexp:", "Inputs:" + sInputs, 2);

            DisplayEvent("UDP", "WebIO ID:" + sMac + ",Inputs:" + sInputs + ",Relays:" + sOutputs);

                        

            return 1;
        }

        /// <summary>
        /// Parses a 'T' reading and, if its checksum passes, hands it to the sensor table, the list
        /// and the graph; other readings are only logged.
        /// </summary>
        private void ProcessUDPTemperature(string sInput, byte[] baRawData)
        {

            int iSensorID1 = 0;
            int iSensorID2 = 0;
            int iSensorID3 = 0;

            string sMac = "";

            int iChannel = 0;
            int iSign = 0;
            string sSign = "";
            int iI = 0;
            int iF = 0;
            int iH = 0;
            int iSensorID = 0;
            string sSensorID = "";
            string s = "";
            byte iSum = 0;
            bool bCsPass = false;
            double dCelcius = 0;
            string sF = " ";
            double dFahrenheit = 0;
            int j = 0;

            //    0: 'T
            //    1-3: WebIO id
            //    4: channel
            //    5: sign
            //    6: temperature integer
            //    7: temperature tenths
            //    8: humidity
            //    9-10: sensor id
            //    13: checksum (sum of 1-12), space = no checksum

            if (baRawData.Length < 14)
            {
                // Fourteen bytes are needed so that the checksum at index 13 exists.
                Log("ProcessUDPt:", "short packet", 2);
                return;
            }

            iSensorID1 = baRawData[1];
            iSensorID2 = baRawData[2];
            iSensorID3 = baRawData[3];
            sMac = iSensorID1.ToString("X2") + ":" + iSensorID2.ToString("X2") + ":" + iSensorID3.ToString("X2");
            Log("ProcessUDPt:", "MAC:" + sMac, 2);

            iChannel = baRawData[4];
            iSign = baRawData[5];
            // 45 is ASCII '-'; any other sign byte means a positive value.
            if (iSign == 45) sSign = "-";
            iI = baRawData[6];
            iF = baRawData[7];
            iH = baRawData[8];

            // "X1" prints at least one hex digit per byte, e.g. 0x03, 0x0A gives "3A", while 0x12,
            // 0x05 gives "125".
            s = baRawData[9].ToString("X1") + baRawData[10].ToString("X1");
            sSensorID = s;

            // The numeric key for the table is byte 9 × 16 + byte 10, e.g. 0x03, 0x0A gives 58
            // (0x3A). It matches the text ID only while each byte is below 16.
            iSensorID = (baRawData[9] * 0x10) + baRawData[10];

            // Celsius is the integer byte plus the tenths byte divided by 10, negated for '-'. For
            // example sign '-', 5, 3 gives -5.3.
            dCelcius = iF;
            dCelcius = dCelcius / 10;  // to get decimal fraction
            dCelcius = iI + dCelcius;
            if (sSign.Equals("-")) dCelcius = (dCelcius * -1);

            // Fahrenheit is C × 1.8 + 32 rounded to one decimal, e.g. -5.3 gives 22.46, which
            // rounds to 22.5.
            dFahrenheit = dCelcius * 1.8;
            dFahrenheit = dFahrenheit + 32;
            dFahrenheit = Math.Round(dFahrenheit, 1);

            //  determine check sum and compare
            if (baRawData[13] == 32)
            {
                // A space (32) in the checksum byte skips the check.
                bCsPass = true;
            }
            else
            {
                // The sum is kept in a byte, so it wraps modulo 256: bytes 1 to 12 summing to 300
                // must carry a checksum of 44.
                for (j = 1; j < 13; j++)
                {
                    iSum += baRawData[j];
                }
                Log("ProcessUDPt:", "csum=" + baRawData[13].ToString() + " calcd=" + iSum.ToString(), 4);
                if (iSum == baRawData[13]) bCsPass = true;
                else
                {
                    bCsPass = false;
                    Log("ProcessUDPt:", "csum failed", 4);
                }
            }


            // Logged whether or not the checksum passed. The C part prints the raw integer and
            // tenths bytes, not dCelcius.
            Log("ProcessUDPt:", "UDP rx Temp: MAC=" + sMac + " Ch:" + iChannel.ToString() + " C:" + sSign + iI.ToString() + "." + iF.ToString() + " F:" + sF + dFahrenheit.ToString() + " H:" + iH.ToString() + " ID:" + sSensorID + " CS:" + baRawData[13].ToString(), 3);
            // Only readings that pass the checksum reach the table, the list and the graph.
            if (bCsPass)
            {
                lbSensorIDupdate.Text = sSensorID;
                ProcessTemperatureSensor(iSensorID, sSensorID, iChannel, dCelcius, dFahrenheit, iH, sMac);

                GraphUpdate(iSensorID, dFahrenheit);
            }


        }

        /// <summary>
        /// Finds the table slot for iID, or fills the first free slot, then logs, displays and
        /// evaluates the reading. Slots run from 1 up to MAX_SENSORS, and a slot with iID of zero
        /// or less ends the list. The search does not stop on a match, so iUpdate always ends at
        /// the first free slot, and a duplicated ID resolves to its last copy.
        /// </summary>
        private void ProcessTemperatureSensor(int iID, string sID, int iCh, double dC, double dF, int iH, string sWebIOid)
        {

            int iUpdate = 1;
            int iRecords = 0;
            bool bFoundRecord = false;
            int iRecord = 0;

            // The date is formatted by the current culture, and the same text goes into the slot
            // and the log record.
            DateTime oDT = DateTime.Now;
            string sDT = oDT.ToShortDateString() + " " + oDT.ToLongTimeString();

            string sRecord = "";


            Log("ProcessTemperatureSensor DT=", sDT, 2);


            iRecords = CSensors.MAX_SENSORS;

            // find the ID in the list
            while (iUpdate <= iRecords && iUpdate < CSensors.m_oaSensors.Length && CSensors.m_oaSensors[iUpdate].iID > 0)
            {
                if (CSensors.m_oaSensors[iUpdate].iID == iID)
                {
                    iRecord = iUpdate;
                    bFoundRecord = true;
                }
                iUpdate++;
            }

            if (bFoundRecord)
            {
                CSensors.m_oaSensors[iRecord].iChannel = iCh;
                CSensors.m_oaSensors[iRecord].dCTemperature = dC;
                CSensors.m_oaSensors[iRecord].dFTemperature = dF;
                CSensors.m_oaSensors[iRecord].iHumidity = iH;
                CSensors.m_oaSensors[iRecord].sDT = sDT;
            }
            else
            {
                // The table is full when the search passed MAX_SENSORS or the array end. The
                // reading is then dropped without a log record or an alert check.
                if (iUpdate > iRecords || iUpdate >= CSensors.m_oaSensors.Length)
                {
                    Log("ProcessTemperatureSensor", "sensor list full, ID=" + sID, 2);
                    return;
                }
                // A new slot gets only the reading fields; name, thresholds and enable flags keep
                // whatever the slot already holds.
                CSensors.m_oaSensors[iUpdate].iID = iID;
                CSensors.m_oaSensors[iUpdate].sID = sID;
                CSensors.m_oaSensors[iUpdate].iChannel = iCh;
                CSensors.m_oaSensors[iUpdate].dCTemperature = dC;
                CSensors.m_oaSensors[iUpdate].dFTemperature = dF;
                CSensors.m_oaSensors[iUpdate].iHumidity = iH;
                CSensors.m_oaSensors[iUpdate].sDT = sDT;
                iRecord = iUpdate;
            }

            // CSV line in the order date, text ID, channel, C, F, humidity.
            sRecord = sDT + "," + sID + "," + iCh.ToString() + "," + dC.ToString() + "," + dF.ToString() + "," + iH.ToString();
            m_oSensorLog.Log(sRecord);

            Log("ProcessTSensor 1=", sRecord, 2);

            //  add to display list
            DisplaySensorRecords(iRecord);

            // Automation runs before the alert check, so any X10 run list, with its 1.5 s pauses,
            // finishes before an alert email for the same reading is sent.
            Log("ProcessTSensor 2=", sRecord, 2);

            // check for low or high automation
            

            ProcessSensorReadForAutomation(iRecord);

            // check for alert
            iUpdate = ProcessSensorReadForAlert(iRecord);


        }

        /// <summary>
        /// Rebuilds the whole list view from table slots 1 onward and highlights one slot. Slot n
        /// lands in row n − 1, because slot 1 becomes row 0.
        /// </summary>
        private void DisplaySensorRecords(int iRecordNumber)
        {
            int iUpdate = 1;

            int iRecords = CSensors.MAX_SENSORS;

            listViewSensorData.Items.Clear();

            // find the ID in the list
            while (iUpdate <= iRecords && iUpdate < CSensors.m_oaSensors.Length && CSensors.m_oaSensors[iUpdate].iID > 0)
            {
                System.Windows.Forms.ListViewItem[] itmx ={
                                           new System.Windows.Forms.ListViewItem(new string[] {
                                             CSensors.m_oaSensors[iUpdate].sID,
                                             CSensors.m_oaSensors[iUpdate].iChannel.ToString(),
                                             CSensors.m_oaSensors[iUpdate].sName,
                                             CSensors.m_oaSensors[iUpdate].dFTemperature.ToString(),
                                             CSensors.m_oaSensors[iUpdate].dCTemperature.ToString(),
                                             CSensors.m_oaSensors[iUpdate].iHumidity.ToString(),                                                                                          
                                             CSensors.m_oaSensors[iUpdate].sDT
                                             }, 1)
                                            };
                listViewSensorData.Items.AddRange(itmx);

                iUpdate++;

            }

            try
            {
                // For example slot 3 highlights row 2; an index outside the rows throws and is
                // only logged.
                listViewSensorData.Items[iRecordNumber - 1].BackColor = System.Drawing.Color.Beige;	// set highlight on this
            }
            catch
            {
                Log("DisplaySRecs", "error items list", 2);
            }


        }

        private void cmdClearSensorData_Click(object sender, EventArgs e)
        {
                    // Only the view is cleared; the table is untouched, and the next reading fills
                    // the list again.
                    listViewSensorData.Items.Clear();

        }

        /// <summary>
        /// Tracks which band the Fahrenheit value is in (1 low, 2 in range, 3 high) and starts the
        /// matching automation only when the band changes. The new band is stored even when its
        /// action is disabled, so enabling it later waits for the next change. With low 60 and high
        /// 80, readings 82, 85, 70 run the high list once, then nothing, then the range list.
        /// </summary>
        private void ProcessSensorReadForAutomation(int iRecordNumber)
        {
            int iID = 0;
            double dF = 0;

            iID = CSensors.m_oaSensors[iRecordNumber].iID;

            dF = CSensors.m_oaSensors[iRecordNumber].dFTemperature;

            // compare with Low HIgh
            // if exceed one, then add all records in automation list to run list

            if (dF >= CSensors.m_oaSensors[iRecordNumber].iAutoHighValue && CSensors.m_oaSensors[iRecordNumber].iLastTriggerState123 != 3)
            {
                CSensors.m_oaSensors[iRecordNumber].iLastTriggerState123 = 3;
                if (CSensors.m_oaSensors[iRecordNumber].bAutoHighEnable == true)
                    generateAutoRunList(iRecordNumber, 3);
            }
            else if (dF <= CSensors.m_oaSensors[iRecordNumber].iAutoLowValue && CSensors.m_oaSensors[iRecordNumber].iLastTriggerState123 != 1)
            {
                CSensors.m_oaSensors[iRecordNumber].iLastTriggerState123 = 1;
                if (CSensors.m_oaSensors[iRecordNumber].bAutoLowEnable == true)
                    generateAutoRunList(iRecordNumber, 1);
            }
            else if (dF > CSensors.m_oaSensors[iRecordNumber].iAutoLowValue && dF < CSensors.m_oaSensors[iRecordNumber].iAutoHighValue && CSensors.m_oaSensors[iRecordNumber].iLastTriggerState123 != 2)
            {
                CSensors.m_oaSensors[iRecordNumber].iLastTriggerState123 = 2;
                if (CSensors.m_oaSensors[iRecordNumber].bAutoRangeEnable == true)
                    generateAutoRunList(iRecordNumber, 2);
            }


            return;

        }

        /// <summary>
        /// Lets a reading reach EvalSensorForAlert only if notify is on, the value lies within -40
        /// to 400 °F, and at least an hour has passed since the last alert. Returns 0 when blocked
        /// and 1 otherwise, whatever the evaluation decides. While blocked, the low and high
        /// counters are not advanced.
        /// </summary>
        private int ProcessSensorReadForAlert(int iRec)
        {
            //  is this a confgd ID, then check for alert
            int iRc = 1;
            int iID = 0;

            string sID = "";
            double dF = 0;
            DateTime oResultDT;
            DateTime oAlertDT;

            string sDT = "";

            oResultDT = DateTime.Now;
            sDT = oResultDT.ToShortDateString() + " " + oResultDT.ToLongTimeString();

            iID = CSensors.m_oaSensors[iRec].iID;
            sID = CSensors.m_oaSensors[iRec].sID;

            dF = CSensors.m_oaSensors[iRec].dFTemperature;

            Log("ProcessSensorReadForAlert", " sID=" + sID, 2);

            // only process for alert if enabled

            if (CSensors.m_oaSensors[iRec].bNotifyEnabled == false)
            {
                Log("EvalForAlerts", "  Notify not Enabled", 4);
                return 0;
            }

            // if F value < -40 or +400, then check is bad

            if (CSensors.m_oaSensors[iRec].dFTemperature < -40 || CSensors.m_oaSensors[iRec].dFTemperature > 400)
            {
                Log("ProcessSensorReadForAlert", " invalid read: sID=" + sID + " F=" + CSensors.m_oaSensors[iRec].dFTemperature.ToString(), 4);
                return 0;
            }


            // only alert every hour
            oAlertDT = CSensors.m_oaSensors[iRec].dtAlertDateTime.AddHours(1);

            string sXX = oAlertDT.ToShortDateString() + " " + oAlertDT.ToLongTimeString();

            Log("EvalForAlerts", "  DT of last sensor read + 1 hour=" + sXX, 4);

            // For example, a last alert at 10:15 allows the next one from 11:15, so a reading at
            // 11:00 returns 0.
            if (oResultDT < oAlertDT)
            {
                Log("EvalForAlerts", "  DT of last sensor Alert is < 1hr ago", 4);
                return 0;
            }




            // check  the value of F
            EvalSensorForAlert(iRec, oResultDT);

            return iRc;
        }

        /// <summary>
        /// Compares the Fahrenheit value with the alert limits (strictly below or above) and counts
        /// consecutive readings on each side, zeroing the other side's count. When
        /// iCountBeforeAlert is 2, two readings in a row are needed. When notify-on-change-only is
        /// set, alerts stop once the count passes iMax. For example, with 2 and change-only, lows
        /// give count 1 (wait), 2 (alert), 3 (suppressed). Returns true only when an alert was
        /// raised.
        /// </summary>
        private bool EvalSensorForAlert(int iRec, DateTime oDT)
        {

            int iMax = 1;
            Log("EvalSensorForAlert", "sID=" + CSensors.m_oaSensors[iRec].sID, 2);
            if (CSensors.m_oaSensors[iRec].dFTemperature < CSensors.m_oaSensors[iRec].iAlertLowValue)
            {
                Log("EvalSensorAlert", "  sID=" + CSensors.m_oaSensors[iRec].sID + " value " + CSensors.m_oaSensors[iRec].dFTemperature.ToString() + " is < " + CSensors.m_oaSensors[iRec].iAlertLowValue.ToString(), 3);
                CSensors.m_oaSensors[iRec].iLowCount++;
                CSensors.m_oaSensors[iRec].iHighCount = 0;

                if (CSensors.m_oaSensors[iRec].bNotifyStateChangeOnly == true)
                {
                    // iMax is 1, or 2 when two readings are required, so change-only allows
                    // exactly one alert per excursion.
                    if (CSensors.m_oaSensors[iRec].iCountBeforeAlert == 2)
                        iMax = 2;
                    if (CSensors.m_oaSensors[iRec].iLowCount > iMax)
                    {
                        Log("EvalSensorForAlert", " Not a state change, low count=" + CSensors.m_oaSensors[iRec].iLowCount.ToString(), 3);
                        return false;
                    }
                }


                if (CSensors.m_oaSensors[iRec].iCountBeforeAlert == 2 && CSensors.m_oaSensors[iRec].iLowCount < 2)
                {
                    Log("EvalSensorForAlert", " 2 consecutive low readings required, low count=" + CSensors.m_oaSensors[iRec].iLowCount.ToString(), 3);
                    return false;
                }

                // below the low alert value, alert
                CSensors.m_oEvent.bDoNotification = true;
                // Storing the alert time starts the one-hour block in ProcessSensorReadForAlert.
                CSensors.m_oaSensors[iRec].bAlertFlag = true;
                CSensors.m_oaSensors[iRec].dtAlertDateTime = oDT;



                // trigger notification via email
                ProcessAlertForNotification(iRec);

                return true;
            }
            if (CSensors.m_oaSensors[iRec].dFTemperature > CSensors.m_oaSensors[iRec].iAlertHighValue)
            {
                Log("EvalSensorAlert", "  sID=" + CSensors.m_oaSensors[iRec].sID + " value " + CSensors.m_oaSensors[iRec].dFTemperature.ToString() + " is > " + CSensors.m_oaSensors[iRec].iAlertHighValue.ToString(), 3);
                CSensors.m_oaSensors[iRec].iHighCount++;
                CSensors.m_oaSensors[iRec].iLowCount = 0;

                if (CSensors.m_oaSensors[iRec].bNotifyStateChangeOnly == true)
                {
                    if (CSensors.m_oaSensors[iRec].iCountBeforeAlert == 2)
                        iMax = 2;
                    if (CSensors.m_oaSensors[iRec].iHighCount > iMax)
                    {
                        Log("EvalSensorForAlert", " Not a state change, high count=" + CSensors.m_oaSensors[iRec].iHighCount.ToString(), 3);
                        return false;
                    }


                }
                if (CSensors.m_oaSensors[iRec].iCountBeforeAlert == 2 && CSensors.m_oaSensors[iRec].iHighCount < 2)
                {
                    Log("EvalSensorForAlert", " 2 consecutive high readings required, high count=" + CSensors.m_oaSensors[iRec].iHighCount.ToString(), 3);
                    return false;
                }

                // above the high alert value, alert
                CSensors.m_oEvent.bDoNotification = true;
                CSensors.m_oaSensors[iRec].bAlertFlag = true;
                CSensors.m_oaSensors[iRec].dtAlertDateTime = oDT;
                ProcessAlertForNotification(iRec);

                return true;
            }

            // didn't fall above or below - clear flags
            CSensors.m_oaSensors[iRec].bAlertFlag = false;
            // Values equal to a limit count as in range. Zeroing both counters lets the next
            // excursion count from 1 and alert again.
            CSensors.m_oaSensors[iRec].iLowCount = 0;
            CSensors.m_oaSensors[iRec].iHighCount = 0;

            return false;


        }

        /// <summary>
        /// Shows an alert event and emails the sensor ID, name, Fahrenheit value, time and alert
        /// range to g_sSendToEmailAddr.
        /// </summary>
        private void ProcessAlertForNotification(int iRec)
        {


            string sEmailTo = "";
            string sEmailSubject = "";
            string sEmailBody = "";
            string sDT = "";

            DateTime oResultDT = DateTime.Now;
            sDT = oResultDT.ToShortDateString() + " " + oResultDT.ToLongTimeString();


            Log("ProcessAlertForNotification", "start", 2);

            DisplayEvent("alert", "sensor " + CSensors.m_oaSensors[iRec].sID + " " + CSensors.m_oaSensors[iRec].sName + " = " + CSensors.m_oaSensors[iRec].dFTemperature + "F");

            sEmailTo = g_sSendToEmailAddr;
            sEmailSubject = "WebIO Temperature Sensor Alert";

            sEmailBody = "WebIO Alert: " + CSensors.m_oaSensors[iRec].sName + "\n";
            sEmailBody = sEmailBody + "Sensor " + CSensors.m_oaSensors[iRec].sID + " " + CSensors.m_oaSensors[iRec].sName + "= " + CSensors.m_oaSensors[iRec].dFTemperature + "F\n ";
            // The range is the alert low and high limits, e.g. "Range:40-90".
            sEmailBody = sEmailBody + "Alert @" + sDT + " on Range:" + CSensors.m_oaSensors[iRec].iAlertLowValue + "-" + CSensors.m_oaSensors[iRec].iAlertHighValue + "\n";

            Log("ProcessAlertForNotification", "Email To:" + sEmailTo + " Sub:" + sEmailSubject, 2);
            SendEmail(sEmailTo, sEmailSubject, sEmailBody);

        }



        /// <summary>
        /// Copies every m_oaAuto entry with this sensor's ID and trigger (1 low, 2 range, 3 high)
        /// into m_oaAutoRun from index 0. It then writes an end marker and runs the list if
        /// anything was copied. Entries keep their m_oaAuto order; iOrder is copied and logged but
        /// not used to sort.
        /// </summary>
        private void generateAutoRunList(int iRecordNumber, int iTrig123)
        {
            //
            //   1 = Low 2 = Range 3 = High

            int iID = 0;
            int m = CSensors.MAX_AUTOMATION;
            int iRun = 0;
            string sIDh = "";

            iID = CSensors.m_oaSensors[iRecordNumber].iID;
            iRun = 0;
            sIDh = CSensors.m_oaSensors[iRecordNumber].sID;
            Log("generateAutoRunList:", "iIDh=" + sIDh + " Trig=" + iTrig123.ToString(), 2);


            for (int a = 0; a < m; ++a)
            {

                if ((CSensors.m_oaAuto[a].iID == iID) && (CSensors.m_oaAuto[a].iTriggerAt1Low2Range3High == iTrig123))
                {

                    CSensors.m_oaAutoRun[iRun].iID = CSensors.m_oaAuto[a].iID;

                    // The ID in at least two uppercase hex digits, e.g. 58 gives "3A".
                    CSensors.m_oaAutoRun[iRun].sIDh = CSensors.m_oaAuto[a].iID.ToString("X2");

                    CSensors.m_oaAutoRun[iRun].iOrder = CSensors.m_oaAuto[a].iOrder;
                    CSensors.m_oaAutoRun[iRun].iTriggerAt1Low2Range3High = CSensors.m_oaAuto[a].iTriggerAt1Low2Range3High;
                    CSensors.m_oaAutoRun[iRun].sHouse = CSensors.m_oaAuto[a].sHouse;
                    CSensors.m_oaAutoRun[iRun].sUnit = CSensors.m_oaAuto[a].sUnit;
                    CSensors.m_oaAutoRun[iRun].sCommand = CSensors.m_oaAuto[a].sCommand;
                    CSensors.m_oaAutoRun[iRun].sCmdName = CSensors.m_oaAuto[a].sCmdName;
                    CSensors.m_oaAutoRun[iRun].sHUC = CSensors.m_oaAuto[a].sHUC;
                    CSensors.m_oaAutoRun[iRun].sMemo = CSensors.m_oaAuto[a].sMemo;


                    Log("generateAutoRunList:", "add: i=" + iRun.ToString() + " IDh=" + CSensors.m_oaAutoRun[iRun].sIDh + " Ord=" + CSensors.m_oaAutoRun[iRun].iOrder.ToString() + " HUC=" + CSensors.m_oaAutoRun[iRun].sHUC, 2);

                    iRun++;

                }
            }

            // The entry after the last copied one gets iID 0 and iOrder 0, which is the pair
            // RunAutomationList stops at. This keeps entries left from an earlier, longer run from
            // being replayed.
            CSensors.m_oaAutoRun[iRun].iID = 0;  // mark end of queue
            CSensors.m_oaAutoRun[iRun].iOrder = 0;
            CSensors.m_oaAutoRun[iRun].iTriggerAt1Low2Range3High = 0;

            if (iRun > 0)
            {
                RunAutomationList();
            }




        }

        /// <summary>
        /// Walks m_oaAutoRun from index 0 until the end marker or MAX_AUTOMATION entries and sends
        /// each entry's house, unit and command to the board. The caller is blocked for each
        /// request plus 1.5 s per entry, e.g. three entries take at least 4.5 s.
        /// </summary>
        private void RunAutomationList()
        {

            string sIDh = "";
            int m = CSensors.MAX_AUTOMATION;

            string sH = "";
            string sUnit = "";
            string sCommand = "";

            bool bEnd = false;
            DateTime oDT;
            oDT = DateTime.Now;
            string sDT = oDT.ToShortDateString() + " " + oDT.ToLongTimeString();

            Log("RunAutomationList:", " ", 2);


            for (int i = 0; i < m && bEnd == false; i++)
            {

                if (CSensors.m_oaAutoRun[i].iID == 0 && CSensors.m_oaAutoRun[i].iOrder == 0)  // mark end of queue
                    bEnd = true;

                else
                {

                    sIDh = CSensors.m_oaAutoRun[i].sIDh;

                    sH = CSensors.m_oaAutoRun[i].sHouse;
                    sUnit = CSensors.m_oaAutoRun[i].sUnit;
                    sCommand = CSensors.m_oaAutoRun[i].sCommand;

                    oDT = DateTime.Now;
                     sDT = oDT.ToShortDateString() + " " + oDT.ToLongTimeString();

                    Log("RunAutomationList:", "run: ID=" + sIDh + " Ord=" + CSensors.m_oaAutoRun[i].iOrder.ToString() + " HUC=" + sH + sUnit + sCommand + " DT=" + sDT, 2);

                    DisplayEvent("Automation", sIDh + "," + CSensors.m_oaAutoRun[i].sHUC + "," + CSensors.m_oaAutoRun[i].sMemo);



                    // Spins while g_iHTTPWaitFlag is 1; RunAutoHTTP sets the flag for the length
                    // of its request.
                    do { } while (g_iHTTPWaitFlag == 1);

                    RunAutoHTTP(sH, sUnit, sCommand, g_sPasscode);

                    Thread.Sleep(1500);   // 1.5 s delay between commands

                }

            }

        }

        /// <summary>
        /// Sends one X10 command as an HTTP request to webiox10.spi on the board's stored IP and
        /// port, setting g_iHTTPWaitFlag to 1 until it returns. The response, or the error text on
        /// failure, is logged.
        /// </summary>
        private void RunAutoHTTP(string sH, string sUnit, string sCommand, string sPasscode)
        {
            string sVars = "";
            string sURL = "";
            string sResult = "";

            CNetTools oNT = new CNetTools();

            g_iHTTPWaitFlag = 1;

            Log("RunAutoHTTP:", "start", 2);

            sVars = "webiox10.spi?house=" + sH + "&unit=" + sUnit + "&cmd=" + sCommand + "&X10event=1&userpass=";

            sURL = "HTTP://" + g_sWebIOIPaddr + ":" + g_iIPPort.ToString() + "/" + sVars;
            // Logged before the passcode is appended, so the log shows "****" instead of it.
            Log("RunAutoHTTP:", "URL=" + sURL + "****", 3);
            sURL = sURL + sPasscode;

            // HTTPRequest reports success as a bool; the text is read from sResponse or sError to
            // match.
            if (oNT.HTTPRequest(sURL))
                sResult = oNT.sResponse;

            else sResult = oNT.sError;

            Log("RunAutoHTTP:", "HTTP RSP=" + sResult, 3);

            g_iHTTPWaitFlag = 0;

        }

        private void cmdTestWebIOX10_Click(object sender, EventArgs e)
        {
            // Each click switches the command between "2" and "3" and relabels the button, then
            // sends it for house A, unit 1; any value other than "2" becomes "2".
            if (m_sTestX10Cmd.Equals("2"))
			{
				m_sTestX10Cmd = "3";
				cmdTestWebIOX10.Text = "Test A1-On";
			}
			else
			{
				m_sTestX10Cmd = "2";
				cmdTestWebIOX10.Text = "Test A1-Off";
			}

			Log("cmdTestWebIOX10_Click:","Test A1-"+m_sTestX10Cmd,2);
            RunAutoHTTP("A", "1", m_sTestX10Cmd, g_sPasscode);
 
			return;
        }

        /// <summary>
        /// Writes the grid to the config file and, only on success, reloads the sensor and
        /// automation settings from disk and refills the three lists.
        /// </summary>
        private void cmdSaveSensorConfList_Click(object sender, EventArgs e)
        {
            if (!SaveSensorsConfListFromGrid())
            {
                // Not reloaded, so the grid keeps the edits for another Save.
                System.Windows.Forms.MessageBox.Show("Save failed");
                return;
            }
            System.Windows.Forms.MessageBox.Show("Sensors Saved");

            LoadSensorConfList();
            LoadAutomation();

            PopulateSensorConfList();
            PopulateSensorAutoList();
            PopulateSensorNotifyList();

        }

        /// <summary>
        /// Overwrites the sensors config file with a version line and a &lt;sensors&gt; block
        /// holding ID (decimal), IDH and NAME for each grid row. If that ID is in the sensor table,
        /// the automation and notify settings are added from the table, not the grid. Returns false
        /// after logging and closing the writer if anything throws.
        /// </summary>
        private bool SaveSensorsConfListFromGrid()
		{
			int n = 0;
			string sMac = "";
			int id = 0;
			string sName = "";
			int m = CSensors.MAX_SENSORS;
			int iSensor = 1;
			TextWriter tw = null;

			try{

			tw = File.CreateText(m_sFilepath+"\\"+m_sSensorsConfigListFilename);
			tw.WriteLine("confversion=1.00");
			tw.WriteLine("<sensors>");
            for (n = 0; n < dataGridView1.RowCount; ++n)
			{
                // Column 1 holds the hex ID and column 2 the name; column 0, the checkbox, is not
                // read.
                sMac = dataGridView1.Rows[n].Cells[1].FormattedValue.ToString();
                sName = dataGridView1.Rows[n].Cells[2].FormattedValue.ToString();

                // hexadecimal value
                try
                {
                    // Parsed as hex, e.g. "3A" gives 58. Empty or bad text gives 0, which matches
                    // no slot, so only ID, IDH and NAME are written.
                    id = int.Parse(sMac, System.Globalization.NumberStyles.HexNumber);
                }
                catch { id = 0; }

                tw.WriteLine("ID="+id.ToString());
                tw.WriteLine("IDH="+sMac);
                tw.WriteLine("NAME=" + sName);

                // get matching sensor record - relate from iD indicator
                iSensor = 1;
                // Scans table slots 1 to MAX_SENSORS until the first empty slot; every slot with a
                // matching ID writes its own settings block.
                while ( iSensor <= m && CSensors.m_oaSensors[iSensor].iID > 0 )
                {
                    if ( id == CSensors.m_oaSensors[iSensor].iID )
                    {
                        tw.WriteLine("ALOWENABLE=" + CSensors.m_oaSensors[iSensor].bAutoLowEnable.ToString());
                        tw.WriteLine("ARANGEENABLE=" + CSensors.m_oaSensors[iSensor].bAutoRangeEnable.ToString());
                        tw.WriteLine("AHIGHENABLE=" + CSensors.m_oaSensors[iSensor].bAutoHighEnable.ToString());

                        tw.WriteLine("ALOW=" + CSensors.m_oaSensors[iSensor].iAutoLowValue);
                        tw.WriteLine("AHIGH=" + CSensors.m_oaSensors[iSensor].iAutoHighValue);

                        tw.WriteLine("NLOW=" + CSensors.m_oaSensors[iSensor].iAlertLowValue.ToString());
                        tw.WriteLine("NHIGH=" + CSensors.m_oaSensors[iSensor].iAlertHighValue.ToString());
                        tw.WriteLine("NENABLE=" + CSensors.m_oaSensors[iSensor].bNotifyEnabled.ToString());
                        tw.WriteLine("NONCHANGE=" + CSensors.m_oaSensors[iSensor].bNotifyStateChangeOnly.ToString());
                        tw.WriteLine("NONCOUNT=" + CSensors.m_oaSensors[iSensor].iCountBeforeAlert.ToString());
                    }
                    ++iSensor;
                }

			}
			// datagrid element 0 = checkbox - not accessed as value

			
			tw.WriteLine("</sensors>");
			// Closing the writer flushes the file; the reload in the click handler reads what was
			// written here.
			tw.Close();
			Log("SaveSensorsConfList:",m_sSensorsConfigListFilename,2);
				
			}catch( Exception e ){
			  Log("SaveSensorsConfList:","filename="+m_sSensorsConfigListFilename+" error: "+e.Message,1);
			  // The writer is closed on failure too, so the file is not left open.
			  if (tw != null) tw.Close();
			  return false;
			}
			return true;
		}
	}
}
