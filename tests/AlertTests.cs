/*
 * Tests mail and alerts end to end. Each test starts the real Form1 through App with a fresh
 * app.conf and points the mail account at a local Listener that speaks SMTP. It feeds readings in
 * as UDP datagrams, then reads the results from the form's event and sensor-data lists and from
 * the mails the listener records.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class AlertTests
    {
        private const int SmtpPort = 2525;

        private static void MailAccount()
        {
            App.Write("account.conf", "confversion=1.00", "<accountconf>", "AEA,me@example.com", "AEP,pwd", "AES,127.0.0.1", "AESP," + SmtpPort, "ASSL,False", "</accountconf>");
        }

        private static int Alerts(App app, string sensorId)
        {
            // The space after the ID keeps one sensor's count from taking the rows of another
            // whose ID starts with the same text.
            return app.Rows("listViewEvents").Count(r => r.Contains("|alert|sensor " + sensorId + " "));
        }

        [Fact]
        public void TestEmail_GoesThroughAccountsSmtpServer_OnlyWithNotificationOn()
        {
            App.Fresh("emailsendto=you@example.com");
            MailAccount();
            using (Listener smtp = Listener.Smtp(SmtpPort))
            using (App app = new App())
            {
                // cmdTestEmail's mail, without its message box
                Assert.False((bool)app.Call("SendEmail", "you@example.com", "WebIO Temperature Monitor Test", "test"));
                // With notification off, SendEmail returns false and logs this row instead of
                // connecting.
                Assert.Contains(app.Rows("listViewEvents"), r => r.EndsWith("|email|Notification Disabled"));

                app.Click("checkNotifyOn");
                Assert.True((bool)app.Call("SendEmail", app.Get<TextBox>("txtEmailSendTo").Text, "WebIO Temperature Monitor Test", "test"));

                string mail = smtp.Wait(1).Single();
                Assert.Contains("MAIL FROM:<me@example.com>", mail);
                Assert.Contains("RCPT TO:<you@example.com>", mail);
                Assert.Contains("Subject: WebIO Temperature Monitor Test", mail);

                smtp.Dispose();   // no server: the send fails
                Assert.False((bool)app.Call("SendEmail", "you@example.com", "WebIO Temperature Monitor Test", "test"));
            }
        }

        [Fact]
        public void ReadingOutsideAlertRange_MailsAnAlert_AtMostOnceAnHour()
        {
            App.Fresh("emailsendto=you@example.com");
            MailAccount();
            // The limits are 50 and 80. 30 °C is 86 °F and 31 °C is 87.8 °F, so both readings are
            // high.
            App.Write("sensorslist.conf", App.Sensor(0xA3, "Attic", "NENABLE=True NLOW=50 NHIGH=80"));
            using (Listener smtp = Listener.Smtp(SmtpPort))
            using (App app = new App())
            {
                app.Click("checkNotifyOn");
                App.Send(App.Temperature(0xA3, 30));
                App.Send(App.Temperature(0xA3, 31));

                string mail = smtp.Wait(1).Single();
                Assert.Contains("Subject: WebIO Temperature Sensor Alert", mail);
                Assert.Contains("Sensor A3 Attic= 86F", mail);
                // Waiting for 87.8 shows that the second high reading was handled. Half a second
                // later the listener must still hold one mail, since that reading falls within the
                // hour of the first alert. An ms of 0 makes Wait check only once.
                Assert.True(App.WaitFor(() => app.Rows("listViewSensorData").Any(r => r.Contains("|87.8|"))));
                App.WaitFor(() => false, 500);
                Assert.Single(smtp.Wait(2, 0));
                Assert.Equal(1, Alerts(app, "A3"));
            }
        }

        [Fact]
        public void AlertOptions_TwoReadingsAndStateChangeOnly_HoldBackRepeatedAlerts()
        {
            App.Fresh();
            App.Write("sensorslist.conf", App.Sensor(0xA1, "Plain", "NENABLE=True NLOW=50 NHIGH=80")
                .Concat(App.Sensor(0xA2, "Twice", "NENABLE=True NLOW=50 NHIGH=80 NONCOUNT=2"))
                .Concat(App.Sensor(0xA3, "Change", "NENABLE=True NLOW=50 NHIGH=80 NONCHANGE=True"))
                .Concat(App.Sensor(0xA4, "Off", "NENABLE=False NLOW=50 NHIGH=80")).ToArray());
            using (App app = new App())
            {
                // Each round clears the alert times so that only NONCOUNT and NONCHANGE can hold
                // an alert back. It then waits until A4, sent last, shows the value; the wait's
                // result is not checked.
                Action<double> readAll = c =>
                {
                    for (int i = 1; i <= 4; i++) CSensors.m_oaSensors[i].dtAlertDateTime = DateTime.MinValue;   // an hour has gone by
                    foreach (int id in new[] { 0xA1, 0xA2, 0xA3, 0xA4 }) App.Send(App.Temperature(id, c));
                    App.WaitFor(() => app.Rows("listViewSensorData").Any(r => r.StartsWith("A4|") && r.Contains("|" + c + "|")));
                };
                readAll(30);   // high
                // After one high reading, A2 still needs a second one, and A4 is disabled.
                Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { "A1", "A2", "A3", "A4" }.Select(s => Alerts(app, s)));
                readAll(31);   // high again
                // A2 alerts on its second high reading, while A3, already high, stays silent.
                Assert.Equal(new[] { 2, 1, 1, 0 }, new[] { "A1", "A2", "A3", "A4" }.Select(s => Alerts(app, s)));
                readAll(20);   // in range: counts cleared
                readAll(5);    // low
                // 5 °C is 41 °F, below 50. A3 alerts on the change to low. A2's count was cleared
                // by the in-range reading, and it has only one low reading so far.
                Assert.Equal(new[] { 3, 1, 2, 0 }, new[] { "A1", "A2", "A3", "A4" }.Select(s => Alerts(app, s)));
            }
        }
    }
}
