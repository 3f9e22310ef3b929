/*
 * Checks the form's window-level behaviour: startup state and log rotation, the tray icon, the
 * clear buttons, the graph window, opening the sensor log, the start-with-Windows registry values
 * and the dump files. Private fields such as the tray icon and the graph's slot array are read by
 * reflection through Field. Two tests change process-wide state, PATH or a current-user registry
 * value, and undo it in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WebIO_TM.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// The Run key under both LocalMachine and CurrentUser; the form's value there is named
        /// KEWebIOTM and holds the executable path.
        /// </summary>
        private const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Reads a private instance field of the object's runtime type; a wrong name makes GetField
        /// return null and the GetValue call throw.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void Start_OpensTabsAndTrayIcon_KeepsPreviousLog()
        {
            App.Fresh();
            App.Write("WebIOtm.log", "previous run");
            using (App app = new App())
            {
                Assert.Equal("WebIO Temperature Monitor   v1.30", app.Form.Text);
                Assert.Equal(new[] { "Sensor Data", "Events", "Sensors", "Notify", "Automation", "Connection", "Expansion", "Account", "Settings" },
                             app.Get<TabControl>("tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
                // The earlier log is moved to WebIOtm_1.log before the new log gets its start
                // banner.
                Assert.Equal("previous run\n", App.Read("WebIOtm_1.log"));
                Assert.Contains("================ WebIO TM Start ================", App.Read("WebIOtm.log"));
                // On a fresh start the startup event is the only row, as Single checks.
                Assert.EndsWith("|app|startup", app.Rows("listViewEvents").Single());
                Assert.Equal(App.Dir, app.Get<Label>("lbPath").Text);
                Assert.Equal("Network Connection Open", app.Get<Label>("lbConnectStatus").Text);
                NotifyIcon icon = Field<NotifyIcon>(app.Form, "notifyIconWebIO");
                Assert.True(icon.Visible);
                Assert.NotEmpty(icon.BalloonTipText);
            }
        }

        [Fact]
        public void Tray_MinimizeHidesWindow_IconClickBringsItBack_CloseHidesIconAndFreesPort()
        {
            App.Fresh();
            using (App app = new App())
            {
                NotifyIcon icon = Field<NotifyIcon>(app.Form, "notifyIconWebIO");
                app.Form.WindowState = FormWindowState.Minimized;
                // Minimizing alone hides the window; WaitFor gives the resize handling time to
                // run.
                Assert.True(App.WaitFor(() => !app.Form.Visible));

                // the window is back on screen; Mono's Visible flag stays false meanwhile
                App.Raise(icon, "OnClick", EventArgs.Empty);
                Assert.True(App.WaitFor(() => app.Form.WindowState == FormWindowState.Normal));

                app.Form.Close();
                App.Pump();
                Assert.False(icon.Visible);
                // Binding a UdpClient to the form's port throws if the closed form still held it,
                // so this line is the free-port check.
                using (new UdpClient(App.UdpPort)) { }
            }
        }

        [Fact]
        public void ClearButtons_EmptyTheSensorDataAndEventLists()
        {
            App.Fresh();
            using (App app = new App())
            {
                App.Send(App.Temperature(0xA3, 20));
                Assert.True(App.WaitFor(() => app.Rows("listViewSensorData").Length == 1));
                app.Click("cmdClearSensorData");
                Assert.Empty(app.Rows("listViewSensorData"));
                app.Click("cmdClearEvents");
                Assert.Empty(app.Rows("listViewEvents"));
            }
        }

        [Fact]
        public void Graph_TakesSlotTemperaturesOnItsTimer_OpensOnceAndAgainAfterClosing()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic").Concat(App.Sensor(0x1F, "Garage")).ToArray());
            using (App app = new App())
            {
                app.Click("cmdGraph");
                // The second click must not open a second graph, as Single checks.
                app.Click("cmdGraph");
                frmGraph graph = Application.OpenForms.OfType<frmGraph>().Single();
                // Slots follow sensorslist.conf order: slot 0 is Attic, slot 1 Garage, and slot 2,
                // with no sensor, is disabled and named None.
                CGraphData[] slots = Field<CGraphData[]>(graph, "m_oaGraph");
                App.Send(App.Temperature(0xA3, 30));

                Assert.True(App.WaitFor(() => slots[0].DataReading[0]));
                // 30 C is stored as 86 F in the slot's first reading.
                Assert.Equal(86, slots[0].Temperature[0]);
                Assert.Equal("Attic", slots[0].SensorName);
                Assert.True(slots[1].SensorEnabled);
                Assert.False(slots[1].DataReading[0]);
                Assert.False(slots[2].SensorEnabled);
                Assert.Equal("None", slots[2].SensorName);
                App.Send(App.Temperature(0x1F, 20));
                Assert.True(App.WaitFor(() => slots[1].DataReading.Any(d => d)));
                // The Garage reading's position is looked up through DataReading rather than
                // assumed; 20 C gives 68 F.
                Assert.Equal(68, slots[1].Temperature[Array.IndexOf(slots[1].DataReading, true)]);

                graph.Close();
                App.Pump();
                app.Click("cmdGraph");
                Assert.Single(Application.OpenForms.OfType<frmGraph>());
            }
        }

        [Fact]
        public void ViewSensorLog_StartsNotepadWithTheLogPath()
        {
            App.Fresh();
            string bin = Path.Combine(App.Dir, "notepad-bin");
            string said = Path.Combine(bin, "args.txt");
            Directory.CreateDirectory(bin);
            // Deleting a left-over args.txt keeps an earlier run's file from passing the wait
            // below.
            File.Delete(said);
            // A shell script named notepad.exe, found first on PATH, writes its arguments to
            // args.txt so the test can see what the form started.
            File.WriteAllText(Path.Combine(bin, "notepad.exe"), "#!/bin/sh\necho \"$@\" > '" + said + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "notepad.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // ':' is the Unix PATH separator; the old PATH is put back in finally so later tests
            // see the usual PATH.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (App app = new App())
                {
                    app.Click("cmdViewSLog");
                    Assert.True(App.WaitFor(() => File.Exists(said) && File.ReadAllText(said).Length > 0));
                    // Mono drops the backslash that joins folder and file name
                    Assert.Equal(App.Dir + "SensorEvent.log\n", File.ReadAllText(said));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void StartWithWindows_AddsAndRemovesTheRunValue_CheckBoxShowsIt()
        {
            Registry.LocalMachine.CreateSubKey(RunKey).Close();   // Windows always has the Run key
            App.Fresh();
            using (App app = new App())
            {
                app.Click("cmdStartup");
                Assert.True(app.Get<CheckBox>("checkBoxStartup").Checked);
                Assert.Equal(Application.ExecutablePath, Registry.LocalMachine.OpenSubKey(RunKey).GetValue("KEWebIOTM"));

                // cmdStartupNot removes the machine value, and GetValue then returns null.
                app.Click("cmdStartupNot");
                Assert.False(app.Get<CheckBox>("checkBoxStartup").Checked);
                Assert.Null(Registry.LocalMachine.OpenSubKey(RunKey).GetValue("KEWebIOTM"));
            }
        }

        [Fact]
        public void StartWithWindows_CurrentUsersRunValue_IsShownAtStart()
        {
            // the value as cmdStartup writes it when the machine's Run key can't be written
            Registry.LocalMachine.CreateSubKey(RunKey).DeleteValue("KEWebIOTM", false);
            // Only the current user's value is set, the machine value having been removed above,
            // so of the two check boxes only checkBoxStartupCurUser may come up checked.
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey)) run.SetValue("KEWebIOTM", Application.ExecutablePath);
            App.Fresh();
            try
            {
                using (App app = new App())
                {
                    Assert.True(app.Get<CheckBox>("checkBoxStartupCurUser").Checked);
                    Assert.False(app.Get<CheckBox>("checkBoxStartup").Checked);
                    app.Click("cmdStartupNot");
                    Assert.False(app.Get<CheckBox>("checkBoxStartupCurUser").Checked);
                }
            }
            finally
            {
                // Removed in finally even when an assertion fails, so the value does not leak into
                // later tests; false means no error if cmdStartupNot already removed it.
                using (RegistryKey run = Registry.CurrentUser.CreateSubKey(RunKey)) run.DeleteValue("KEWebIOTM", false);
            }
        }

        [Fact]
        public void Dump_WritesSensorsAndEveryAutomationSlot_AndKeepsTheConfNames()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic"));
            App.Write("sensorauto.conf", AutomationTests.Command(0xA3, 3, 1, "B", "2", "2", "On", "fan"));
            using (App app = new App())
            {
                app.Click("cmdDump");
                // 163 is 0xA3: the dump writes the id both in decimal (ID) and in hex (IDH).
                Assert.Contains("ID=163\nIDH=A3\nNAME=Attic\n", App.Read("dumps.txt"));
                Assert.Contains("ID=163\nIDX=0\nTRIG123=3\nORDER=1\nH=B\nU=2\nC=2\nHUC=B2-On\nMEMO=fan\n", App.Read("dumpa.txt"));
                // IDX=60 shows that slots past the one filled at IDX=0 are written too.
                Assert.Contains("IDX=60\n", App.Read("dumpa.txt"));
                // The dump must leave unchanged the conf file names the form loads and saves with.
                Assert.Equal("sensorslist.conf", app.Form.m_sSensorsConfigListFilename);
                Assert.Equal("sensorauto.conf", app.Form.m_sSensorsAutoFilename);
            }
        }
    }
}
