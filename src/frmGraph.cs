/*
 * Samples four temperatures every two seconds into parallel per-slot arrays and draws them as line
 * charts that share one vertical scale. The constructor builds one CGraphData per slot from CApp's
 * IDs, names and enable flags and starts the timer. Each tick writes CApp.Temp1 to Temp4 into the
 * same index of every slot, advances the shared point count and calls Invalidate, so OnPaint
 * redraws from that count. The timer is created in components, so Dispose disposes it with the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebIO_TM
{
    /// <summary>
    /// Graphs the temperatures of graph slots 1 to 4 over time. cmdGraph_Click fills the slots in
    /// CApp, GraphUpdate keeps CApp.Temp1 to Temp4 current, and each timer tick takes them into
    /// one CGraphData per slot. Closing the window lets the Graph button open it again.
    /// </summary>
    public class frmGraph : Form
    {
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private Timer timerGraph;
        private CGraphData[] m_oaGraph = new CGraphData[4];
        private Color[] m_caLineColor = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange };
        private int m_iPoints = 0;   // points stored so far in each slot
        /// <summary>
        /// Counts every tick since the form opened and is stored with each point; unlike m_iPoints
        /// it keeps rising once the window is full.
        /// </summary>
        private int m_iTick = 0;

        public frmGraph()
        {
            Text = "WebIO TM Graph";
            ClientSize = new Size(760, 400);
            BackColor = Color.White;
            DoubleBuffered = true;

            m_oaGraph[0] = NewGraphData(CApp.Temp1ID, CApp.Sensor1Name, CApp.GraphS1Enable);
            m_oaGraph[1] = NewGraphData(CApp.Temp2ID, CApp.Sensor2Name, CApp.GraphS2Enable);
            m_oaGraph[2] = NewGraphData(CApp.Temp3ID, CApp.Sensor3Name, CApp.GraphS3Enable);
            m_oaGraph[3] = NewGraphData(CApp.Temp4ID, CApp.Sensor4Name, CApp.GraphS4Enable);

            timerGraph = new Timer(components);
            timerGraph.Interval = 2000;
            timerGraph.Tick += new EventHandler(timerGraph_Tick);
            timerGraph.Start();

            FormClosed += new FormClosedEventHandler(frmGraph_FormClosed);
        }

        private CGraphData NewGraphData(int iID, string sName, bool bEnabled)
        {
            CGraphData oGraph = new CGraphData();
            oGraph.initDataPoints();
            oGraph.SensorID = iID;
            oGraph.SensorName = sName;
            oGraph.SensorEnabled = bEnabled;
            return oGraph;
        }

        private void timerGraph_Tick(object sender, EventArgs e)
        {
            double[] daTemp = { CApp.Temp1, CApp.Temp2, CApp.Temp3, CApp.Temp4 };
            string sDT = DateTime.Now.ToLongTimeString();
            // iLast, taken from slot 0 for every slot, is the last usable index. The shift copies
            // iLast items from index 1, and a write can land at index iLast, so each array must
            // hold DPLength + 1 entries and the window keeps that many points.
            int iLast = m_oaGraph[0].DPLength;

            m_iTick++;
            for (int s = 0; s < m_oaGraph.Length; s++)
            {
                CGraphData oGraph = m_oaGraph[s];
                int i = m_iPoints;
                // m_iPoints only reaches iLast + 1, so this holds once the window is full. With
                // DPLength 100, ticks 1 to 101 write indices 0 to 100, and from tick 102 every
                // array moves left by one and index 100 takes the new point.
                if (m_iPoints > iLast)
                {
                    // full: the oldest point goes and the new one is added at the end
                    Array.Copy(oGraph.Temperature, 1, oGraph.Temperature, 0, iLast);
                    Array.Copy(oGraph.DataReading, 1, oGraph.DataReading, 0, iLast);
                    Array.Copy(oGraph.Tick, 1, oGraph.Tick, 0, iLast);
                    Array.Copy(oGraph.DateTimeStr, 1, oGraph.DateTimeStr, 0, iLast);
                    i = iLast;
                }
                oGraph.Temperature[i] = daTemp[s];
                oGraph.Tick[i] = m_iTick;
                oGraph.DateTimeStr[i] = sDT;
                // 999 is no reading yet
                oGraph.DataReading[i] = oGraph.SensorEnabled && daTemp[s] != 999;
            }
            // This runs once per tick after all slots are written, so every slot stays at the same
            // count.
            if (m_iPoints <= iLast) m_iPoints++;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The margins are 60 left, 40 top, 20 right and 40 bottom. At the starting 760 x 400
            // client size the plot runs from (60, 40) to (740, 360).
            Rectangle rPlot = new Rectangle(60, 40, ClientSize.Width - 80, ClientSize.Height - 80);
            double dMin = double.MaxValue;
            double dMax = double.MinValue;

            g.DrawRectangle(Pens.Black, rPlot);

            // legend: one entry per enabled slot
            int x = rPlot.Left;
            for (int s = 0; s < m_oaGraph.Length; s++)
            {
                if (!m_oaGraph[s].SensorEnabled) continue;
                using (Pen oPen = new Pen(m_caLineColor[s], 2))
                {
                    g.DrawLine(oPen, x, 20, x + 20, 20);
                }
                g.DrawString(m_oaGraph[s].SensorName, Font, Brushes.Black, x + 24, 13);
                // Each entry takes 40 pixels plus the name's width: 20 for the sample line, a 4
                // pixel gap before the name and 16 after it. The + "" makes a null name measure as
                // empty.
                x += 40 + (int)g.MeasureString(m_oaGraph[s].SensorName + "", Font).Width;
            }

            for (int s = 0; s < m_oaGraph.Length; s++)
            {
                for (int i = 0; i < m_iPoints; i++)
                {
                    if (!m_oaGraph[s].DataReading[i]) continue;
                    dMin = Math.Min(dMin, m_oaGraph[s].Temperature[i]);
                    dMax = Math.Max(dMax, m_oaGraph[s].Temperature[i]);
                }
            }
            // If no slot has a valid point, dMin is still MaxValue and dMax is still MinValue.
            // This also covers m_iPoints being 0, so the time label below can index m_iPoints - 1.
            if (dMin > dMax)
            {
                g.DrawString("No readings yet", Font, Brushes.Gray, rPlot.Left + 10, rPlot.Top + 10);
                return;
            }
            // Rounding out to whole degrees with one degree spare on each side keeps dMax - dMin
            // at 2 or more, so the y scaling never divides by zero. Readings from 71.3 to 74.8
            // give a scale of 70 to 76.
            dMin = Math.Floor(dMin) - 1;
            dMax = Math.Ceiling(dMax) + 1;
            g.DrawString(dMax + " F", Font, Brushes.Black, 4, rPlot.Top);
            g.DrawString(dMin + " F", Font, Brushes.Black, 4, rPlot.Bottom - 12);
            // Time labels come from slot 0 alone, because every slot gets the same time string at
            // the same index.
            g.DrawString(m_oaGraph[0].DateTimeStr[0], Font, Brushes.Black, rPlot.Left, rPlot.Bottom + 4);
            g.DrawString(m_oaGraph[0].DateTimeStr[m_iPoints - 1], Font, Brushes.Black, rPlot.Right - 60, rPlot.Bottom + 4);

            for (int s = 0; s < m_oaGraph.Length; s++)
            {
                using (Pen oPen = new Pen(m_caLineColor[s], 2))
                using (SolidBrush oBrush = new SolidBrush(m_caLineColor[s]))
                {
                    PointF pPrev = PointF.Empty;
                    bool bPrev = false;
                    for (int i = 0; i < m_iPoints; i++)
                    {
                        if (!m_oaGraph[s].DataReading[i])
                        {
                            bPrev = false;
                            continue;
                        }
                        // x spreads the points evenly across the width, and y maps dMin to the
                        // bottom and dMax to the top. With 3 points on a 680 wide plot, x offsets
                        // are 0, 340 and 680. A reading of 73 on a 70 to 76 scale over 320 pixels
                        // sits 160 up, at y 200. Max(..., 1) puts a lone point at the left edge.
                        PointF p = new PointF(rPlot.Left + (float)i * rPlot.Width / Math.Max(m_iPoints - 1, 1),
                                              rPlot.Bottom - (float)((m_oaGraph[s].Temperature[i] - dMin) / (dMax - dMin) * rPlot.Height));
                        // A point at the start or after a gap gets a 4 pixel dot, since no line
                        // leads to it. A disabled slot never has readings, so it draws nothing.
                        if (bPrev) g.DrawLine(oPen, pPrev, p);
                        else g.FillEllipse(oBrush, p.X - 2, p.Y - 2, 4, 4);
                        pPrev = p;
                        bPrev = true;
                    }
                }
            }
        }

        private void frmGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            CApp.bGraphOpen = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
