/*
 * Drives the automation tab and the frmAutomation editor of a real Form1 through App, after
 * writing sensorslist.conf and sensorauto.conf directly. Each test enters a sensor's row in
 * dataGridView2, which fills the high, low and range lists, or opens the editor from a button. It
 * edits the editor's list and controls through raised OnClick events and property sets, then saves
 * with the editor's own steps. Results are checked in the file, in the main lists, or in a second
 * App started over the saved files.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class AutomationTests
    {
        /// <summary>sensorauto.conf lines for one command.</summary>
        internal static string[] Command(int id, int trig123, int order, string house, string unit, string cmd, string name, string memo)
        {
            // HUC joins house, unit and name, so B, 2 and On give B2-On, the text the lists show.
            // In the first test, TRIG123=3 entries appear in the high list and TRIG123=1 entries
            // in the low list.
            return new[] { "ID=" + id, "TRIG123=" + trig123, "ORDER=" + order, "H=" + house, "U=" + unit, "C=" + cmd, "HUC=" + house + unit + "-" + name, "MEMO=" + memo };
        }

        private static void EnterAutoRow(App app, int row)
        {
            // The tab is selected before the current cell is set. The pump then lets the row-enter
            // handling fill the label, check boxes and lists that the tests read.
            app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>("tabPage12");
            DataGridView grid = app.Get<DataGridView>("dataGridView2");
            grid.CurrentCell = grid.Rows[row].Cells[2];
            App.Pump();
        }

        private static frmAutomation OpenEditor(App app, string button)
        {
            app.Click(button);
            // Single fails the test unless exactly one editor is open after the click.
            return Application.OpenForms.OfType<frmAutomation>().Single();
        }

        private static void Select(frmAutomation editor, int row)
        {
            // Setting Selected and then pumping lets the editor's selection handling load the row
            // into its radios and memo.
            Editor<ListView>(editor, "listView1").Items[row].Selected = true;
            App.Pump();
        }

        private static T Editor<T>(frmAutomation editor, string name) where T : Control { return (T)editor.Controls.Find(name, true).Single(); }

        /// <summary>cmdSaveAuto's steps, without its message box.</summary>
        private static void Save(frmAutomation editor, int id, int trig123)
        {
            // The steps run in this order: store the list, merge it for this sensor and TRIG123
            // value, write the file, then load it back so that CSensors holds what the file now
            // says.
            typeof(frmAutomation).GetMethod("StoreListToAutoEditStruct", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
            Assert.True(CSensors.AutoEdit2Auto_Merge(id, trig123));
            Assert.True(CSensors.SaveAutomation(CApp.m_sSensorsAutoFilePathName));
            CSensors.LoadAutomation(CApp.m_sSensorsAutoFilePathName);
        }

        /// <summary>
        /// This counts exact line matches, which works only with \n line ends; the Contains checks
        /// also assume them.
        /// </summary>
        private static int Count(string conf, string line) { return conf.Split('\n').Count(l => l == line); }

        [Fact]
        public void AutomationTab_ShowsSensorsCommands_AndSavesValuesAndEnables()
        {
            App.Fresh();
            // Attic is row 0 and Garage row 1. Only Attic has thresholds, and only its high enable
            // is set.
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic", "ALOW=40 AHIGH=90 AHIGHENABLE=True").Concat(App.Sensor(0x1F, "Garage")).ToArray());
            App.Write("sensorauto.conf", Command(0xA3, 3, 1, "B", "2", "2", "On", "fan").Concat(Command(0xA3, 1, 1, "B", "2", "3", "Off", "fan off"))
                .Concat(Command(0x1F, 3, 1, "C", "1", "2", "On", "heat")).ToArray());
            using (App app = new App())
            {
                EnterAutoRow(app, 0);
                Assert.Equal("Attic", app.Get<Label>("lbSensorName").Text);
                Assert.True(app.Get<CheckBox>("checkBoxAEnableHigh").Checked);
                Assert.False(app.Get<CheckBox>("checkBoxAEnableLow").Checked);
                Assert.Equal(new[] { "1|B2-On|fan" }, app.Rows("listViewAutoHigh"));
                Assert.Equal(new[] { "1|B2-Off|fan off" }, app.Rows("listViewAutoLow"));
                Assert.Empty(app.Rows("listViewAutoRange"));

                app.Click("checkBoxAEnableLow");
                // Column 3 holds the low value, changed here from 40 to 45. The second App reads
                // it back from the saved sensorslist.conf.
                app.Get<DataGridView>("dataGridView2").Rows[0].Cells[3].Value = "45";
                app.Call("UpdateSensorConfListFromAutoGrid");   // cmdAutoSave's steps, without the message box
                app.Call("SaveSensorsConfListFromStruct");
            }
            using (App app = new App())
            {
                DataGridViewRow row = app.Get<DataGridView>("dataGridView2").Rows[0];
                // The cells read back as 1, A3, Attic, low 45 and high 90, so the new value
                // survived the restart along with the low enable checked below.
                Assert.Equal("1|A3|Attic|45|90", string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue)));
                EnterAutoRow(app, 0);
                Assert.True(app.Get<CheckBox>("checkBoxAEnableLow").Checked);
                Assert.True(app.Get<CheckBox>("checkBoxAEnableHigh").Checked);
                EnterAutoRow(app, 1);
                Assert.Equal(new[] { "1|C1-On|heat" }, app.Rows("listViewAutoHigh"));
            }
        }

        [Fact]
        public void Editor_AddEditDeleteAndSave_WritesSensorautoAndUpdatesMainLists()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic"));
            App.Write("sensorauto.conf", Command(0xA3, 3, 1, "B", "2", "2", "On", "fan").Concat(Command(0xA3, 3, 2, "B", "3", "3", "Off", "lamp")).ToArray());
            using (App app = new App())
            {
                EnterAutoRow(app, 0);
                // The title names the list and the sensor, and both of Attic's TRIG123=3 commands
                // are loaded.
                frmAutomation editor = OpenEditor(app, "cmdEditHighList");
                Assert.Equal("Automation Setup: High Threshold - Attic", editor.Text);
                Assert.Equal(2, Editor<ListView>(editor, "listView1").Items.Count);

                // These steps delete lamp, add a row and set it to C5-On with memo heater, then go
                // back to row 0 to change its memo. Each edit must stay with its own row.
                Select(editor, 1);
                App.Raise(Editor<Button>(editor, "cmdDelete"), "OnClick", System.EventArgs.Empty);
                App.Raise(Editor<Button>(editor, "cmdAddAuto"), "OnClick", System.EventArgs.Empty);
                App.Raise(Editor<RadioButton>(editor, "radioHouseC"), "OnClick", System.EventArgs.Empty);
                App.Raise(Editor<RadioButton>(editor, "radioUnit5"), "OnClick", System.EventArgs.Empty);
                App.Raise(Editor<RadioButton>(editor, "radioCmd2On"), "OnClick", System.EventArgs.Empty);
                Editor<TextBox>(editor, "txtMemo").Text = "heater";
                Select(editor, 0);
                Editor<TextBox>(editor, "txtMemo").Text = "big fan, north";
                Save(editor, 0xA3, 3);
                editor.Close();
                App.Pump();

                string conf = App.Read("sensorauto.conf");
                // The kept command carries its new memo and the added one its house, unit and
                // command, while no line of the deleted one remains.
                Assert.Contains("HUC=B2-On\nMEMO=big fan, north\n", conf);
                Assert.Contains("H=C\nU=5\nC=2\nHUC=C5-On\nMEMO=heater", conf);
                Assert.DoesNotContain("lamp", conf);
                EnterAutoRow(app, 0);
                // Re-entering the row refreshes the main high list, which shows the two commands
                // as orders 1 and 2.
                Assert.Equal(new[] { "1|B2-On|big fan, north", "2|C5-On|heater" }, app.Rows("listViewAutoHigh"));
            }
        }

        [Fact]
        public void Editor_SavingAShorterList_LeavesNoStaleCommandsOfOtherSensors()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic").Concat(App.Sensor(0x1F, "Garage")).ToArray());
            App.Write("sensorauto.conf", Command(0xA3, 3, 1, "B", "2", "2", "On", "a").Concat(Command(0xA3, 3, 2, "B", "3", "2", "On", "b"))
                .Concat(Command(0x1F, 3, 1, "C", "1", "2", "On", "c")).Concat(Command(0x1F, 3, 2, "C", "2", "2", "On", "d")).ToArray());
            using (App app = new App())
            {
                EnterAutoRow(app, 0);
                frmAutomation editor = OpenEditor(app, "cmdEditHighList");
                // Two deletes of row 0 empty Attic's list. Saving the empty list must drop both of
                // Attic's entries while Garage keeps both of its own.
                for (int i = 0; i < 2; i++)
                {
                    Select(editor, 0);
                    App.Raise(Editor<Button>(editor, "cmdDelete"), "OnClick", System.EventArgs.Empty);
                }
                Save(editor, 0xA3, 3);
                editor.Close();
                App.Pump();
            }
            string[] ids = App.Read("sensorauto.conf").Split('\n').Where(l => l.StartsWith("ID=")).ToArray();
            // 0x1F is written as ID=31, so only Garage's two commands are left.
            Assert.Equal(new[] { "ID=31", "ID=31" }, ids);
        }

        [Fact]
        public void Editor_RadiosAndMemo_FollowTheSelectedRow_AfterADelete()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic"));
            App.Write("sensorauto.conf", Command(0xA3, 3, 1, "B", "2", "1", "All Off", "a").Concat(Command(0xA3, 3, 2, "B", "3", "2", "On", "b"))
                .Concat(Command(0xA3, 3, 3, "B", "4", "2", "On", "c")).ToArray());
            using (App app = new App())
            {
                EnterAutoRow(app, 0);
                frmAutomation editor = OpenEditor(app, "cmdEditHighList");
                // Moving to row 1 and back makes the selection load row 0's All Off command into
                // the radios.
                Select(editor, 1);
                Select(editor, 0);
                Assert.True(Editor<RadioButton>(editor, "radioCmd1AllOff").Checked);

                App.Raise(Editor<Button>(editor, "cmdDelete"), "OnClick", System.EventArgs.Empty);
                // After the delete no row is selected, so text typed into the memo must change
                // none of the remaining rows. SubItems[4] is the memo column.
                Editor<TextBox>(editor, "txtMemo").Text = "typed with no row selected";
                Assert.Equal(new[] { "b", "c" }, Editor<ListView>(editor, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
            }
        }

        [Fact]
        public void Editor_WithAFullTable_KeepsEveryOtherSensorsCommands()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic").Concat(App.Sensor(0x1F, "Garage")).ToArray());
            // The table holds 22 Attic commands and 39 Garage commands, 61 in all, and Attic's
            // list is saved unchanged.
            App.Write("sensorauto.conf", Enumerable.Range(1, 22).SelectMany(i => Command(0xA3, 3, i, "B", "2", "2", "On", "a" + i))
                .Concat(Enumerable.Range(1, 39).SelectMany(i => Command(0x1F, 3, i, "C", "1", "2", "On", "g" + i))).ToArray());
            using (App app = new App())
            {
                EnterAutoRow(app, 0);
                frmAutomation editor = OpenEditor(app, "cmdEditHighList");
                Assert.Equal(22, Editor<ListView>(editor, "listView1").Items.Count);
                Save(editor, 0xA3, 3);
                editor.Close();
                App.Pump();

                string conf = App.Read("sensorauto.conf");
                // 0xA3 is written as ID=163. Both counts, and each sensor's last memo, must
                // survive the merge and the rewrite.
                Assert.Equal(22, Count(conf, "ID=163"));
                Assert.Equal(39, Count(conf, "ID=31"));
                Assert.Contains("MEMO=a22\n", conf);
                Assert.Contains("MEMO=g39\n", conf);
                // SaveAutomation returns false when its path is a folder rather than a file.
                Assert.False(CSensors.SaveAutomation(App.Dir));   // a folder where the file should be
            }
        }
    }
}
