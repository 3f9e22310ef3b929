/*
 * Drives the form's HTTP jobs against a local Listener that stands in for the board and records
 * each request line it receives. Each test starts from App.Fresh and opens the Listener before the
 * App. It then asserts on the request lines, on what the form shows and on the conf files written.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    /// <summary>The jobs that talk to the board over HTTP, each with a listener of the test's own in the board's place.</summary>
    public class BoardTests
    {
        /// <summary>
        /// Passed as wipport to App.Fresh and used as the Listener's port, so X10 and automation
        /// requests reach the Listener; the version lookup, with no wipport set, goes to port 80.
        /// </summary>
        private const int WipPort = 8081;

        [Fact]
        public void FindVersion_ReadsVersionTagFromIndexPageOnPort80_AndSavesAppConf()
        {
            App.Fresh();
            using (Listener board = Listener.Http(80, "<html><title>WebIO</title><version>V4.01.05-20131</version></html>"))
            using (App app = new App())
            {
                app.Get<TextBox>("txtIP").Text = "127.0.0.1";
                app.Click("cmdFindVersion");

                // Single throws if the lookup sent no request or several, so this also checks that
                // exactly one was made.
                Assert.Equal("GET /index.htm HTTP/1.1", board.Wait(1).Single());
                Assert.Equal("V4.01.05-20131", app.Get<TextBox>("txtWebIOversion").Text);
                Assert.Contains("wip=127.0.0.1\nwipverified=True\n", App.Read("app.conf"));
                // TCPHttpCall returns the raw reply with its headers, so the page body follows the
                // blank line (CRLF CRLF) that ends the HTTP headers.
                Assert.EndsWith("\r\n\r\n<html><title>WebIO</title><version>V4.01.05-20131</version></html>", new CNetTools().TCPHttpCall("127.0.0.1", "index.htm"), System.StringComparison.Ordinal);
            }
        }

        [Fact]
        public void TestX10_SendsA1OnThenA1Off_ToWipport()
        {
            // wpsc=1234 is sent as userpass; with no wpsc, as in the automation test, userpass
            // stays empty.
            App.Fresh("wip=127.0.0.1", "wipport=" + WipPort, "wpsc=1234");
            using (Listener board = Listener.Http(WipPort))
            using (App app = new App())
            {
                app.Click("cmdTestWebIOX10");
                Assert.Equal("Test A1-Off", app.Get<Button>("cmdTestWebIOX10").Text);
                app.Click("cmdTestWebIOX10");
                Assert.Equal("Test A1-On", app.Get<Button>("cmdTestWebIOX10").Text);

                // Split(' ')[1] takes the path from a request line such as "GET /webiox10.spi?...
                // HTTP/1.1"; the first click sends cmd=2, the second cmd=3.
                Assert.Equal(new[] {
                    "/webiox10.spi?house=A&unit=1&cmd=2&X10event=1&userpass=1234",
                    "/webiox10.spi?house=A&unit=1&cmd=3&X10event=1&userpass=1234" }, board.Wait(2).Select(r => r.Split(' ')[1]));
            }
        }

        [Fact]
        public void AutomationRun_ReadingCrossingEnabledValues_SendsThatListOncePerCrossing()
        {
            App.Fresh("wipport=" + WipPort);
            // ALOW and AHIGH set 40 F and 80 F bounds; the sends below trace triggers 3, 2 and 1
            // to the high, in-range and low readings: 30 C = 86 F fires both trigger-3 commands in
            // ORDER 1 then 2, and 2 C = 35.6 F fires the trigger-1 one.
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic", "ALOW=40 AHIGH=80 AHIGHENABLE=True ALOWENABLE=True"));
            App.Write("sensorauto.conf", AutomationTests.Command(0xA3, 3, 1, "B", "2", "2", "On", "fan")
                .Concat(AutomationTests.Command(0xA3, 3, 2, "B", "3", "2", "On", "vent"))
                .Concat(AutomationTests.Command(0xA3, 2, 1, "D", "1", "2", "On", "range"))
                .Concat(AutomationTests.Command(0xA3, 1, 1, "B", "2", "3", "Off", "fan off")).ToArray());
            using (Listener board = Listener.Http(WipPort))
            using (App app = new App())
            {
                App.Send(App.Temperature(0xA3, 30));     // 86 F: high
                App.Send(App.Temperature(0xA3, 31));     // still high: no command
                App.Send(App.Temperature(0xA3, 15));     // 59 F: range, not enabled
                App.Send(App.Temperature(0xA3, 2));      // 35.6 F: low

                string[] sent = board.Wait(3, 15000).Select(r => r.Split(' ')[1]).ToArray();
                Assert.Equal(new[] {
                    "/webiox10.spi?house=B&unit=2&cmd=2&X10event=1&userpass=",
                    "/webiox10.spi?house=B&unit=3&cmd=2&X10event=1&userpass=",
                    "/webiox10.spi?house=B&unit=2&cmd=3&X10event=1&userpass=" }, sent);
                Assert.True(App.WaitFor(() => app.Rows("listViewEvents").Count(r => r.Contains("|Automation|")) == 3));
                Assert.Contains(app.Rows("listViewEvents"), r => r.EndsWith("|Automation|A3,B2-Off,fan off"));
            }
        }
    }
}
