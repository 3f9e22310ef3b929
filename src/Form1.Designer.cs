namespace WebIO_TM
{
    partial class Form1
    {
        /// <summary>
        /// Creates the controls declared in Form1.cs, puts them on their tab pages and wires the
        /// handlers of Form1.2.cs to Form1.5.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.listViewSensorData = new System.Windows.Forms.ListView();
            this.label44 = new System.Windows.Forms.Label();
            this.lbWebIOIP = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lbSensorIDupdate = new System.Windows.Forms.Label();
            this.lbConnectStatus = new System.Windows.Forms.Label();
            this.cmdClearSensorData = new System.Windows.Forms.Button();
            this.cmdGraph = new System.Windows.Forms.Button();
            this.listViewEvents = new System.Windows.Forms.ListView();
            this.cmdClearEvents = new System.Windows.Forms.Button();
            this.cmdViewSLog = new System.Windows.Forms.Button();
            this.cmdDeleteSLog = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cmdRecordUp = new System.Windows.Forms.Button();
            this.cmdRecordDown = new System.Windows.Forms.Button();
            this.cmdDeleteSensorRecord = new System.Windows.Forms.Button();
            this.cmdSaveSensorConfList = new System.Windows.Forms.Button();
            this.cmdDump = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.dataGridViewNotify = new System.Windows.Forms.DataGridView();
            this.groupBoxNotify = new System.Windows.Forms.GroupBox();
            this.checkBoxNotifySensorEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyStateChange = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyCount2 = new System.Windows.Forms.CheckBox();
            this.checkNotifyOn = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtEmailSendTo = new System.Windows.Forms.TextBox();
            this.cmdSaveNotify = new System.Windows.Forms.Button();
            this.cmdTestEmail = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.cmdAutoSave = new System.Windows.Forms.Button();
            this.lbSensorName = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.checkBoxAEnableHigh = new System.Windows.Forms.CheckBox();
            this.cmdEditHighList = new System.Windows.Forms.Button();
            this.listViewAutoHigh = new System.Windows.Forms.ListView();
            this.checkBoxAEnableRange = new System.Windows.Forms.CheckBox();
            this.cmdEditRangeList = new System.Windows.Forms.Button();
            this.listViewAutoRange = new System.Windows.Forms.ListView();
            this.checkBoxAEnableLow = new System.Windows.Forms.CheckBox();
            this.cmdEditLowList = new System.Windows.Forms.Button();
            this.listViewAutoLow = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.cmdFindVersion = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWebIOversion = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtIPPort = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPasscode = new System.Windows.Forms.TextBox();
            this.cmdTestWebIOX10 = new System.Windows.Forms.Button();
            this.tabConnections = new System.Windows.Forms.TabControl();
            this.label40 = new System.Windows.Forms.Label();
            this.txtUDPPort = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtUDPIP = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtUDPMAC = new System.Windows.Forms.TextBox();
            this.cmdUDPKEsettings = new System.Windows.Forms.Button();
            this.cmdUDPDefaults = new System.Windows.Forms.Button();
            this.cmdSetupUDP = new System.Windows.Forms.Button();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtComPort = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.txtBaudrate = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txtExpR1Label = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtExpR2Label = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtExpR3Label = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtExpR4Label = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtExpIn1Label = new System.Windows.Forms.TextBox();
            this.comboIn1House = new System.Windows.Forms.ComboBox();
            this.comboIn1Unit = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtExpIn2Label = new System.Windows.Forms.TextBox();
            this.comboIn2House = new System.Windows.Forms.ComboBox();
            this.comboIn2Unit = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtExpIn3Label = new System.Windows.Forms.TextBox();
            this.comboIn3House = new System.Windows.Forms.ComboBox();
            this.comboIn3Unit = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtExpIn4Label = new System.Windows.Forms.TextBox();
            this.comboIn4House = new System.Windows.Forms.ComboBox();
            this.comboIn4Unit = new System.Windows.Forms.ComboBox();
            this.checkBoxV4 = new System.Windows.Forms.CheckBox();
            this.cmdExpLabels = new System.Windows.Forms.Button();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAccountEmailAddr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAccountPwd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAccountEmailServer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAccountEmailServerPort = new System.Windows.Forms.TextBox();
            this.checkBoxMailSSL = new System.Windows.Forms.CheckBox();
            this.cmdAccountSave = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbPath = new System.Windows.Forms.Label();
            this.checkBoxStartup = new System.Windows.Forms.CheckBox();
            this.checkBoxStartupCurUser = new System.Windows.Forms.CheckBox();
            this.cmdStartup = new System.Windows.Forms.Button();
            this.cmdStartupNot = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.ColSNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notifyIconWebIO = new System.Windows.Forms.NotifyIcon(this.components);
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPage10, this.tabPage5, this.tabPage11, this.tabPage13, this.tabPage12, this.tabPage3, this.tabPage1, this.tabPage4, this.tabPage9 });
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(738, 470);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.AddRange(new System.Windows.Forms.Control[] { this.listViewSensorData, this.label44, this.lbWebIOIP, this.label45, this.lbSensorIDupdate, this.lbConnectStatus, this.cmdClearSensorData, this.cmdGraph });
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "Sensor Data";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.AddRange(new System.Windows.Forms.Control[] { this.listViewEvents, this.cmdClearEvents, this.cmdViewSLog, this.cmdDeleteSLog });
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "Events";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.AddRange(new System.Windows.Forms.Control[] { this.dataGridView1, this.cmdRecordUp, this.cmdRecordDown, this.cmdDeleteSensorRecord, this.cmdSaveSensorConfList, this.cmdDump, this.label46, this.textBox8, this.textBox9 });
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "Sensors";
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.AddRange(new System.Windows.Forms.Control[] { this.dataGridViewNotify, this.groupBoxNotify, this.checkNotifyOn, this.label31, this.txtEmailSendTo, this.cmdSaveNotify, this.cmdTestEmail, this.textBox2 });
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "Notify";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.AddRange(new System.Windows.Forms.Control[] { this.dataGridView2, this.cmdAutoSave, this.lbSensorName, this.textBox1, this.textBox11, this.checkBoxAEnableHigh, this.cmdEditHighList, this.listViewAutoHigh, this.checkBoxAEnableRange, this.cmdEditRangeList, this.listViewAutoRange, this.checkBoxAEnableLow, this.cmdEditLowList, this.listViewAutoLow });
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "Automation";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtIP, this.cmdFindVersion, this.label3, this.txtWebIOversion, this.label22, this.txtIPPort, this.label11, this.txtPasscode, this.cmdTestWebIOX10, this.tabConnections });
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "Connection";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label66, this.label67, this.label68, this.label58, this.txtExpR1Label, this.label59, this.txtExpR2Label, this.label60, this.txtExpR3Label, this.label62, this.txtExpR4Label, this.label63, this.txtExpIn1Label, this.comboIn1House, this.comboIn1Unit, this.label64, this.txtExpIn2Label, this.comboIn2House, this.comboIn2Unit, this.label65, this.txtExpIn3Label, this.comboIn3House, this.comboIn3Unit, this.label10, this.txtExpIn4Label, this.comboIn4House, this.comboIn4Unit, this.checkBoxV4, this.cmdExpLabels, this.textBox10, this.textBox17 });
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Expansion";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] { this.label6, this.txtAccountEmailAddr, this.label7, this.txtAccountPwd, this.label8, this.txtAccountEmailServer, this.label9, this.txtAccountEmailServerPort, this.checkBoxMailSSL, this.cmdAccountSave, this.label33, this.textBox3 });
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "Account";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.AddRange(new System.Windows.Forms.Control[] { this.label2, this.lbPath, this.checkBoxStartup, this.checkBoxStartupCurUser, this.cmdStartup, this.cmdStartupNot, this.label35, this.textBox4 });
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "Settings";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] { this.label40, this.txtUDPPort, this.label38, this.txtUDPIP, this.label39, this.txtUDPMAC, this.cmdUDPKEsettings, this.cmdUDPDefaults, this.cmdSetupUDP, this.textBox5, this.textBox6, this.textBox7 });
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "UDP";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.AddRange(new System.Windows.Forms.Control[] { this.label42, this.txtComPort, this.label61, this.txtBaudrate });
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "Serial";
            // 
            // listViewSensorData
            // 
            this.listViewSensorData.Location = new System.Drawing.Point(6, 6);
            this.listViewSensorData.Name = "listViewSensorData";
            this.listViewSensorData.Size = new System.Drawing.Size(716, 370);
            this.listViewSensorData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
            this.listViewSensorData.FullRowSelect = true;
            this.listViewSensorData.View = System.Windows.Forms.View.Details;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(6, 386);
            this.label44.Name = "label44";
            this.label44.Text = "WebIO IP:";
            this.label44.AutoSize = true;
            // 
            // lbWebIOIP
            // 
            this.lbWebIOIP.Location = new System.Drawing.Point(70, 386);
            this.lbWebIOIP.Name = "lbWebIOIP";
            this.lbWebIOIP.Size = new System.Drawing.Size(110, 20);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(190, 386);
            this.label45.Name = "label45";
            this.label45.Text = "Last sensor ID:";
            this.label45.AutoSize = true;
            // 
            // lbSensorIDupdate
            // 
            this.lbSensorIDupdate.Location = new System.Drawing.Point(290, 386);
            this.lbSensorIDupdate.Name = "lbSensorIDupdate";
            this.lbSensorIDupdate.Size = new System.Drawing.Size(40, 20);
            // 
            // lbConnectStatus
            // 
            this.lbConnectStatus.Location = new System.Drawing.Point(350, 386);
            this.lbConnectStatus.Name = "lbConnectStatus";
            this.lbConnectStatus.Size = new System.Drawing.Size(300, 20);
            // 
            // cmdClearSensorData
            // 
            this.cmdClearSensorData.Location = new System.Drawing.Point(6, 412);
            this.cmdClearSensorData.Name = "cmdClearSensorData";
            this.cmdClearSensorData.Size = new System.Drawing.Size(120, 26);
            this.cmdClearSensorData.Text = "Clear";
            this.cmdClearSensorData.Click += new System.EventHandler(this.cmdClearSensorData_Click);
            // 
            // cmdGraph
            // 
            this.cmdGraph.Location = new System.Drawing.Point(136, 412);
            this.cmdGraph.Name = "cmdGraph";
            this.cmdGraph.Size = new System.Drawing.Size(120, 26);
            this.cmdGraph.Text = "Graph";
            this.cmdGraph.Click += new System.EventHandler(this.cmdGraph_Click);
            // 
            // listViewEvents
            // 
            this.listViewEvents.Location = new System.Drawing.Point(6, 6);
            this.listViewEvents.Name = "listViewEvents";
            this.listViewEvents.Size = new System.Drawing.Size(716, 400);
            this.listViewEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader16, this.columnHeader17, this.columnHeader19 });
            this.listViewEvents.FullRowSelect = true;
            this.listViewEvents.View = System.Windows.Forms.View.Details;
            // 
            // cmdClearEvents
            // 
            this.cmdClearEvents.Location = new System.Drawing.Point(6, 412);
            this.cmdClearEvents.Name = "cmdClearEvents";
            this.cmdClearEvents.Size = new System.Drawing.Size(120, 26);
            this.cmdClearEvents.Text = "Clear Events";
            this.cmdClearEvents.Click += new System.EventHandler(this.cmdClearEvents_Click);
            // 
            // cmdViewSLog
            // 
            this.cmdViewSLog.Location = new System.Drawing.Point(136, 412);
            this.cmdViewSLog.Name = "cmdViewSLog";
            this.cmdViewSLog.Size = new System.Drawing.Size(120, 26);
            this.cmdViewSLog.Text = "View Sensor Log";
            this.cmdViewSLog.Click += new System.EventHandler(this.cmdViewSLog_Click);
            // 
            // cmdDeleteSLog
            // 
            this.cmdDeleteSLog.Location = new System.Drawing.Point(266, 412);
            this.cmdDeleteSLog.Name = "cmdDeleteSLog";
            this.cmdDeleteSLog.Size = new System.Drawing.Size(120, 26);
            this.cmdDeleteSLog.Text = "Delete Sensor Log";
            this.cmdDeleteSLog.Click += new System.EventHandler(this.cmdDeleteSLog_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(6, 6);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(560, 400);
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColSNo, this.ColumnSID, this.ColumnSName });
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // PopulateSensorConfList adds the alert Low and High too: Windows drops values past the last
            // column, Mono's DataGridView throws, so two hidden columns take them.
            this.dataGridView1.Columns.Add("ColSLow", "Low");
            this.dataGridView1.Columns.Add("ColSHigh", "High");
            this.dataGridView1.Columns["ColSLow"].Visible = false;
            this.dataGridView1.Columns["ColSHigh"].Visible = false;
            // 
            // cmdRecordUp
            // 
            this.cmdRecordUp.Location = new System.Drawing.Point(580, 6);
            this.cmdRecordUp.Name = "cmdRecordUp";
            this.cmdRecordUp.Size = new System.Drawing.Size(120, 26);
            this.cmdRecordUp.Text = "Up";
            this.cmdRecordUp.Click += new System.EventHandler(this.cmdRecordUp_Click);
            // 
            // cmdRecordDown
            // 
            this.cmdRecordDown.Location = new System.Drawing.Point(580, 38);
            this.cmdRecordDown.Name = "cmdRecordDown";
            this.cmdRecordDown.Size = new System.Drawing.Size(120, 26);
            this.cmdRecordDown.Text = "Down";
            this.cmdRecordDown.Click += new System.EventHandler(this.cmdRecordDown_Click);
            // 
            // cmdDeleteSensorRecord
            // 
            this.cmdDeleteSensorRecord.Location = new System.Drawing.Point(580, 70);
            this.cmdDeleteSensorRecord.Name = "cmdDeleteSensorRecord";
            this.cmdDeleteSensorRecord.Size = new System.Drawing.Size(120, 26);
            this.cmdDeleteSensorRecord.Text = "Delete";
            this.cmdDeleteSensorRecord.Click += new System.EventHandler(this.cmdDeleteSensorRecord_Click);
            // 
            // cmdSaveSensorConfList
            // 
            this.cmdSaveSensorConfList.Location = new System.Drawing.Point(580, 118);
            this.cmdSaveSensorConfList.Name = "cmdSaveSensorConfList";
            this.cmdSaveSensorConfList.Size = new System.Drawing.Size(120, 26);
            this.cmdSaveSensorConfList.Text = "Save";
            this.cmdSaveSensorConfList.Click += new System.EventHandler(this.cmdSaveSensorConfList_Click);
            // 
            // cmdDump
            // 
            this.cmdDump.Location = new System.Drawing.Point(580, 380);
            this.cmdDump.Name = "cmdDump";
            this.cmdDump.Size = new System.Drawing.Size(120, 26);
            this.cmdDump.Text = "Dump";
            this.cmdDump.Click += new System.EventHandler(this.cmdDump_Click);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(580, 160);
            this.label46.Name = "label46";
            this.label46.Text = "ID is in hex";
            this.label46.AutoSize = true;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(580, 190);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(140, 20);
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(580, 220);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(140, 20);
            // 
            // dataGridViewNotify
            // 
            this.dataGridViewNotify.Location = new System.Drawing.Point(6, 6);
            this.dataGridViewNotify.Name = "dataGridViewNotify";
            this.dataGridViewNotify.Size = new System.Drawing.Size(560, 330);
            this.dataGridViewNotify.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn4, this.dataGridViewTextBoxColumn5, this.dataGridViewTextBoxColumn8, this.dataGridViewTextBoxColumn9, this.dataGridViewTextBoxColumn10 });
            this.dataGridViewNotify.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewNotify_CellEnter);
            // 
            // groupBoxNotify
            // 
            this.groupBoxNotify.Controls.AddRange(new System.Windows.Forms.Control[] { this.checkBoxNotifySensorEnable, this.checkBoxNotifyStateChange, this.checkBoxNotifyCount2 });
            this.groupBoxNotify.Location = new System.Drawing.Point(576, 6);
            this.groupBoxNotify.Name = "groupBoxNotify";
            this.groupBoxNotify.Size = new System.Drawing.Size(150, 100);
            this.groupBoxNotify.Text = "Sensor";
            // 
            // checkBoxNotifySensorEnable
            // 
            this.checkBoxNotifySensorEnable.Location = new System.Drawing.Point(10, 20);
            this.checkBoxNotifySensorEnable.Name = "checkBoxNotifySensorEnable";
            this.checkBoxNotifySensorEnable.Text = "Alert enabled";
            this.checkBoxNotifySensorEnable.AutoSize = true;
            this.checkBoxNotifySensorEnable.CheckedChanged += new System.EventHandler(this.checkBoxNotifySensorEnable_CheckedChanged);
            // 
            // checkBoxNotifyStateChange
            // 
            this.checkBoxNotifyStateChange.Location = new System.Drawing.Point(10, 44);
            this.checkBoxNotifyStateChange.Name = "checkBoxNotifyStateChange";
            this.checkBoxNotifyStateChange.Text = "State change only";
            this.checkBoxNotifyStateChange.AutoSize = true;
            this.checkBoxNotifyStateChange.CheckedChanged += new System.EventHandler(this.checkBoxNotifyStateChange_CheckedChanged);
            // 
            // checkBoxNotifyCount2
            // 
            this.checkBoxNotifyCount2.Location = new System.Drawing.Point(10, 68);
            this.checkBoxNotifyCount2.Name = "checkBoxNotifyCount2";
            this.checkBoxNotifyCount2.Text = "Two readings in a row";
            this.checkBoxNotifyCount2.AutoSize = true;
            this.checkBoxNotifyCount2.CheckStateChanged += new System.EventHandler(this.checkBoxNotifyCount2_CheckStateChanged);
            // 
            // checkNotifyOn
            // 
            this.checkNotifyOn.Location = new System.Drawing.Point(576, 116);
            this.checkNotifyOn.Name = "checkNotifyOn";
            this.checkNotifyOn.Text = "Notification on";
            this.checkNotifyOn.AutoSize = true;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 350);
            this.label31.Name = "label31";
            this.label31.Text = "Send to:";
            this.label31.AutoSize = true;
            // 
            // txtEmailSendTo
            // 
            this.txtEmailSendTo.Location = new System.Drawing.Point(70, 347);
            this.txtEmailSendTo.Name = "txtEmailSendTo";
            this.txtEmailSendTo.Size = new System.Drawing.Size(300, 20);
            // 
            // cmdSaveNotify
            // 
            this.cmdSaveNotify.Location = new System.Drawing.Point(6, 380);
            this.cmdSaveNotify.Name = "cmdSaveNotify";
            this.cmdSaveNotify.Size = new System.Drawing.Size(120, 26);
            this.cmdSaveNotify.Text = "Save";
            this.cmdSaveNotify.Click += new System.EventHandler(this.cmdSaveNotify_Click);
            // 
            // cmdTestEmail
            // 
            this.cmdTestEmail.Location = new System.Drawing.Point(136, 380);
            this.cmdTestEmail.Name = "cmdTestEmail";
            this.cmdTestEmail.Size = new System.Drawing.Size(120, 26);
            this.cmdTestEmail.Text = "Test Email";
            this.cmdTestEmail.Click += new System.EventHandler(this.cmdTestEmail_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(576, 146);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(150, 20);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Location = new System.Drawing.Point(6, 6);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(560, 190);
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewTextBoxColumn2, this.dataGridViewTextBoxColumn3, this.dataGridViewTextBoxColumn6, this.dataGridViewTextBoxColumn7 });
            this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            // 
            // cmdAutoSave
            // 
            this.cmdAutoSave.Location = new System.Drawing.Point(580, 6);
            this.cmdAutoSave.Name = "cmdAutoSave";
            this.cmdAutoSave.Size = new System.Drawing.Size(120, 26);
            this.cmdAutoSave.Text = "Save";
            this.cmdAutoSave.Click += new System.EventHandler(this.cmdAutoSave_Click);
            // 
            // lbSensorName
            // 
            this.lbSensorName.Location = new System.Drawing.Point(580, 40);
            this.lbSensorName.Name = "lbSensorName";
            this.lbSensorName.Size = new System.Drawing.Size(140, 20);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(580, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(140, 20);
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(580, 100);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(140, 20);
            // 
            // checkBoxAEnableHigh
            // 
            this.checkBoxAEnableHigh.Location = new System.Drawing.Point(6, 208);
            this.checkBoxAEnableHigh.Name = "checkBoxAEnableHigh";
            this.checkBoxAEnableHigh.Text = "Enable High";
            this.checkBoxAEnableHigh.AutoSize = true;
            this.checkBoxAEnableHigh.CheckedChanged += new System.EventHandler(this.checkBoxAEnableHigh_CheckedChanged);
            // 
            // cmdEditHighList
            // 
            this.cmdEditHighList.Location = new System.Drawing.Point(126, 204);
            this.cmdEditHighList.Name = "cmdEditHighList";
            this.cmdEditHighList.Size = new System.Drawing.Size(110, 26);
            this.cmdEditHighList.Text = "Edit High";
            this.cmdEditHighList.Click += new System.EventHandler(this.cmdEditHighList_Click);
            // 
            // listViewAutoHigh
            // 
            this.listViewAutoHigh.Location = new System.Drawing.Point(6, 236);
            this.listViewAutoHigh.Name = "listViewAutoHigh";
            this.listViewAutoHigh.Size = new System.Drawing.Size(230, 190);
            this.listViewAutoHigh.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader9, this.columnHeader10, this.columnHeader11 });
            this.listViewAutoHigh.FullRowSelect = true;
            this.listViewAutoHigh.View = System.Windows.Forms.View.Details;
            // 
            // checkBoxAEnableRange
            // 
            this.checkBoxAEnableRange.Location = new System.Drawing.Point(246, 208);
            this.checkBoxAEnableRange.Name = "checkBoxAEnableRange";
            this.checkBoxAEnableRange.Text = "Enable Range";
            this.checkBoxAEnableRange.AutoSize = true;
            this.checkBoxAEnableRange.CheckedChanged += new System.EventHandler(this.checkBoxAEnableRange_CheckedChanged);
            // 
            // cmdEditRangeList
            // 
            this.cmdEditRangeList.Location = new System.Drawing.Point(366, 204);
            this.cmdEditRangeList.Name = "cmdEditRangeList";
            this.cmdEditRangeList.Size = new System.Drawing.Size(110, 26);
            this.cmdEditRangeList.Text = "Edit Range";
            this.cmdEditRangeList.Click += new System.EventHandler(this.cmdEditRangeList_Click);
            // 
            // listViewAutoRange
            // 
            this.listViewAutoRange.Location = new System.Drawing.Point(246, 236);
            this.listViewAutoRange.Name = "listViewAutoRange";
            this.listViewAutoRange.Size = new System.Drawing.Size(230, 190);
            this.listViewAutoRange.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader12, this.columnHeader13, this.columnHeader14 });
            this.listViewAutoRange.FullRowSelect = true;
            this.listViewAutoRange.View = System.Windows.Forms.View.Details;
            // 
            // checkBoxAEnableLow
            // 
            this.checkBoxAEnableLow.Location = new System.Drawing.Point(486, 208);
            this.checkBoxAEnableLow.Name = "checkBoxAEnableLow";
            this.checkBoxAEnableLow.Text = "Enable Low";
            this.checkBoxAEnableLow.AutoSize = true;
            this.checkBoxAEnableLow.CheckedChanged += new System.EventHandler(this.checkBoxAEnableLow_CheckedChanged);
            // 
            // cmdEditLowList
            // 
            this.cmdEditLowList.Location = new System.Drawing.Point(606, 204);
            this.cmdEditLowList.Name = "cmdEditLowList";
            this.cmdEditLowList.Size = new System.Drawing.Size(110, 26);
            this.cmdEditLowList.Text = "Edit Low";
            this.cmdEditLowList.Click += new System.EventHandler(this.cmdEditLowList_Click);
            // 
            // listViewAutoLow
            // 
            this.listViewAutoLow.Location = new System.Drawing.Point(486, 236);
            this.listViewAutoLow.Name = "listViewAutoLow";
            this.listViewAutoLow.Size = new System.Drawing.Size(230, 190);
            this.listViewAutoLow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader15, this.columnHeader18, this.columnHeader20 });
            this.listViewAutoLow.FullRowSelect = true;
            this.listViewAutoLow.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Text = "WebIO IP:";
            this.label1.AutoSize = true;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(90, 9);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(140, 20);
            // 
            // cmdFindVersion
            // 
            this.cmdFindVersion.Location = new System.Drawing.Point(240, 7);
            this.cmdFindVersion.Name = "cmdFindVersion";
            this.cmdFindVersion.Size = new System.Drawing.Size(120, 26);
            this.cmdFindVersion.Text = "Find Version";
            this.cmdFindVersion.Click += new System.EventHandler(this.cmdFindVersion_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 42);
            this.label3.Name = "label3";
            this.label3.Text = "Version:";
            this.label3.AutoSize = true;
            // 
            // txtWebIOversion
            // 
            this.txtWebIOversion.Location = new System.Drawing.Point(90, 39);
            this.txtWebIOversion.Name = "txtWebIOversion";
            this.txtWebIOversion.Size = new System.Drawing.Size(140, 20);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 72);
            this.label22.Name = "label22";
            this.label22.Text = "Port:";
            this.label22.AutoSize = true;
            // 
            // txtIPPort
            // 
            this.txtIPPort.Location = new System.Drawing.Point(90, 69);
            this.txtIPPort.Name = "txtIPPort";
            this.txtIPPort.Size = new System.Drawing.Size(60, 20);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(6, 102);
            this.label11.Name = "label11";
            this.label11.Text = "Passcode:";
            this.label11.AutoSize = true;
            // 
            // txtPasscode
            // 
            this.txtPasscode.Location = new System.Drawing.Point(90, 99);
            this.txtPasscode.Name = "txtPasscode";
            this.txtPasscode.Size = new System.Drawing.Size(100, 20);
            // 
            // cmdTestWebIOX10
            // 
            this.cmdTestWebIOX10.Location = new System.Drawing.Point(240, 97);
            this.cmdTestWebIOX10.Name = "cmdTestWebIOX10";
            this.cmdTestWebIOX10.Size = new System.Drawing.Size(120, 26);
            this.cmdTestWebIOX10.Text = "Test A1-On";
            this.cmdTestWebIOX10.Click += new System.EventHandler(this.cmdTestWebIOX10_Click);
            // 
            // tabConnections
            // 
            this.tabConnections.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPage6, this.tabPage7 });
            this.tabConnections.Location = new System.Drawing.Point(6, 140);
            this.tabConnections.Name = "tabConnections";
            this.tabConnections.Size = new System.Drawing.Size(500, 240);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(6, 12);
            this.label40.Name = "label40";
            this.label40.Text = "UDP port:";
            this.label40.AutoSize = true;
            // 
            // txtUDPPort
            // 
            this.txtUDPPort.Location = new System.Drawing.Point(90, 9);
            this.txtUDPPort.Name = "txtUDPPort";
            this.txtUDPPort.Size = new System.Drawing.Size(80, 20);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(6, 42);
            this.label38.Name = "label38";
            this.label38.Text = "UDP IP:";
            this.label38.AutoSize = true;
            // 
            // txtUDPIP
            // 
            this.txtUDPIP.Location = new System.Drawing.Point(90, 39);
            this.txtUDPIP.Name = "txtUDPIP";
            this.txtUDPIP.Size = new System.Drawing.Size(140, 20);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(6, 72);
            this.label39.Name = "label39";
            this.label39.Text = "MAC:";
            this.label39.AutoSize = true;
            // 
            // txtUDPMAC
            // 
            this.txtUDPMAC.Location = new System.Drawing.Point(90, 69);
            this.txtUDPMAC.Name = "txtUDPMAC";
            this.txtUDPMAC.Size = new System.Drawing.Size(140, 20);
            // 
            // cmdUDPKEsettings
            // 
            this.cmdUDPKEsettings.Location = new System.Drawing.Point(250, 7);
            this.cmdUDPKEsettings.Name = "cmdUDPKEsettings";
            this.cmdUDPKEsettings.Size = new System.Drawing.Size(120, 26);
            this.cmdUDPKEsettings.Text = "KE Settings";
            // 
            // cmdUDPDefaults
            // 
            this.cmdUDPDefaults.Location = new System.Drawing.Point(250, 37);
            this.cmdUDPDefaults.Name = "cmdUDPDefaults";
            this.cmdUDPDefaults.Size = new System.Drawing.Size(120, 26);
            this.cmdUDPDefaults.Text = "Defaults";
            // 
            // cmdSetupUDP
            // 
            this.cmdSetupUDP.Location = new System.Drawing.Point(250, 67);
            this.cmdSetupUDP.Name = "cmdSetupUDP";
            this.cmdSetupUDP.Size = new System.Drawing.Size(120, 26);
            this.cmdSetupUDP.Text = "Setup UDP";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(6, 110);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(360, 20);
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(6, 140);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(360, 20);
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(6, 170);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(360, 20);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(6, 12);
            this.label42.Name = "label42";
            this.label42.Text = "COM port:";
            this.label42.AutoSize = true;
            // 
            // txtComPort
            // 
            this.txtComPort.Location = new System.Drawing.Point(90, 9);
            this.txtComPort.Name = "txtComPort";
            this.txtComPort.Size = new System.Drawing.Size(80, 20);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(6, 42);
            this.label61.Name = "label61";
            this.label61.Text = "Baud rate:";
            this.label61.AutoSize = true;
            // 
            // txtBaudrate
            // 
            this.txtBaudrate.Location = new System.Drawing.Point(90, 39);
            this.txtBaudrate.Name = "txtBaudrate";
            this.txtBaudrate.Size = new System.Drawing.Size(80, 20);
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(6, 10);
            this.label66.Name = "label66";
            this.label66.Text = "Relay labels";
            this.label66.AutoSize = true;
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(300, 10);
            this.label67.Name = "label67";
            this.label67.Text = "Input labels";
            this.label67.AutoSize = true;
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(450, 10);
            this.label68.Name = "label68";
            this.label68.Text = "House / Unit";
            this.label68.AutoSize = true;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(6, 40);
            this.label58.Name = "label58";
            this.label58.Text = "Relay 1:";
            this.label58.AutoSize = true;
            // 
            // txtExpR1Label
            // 
            this.txtExpR1Label.Location = new System.Drawing.Point(70, 37);
            this.txtExpR1Label.Name = "txtExpR1Label";
            this.txtExpR1Label.Size = new System.Drawing.Size(150, 20);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(6, 70);
            this.label59.Name = "label59";
            this.label59.Text = "Relay 2:";
            this.label59.AutoSize = true;
            // 
            // txtExpR2Label
            // 
            this.txtExpR2Label.Location = new System.Drawing.Point(70, 67);
            this.txtExpR2Label.Name = "txtExpR2Label";
            this.txtExpR2Label.Size = new System.Drawing.Size(150, 20);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(6, 100);
            this.label60.Name = "label60";
            this.label60.Text = "Relay 3:";
            this.label60.AutoSize = true;
            // 
            // txtExpR3Label
            // 
            this.txtExpR3Label.Location = new System.Drawing.Point(70, 97);
            this.txtExpR3Label.Name = "txtExpR3Label";
            this.txtExpR3Label.Size = new System.Drawing.Size(150, 20);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(6, 130);
            this.label62.Name = "label62";
            this.label62.Text = "Relay 4:";
            this.label62.AutoSize = true;
            // 
            // txtExpR4Label
            // 
            this.txtExpR4Label.Location = new System.Drawing.Point(70, 127);
            this.txtExpR4Label.Name = "txtExpR4Label";
            this.txtExpR4Label.Size = new System.Drawing.Size(150, 20);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(240, 40);
            this.label63.Name = "label63";
            this.label63.Text = "Input 1:";
            this.label63.AutoSize = true;
            // 
            // txtExpIn1Label
            // 
            this.txtExpIn1Label.Location = new System.Drawing.Point(300, 37);
            this.txtExpIn1Label.Name = "txtExpIn1Label";
            this.txtExpIn1Label.Size = new System.Drawing.Size(140, 20);
            // 
            // comboIn1House
            // 
            this.comboIn1House.Location = new System.Drawing.Point(450, 37);
            this.comboIn1House.Name = "comboIn1House";
            this.comboIn1House.Size = new System.Drawing.Size(45, 21);
            // 
            // comboIn1Unit
            // 
            this.comboIn1Unit.Location = new System.Drawing.Point(500, 37);
            this.comboIn1Unit.Name = "comboIn1Unit";
            this.comboIn1Unit.Size = new System.Drawing.Size(45, 21);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(240, 70);
            this.label64.Name = "label64";
            this.label64.Text = "Input 2:";
            this.label64.AutoSize = true;
            // 
            // txtExpIn2Label
            // 
            this.txtExpIn2Label.Location = new System.Drawing.Point(300, 67);
            this.txtExpIn2Label.Name = "txtExpIn2Label";
            this.txtExpIn2Label.Size = new System.Drawing.Size(140, 20);
            // 
            // comboIn2House
            // 
            this.comboIn2House.Location = new System.Drawing.Point(450, 67);
            this.comboIn2House.Name = "comboIn2House";
            this.comboIn2House.Size = new System.Drawing.Size(45, 21);
            // 
            // comboIn2Unit
            // 
            this.comboIn2Unit.Location = new System.Drawing.Point(500, 67);
            this.comboIn2Unit.Name = "comboIn2Unit";
            this.comboIn2Unit.Size = new System.Drawing.Size(45, 21);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(240, 100);
            this.label65.Name = "label65";
            this.label65.Text = "Input 3:";
            this.label65.AutoSize = true;
            // 
            // txtExpIn3Label
            // 
            this.txtExpIn3Label.Location = new System.Drawing.Point(300, 97);
            this.txtExpIn3Label.Name = "txtExpIn3Label";
            this.txtExpIn3Label.Size = new System.Drawing.Size(140, 20);
            // 
            // comboIn3House
            // 
            this.comboIn3House.Location = new System.Drawing.Point(450, 97);
            this.comboIn3House.Name = "comboIn3House";
            this.comboIn3House.Size = new System.Drawing.Size(45, 21);
            // 
            // comboIn3Unit
            // 
            this.comboIn3Unit.Location = new System.Drawing.Point(500, 97);
            this.comboIn3Unit.Name = "comboIn3Unit";
            this.comboIn3Unit.Size = new System.Drawing.Size(45, 21);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(240, 130);
            this.label10.Name = "label10";
            this.label10.Text = "Input 4:";
            this.label10.AutoSize = true;
            // 
            // txtExpIn4Label
            // 
            this.txtExpIn4Label.Location = new System.Drawing.Point(300, 127);
            this.txtExpIn4Label.Name = "txtExpIn4Label";
            this.txtExpIn4Label.Size = new System.Drawing.Size(140, 20);
            // 
            // comboIn4House
            // 
            this.comboIn4House.Location = new System.Drawing.Point(450, 127);
            this.comboIn4House.Name = "comboIn4House";
            this.comboIn4House.Size = new System.Drawing.Size(45, 21);
            // 
            // comboIn4Unit
            // 
            this.comboIn4Unit.Location = new System.Drawing.Point(500, 127);
            this.comboIn4Unit.Name = "comboIn4Unit";
            this.comboIn4Unit.Size = new System.Drawing.Size(45, 21);
            // 
            // checkBoxV4
            // 
            this.checkBoxV4.Location = new System.Drawing.Point(6, 170);
            this.checkBoxV4.Name = "checkBoxV4";
            this.checkBoxV4.Text = "WebIO v4";
            this.checkBoxV4.AutoSize = true;
            // 
            // cmdExpLabels
            // 
            this.cmdExpLabels.Location = new System.Drawing.Point(120, 166);
            this.cmdExpLabels.Name = "cmdExpLabels";
            this.cmdExpLabels.Size = new System.Drawing.Size(120, 26);
            this.cmdExpLabels.Text = "Save and Send";
            this.cmdExpLabels.Click += new System.EventHandler(this.cmdExpLabels_Click_1);
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(6, 210);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(540, 20);
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(6, 240);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(540, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 12);
            this.label6.Name = "label6";
            this.label6.Text = "E-mail address:";
            this.label6.AutoSize = true;
            // 
            // txtAccountEmailAddr
            // 
            this.txtAccountEmailAddr.Location = new System.Drawing.Point(110, 9);
            this.txtAccountEmailAddr.Name = "txtAccountEmailAddr";
            this.txtAccountEmailAddr.Size = new System.Drawing.Size(220, 20);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 42);
            this.label7.Name = "label7";
            this.label7.Text = "Password:";
            this.label7.AutoSize = true;
            // 
            // txtAccountPwd
            // 
            this.txtAccountPwd.Location = new System.Drawing.Point(110, 39);
            this.txtAccountPwd.Name = "txtAccountPwd";
            this.txtAccountPwd.Size = new System.Drawing.Size(220, 20);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(6, 72);
            this.label8.Name = "label8";
            this.label8.Text = "SMTP server:";
            this.label8.AutoSize = true;
            // 
            // txtAccountEmailServer
            // 
            this.txtAccountEmailServer.Location = new System.Drawing.Point(110, 69);
            this.txtAccountEmailServer.Name = "txtAccountEmailServer";
            this.txtAccountEmailServer.Size = new System.Drawing.Size(220, 20);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 102);
            this.label9.Name = "label9";
            this.label9.Text = "SMTP port:";
            this.label9.AutoSize = true;
            // 
            // txtAccountEmailServerPort
            // 
            this.txtAccountEmailServerPort.Location = new System.Drawing.Point(110, 99);
            this.txtAccountEmailServerPort.Name = "txtAccountEmailServerPort";
            this.txtAccountEmailServerPort.Size = new System.Drawing.Size(220, 20);
            // 
            // checkBoxMailSSL
            // 
            this.checkBoxMailSSL.Location = new System.Drawing.Point(110, 130);
            this.checkBoxMailSSL.Name = "checkBoxMailSSL";
            this.checkBoxMailSSL.Text = "SSL";
            this.checkBoxMailSSL.AutoSize = true;
            // 
            // cmdAccountSave
            // 
            this.cmdAccountSave.Location = new System.Drawing.Point(110, 160);
            this.cmdAccountSave.Name = "cmdAccountSave";
            this.cmdAccountSave.Size = new System.Drawing.Size(120, 26);
            this.cmdAccountSave.Text = "Save";
            this.cmdAccountSave.Click += new System.EventHandler(this.cmdAccountSave_Click);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 210);
            this.label33.Name = "label33";
            this.label33.Text = "Alerts are sent from this account.";
            this.label33.AutoSize = true;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(6, 235);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(320, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 12);
            this.label2.Name = "label2";
            this.label2.Text = "Program folder:";
            this.label2.AutoSize = true;
            // 
            // lbPath
            // 
            this.lbPath.Location = new System.Drawing.Point(110, 12);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(600, 20);
            // 
            // checkBoxStartup
            // 
            this.checkBoxStartup.Location = new System.Drawing.Point(6, 50);
            this.checkBoxStartup.Name = "checkBoxStartup";
            this.checkBoxStartup.Text = "Starts with Windows (all users)";
            this.checkBoxStartup.AutoSize = true;
            // 
            // checkBoxStartupCurUser
            // 
            this.checkBoxStartupCurUser.Location = new System.Drawing.Point(6, 76);
            this.checkBoxStartupCurUser.Name = "checkBoxStartupCurUser";
            this.checkBoxStartupCurUser.Text = "Starts with Windows (current user)";
            this.checkBoxStartupCurUser.AutoSize = true;
            // 
            // cmdStartup
            // 
            this.cmdStartup.Location = new System.Drawing.Point(6, 110);
            this.cmdStartup.Name = "cmdStartup";
            this.cmdStartup.Size = new System.Drawing.Size(160, 26);
            this.cmdStartup.Text = "Start with Windows";
            this.cmdStartup.Click += new System.EventHandler(this.cmdStartup_Click);
            // 
            // cmdStartupNot
            // 
            this.cmdStartupNot.Location = new System.Drawing.Point(176, 110);
            this.cmdStartupNot.Name = "cmdStartupNot";
            this.cmdStartupNot.Size = new System.Drawing.Size(160, 26);
            this.cmdStartupNot.Text = "Don't start with Windows";
            this.cmdStartupNot.Click += new System.EventHandler(this.cmdStartupNot_Click);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 160);
            this.label35.Name = "label35";
            this.label35.Text = "Notes:";
            this.label35.AutoSize = true;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(6, 180);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(400, 20);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Ch";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "F";
            this.columnHeader4.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "C";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Humidity";
            this.columnHeader6.Width = 70;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Date/Time";
            this.columnHeader7.Width = 160;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Date/Time";
            this.columnHeader16.Width = 150;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Type";
            this.columnHeader17.Width = 80;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Message";
            this.columnHeader19.Width = 470;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Order";
            this.columnHeader9.Width = 45;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "HUC";
            this.columnHeader10.Width = 70;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Memo";
            this.columnHeader11.Width = 110;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Order";
            this.columnHeader12.Width = 45;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "HUC";
            this.columnHeader13.Width = 70;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Memo";
            this.columnHeader14.Width = 110;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Order";
            this.columnHeader15.Width = 45;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "HUC";
            this.columnHeader18.Width = 70;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Memo";
            this.columnHeader20.Width = 110;
            // 
            // ColSNo
            // 
            this.ColSNo.HeaderText = "No";
            this.ColSNo.Name = "ColSNo";
            // 
            // ColumnSID
            // 
            this.ColumnSID.HeaderText = "ID (hex)";
            this.ColumnSID.Name = "ColumnSID";
            // 
            // ColumnSName
            // 
            this.ColumnSName.HeaderText = "Name";
            this.ColumnSName.Name = "ColumnSName";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "No";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "ID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Name";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Alert Low F";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Alert High F";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Auto Low F";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Auto High F";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // notifyIconWebIO
            // 
            this.notifyIconWebIO.BalloonTipText = "WebIO TM is watching the sensors";
            this.notifyIconWebIO.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIconWebIO.Text = "WebIO TM";
            this.notifyIconWebIO.Visible = true;
            this.notifyIconWebIO.Click += new System.EventHandler(this.notifyIconWebIO_Click);
            this.notifyIconWebIO.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconWebIO_MouseDoubleClick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(750, 482);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResumeLayout(false);
        }
    }
}
