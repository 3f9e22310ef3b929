using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One Form1 at a time: it holds the UDP port, and CSensors and CApp are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebIO_TM.Tests
{
    /// <summary>
    /// The real Form1, made as Program makes it. The console runner runs from the tests' output
    /// folder, so that folder is Application.StartupPath, where the program keeps its files.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public const int UdpPort = 4041;
        public static readonly string Dir = Application.StartupPath;
        public readonly Form1 Form;

        /// <summary>Removes the files of earlier runs and writes app.conf with the test's UDP port and the lines given.</summary>
        public static void Fresh(params string[] appConf)
        {
            foreach (string f in Directory.GetFiles(Dir).Where(f => f.EndsWith(".conf") || f.EndsWith(".log") || f.EndsWith(".txt")))
                File.Delete(f);
            Write("app.conf", new[] { "udpserverport=" + UdpPort }.Concat(appConf).ToArray());
        }

        public static void Write(string name, params string[] lines) { File.WriteAllLines(Path.Combine(Dir, name), lines); }
        public static string Read(string name) { return File.ReadAllText(Path.Combine(Dir, name)); }

        public App()
        {
            // each start is a new process's: the program's static state as its initializers make it
            typeof(CSensors).TypeInitializer.Invoke(null, null);
            typeof(CApp).TypeInitializer.Invoke(null, null);
            Form = new Form1();
            Form.Show();
            Pump();
        }

        /// <summary>The control Form1 holds in the field of that name.</summary>
        public T Get<T>(string name) where T : Control
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return typeof(Form1).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
        }

        public static object Raise(object sender, string onEvent, EventArgs e)
        {
            return sender.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(sender, new object[] { e });
        }

        /// <summary>Raises the control's Click, whichever tab it is on.</summary>
        public void Click(string name) { Raise(Get<Control>(name), "OnClick", EventArgs.Empty); Pump(); }

        public string[] Rows(string listView)
        {
            return Get<ListView>(listView).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        public static void Send(byte[] datagram)
        {
            using (UdpClient u = new UdpClient()) u.Send(datagram, datagram.Length, "127.0.0.1", UdpPort);
        }

        /// <summary>Pumps the form's messages until done() holds. The UDP thread changes the lists
        /// meanwhile, so a read that meets a change is tried again.</summary>
        public static bool WaitFor(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                try
                {
                    if (done()) return true;
                }
                catch (InvalidOperationException) { }
                catch (ArgumentOutOfRangeException) { }
                Thread.Sleep(20);
            } while (DateTime.Now < end);
            return false;
        }

        public static void Pump() { WaitFor(() => false, 50); }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close();
            Form.Dispose();
            Pump();
        }

        /// <summary>A 'T' datagram as the board sends it: sensor ID as two nibbles, byte 13 the sum of bytes 1 to 12.</summary>
        public static byte[] Temperature(int sensorId, double celsius, int channel = 1, int humidity = 40)
        {
            int tenths = (int)Math.Round(Math.Abs(celsius) * 10);
            byte[] b = { (byte)'T', 0x12, 0x34, 0x56, (byte)channel, (byte)(celsius < 0 ? '-' : '+'), (byte)(tenths / 10), (byte)(tenths % 10),
                         (byte)humidity, (byte)(sensorId >> 4), (byte)(sensorId & 15), 0, 0, 0 };
            for (int i = 1; i < 13; i++) b[13] += b[i];
            return b;
        }

        /// <summary>sensorslist.conf lines for one sensor.</summary>
        public static string[] Sensor(int id, string name, string extra = "")
        {
            return new[] { "ID=" + id, "IDH=" + id.ToString("X2"), "NAME=" + name }.Concat(extra.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }
    }

    /// <summary>A listener on 127.0.0.1 that records what it is sent and answers each connection once.</summary>
    internal sealed class Listener : IDisposable
    {
        private readonly TcpListener m_oListener;
        public readonly List<string> Received = new List<string>();

        /// <summary>talk holds one conversation and returns what to record of it.</summary>
        public Listener(int port, Func<StreamReader, StreamWriter, string> talk)
        {
            m_oListener = new TcpListener(IPAddress.Loopback, port);
            m_oListener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient c = m_oListener.AcceptTcpClient())
                        {
                            NetworkStream s = c.GetStream();
                            StreamWriter w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" };
                            string got = talk(new StreamReader(s), w);
                            lock (Received) Received.Add(got);
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>An HTTP server that records each request line and answers with the body given.</summary>
        public static Listener Http(int port, string body = "OK")
        {
            return new Listener(port, (r, w) =>
            {
                string request = r.ReadLine();
                while (r.ReadLine() != "") { }
                w.Write("HTTP/1.0 200 OK\r\nContent-Type: text/html\r\nConnection: close\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
                return request;
            });
        }

        /// <summary>An SMTP server without AUTH that records each message's envelope and text.</summary>
        public static Listener Smtp(int port)
        {
            return new Listener(port, (r, w) =>
            {
                StringBuilder mail = new StringBuilder();
                w.WriteLine("220 test");
                for (string line = r.ReadLine(); line != null && !line.StartsWith("QUIT"); line = r.ReadLine())
                {
                    mail.AppendLine(line);
                    if (line.StartsWith("DATA"))
                    {
                        w.WriteLine("354 go on");
                        for (line = r.ReadLine(); line != "."; line = r.ReadLine()) mail.AppendLine(line);
                    }
                    w.WriteLine("250 ok");
                }
                w.WriteLine("221 bye");
                return mail.ToString();
            });
        }

        public string[] Wait(int count, int ms = 8000)
        {
            App.WaitFor(() => { lock (Received) return Received.Count >= count; }, ms);
            lock (Received) return Received.ToArray();
        }

        public void Dispose() { m_oListener.Stop(); }
    }
}
