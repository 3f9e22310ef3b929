using System;
using System.Text.RegularExpressions; // for regex
using System.IO;                      // file handling
using System.Net.Sockets;             // TCPIP
using System.Timers;
using System.Diagnostics;         // for Stopwatch to benchmark performance
using System.Windows.Forms;       // Console interface (my Forms entry)
using System.Threading;           // Threads SLEEP

namespace WebIO_TM
{
    /// <summary>
    /// Description of CSensors.
    /// </summary>
    internal static class CSensors
    {
        //------------------------
        // *** local vars must be static so that all instances of timer can access it    
        public static int MAX_SENSORS = 30;   // includeing [0] = UI sensor
        public static structSensor[] m_oaSensors = new structSensor[MAX_SENSORS + 1];

        // *** New Related to Automation
        public static int MAX_AUTOMATION = 60;
        public static int APPEND_AUTOMATION_START = 40; // start of secondary pool for Scripting so I don;t need to recons whole file
        public static structSensorAutomation[] m_oaAuto = new structSensorAutomation[MAX_AUTOMATION + 1];    // TVController auto cmds (v9+)
        public static structSensorAutomation[] m_oaAutoRun = new structSensorAutomation[MAX_AUTOMATION + 1];    // for timers
        // *** New for V9.4 Edit list, used to display and edit along with its history
        public static structSensorAutomation[] m_oaAutoEdit = new structSensorAutomation[MAX_AUTOMATION + 1];    // TVController auto cmds (v9+)

        public struct structSensor
        {
            public int iChannel;	// col 1 must be 3 digits always
            public int iID;		// col 2 deciaml ID as stored on Webio
            public string sID;		// Loaded from LST as text, "245.2" (decimal,dot,lastdigithextypd))
            public string sName;	// as taken from LST	
            public bool bReadingIsValid;
            public double dCTemperature;
            public double dFTemperature;
            public int iHumidity;
            public double dCPrev1;		// first temp readings stored for sensor trend determination
            public double dFPrev1;
            public int iState;	        // first displayed state
            public string sDT;		// tick time of current reading

            public int iHighCount;	// how many times it has been over limit, store here till count allows for saving mesage to log for display on Data Form    
            public int iAlertHighValue;
            public int iLowCount;
            public int iAlertLowValue;
            public bool bAlertFlag;
            public bool bNotifyEnabled;
            public bool bNotifyStateChangeOnly;
            public int iWithinHour;
            public DateTime dtAlertDateTime;		// date of last Alert
            public int iCountBeforeAlert;  // how many reading of abouve or below the values below must be exceeded before trigger into the alert state

            // --- Automation related
            public int iAutoLowValue;		// Automation values and flags
            public int iAutoHighValue;
            public bool bAutoLowEnable;
            public bool bAutoRangeEnable;
            public bool bAutoHighEnable;
            public int iLastTriggerState123;	// store which state triggered last cmd cycle so it does not loop on itself
        }

        // ** This represents the persistent memory of what triggered last and also what should now trigger
        //--------------------------
        public struct structSensorAutomation
        {
            public int iID;	// col 2 deciaml ID as stored on Webio ===*** Hext, if TV module it will be 101,102,n,m  
            public string sIDh;	// Loaded from LST as text, "245.2" (decimal,dot,lastdigithextpyd - hex or TV 110334.1))
            public int iTriggerAt1Low2Range3High;	// *** NEW more generic 1(low),2(range),3(Hi)
            public int iOrder;	// Table 5, from LST file, and/or order of execute
            public string sHouse;
            public string sUnit;
            public string sCommand;	// HEX version of the cmd byte, and when saving convert
            public string sCmdName;     // String name Lookup based on saved HEX number
            public string sHUC;
            public string sMemo;
        }

        //--------------------------
        public struct structEvent
        {
            public bool bDoNotification;
            public bool bSensor1Alert;
            public bool bSensor2Alert;
            public bool bSensor3Alert;
            public bool bSensor4Alert;
        }
        public static structEvent m_oEvent;

