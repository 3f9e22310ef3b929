/*
 * Edits the ordered automation command list for one sensor ID and one threshold. The constructor
 * loads the automation file into CSensors, narrows the edit buffer CSensors.m_oaAutoEdit to this
 * sensor and threshold, and fills listView1 from that buffer. While the form is open, listView1 is
 * the working copy: the radio buttons and the memo box write straight into the selected row's
 * subitems. Add, Delete and Save first copy the visible rows back into m_oaAutoEdit through
 * StoreListToAutoEditStruct and only then change the buffer. Save merges the buffer into the full
 * automation set, writes and reloads the file, and rebuilds the list. m_iListRow links the edit
 * controls to one row, and closing the form invokes the owner's callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WebIO_TM
{
    public partial class frmAutomation : Form
    {
        //Declarations-----------------------------------------------------------
        int m_iID;
        /// <summary>
        /// Threshold selector as the constructor maps it: 1 low, 2 range, 3 high; it is stamped on
        /// every record this form writes.
        /// </summary>
        int m_iTrig123;
        /// <summary>
        /// Copied into sIDh of each record that AddAutoRecord or StoreListToAutoEditStruct builds.
        /// </summary>
        string m_sID = "";
        int m_iEdit_AutoRecordNumber;
        /// <summary>
        /// Index of the selected list row, or -1 when none is selected; every edit handler writes
        /// through it, and each one swallows the index error when it is -1 or stale.
        /// </summary>
        int m_iListRow = -1;
        /// <summary>
        /// Owner's callback, invoked once when the form closes.
        /// </summary>
        Form1.CallBackFrmAutoReturn cbFrmAutoReturn;
        //-----------------------------------------------------------------------

        public frmAutomation(Form1.CallBackFrmAutoReturn oCallback, int iID, int iTrig123, string sSensorName)
        {
            string s1 = "";

            InitializeComponent();

            cbFrmAutoReturn = new Form1.CallBackFrmAutoReturn(oCallback);

            // Stored in the shared CApp field so that the constructor and Save read and write the
            // same path.
            CApp.m_sSensorsAutoFilePathName = CApp.m_sFilepath + @"\" + CApp.m_sSensorsAutoFilename;

            m_iID = iID;
            m_iTrig123 = iTrig123;

            // Any value other than 1, 2 or 3 leaves s1 empty, so the title reads "Automation
            // Setup:  Threshold - " followed by the sensor name.
            if (iTrig123 == 1)
            {
                s1 = "Low";
            }
            else if(iTrig123 == 2)
            {
                s1 = "Range";
            }
            else if (iTrig123 == 3)
            {
                s1 = "High";
            }

            this.Text = "Automation Setup: " + s1 + " Threshold - " + sSensorName;
            textBox11.Text = "Add list of automation commands for when sensor temperature " + s1 + " threshold is met.";

            // The order matters: load the file, narrow the edit buffer to this ID and trigger,
            // then fill the list, because PopulateAutoList reads only m_oaAutoEdit.
            CSensors.LoadAutomation(CApp.m_sSensorsAutoFilePathName);
            CSensors.RefreshAutoEditList(iID, iTrig123);
            PopulateAutoList();
        }

        private void frmAutomation_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the window is closed, whether or not Save was pressed, so the owner is
            // notified every time.
            sendFrmRet();
        }
        private void sendFrmRet()
        {
            cbFrmAutoReturn();
        }

        void PopulateAutoList()
        {
            // Rebuilds listView1 from m_oaAutoEdit and stops at the first slot whose iID is not
            // positive, so records must be packed from index 0. The Order column shows the display
            // position L+1, not the stored iOrder; for example, three records show as 1, 2, 3.
            int L = 0;
            int DisplayOrder = 0;
            string sOrder = "";
            int iMaxAuto = CSensors.MAX_AUTOMATION;

            // Cleared first so that a rebuild never duplicates rows.
            listView1.Items.Clear();

            for (L = 0; ((L <= iMaxAuto) && (CSensors.m_oaAutoEdit[L].iID > 0)); L++)
            {
                DisplayOrder = L + 1;
                sOrder = DisplayOrder.ToString();

                // The subitem positions are a contract with StoreListToAutoEditStruct,
                // DisplayAutoHUCRadio and the edit handlers: 0 order (or "D" once deleted), 1
                // house, 2 unit, 3 command name, 4 memo, 5 command number.
                ListViewItem[] LVI = new ListViewItem[] { new ListViewItem( new string[] {
                 sOrder,
                 CSensors.m_oaAutoEdit[L].sHouse,
                 CSensors.m_oaAutoEdit[L].sUnit,
                 CSensors.m_oaAutoEdit[L].sCmdName,
                 CSensors.m_oaAutoEdit[L].sMemo,
                 CSensors.m_oaAutoEdit[L].sCommand},1)};
                listView1.Items.AddRange(LVI);
            }
        }

        bool StrToBool(string s)
        {
            // Returns false for any text that bool.Parse rejects, so a parse failure cannot be
            // told apart from "False".
            bool b = false;

            try
            {
                b = bool.Parse(s);
            }
            catch
            {
            }

            return (b);
        }

        int StrToInt(string s)
        {
            // Returns 0 for text that int.Parse rejects or that overflows an int, so "abc" and "0"
            // both give 0.
            int i = 0;

            try
            {
                i = int.Parse(s);
            }
            catch
            {
            }

            return (i);
        }


        //Automation Edit buttons--------------------------------------------
        private void cmdAddAuto_Click(object sender, EventArgs e)
        {
            // Copies the current rows, including unsaved radio and memo edits, into the buffer
            // first, because AddAutoRecord rebuilds the list from the buffer and would otherwise
            // lose them.
            StoreListToAutoEditStruct();
            AddAutoRecord();

            // Selects the new last row. Setting Selected raises ItemSelectionChanged, which loads
            // that row into the radios; the try covers an empty list, where i is -1.
            int i = listView1.Items.Count - 1;
            try
            {
                listView1.Items[i].Selected = true;
                m_iListRow = i;
            }
            catch { }

        }

        private void AddAutoRecord()
        {
            // Appends one record right after the last used slot of the edit buffer. Only the ID,
            // sIDh, trigger and order are set here; house, unit, command and memo keep whatever
            // the slot already holds.
            int iLast = 0;
            int iAdd = 0;

            iLast = CSensors.GetLastAutoEditIndex();
            iAdd = iLast + 1;

            CSensors.m_oaAutoEdit[iAdd].iID = m_iID;
            CSensors.m_oaAutoEdit[iAdd].sIDh = m_sID;
            CSensors.m_oaAutoEdit[iAdd].iTriggerAt1Low2Range3High = m_iTrig123;

            // iOrder follows the previous record. For example, with records in slots 0 to 2
            // holding iOrder 0, 1, 2 (as StoreListToAutoEditStruct numbers them), the new record
            // goes to slot 3 with iOrder 3. A negative iLast such as -1 puts the record in slot 0
            // with order 1.
            if (iLast >= 0)
            {
                CSensors.m_oaAutoEdit[iAdd].iOrder = CSensors.m_oaAutoEdit[iLast].iOrder + 1;
            }
            else
            {
                CSensors.m_oaAutoEdit[iAdd].iOrder = 1;
            }

            PopulateAutoList();
        }

        private void cmdSaveAuto_Click(object sender, EventArgs e)
        {
            // Stays disabled for the whole sequence and is re-enabled only after the modal message
            // box is dismissed.
            cmdSaveAuto.Enabled = false;

            // The sequence is: copy the rows to the buffer, merge the buffer into the full
            // automation set for this ID and trigger, write the file, read it back, narrow the
            // buffer again, then rebuild the list. Deleted rows drop out at the first step.
            StoreListToAutoEditStruct();

            CSensors.AutoEdit2Auto_Merge(m_iID, m_iTrig123);

            if (!CSensors.SaveAutomation(CApp.m_sSensorsAutoFilePathName))
            {
                // Not reloaded, so the list keeps the edits for another Save.
                MessageBox.Show("Automation not saved");
                cmdSaveAuto.Enabled = true;
                return;
            }

            // Each Sleep blocks the UI thread for one second, so the form stops responding for
            // about two seconds on every save.
            System.Threading.Thread.Sleep(1000);

            CSensors.LoadAutomation(CApp.m_sSensorsAutoFilePathName);

            System.Threading.Thread.Sleep(1000);

            CSensors.RefreshAutoEditList(m_iID, m_iTrig123);

            PopulateAutoList();

            MessageBox.Show("Automation Saved");

            cmdSaveAuto.Enabled = true;
        }

        void StoreListToAutoEditStruct()
        {
            // Refills the edit buffer from the visible rows after InitAutoEditList. Rows marked
            // "D" are skipped, and the kept rows are packed into slots K = 0, 1, 2 and so on.
            int i = 0;
            int K = 0;
            int iCount = 0;
            string sHUC = "";

            iCount = listView1.Items.Count;

            CSensors.InitAutoEditList();

            for (i = 0; i < iCount; i++)
            {
                if (!(listView1.Items[i].SubItems[0].Text.Equals("D"))) //skip deleted
                {
                    //Save from visible list
                    CSensors.m_oaAutoEdit[K].iID = m_iID;
                    CSensors.m_oaAutoEdit[K].sIDh = m_sID;
                    CSensors.m_oaAutoEdit[K].iTriggerAt1Low2Range3High = m_iTrig123;
                    // iOrder takes the list index i, not K, so deletions leave gaps but keep the
                    // relative order. For example, three rows with row 1 deleted give slots 0 and
                    // 1 with iOrder 0 and 2.
                    CSensors.m_oaAutoEdit[K].iOrder = i;
                    CSensors.m_oaAutoEdit[K].sHouse = listView1.Items[i].SubItems[1].Text;
                    CSensors.m_oaAutoEdit[K].sUnit = listView1.Items[i].SubItems[2].Text;
                    // sCommand takes the numeric code from column 5, and sCmdName takes the
                    // display name from column 3.
                    CSensors.m_oaAutoEdit[K].sCommand = listView1.Items[i].SubItems[5].Text;
                    CSensors.m_oaAutoEdit[K].sCmdName = listView1.Items[i].SubItems[3].Text;
                    CSensors.m_oaAutoEdit[K].sMemo = listView1.Items[i].SubItems[4].Text;

                    // The combined key is house + unit + "-" + command name; for example, house A,
                    // unit 1 and On give "A1-On".
                    sHUC = CSensors.m_oaAutoEdit[K].sHouse + CSensors.m_oaAutoEdit[K].sUnit + "-" + CSensors.m_oaAutoEdit[K].sCmdName;
                    CSensors.m_oaAutoEdit[K].sHUC = sHUC;
                    K++;
                }
            }
        }


        //Edit Radio Buttons--------------------------------------------
        bool DisplayAutoHUCRadio()
        {
            // Loads the selected row into the radio groups and the memo box, and returns false
            // when no row is selected or the index is out of range. Setting Checked or
            // txtMemo.Text raises the change handlers, which write the same values back into the
            // same row. A value with no branch here leaves that group's current check unchanged.
            string sHouse = "";
            string sUnit = "";
            string sCmd = "";

            if (m_iListRow == -1)
            {
                return (false);
            }

            try
            {
                sHouse = listView1.Items[m_iListRow].SubItems[1].Text;
                sUnit = listView1.Items[m_iListRow].SubItems[2].Text;
                sCmd = listView1.Items[m_iListRow].SubItems[5].Text;
                txtMemo.Text = listView1.Items[m_iListRow].SubItems[4].Text;
            }
            catch
            {
                return (false);
            }

            if (sHouse.Equals("A"))
            {
                radioHouseA.Checked = true;
            }
            else if (sHouse.Equals("B"))
            {
                radioHouseB.Checked = true;
            }
            else if (sHouse.Equals("C"))
            {
                radioHouseC.Checked = true;
            }
            else if (sHouse.Equals("D"))
            {
                radioHouseD.Checked = true;
            }
            else if (sHouse.Equals("E"))
            {
                radioHouseE.Checked = true;
            }
            else if (sHouse.Equals("F"))
            {
                radioHouseF.Checked = true;
            }
            else if (sHouse.Equals("G"))
            {
                radioHouseG.Checked = true;
            }
            else if (sHouse.Equals("H"))
            {
                radioHouseH.Checked = true;
            }
            else if (sHouse.Equals("I"))
            {
                radioHouseI.Checked = true;
            }
            else if (sHouse.Equals("J"))
            {
                radioHouseJ.Checked = true;
            }
            else if (sHouse.Equals("K"))
            {
                radioHouseK.Checked = true;
            }
            else if (sHouse.Equals("L"))
            {
                radioHouseL.Checked = true;
            }
            else if (sHouse.Equals("M"))
            {
                radioHouseM.Checked = true;
            }
            else if (sHouse.Equals("N"))
            {
                radioHouseN.Checked = true;
            }
            else if (sHouse.Equals("O"))
            {
                radioHouseO.Checked = true;
            }
            else if (sHouse.Equals("P"))
            {
                radioHouseP.Checked = true;
            }
            else if (sHouse.Equals("R"))
            {
                radioHouseRelay.Checked = true;
            }

            if (sUnit.Equals("1"))
            {
                radioUnit1.Checked = true;
            }
            else if (sUnit.Equals("2"))
            {
                radioUnit2.Checked = true;
            }
            else if (sUnit.Equals("3"))
            {
                radioUnit3.Checked = true;
            }
            else if (sUnit.Equals("4"))
            {
                radioUnit4.Checked = true;
            }
            else if (sUnit.Equals("5"))
            {
                radioUnit5.Checked = true;
            }
            else if (sUnit.Equals("6"))
            {
                radioUnit6.Checked = true;
            }
            else if (sUnit.Equals("7"))
            {
                radioUnit7.Checked = true;
            }
            else if (sUnit.Equals("8"))
            {
                radioUnit8.Checked = true;
            }
            else if (sUnit.Equals("9"))
            {
                radioUnit9.Checked = true;
            }
            else if (sUnit.Equals("10"))
            {
                radioUnit10.Checked = true;
            }
            else if (sUnit.Equals("11"))
            {
                radioUnit11.Checked = true;
            }
            else if (sUnit.Equals("12"))
            {
                radioUnit12.Checked = true;
            }
            else if (sUnit.Equals("13"))
            {
                radioUnit13.Checked = true;
            }
            else if (sUnit.Equals("14"))
            {
                radioUnit14.Checked = true;
            }
            else if (sUnit.Equals("15"))
            {
                radioUnit15.Checked = true;
            }
            else if (sUnit.Equals("16"))
            {
                radioUnit16.Checked = true;
            }

            if (sCmd.Equals("0"))
            {
                radioCmd0None.Checked = true;
            }
            else if (sCmd.Equals("2"))
            {
                radioCmd2On.Checked = true;
            }
            else if (sCmd.Equals("3"))
            {
                radioCmd3Off.Checked = true;
            }
            else if (sCmd.Equals("4"))
            {
                radioCmd4Bright.Checked = true;
            }
            else if (sCmd.Equals("5"))
            {
                radioCmd5Dim.Checked = true;
            }
            else if (sCmd.Equals("6"))
            {
                radioCmd6AllLOn.Checked = true;
            }
            else if (sCmd.Equals("7"))
            {
                radioCmd7AllLOff.Checked = true;
            }
            else if (sCmd.Equals("15"))
            {
                radioCmd15Query.Checked = true;
            }
            else if (sCmd.Equals("21"))
            {
                radioCmd21OnWOff.Checked = true;
            }
            else if (sCmd.Equals("22"))
            {
                radioCmd22OffWOn.Checked = true;
            }
            else if (sCmd.Equals("1"))
            {
                radioCmd1AllOff.Checked = true;
            }

            this.Refresh();

            return (true);
        }



        private void radioHouseA_CheckedChanged(object sender, EventArgs e)
        {
            // Shared handler for the house radios wired to it. It reads whichever button in the
            // group is checked instead of the sender, so the result does not depend on which
            // button raised the event. If none of the listed buttons is checked, for example when
            // None is chosen, the house is written as an empty string.
            string sHouse = "";

            if (radioHouseA.Checked)
            {
                sHouse = "A";
            }
            else if (radioHouseB.Checked)
            {
                sHouse = "B";
            }
            else if (radioHouseC.Checked)
            {
                sHouse = "C";
            }
            else if (radioHouseD.Checked)
            {
                sHouse = "D";
            }
            else if (radioHouseE.Checked)
            {
                sHouse = "E";
            }
            else if (radioHouseF.Checked)
            {
                sHouse = "F";
            }
            else if (radioHouseG.Checked)
            {
                sHouse = "G";
            }
            else if (radioHouseH.Checked)
            {
                sHouse = "H";
            }
            else if (radioHouseI.Checked)
            {
                sHouse = "I";
            }
            else if (radioHouseJ.Checked)
            {
                sHouse = "J";
            }
            else if (radioHouseK.Checked)
            {
                sHouse = "K";
            }
            else if (radioHouseL.Checked)
            {
                sHouse = "L";
            }
            else if (radioHouseM.Checked)
            {
                sHouse = "M";
            }
            else if (radioHouseN.Checked)
            {
                sHouse = "N";
            }
            else if (radioHouseO.Checked)
            {
                sHouse = "O";
            }
            else if (radioHouseP.Checked)
            {
                sHouse = "P";
            }
            else if (radioHouseRelay.Checked)
            {
                sHouse = "R";
            }

            // When m_iListRow is -1 or past the end, the indexer throws, and the catch makes the
            // change a no-op.
            try
            {
                listView1.Items[m_iListRow].SubItems[1].Text = sHouse;
            }
            catch
            {

            }
        }

        private void radioUnit1_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the house handler, writing into column 2. None maps to "N", and an
            // unmatched state writes an empty string.
            string sUnit = "";

            if (radioUnit1.Checked)
            {
                sUnit = "1";
            }
            else if (radioUnit2.Checked)
            {
                sUnit = "2";
            }
            else if (radioUnit3.Checked)
            {
                sUnit = "3";
            }
            else if (radioUnit4.Checked)
            {
                sUnit = "4";
            }
            else if (radioUnit5.Checked)
            {
                sUnit = "5";
            }
            else if (radioUnit6.Checked)
            {
                sUnit = "6";
            }
            else if (radioUnit7.Checked)
            {
                sUnit = "7";
            }
            else if (radioUnit8.Checked)
            {
                sUnit = "8";
            }
            else if (radioUnit9.Checked)
            {
                sUnit = "9";
            }
            else if (radioUnit10.Checked)
            {
                sUnit = "10";
            }
            else if (radioUnit11.Checked)
            {
                sUnit = "11";
            }
            else if (radioUnit12.Checked)
            {
                sUnit = "12";
            }
            else if (radioUnit13.Checked)
            {
                sUnit = "13";
            }
            else if (radioUnit14.Checked)
            {
                sUnit = "14";
            }
            else if (radioUnit15.Checked)
            {
                sUnit = "15";
            }
            else if (radioUnit16.Checked)
            {
                sUnit = "16";
            }
            else if (radioUnitNone.Checked)
            {
                sUnit = "N";
            }

            try
            {
                listView1.Items[m_iListRow].SubItems[2].Text = sUnit;
            }
            catch
            {

            }
        }


        private void radioCmd0None_CheckedChanged(object sender, EventArgs e)
        {
            string sCmd = "";
            // Writes both the display name (column 3) and the numeric code (column 5), so the two
            // columns stay paired; StoreListToAutoEditStruct later splits them into sCmdName and
            // sCommand.
            string sCmdPF = "";

            if (radioCmd0None.Checked)
            {
                sCmd = "None";
                sCmdPF = "0";
            }
            else if (radioCmd2On.Checked)
            {
                sCmd = "On";
                sCmdPF = "2";
            }
            else if (radioCmd3Off.Checked)
            {
                sCmd = "Off";
                sCmdPF = "3";
            }
            else if (radioCmd4Bright.Checked)
            {
                sCmd = "Bright Up";
                sCmdPF = "4";
            }
            else if (radioCmd5Dim.Checked)
            {
                sCmd = "Dim Down";
                sCmdPF = "5";
            }
            else if (radioCmd6AllLOn.Checked)
            {
                sCmd = "ALl Lights On";
                sCmdPF = "6";
            }
            else if (radioCmd7AllLOff.Checked)
            {
                sCmd = "All Lights Off";
                sCmdPF = "7";
            }
            else if (radioCmd15Query.Checked)
            {
                sCmd = "Query";
                sCmdPF = "15";
            }
            else if (radioCmd21OnWOff.Checked)
            {
                sCmd = "On-Wait-Off";
                sCmdPF = "21";
            }
            else if (radioCmd22OffWOn.Checked)
            {
                sCmd = "Off-Wait-On";
                sCmdPF = "22";
            }
            else if(radioCmd1AllOff.Checked)
            {
                sCmd = "All Off";
                sCmdPF = "1";
            }

            try
            {
                listView1.Items[m_iListRow].SubItems[3].Text = sCmd;
                listView1.Items[m_iListRow].SubItems[5].Text = sCmdPF;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each keystroke writes the memo into the selected row, and the change is dropped silently
        /// when no row is selected.
        /// </summary>
        private void txtMemo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                listView1.Items[m_iListRow].SubItems[4].Text = txtMemo.Text;
            }
            catch
            {

            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Resolves the selection again here instead of trusting m_iListRow, which may be stale
            // after a rebuild.
            GetListViewSelectedRow();

            if (m_iListRow > -1)
            {
                // "D" in the Order column acts as a tombstone. StoreListToAutoEditStruct skips the
                // row, and PopulateAutoList rebuilds and renumbers the list. The file itself
                // changes only on Save.
                listView1.Items[m_iListRow].SubItems[0].Text = "D";
                StoreListToAutoEditStruct();
                PopulateAutoList();
                // The rows below moved up, so the index no longer names the row the edits were for.
                m_iListRow = -1;
            }

        }

        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Also raised when a row is deselected; in that case the scan finds nothing and
            // m_iListRow returns to -1, so later radio and memo changes go nowhere.
            GetListViewSelectedRow();
        }

        void GetListViewSelectedRow()
        {
            // Takes the first selected row. With MultiSelect off there is at most one, and the
            // radios are reloaded only when one is found.
            int i = 0;

            m_iListRow = -1;
            for (i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected)
                {
                    m_iListRow = i;
                    break;
                }
            }

            if (m_iListRow >= 0)
            {
                DisplayAutoHUCRadio();
            }
        }
    }
}
