/*
 * Checks that sensor, notify, mail account and expansion settings survive a save and a fresh
 * start. Each test edits a first App's grids and controls, saves through a button click or by
 * calling a private method with app.Call, and disposes it. It then opens a second App in the same
 * folder and asserts what was loaded. Saves that end in a message box are reached through their
 * inner methods, and the Grid helper turns rows into pipe-joined strings so whole lists compare at
 * once.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Formats the first columns cells of each row as shown on screen, joined by '|'; the
        /// placeholder row a DataGridView keeps for new entries is skipped, so an empty grid gives
        /// an empty array.
        /// </summary>
        private static string[] Grid(App app, string grid, int columns)
        {
            return app.Get<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", Enumerable.Range(0, columns).Select(c => r.Cells[c].FormattedValue))).ToArray();
        }

        /// <summary>
        /// Selects the tab before the cell so the grid is on the shown page, puts the current cell
        /// on column 1 of the given row, then pumps messages so the form's selection handling has
        /// run before the test reads or clicks; the notify test relies on it for groupBoxNotify's
        /// title.
        /// </summary>
        private static void Enter(App app, string tab, string grid, int row)
        {
            app.Get<TabControl>("tabControl1").SelectedTab = app.Get<TabPage>(tab);
            DataGridView g = app.Get<DataGridView>(grid);
            g.CurrentCell = g.Rows[row].Cells[1];
            App.Pump();
        }

        /// <summary>
        /// Writes a private instance field of Form1 by reflection; a misspelled name leaves
        /// GetField null and the SetValue call throws.
        /// </summary>
        private static void SetField(App app, string field, object value)
        {
            typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Form, value);
        }

        [Fact]
        public void SensorList_EditMoveDeleteAndSave_LoadsBackAtStart()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic", "NLOW=40 NHIGH=90").Concat(App.Sensor(0x1F, "Garage")).Concat(App.Sensor(0x2E, "Cellar")).ToArray());
            using (App app = new App())
            {
                Assert.Equal(new[] { "1|A3|Attic", "2|1F|Garage", "3|2E|Cellar" }, Grid(app, "dataGridView1", 3));
                // Trace: row 1 (1F Garage) moves up, giving 1F, A3, 2E; row 2 (2E Cellar) is then
                // deleted; renaming row 0 and adding 5C gives the list asserted below, with the
                // first column renumbered 1, 2, 3 after the move.
                Enter(app, "tabPage11", "dataGridView1", 1);
                app.Click("cmdRecordUp");
                Enter(app, "tabPage11", "dataGridView1", 2);
                app.Click("cmdDeleteSensorRecord");
                DataGridView grid = app.Get<DataGridView>("dataGridView1");
                grid.Rows[0].Cells[2].Value = "Shed";
                grid.Rows.Add("3", "5C", "Porch");
                Assert.Equal(new[] { "1|1F|Shed", "2|A3|Attic", "3|5C|Porch" }, Grid(app, "dataGridView1", 3));

                app.Call("SaveSensorsConfListFromGrid");   // cmdSaveSensorConfList's save, without its message box
            }
            using (App app = new App())
            {
                Assert.Equal(new[] { "1|1F|Shed", "2|A3|Attic", "3|5C|Porch" }, Grid(app, "dataGridView1", 3));
                // The A3 row still holds 40 and 90 from the NLOW and NHIGH of its original line,
                // so those values travel with the record through the move and the save.
                Assert.Equal("2|A3|Attic|40|90", Grid(app, "dataGridViewNotify", 5)[1]);
            }
        }

        [Fact]
        public void SensorList_WithEverySlotFilled_IsShownAndSavedWhole()
        {
            App.Fresh();
            // Thirty sensors, ids 1 to 30, each with NLOW=40, so a record lost on load or save
            // shows as a short count.
            App.Write("sensorslist.conf", Enumerable.Range(1, 30).SelectMany(i => App.Sensor(i, "S" + i, "NLOW=40")).ToArray());
            using (App app = new App())
            {
                Assert.Equal(30, Grid(app, "dataGridView1", 3).Length);
                // Both save paths, from the grid and from the struct, must write all thirty
                // records; the grid save must also end with the closing tag.
                Assert.True((bool)app.Call("SaveSensorsConfListFromGrid"));
                string conf = App.Read("sensorslist.conf");
                Assert.Equal(30, conf.Split('\n').Count(l => l.StartsWith("NLOW=40")));
                Assert.EndsWith("</sensors>\n", conf);
                Assert.True((bool)app.Call("SaveSensorsConfListFromStruct"));
                Assert.Equal(30, App.Read("sensorslist.conf").Split('\n').Count(l => l.StartsWith("NLOW=40")));
            }
        }

        [Fact]
        public void NotifySettings_SetInGridAndCheckBoxes_AreSavedAndLoadedBack()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic").Concat(App.Sensor(0x1F, "Garage")).ToArray());
            using (App app = new App())
            {
                // Selecting row 1 titles the group box Garage, so the check boxes clicked next
                // apply to that sensor only; after the reload row 0 is still disabled.
                Enter(app, "tabPage13", "dataGridViewNotify", 1);
                Assert.Equal("Garage", app.Get<GroupBox>("groupBoxNotify").Text);
                app.Click("checkBoxNotifySensorEnable");
                app.Click("checkBoxNotifyStateChange");
                app.Click("checkBoxNotifyCount2");
                DataGridView grid = app.Get<DataGridView>("dataGridViewNotify");
                grid.Rows[1].Cells[3].Value = "50";
                grid.Rows[1].Cells[4].Value = "85";
                app.Get<TextBox>("txtEmailSendTo").Text = " me@example.com ";

                // cmdSaveNotify's steps, without the message box of SaveReloadSensorStruct
                SetField(app, "g_sSendToEmailAddr", app.Get<TextBox>("txtEmailSendTo").Text.Trim());
                app.Call("SaveAppConfig");
                // Runs before the struct save, so the 50 and 85 typed into the grid are among the
                // values saved and read back below.
                app.Call("UpdateSensorConfListFromNotifyGrid");
                app.Call("SaveSensorsConfListFromStruct");
            }
            using (App app = new App())
            {
                Assert.Equal("me@example.com", app.Get<TextBox>("txtEmailSendTo").Text);
                // A3's low and high were never set and load back as 0.
                Assert.Equal(new[] { "1|A3|Attic|0|0", "2|1F|Garage|50|85" }, Grid(app, "dataGridViewNotify", 5));
                Enter(app, "tabPage13", "dataGridViewNotify", 0);
                Assert.False(app.Get<CheckBox>("checkBoxNotifySensorEnable").Checked);
                Enter(app, "tabPage13", "dataGridViewNotify", 1);
                Assert.True(app.Get<CheckBox>("checkBoxNotifySensorEnable").Checked);
                Assert.True(app.Get<CheckBox>("checkBoxNotifyStateChange").Checked);
                Assert.True(app.Get<CheckBox>("checkBoxNotifyCount2").Checked);
            }
        }

        [Fact]
        public void MailAccount_IsSavedWithEncodedPassword_AndLoadedBackAtStart()
        {
            App.Fresh();
            using (App app = new App())
            {
                app.Get<TextBox>("txtAccountEmailAddr").Text = "me@example.com";
                app.Get<TextBox>("txtAccountPwd").Text = "mySecret99";
                app.Get<TextBox>("txtAccountEmailServer").Text = "mail.example.com";
                app.Get<TextBox>("txtAccountEmailServerPort").Text = "2525";
                app.Click("checkBoxMailSSL");
                app.Click("cmdAccountSave");
            }
            string conf = App.Read("account.conf");
            // The AEP line holds the password in encoded form; the plain text must not appear
            // anywhere in the file.
            Assert.Contains("AEP,@@@@880000", conf);
            Assert.DoesNotContain("mySecret99", conf);
            using (App app = new App())
            {
                Assert.Equal("me@example.com", app.Get<TextBox>("txtAccountEmailAddr").Text);
                // The second App decodes the AEP line back into the password box.
                Assert.Equal("mySecret99", app.Get<TextBox>("txtAccountPwd").Text);
                Assert.Equal("mail.example.com", app.Get<TextBox>("txtAccountEmailServer").Text);
                Assert.Equal("2525", app.Get<TextBox>("txtAccountEmailServerPort").Text);
                Assert.True(app.Get<CheckBox>("checkBoxMailSSL").Checked);
            }
        }

        /// <summary>
        /// Returns the text after "AEP," on the one line that starts with it, or an empty string
        /// before any save has created account.conf; Single throws if the file holds no such line
        /// or several.
        /// </summary>
        private static string EncodedPassword()
        {
            return System.IO.File.Exists(System.IO.Path.Combine(App.Dir, "account.conf")) ? App.Read("account.conf").Split('\n').Single(l => l.StartsWith("AEP,")).Substring(4) : "";
        }

        [Fact]
        public void MailAccount_PasswordWhoseEncodingHoldsCommaOrEquals_LoadsBackWhole()
        {
            App.Fresh();
            using (App app = new App())
            {
                app.Get<TextBox>("txtAccountPwd").Text = "mySecret99";
                // the encoding starts from two random characters: save until it holds ',' or '='
                for (int i = 0; i < 300 && !EncodedPassword().Any(c => c == ',' || c == '='); i++)
                    app.Click("cmdAccountSave");
            }
            // Fails when 300 saves gave no encoding holding ',' or '=', characters that also
            // separate key from value in these conf files (AEP, here, key=value in app.conf); a
            // hit then proves the load does not cut the value at them.
            Assert.Contains(EncodedPassword(), c => c == ',' || c == '=');
            using (App app = new App())
            {
                Assert.Equal("mySecret99", app.Get<TextBox>("txtAccountPwd").Text);
            }
        }

        [Fact]
        public void ExpansionLabels_AreSavedAndLoadedBackAtStart()
        {
            App.Fresh();
            using (App app = new App())
            {
                app.Get<TextBox>("txtExpR1Label").Text = "Pump";
                app.Get<TextBox>("txtExpR4Label").Text = "Fan";
                app.Get<TextBox>("txtExpIn2Label").Text = "Door";
                app.Get<ComboBox>("comboIn2House").SelectedItem = "C";
                app.Get<ComboBox>("comboIn2Unit").SelectedItem = "7";
                app.Call("SaveExpLabelsToFile");   // cmdExpLabels' save; its send ends in a message box
            }
            using (App app = new App())
            {
                Assert.Equal("Pump", app.Get<TextBox>("txtExpR1Label").Text);
                Assert.Equal("Fan", app.Get<TextBox>("txtExpR4Label").Text);
                Assert.Equal("Door", app.Get<TextBox>("txtExpIn2Label").Text);
                Assert.Equal("C", app.Get<ComboBox>("comboIn2House").SelectedItem);
                Assert.Equal("7", app.Get<ComboBox>("comboIn2Unit").SelectedItem);
                // comboIn1House was never set and loads back as its single-space item, so an unset
                // input does not pick up input 2's house.
                Assert.Equal(" ", app.Get<ComboBox>("comboIn1House").SelectedItem);
            }
        }
    }
}
