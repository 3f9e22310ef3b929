using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace WebIO_TM
{
    /// <summary>
    /// Receives the WebIO board's UDP datagrams on a background thread and hands each one to
    /// Form1's callback as ("ip:port" of the sender, the datagram's bytes), on the form's own
    /// thread once its window exists, since the callback changes its lists.
    /// </summary>
    internal class CUDPServer
    {
        private Form1.CallBack m_oCallBack;
        private UdpClient m_oUdp;
        private Thread m_oThread;

        public CUDPServer(Form1.CallBack oCallBack)
        {
            m_oCallBack = oCallBack;
        }

        public void UDPServerStart(int iPort)
        {
            m_oUdp = new UdpClient(iPort);
            m_oThread = new Thread(ReceiveLoop);
            m_oThread.IsBackground = true;
            m_oThread.Start();
        }

        public void UDPServerStop()
        {
            m_oUdp.Close();
            m_oThread.Join(1000);
        }

        private void ReceiveLoop()
        {
            IPEndPoint oSender = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                while (true)
                {
                    byte[] baData = m_oUdp.Receive(ref oSender);
                    Control oForm = m_oCallBack.Target as Control;
                    if (oForm != null && oForm.IsHandleCreated)
                        oForm.BeginInvoke(m_oCallBack, oSender.ToString(), baData);
                    else
                        m_oCallBack(oSender.ToString(), baData);
                }
            }
            catch (SocketException)
            {
                // the socket was closed by UDPServerStop
            }
            catch (ObjectDisposedException)
            {
            }
        }
    }
}