        //----------------------------
        public static bool SaveAutomation(string sFilepathName)
        {

            int i = 0;
            int iMaxi = MAX_AUTOMATION;
            TextWriter tw = null;

            try
            {

                tw = File.CreateText(sFilepathName);

                tw.WriteLine("confversion=1.01");
                tw.WriteLine("<auto>");

                for (i = 0; i <= iMaxi; i++)
                {

                    if (m_oaAuto[i].iOrder == 0) continue;
                    tw.WriteLine("ID=" + m_oaAuto[i].iID.ToString());
                    tw.WriteLine("TRIG123=" + m_oaAuto[i].iTriggerAt1Low2Range3High.ToString());
                    tw.WriteLine("ORDER=" + m_oaAuto[i].iOrder.ToString());
                    tw.WriteLine("H=" + m_oaAuto[i].sHouse);
                    tw.WriteLine("U=" + m_oaAuto[i].sUnit);
                    tw.WriteLine("C=" + m_oaAuto[i].sCommand);
                    tw.WriteLine("CN=" + m_oaAuto[i].sCmdName);
                    tw.WriteLine("HUC=" + m_oaAuto[i].sHUC);
                    tw.WriteLine("MEMO=" + m_oaAuto[i].sMemo);
                }

                tw.WriteLine("</auto>");
                tw.Close();
            }
            catch (Exception)
            {
                if (tw != null) tw.Close();
                return false;
            }
            return true;
        }

        //-------------------------------
        public static void LoadAutomation(string sFilepathName)
        {
            string input = string.Empty;
            string sSection = string.Empty;
            string[] stemp;
            char[] delimiterChars = { ',', '=' };
            int iVal = 0;
            int i;
            int iTemp;
            string sTemp;

            i = 0;
            iTemp = -1;
            // Slots past the loaded entries must not keep an earlier load's commands.
            Array.Clear(m_oaAuto, 0, m_oaAuto.Length);

            StreamReader file = null;
            try
            {
                file = File.OpenText(sFilepathName);

                while ((input = file.ReadLine()) != null)
                {
                    //  *** Get Section if section tag Encountered
                    if (input.Length < 1) continue;
                    if (input.Substring(0, 1).Equals("#")) continue;    // comment line

                    stemp = input.Split(delimiterChars, 2);

                    if (stemp.Length > 0)
                    {

                        if (stemp[0].Equals("ID"))
                        {
                            iVal = StrToInt(stemp[1]);
                            iTemp++;
                            m_oaAuto[iTemp].iID = iVal;
                        }
                        if (stemp[0].Equals("TRIG123"))
                        {
                            iVal = StrToInt(stemp[1]);
                            m_oaAuto[iTemp].iTriggerAt1Low2Range3High = iVal;
                        }
                        if (stemp[0].Equals("ORDER"))
                        {
                            iVal = StrToInt(stemp[1]);
                            m_oaAuto[iTemp].iOrder = iVal;
                        }
                        if (stemp[0].Equals("H"))
                        {
                            sTemp = stemp[1];
                            m_oaAuto[iTemp].sHouse = sTemp;
                        }
                        if (stemp[0].Equals("U"))
                        {
                            sTemp = stemp[1];
                            m_oaAuto[iTemp].sUnit = sTemp;
                        }
                        if (stemp[0].Equals("C"))
                        {
                            sTemp = stemp[1];
                            m_oaAuto[iTemp].sCommand = sTemp;
                            m_oaAuto[iTemp].sCmdName = CmdNum2Name(sTemp);
                        }
                        if (stemp[0].Equals("CN"))
                        {
                            sTemp = stemp[1];
                            m_oaAuto[iTemp].sCmdName = sTemp;
                        }
                        if (stemp[0].Equals("HUC"))
                        {
                            sTemp = stemp[1];
                            m_oaAuto[iTemp].sHUC = sTemp;
                        }
                        if (stemp[0].Equals("MEMO"))
                        {
                            sTemp = stemp[1];
                            m_oaAuto[iTemp].sMemo = sTemp;
                        }

                    } // stemp.length >0


                } // end while
                file.Close();
            }
            catch (Exception)
            {
                if (file != null) file.Close();
            }

            return;
        }

