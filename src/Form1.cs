/*
 * Declares the main window's controls and a few shared state fields for the Form1 partial class,
 * and releases the form's component container when the form is disposed. The fields are references
 * only, so nothing here creates, places or wires a control. Each control field stays null until
 * assigned, and each state field keeps its default value (false or 0) until other code sets it.
 * Disposal runs in a fixed order: the container goes first, and only when called with disposing
 * true; the base Form cleanup then always runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Mail;
using System.IO.Ports;
using System.Net.Sockets;
using Microsoft.Win32;

namespace WebIO_TM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control field from here to the last checkbox is a plain reference declared without
        /// an initializer. Reading any of them before the controls are constructed and assigned
        /// throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button cmdFindVersion;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtWebIOversion;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdAccountSave;
        private System.Windows.Forms.TextBox txtAccountEmailServerPort;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtAccountEmailServer;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtAccountPwd;
        private System.Windows.Forms.TextBox txtAccountEmailAddr;
        private System.Windows.Forms.TextBox txtIPPort;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox checkNotifyOn;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// The ColumnHeader fields that follow are objects shown in a ListView's Columns
        /// collection. Column order there, not field order, decides which index a ListViewItem
        /// subitem lands in.
        /// </summary>
        private System.Windows.Forms.ListView listViewEvents;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.Button cmdViewSLog;
        private System.Windows.Forms.Button cmdDeleteSLog;
        private System.Windows.Forms.Button cmdClearEvents;
        /// <summary>
        /// A NotifyIcon is a component, not a control, so it is not reached through the form's
        /// child Controls collection. Only disposing it directly, or through a container that holds
        /// it, removes its tray icon.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIconWebIO;
        private System.Windows.Forms.Button cmdStartup;
        private System.Windows.Forms.TabControl tabConnections;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button cmdUDPKEsettings;
        private System.Windows.Forms.Button cmdUDPDefaults;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtUDPIP;
        private System.Windows.Forms.TextBox txtUDPMAC;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button cmdSetupUDP;
        private System.Windows.Forms.TextBox txtUDPPort;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox txtBaudrate;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox txtComPort;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.ListView listViewSensorData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label lbConnectStatus;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label lbWebIOIP;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lbSensorIDupdate;
        private System.Windows.Forms.TabPage tabPage11;
        /// <summary>
        /// Grid columns are kept in separate DataGridViewTextBoxColumn fields. A column object
        /// belongs to one grid's Columns collection at a time.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button cmdSaveSensorConfList;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.CheckBox checkBoxAEnableHigh;
        private System.Windows.Forms.Button cmdEditHighList;
        private System.Windows.Forms.Button cmdAutoSave;
        private System.Windows.Forms.Label lbSensorName;
        private System.Windows.Forms.ListView listViewAutoHigh;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.CheckBox checkBoxAEnableLow;
        private System.Windows.Forms.Button cmdEditRangeList;
        private System.Windows.Forms.ListView listViewAutoRange;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.CheckBox checkBoxAEnableRange;
        private System.Windows.Forms.ListView listViewAutoLow;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.Button cmdEditLowList;
        private System.Windows.Forms.Button cmdDeleteSensorRecord;
        private System.Windows.Forms.Button cmdRecordUp;
        /// <summary>
        /// These column fields are held apart from the grids that show them. Code that reads cells
        /// by column must use the column's position in that grid's Columns collection, or its name,
        /// not the field's declaration order.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.Button cmdRecordDown;
        private System.Windows.Forms.Label label46;
        /// <summary>
        /// These three column fields do not share the dataGridViewTextBoxColumnN pattern, so a
        /// search for grid columns by that prefix misses them.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSName;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.Button cmdSaveNotify;
        /// <summary>
        /// This notification grid has its own set of column fields, numbered 4, 5 and 8 to 10,
        /// separate from the other grids' columns.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewNotify;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.Button cmdTestEmail;
        private System.Windows.Forms.TextBox txtEmailSendTo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button cmdTestWebIOX10;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button cmdDump;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox txtPasscode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBoxNotify;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.CheckBox checkBoxNotifyStateChange;
        private System.Windows.Forms.CheckBox checkBoxNotifySensorEnable;
        private System.Windows.Forms.Label lbPath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxStartup;
        private System.Windows.Forms.Button cmdStartupNot;
        private System.Windows.Forms.CheckBox checkBoxStartupCurUser;
        private System.Windows.Forms.Button cmdGraph;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.ComboBox comboIn4Unit;
        private System.Windows.Forms.ComboBox comboIn4House;
        private System.Windows.Forms.ComboBox comboIn3Unit;
        private System.Windows.Forms.ComboBox comboIn3House;
        private System.Windows.Forms.ComboBox comboIn2Unit;
        private System.Windows.Forms.ComboBox comboIn2House;
        private System.Windows.Forms.ComboBox comboIn1Unit;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.ComboBox comboIn1House;
        private System.Windows.Forms.Button cmdExpLabels;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtExpIn4Label;
        private System.Windows.Forms.TextBox txtExpIn3Label;
        private System.Windows.Forms.TextBox txtExpIn2Label;
        private System.Windows.Forms.TextBox txtExpIn1Label;
        private System.Windows.Forms.TextBox txtExpR4Label;
        private System.Windows.Forms.TextBox txtExpR3Label;
        private System.Windows.Forms.TextBox txtExpR2Label;
        private System.Windows.Forms.TextBox txtExpR1Label;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBoxMailSSL;
        private System.Windows.Forms.CheckBox checkBoxV4;
        private System.Windows.Forms.Button cmdClearSensorData;
        private System.Windows.Forms.CheckBox checkBoxNotifyCount2;

        /// <summary>
        /// The g_ fields are public and mutable, so any code holding a Form1 reference can change
        /// them. A bool field starts false and an int field starts 0, and the form itself gives
        /// them no other starting value.
        /// </summary>
        public bool g_bWebIOIPVerified;
        /// <summary>
        /// Holds 0 until assigned. Code that divides by it, or turns it into a timer interval, must
        /// first handle the 0 case.
        /// </summary>
        public int g_iSensorPollMinutes;
        /// <summary>
        /// An int counter. Incrementing it past int.MaxValue wraps to a negative number in an
        /// unchecked context.
        /// </summary>
        public int g_iFailToConnectCount;
        public int g_iHTTPWaitFlag;
        /// <summary>
        /// Private, unlike the fields around it, so only Form1's own members can reach the UDP
        /// server object. It is null until assigned.
        /// </summary>
        private CUDPServer m_oUDPServer;
        /// <summary>
        /// Public and 0 until set. Callers and readers must agree on the meaning of each value,
        /// because nothing here limits its range.
        /// </summary>
        public int iCommand;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when this runs from the finalizer, and other managed objects must
            // not be touched then, so the container is only disposed on an explicit Dispose. The
            // null check covers a form whose container was never created.
            if (disposing && (components != null))
            {
                // Disposing the container releases the components registered in it, such as timers
                // or tray icons added through it. Components not added to it are not released
                // here.
                components.Dispose();
            }
            // Called in both the disposing and the finalizer path, so the Form base class can
            // release its window handle and, when disposing, its child controls. Leaving this call
            // out would leave those resources held.
            base.Dispose(disposing);
        }
    }
}
