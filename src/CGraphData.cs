using System;

namespace WebIO_TM
{
	internal class CGraphData
	{
        public int DPLength = 740;		// no need for 24 h, also NOTE if at 2s sets out total 24h to 600 samples, at 1s sets it out for 12h samples
        public bool[] DataReading = new Boolean[741]; // [i]=>true ok to graph, ===> intial false and if never loaded then not graphed
		//--------------
		public double[] Temperature = new double[741];
		public int[]	Tick 		= new int[741];
		public string[] DateTimeStr = new string[741];

		public int	SensorID	= 0;
		public bool	SensorEnabled;
		public string SensorName;
		//---------------------
		public void initDataPoints()  // reset Plots ???use buffers and try to lead each time from this
		{  // TEST CASE, no negative value, e.g. celcius, until we know each input is of the same type, we will need a magnitude for that
			for (int i = 0; i <= DPLength; i++)
			{
				Temperature[i] = 999;
				Tick[i] = 0;
				DataReading[i] = false;
			}
		}
    }
}