        //---------------------------
        // ??? Do you need to clear all of them if you will refresh them on show anyway
        public static void InitAutoEditList()
        {
            for (int i = 0; i < MAX_AUTOMATION; i++)
            {
                m_oaAutoEdit[i].iID = 0;
                m_oaAutoEdit[i].sIDh = "";
                m_oaAutoEdit[i].iTriggerAt1Low2Range3High = 0;	// *** NEW more generic 1(low),2(range),3(Hi)
                m_oaAutoEdit[i].iOrder = 0;	// Table 5, from LST file, and/or order of execute
                m_oaAutoEdit[i].sHouse = "A";
                m_oaAutoEdit[i].sUnit = "1";
                m_oaAutoEdit[i].sCommand = "0";	// HEX version of the cmd byte, and when saving convert
                m_oaAutoEdit[i].sCmdName = "None";     // String name Lookup based on saved HEX number
                m_oaAutoEdit[i].sHUC = "A10";
                m_oaAutoEdit[i].sMemo = "";
            }
        }

        //------------------------
        // "m_oaAutoEdit" contains 'events' that were listed according to the sensor ID and trigger state (H,L,R)
        // it will do the LOOKUP into the m_oaAuto table and get all the records and fill in it m_oaAutoEdit table for display
        // senario: Play with edit table which is reset on every refresh, then choose SaveEditToAutoList()->AutoEdit2Auto_Merge()
        // call RemoveRecordsOfIDTrigFromAutoStruct() then reappend itself 'as is' to the m_oaAuto which can be saved
        // must know 'position' first and if its last one or does it need to choose midelle of it. 
        // KEeping information 'up-to-date' on the Display side about 'last cycle events' and 'history' 
        public static void RefreshAutoEditList(int iID, int iTrigger123)
        {
            int i = 0;
            int j = 0;
            InitAutoEditList();
            while (i <= MAX_AUTOMATION)
            {
                if (m_oaAuto[i].iID == iID && m_oaAuto[i].iTriggerAt1Low2Range3High == iTrigger123)
                {
                    m_oaAutoEdit[j].iID = m_oaAuto[i].iID;
                    m_oaAutoEdit[j].sIDh = m_oaAuto[i].sIDh;
                    m_oaAutoEdit[j].iTriggerAt1Low2Range3High = m_oaAuto[i].iTriggerAt1Low2Range3High;
                    m_oaAutoEdit[j].iOrder = m_oaAuto[i].iOrder;
                    m_oaAutoEdit[j].sHouse = m_oaAuto[i].sHouse;
                    m_oaAutoEdit[j].sUnit = m_oaAuto[i].sUnit;
                    m_oaAutoEdit[j].sCommand = m_oaAuto[i].sCommand;
                    m_oaAutoEdit[j].sCmdName = m_oaAuto[i].sCmdName;
                    m_oaAutoEdit[j].sHUC = m_oaAuto[i].sHUC;
                    m_oaAutoEdit[j].sMemo = m_oaAuto[i].sMemo;
                    j++;
                }
                i++;
            }

        }

        //----------------------------------
        public static int GetLastAutoEditIndex()
        {
            int i = 0;
            while (i <= MAX_AUTOMATION && m_oaAutoEdit[i].iID > 0)
            {
                i++;
            }

            i--;          // last increment was overrun onto empty element, so do (-- so it points to last valid element
            return i;

        }

