using System.Windows.Forms;

namespace WebIO_TM
{
    /// <summary>
    /// Values shared by Form1, frmAutomation and frmGraph.
    /// </summary>
    internal static class CApp
    {
        public static string m_sFilepath = "";
        // Must name the same file as Form1.m_sSensorsAutoFilename: both forms read and write it.
        public static string m_sSensorsAutoFilename = "sensorauto.conf";
        public static string m_sSensorsAutoFilePathName = "";
        public static string m_sExpLabelsConfFilename = Application.StartupPath + "\\" + "explabels.conf";

        public static CSensors.structSensor[] SensorArray = new CSensors.structSensor[CSensors.MAX_SENSORS + 1];

        // Graph slots 1 to 4, filled by cmdGraph_Click and kept current by GraphUpdate.
        // 999 means no reading yet, as in CGraphData.
        public static bool bGraphOpen = false;
        public static bool GraphS1Enable, GraphS2Enable, GraphS3Enable, GraphS4Enable;
        public static string Sensor1Name, Sensor2Name, Sensor3Name, Sensor4Name;
        public static int Temp1ID, Temp2ID, Temp3ID, Temp4ID;
        public static double Temp1 = 999, Temp2 = 999, Temp3 = 999, Temp4 = 999;
    }
}
