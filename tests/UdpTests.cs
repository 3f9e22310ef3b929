/*
 * Sends UDP packets built by App to the running form and checks what it shows and logs.
 * Temperature readings land in the sensor data list and SensorEvent.log, and board, expansion and
 * WebIO packets add rows to the events list. Each test waits with App.WaitFor until the form has
 * handled a packet before asserting.
 */
using System.Linq;
using System.Text;
using Xunit;

namespace WebIO_TM.Tests
{
    public class UdpTests
    {
        [Fact]
        public void TemperaturePacket_ShowsInSensorDataAndSensorLog()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic"));
            using (App app = new App())
            {
                // 21.5 C shows as 70.7 F (21.5 x 1.8 + 32); the name Attic comes from
                // sensorslist.conf by id A3.
                App.Send(App.Temperature(0xA3, 21.5, channel: 2, humidity: 45));

                Assert.True(App.WaitFor(() => app.Rows("listViewSensorData").Length == 1));
                // The first 23 characters cover id, channel, name, Fahrenheit, Celsius and
                // humidity; the columns after them are not compared.
                Assert.Equal("A3|2|Attic|70.7|21.5|45", app.Rows("listViewSensorData")[0].Substring(0, 23));
                Assert.Equal("127.0.0.1", app.Get<System.Windows.Forms.Label>("lbWebIOIP").Text);
                // The log line puts Celsius before Fahrenheit, the reverse of the list.
                Assert.Contains(",A3,2,21.5,70.7,45", App.Read("SensorEvent.log"));
            }
        }

        [Fact]
        public void TemperaturePacket_ChecksumMustMatchUnlessSpace_AndSignMakesItNegative()
        {
            App.Fresh();
            using (App app = new App())
            {
                byte[] bad = App.Temperature(0x1F, 20);
                // Changing byte 13 makes the 1F packet be dropped, while a space in that byte is
                // accepted, as the single 2E row shows; -3.5 C gives 25.7 F.
                bad[13]++;
                App.Send(bad);
                byte[] none = App.Temperature(0x2E, -3.5);
                none[13] = (byte)' ';
                App.Send(none);

                Assert.True(App.WaitFor(() => app.Rows("listViewSensorData").Length == 1));
                // Pumping again after the first row gives the dropped packet a chance to show up
                // if it were handled late.
                App.Pump();
                Assert.Single(app.Rows("listViewSensorData"));
                Assert.StartsWith("2E|1||25.7|-3.5|", app.Rows("listViewSensorData")[0]);
            }
        }

        [Fact]
        public void BoardInfoExpansionAndWebIOPackets_GiveTheirEvents_ShortOnesAreIgnored()
        {
            App.Fresh();
            using (App app = new App())
            {
                App.Send(new byte[] { (byte)'K', (byte)'I', 0x0A, 0x0B, 0x0C, (byte)'M', 192, 168, 1, 50, 4, 1, 5 });
                App.Send(new byte[] { (byte)'E', (byte)'I', 0x0A, 0x0B, 0x0C, 0x05, 0x0A });
                App.Send(new byte[] { (byte)'K', (byte)'I', 0x0A, 0x0B, 0x0C, (byte)'X', 192, 168, 1, 50, 4, 1, 5 });
                App.Send(new byte[] { (byte)'E', (byte)'X', 0x0A, 0x0B, 0x0C, 0x05, 0x0A });
                App.Send(new byte[] { (byte)'R', (byte)'W', (byte)'e', (byte)'b', (byte)'I', (byte)'O' });
                App.Send(Encoding.ASCII.GetBytes("?WebIO here"));

                Assert.True(App.WaitFor(() => app.Get<System.Windows.Forms.TextBox>("txtIP").Text == "127.0.0.1"));
                // Keeps each row from its first '|' on, dropping the first column; rows run newest
                // first, and only the KI packet with 'M', the EI packet and the RWebIO packet add
                // events.
                string[] events = app.Rows("listViewEvents").Select(r => r.Substring(r.IndexOf('|'))).ToArray();
                Assert.Equal(new[] {
                    "|UDP|WebIO IP: 127.0.0.1",
                    "|UDP|WebIO ID:0A:0B:0C,Inputs:LHLH,Relays:BABA",
                    "|UDP|WebIO ID:0A:0B:0C,IP:192.168.1.50,Version:4.1.5",
                    "|app|startup" }, events);
            }
        }
    }
}