        //-------------------------------------
        // Must of this sits in m_oaAutoEdit table, so now seamlessly move it to the free slots of m_oaAutro
        //  Remove all from there for 'id+trig123' then append the edited in one operation; false when they don't all fit
        public static bool AutoEdit2Auto_Merge(int iID, int iTrigger123)
        {
            int i = 0;
            int i2 = 0; // next slot to try: the edited records go into slots that hold no record

            // PREP: for Scripting reset the free columns of the pool first, so it does not overlap, begin new lease for m_oaAuto;
            // a slot that holds another sensor's or trigger's record (it has an order) keeps it
            for (int i3 = APPEND_AUTOMATION_START; i3 < MAX_AUTOMATION; i3++)
            {
                if (m_oaAuto[i3].iOrder != 0) continue;
                m_oaAuto[i3].iID = 0;
                m_oaAuto[i3].iOrder = 0;
                m_oaAuto[i3].iTriggerAt1Low2Range3High = 0;
            }

            RemoveRecordsOfIDTrigFromAutoStruct(iID, iTrigger123);

            while (m_oaAutoEdit[i].iID > 0 && i < MAX_AUTOMATION)
            {
                while (i2 < MAX_AUTOMATION && m_oaAuto[i2].iOrder != 0) i2++;
                if (i2 >= MAX_AUTOMATION) return false;   // no free slot left for the rest
                m_oaAuto[i2].iID = iID;
                m_oaAuto[i2].iTriggerAt1Low2Range3High = iTrigger123;
                m_oaAuto[i2].iOrder = i + 1;  // 1 based index for order
                m_oaAuto[i2].sHouse = m_oaAutoEdit[i].sHouse;
                m_oaAuto[i2].sUnit = m_oaAutoEdit[i].sUnit;
                m_oaAuto[i2].sCmdName = m_oaAutoEdit[i].sCmdName;
                m_oaAuto[i2].sCommand = m_oaAutoEdit[i].sCommand;
                m_oaAuto[i2].sHUC = m_oaAutoEdit[i].sHUC;
                m_oaAuto[i2].sMemo = m_oaAutoEdit[i].sMemo;
                i++;
            }
            return true;
        }
        //------------------------
        public static void RemoveRecordsOfIDTrigFromAutoStruct(int iID, int iTrigger123)
        {
            for (int i = 0; i < MAX_AUTOMATION; i++)
            {
                if (m_oaAuto[i].iID == iID && m_oaAuto[i].iTriggerAt1Low2Range3High == iTrigger123)
                {
                    m_oaAuto[i].iID = 0;
                    m_oaAuto[i].iOrder = 0;
                }
            }
        }

        //-----------------
        public static string CmdNum2Name(string sCmdNumber)
        {
            int iVal = 0;
            string sOutStr = "";

            try
            {
                iVal = Int32.Parse(sCmdNumber);
            }
            catch
            {
                return "";
            }

            switch (iVal)
            {
                case 0:
                    sOutStr = "None";
                    break;
                case 1:
                    sOutStr = "All Units Off";
                    break;
                case 2:
                    sOutStr = "On";
                    break;
                case 3:
                    sOutStr = "Off";
                    break;
                case 4:
                    sOutStr = "Bright Up";
                    break;
                case 5:
                    sOutStr = "Dim Down";
                    break;
                case 6:
                    sOutStr = "All Lights On";
                    break;
                case 7:
                    sOutStr = "All Lights Off";
                    break;
                case 15:
                    sOutStr = "Query";
                    break;
                case 21:
                    sOutStr = "On-Wait-Off";
                    break;
                case 22:
                    sOutStr = "Off-Wait-On";
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 10:
                    break;
                case 11:
                    break;
                case 12:
                    break;
                case 13:
                    break;
                case 14:
                    break;
            }
            return (sOutStr);
        }


        //-----------------------------------
        private static bool StrToBool(string s)
        {
            bool b = false;
            try
            {
                b = System.Boolean.Parse(s);
            }
            catch
            {
            }
            return b;
        }



        private static int StrToInt(string s)
        {
            int i = 0;
            try
            {
                i = System.Int32.Parse(s);
            }
            catch
            {
            }
            return i;
        }

    }


}
