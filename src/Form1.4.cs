/*
 * Persists the sensor table and the automation entries as key=value text files under m_sFilepath,
 * and wires the Sensors, Notify and Automation tabs and the graph to those tables. Both tables are
 * the static arrays CSensors.m_oaSensors and CSensors.m_oaAuto, shared by every handler here and
 * by frmAutomation through its callback. Sensor slots are 1-based (grid row r maps to slot r+1),
 * while automation entries are 0-based. Edits go into the arrays first, then
 * SaveReloadSensorStruct or cbFrmAutoRx writes the file, clears the array, reads the file back and
 * repopulates the lists, so the screen always shows what was reloaded.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;

namespace WebIO_TM
{
	/// <summary>
	/// Form1's sensor list and automation files, the Sensors, Notify and Automation tabs' handlers
	/// and the graph.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		// save Sensors Configuration List 
		private bool SaveSensorsConfListFromStruct()
		{
			// Starts at slot 1 because slot 0 is never filled by the loader.
			int i = 1;
			int limit = CSensors.MAX_SENSORS;
		
			TextWriter writeFile = null;
			try
			{
				writeFile=File.CreateText(m_sFilepath+@"\"+m_sSensorsConfigListFilename);
				writeFile.WriteLine("confversion=1.00");
		    	writeFile.WriteLine("<sensors>");
                // Writing stops at the first slot whose iID is 0 or less, so a cleared slot hides
                // every later slot from the file. i <= limit is tested first, so the array is not
                // read once i passes MAX_SENSORS.
                while( i <= limit && CSensors.m_oaSensors[i].iID > 0)
				{
					writeFile.WriteLine("ID="+CSensors.m_oaSensors[i].iID );
					writeFile.WriteLine("IDH="+CSensors.m_oaSensors[i].sID );
					writeFile.WriteLine("NAME="+CSensors.m_oaSensors[i].sName );
		    		writeFile.WriteLine("NLOW="+CSensors.m_oaSensors[i].iAlertLowValue );
		    		writeFile.WriteLine("NHIGH="+CSensors.m_oaSensors[i].iAlertHighValue );

              		// Bools are concatenated as "True"/"False", which StrToBool parses back on
              		// load.
              		writeFile.WriteLine("NENABLE="+CSensors.m_oaSensors[i].bNotifyEnabled );
               		writeFile.WriteLine("NONCHANGE="+CSensors.m_oaSensors[i].bNotifyStateChangeOnly );
              		writeFile.WriteLine("NONCOUNT="+CSensors.m_oaSensors[i].iCountBeforeAlert );

              		writeFile.WriteLine("ALOWENABLE="+CSensors.m_oaSensors[i].bAutoLowEnable );
		    		writeFile.WriteLine("ARANGEENABLE="+CSensors.m_oaSensors[i].bAutoRangeEnable );
		    		writeFile.WriteLine("AHIGHENABLE="+CSensors.m_oaSensors[i].bAutoHighEnable );
				    writeFile.WriteLine("ALOW="+CSensors.m_oaSensors[i].iAutoLowValue );
					writeFile.WriteLine("AHIGH="+CSensors.m_oaSensors[i].iAutoHighValue );

					i++;

				}
				
				writeFile.WriteLine("</sensors>");
				// The writer is closed only on success here; the catch closes it when an error
				// occurs part-way through.
				writeFile.Close();
				Log("SaveSensorsConfList:",m_sSensorsConfigListFilename,2);

			}
			catch (Exception err)
			{
				// On any error the partial file is left as it is and false is returned;
				// SaveReloadSensorStruct uses that to choose its message.
				Log("SaveSensorsConfList:","filename="+m_sSensorsConfigListFilename+" error: "+err.Message,1);
				if (writeFile != null) writeFile.Close();
				return false;
			}
			return true;
		}


		// load sensors config list
		private void LoadSensorConfList()
		{
			string line=string.Empty;
			string sValue=string.Empty;
			char[] delimiterChars = { ',','=' };
		
            string[] words;
			int iValue;
			// Incremented on each ID line before use, so the first sensor in the file lands in
			// slot 1; keys seen before any ID line go to slot 0.
			int i=0;      // index of array
			bool bValue;

			Log("LoadSensorConf:","start",2);
			// Slots absent from the file are left with iID 0, which ends the save loop in
			// SaveSensorsConfListFromStruct.
			clearSensorStruct();
			StreamReader sr = null;
			try
			{
				sr = File.OpenText(m_sFilepath+@"\"+m_sSensorsConfigListFilename);
  
				while ((line = sr.ReadLine()) != null)
					{
						// Empty lines and lines starting with '#' are skipped; unknown keys such
						// as confversion and the <sensors> tags match no branch and are ignored.
						if ( line.Length < 1 || line.Substring(0,1).Equals("#") ) {continue;}
                        // The split uses both ',' and '=', but only the first one ends the key, so
                        // "NAME=Lab, north" loads as "Lab, north".
                        words = line.Split(delimiterChars,2); 
						if ( words.Length > 0)
						{	
							if (words[0].Equals("ID"))
							{	iValue = StrToInt(words[1]);
                                i++;
								CSensors.m_oaSensors[i].iID = iValue;
								// ID and NAME are also mirrored into CApp.SensorArray; the other
								// keys go to CSensors only.
								CApp.SensorArray[i].iID = iValue;
								Log("  ID=",iValue.ToString() ,3);
							}

							if (words[0].Equals("IDH"))
							{	sValue = words[1];
								CSensors.m_oaSensors[i].sID = sValue;
								Log("  IDH=",sValue ,3);
							}
							if (words[0].Equals("NAME"))
							{	sValue = words[1];
								CSensors.m_oaSensors[i].sName = sValue;
								CApp.SensorArray[i].sName = sValue;
								Log("  Name=",sValue ,3);
							}
							if (words[0].Equals("NLOW"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaSensors[i].iAlertLowValue = iValue;
								Log("  NLOW=",iValue.ToString() ,3);
							}
							if (words[0].Equals("NHIGH"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaSensors[i].iAlertHighValue = iValue;
								Log("  NHIGH=",iValue.ToString() ,3);
							}
                            
							if (words[0].Equals("ALOWENABLE"))
							{	sValue = words[1];
								bValue = StrToBool(sValue);
								CSensors.m_oaSensors[i].bAutoLowEnable = bValue;
								Log("  ALOWENABLE=",sValue ,3);
							}

							if (words[0].Equals("ARANGEENABLE"))
							{	sValue = words[1];
								bValue = StrToBool(sValue);
								CSensors.m_oaSensors[i].bAutoRangeEnable = bValue;
								Log("  ARANGEENABLE=",sValue ,3);
							}

							if (words[0].Equals("AHIGHENABLE"))
							{	sValue = words[1];
								bValue = StrToBool(sValue);
								CSensors.m_oaSensors[i].bAutoHighEnable = bValue;
								Log("  AHIGHENABLE=",sValue ,3);
							}

							if (words[0].Equals("ALOW"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaSensors[i].iAutoLowValue = iValue;
								Log("  ALOW=",iValue.ToString() ,3);
							}
							if (words[0].Equals("AHIGH"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaSensors[i].iAutoHighValue = iValue;
								Log("  AHIGH=",iValue.ToString() ,3);
							}
							// emailsendto and notifyonfailcount are global settings read from this
							// file and are not tied to slot i; the save method does not write
							// them.
							if (words[0].Equals("emailsendto"))
							{	g_sSendToEmailAddr = words[1];
								txtEmailSendTo.Text = g_sSendToEmailAddr;
								Log("  email send to=",g_sSendToEmailAddr ,3);
							}

							if (words[0].Equals("notifyonfailcount"))
							{	g_iNotifyOnConnectFailThreshold = StrToInt(words[1]);
								
								Log("  NoifyOnConnectFailCount=",g_iNotifyOnConnectFailThreshold.ToString() ,3);
							}
							if (words[0].Equals("NENABLE"))
							{	sValue = words[1];
								bValue = StrToBool(sValue);
								CSensors.m_oaSensors[i].bNotifyEnabled = bValue;
								Log("  NENABLE=",sValue ,3);
							}
                          
							if (words[0].Equals("NONCHANGE"))
							{	sValue = words[1];
								bValue = StrToBool(sValue);
								CSensors.m_oaSensors[i].bNotifyStateChangeOnly = bValue;
								Log("  NONCHANGE=",sValue ,3);
							}

							if (words[0].Equals("NONCOUNT"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaSensors[i].iCountBeforeAlert = iValue;
								Log("  NONCOUNT=",iValue.ToString() ,3);
							}


							
						}

					}
				// If a read throws, loading stops; slots already filled keep their values and the
				// error is logged at level 1.
				sr.Close();

			}
			catch  (Exception err) 
			{	
				if (sr != null) sr.Close();
				Log("LoadSensorConf:","Error: load config faild for file: "+m_sSensorsConfigListFilename+" ERROR: "+err.Message,1);
			}
		
		}

		// save automation
		private void SaveAutomation()
		{
			int i = 0;
			// Entries are 0-based, so index 0 is written first, unlike the sensor save.
			int limit = CSensors.MAX_AUTOMATION;
		
			TextWriter writeFile = null;
			try
			{
				writeFile=File.CreateText(m_sFilepath+@"\"+m_sSensorsAutoFilename);
				writeFile.WriteLine("confversion=1.00");
		    	writeFile.WriteLine("<auto>");
                // Stops at the first entry with iID 0 or less; entries with iID 999 are skipped
                // but do not end the loop.
                while(i <= limit && CSensors.m_oaAuto[i].iID > 0)
				{
					if (CSensors.m_oaAuto[i].iID != 999)  //999 is reset struct
					{
						writeFile.WriteLine("ID="+CSensors.m_oaAuto[i].iID );
						// IDX is written but LoadAutomation has no branch for it, so entries
						// reload in file order. Example: slots 0 (ID 5), 1 (ID 999), 2 (ID 7) save
						// two records that reload into slots 0 and 1.
						writeFile.WriteLine("IDX="+i.ToString() );
						writeFile.WriteLine("TRIG123="+CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High );
						writeFile.WriteLine("ORDER="+CSensors.m_oaAuto[i].iOrder );
					
						writeFile.WriteLine("H="+CSensors.m_oaAuto[i].sHouse );
						writeFile.WriteLine("U="+CSensors.m_oaAuto[i].sUnit );
						writeFile.WriteLine("C="+CSensors.m_oaAuto[i].sCommand );
						writeFile.WriteLine("HUC="+CSensors.m_oaAuto[i].sHUC );

						writeFile.WriteLine("MEMO="+CSensors.m_oaAuto[i].sMemo );
					}
					i++;

				}
				
				writeFile.WriteLine("</auto>");
				writeFile.Close();
				// Logs under the sensor-save tag; the method returns nothing, so callers cannot
				// tell a failed save.
				Log("SaveSensorsConfList:",m_sSensorsAutoFilename,2);

			}
			catch (Exception err)
			{
				Log("SaveSensorsConfList:","filename="+m_sSensorsAutoFilename+" error: "+err.Message,1);
				if (writeFile != null) writeFile.Close();
			}
		}

		// load Automation details
		private void LoadAutomation()
		{
			string line=string.Empty;
			string sValue=string.Empty;
			char[] delimiterChars = { ',','=' };
		
            string[] words;
			int iValue = 0;
			// The first ID line moves i to 0. Any property line must follow an ID line, since
			// index -1 would throw and end the load.
			int i= -1;      // index of automation array, start negative

			Log("LoadAuto:","start",2);
			// Only iID, trigger and order are reset; the string fields keep earlier values unless
			// the file sets them again.
			clearAutomationStruct();
			StreamReader sr = null;
			try
			{
				sr = File.OpenText(m_sFilepath+@"\"+m_sSensorsAutoFilename);
  
				while ((line = sr.ReadLine()) != null)
				{
						if ( line.Length < 1 || line.Substring(0,1).Equals("#") ) {continue;}
                        words = line.Split(delimiterChars,2); 
						if ( words.Length > 0)
						{	
							if (words[0].Equals("ID"))
							{	iValue = StrToInt(words[1]);
								i++;			// first i=0
								CSensors.m_oaAuto[i].iID = iValue;
								Log("  ID=",iValue.ToString() + ", idx="+i.ToString() ,3);
							}
					
							if (words[0].Equals("TRIG123"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High = iValue;
								Log("  TRIG123=",iValue.ToString() ,3);
							}

							if (words[0].Equals("ORDER"))
							{	iValue = StrToInt(words[1]);
								CSensors.m_oaAuto[i].iOrder = iValue;
								Log("  ORDER=",iValue.ToString() ,3);
							}

							if (words[0].Equals("H"))
							{	sValue = words[1];
								CSensors.m_oaAuto[i].sHouse = sValue;
								Log("  H=",sValue ,3);
							}
							if (words[0].Equals("U"))
							{	sValue = words[1];
								CSensors.m_oaAuto[i].sUnit = sValue;
								Log("  U=",sValue ,3);
							}
							if (words[0].Equals("C"))
							{	sValue = words[1];
								CSensors.m_oaAuto[i].sCommand = sValue;
								Log("  C=",sValue ,3);
							}
							if (words[0].Equals("HUC"))
							{	sValue = words[1];
								CSensors.m_oaAuto[i].sHUC = sValue;
								Log("  HUC=",sValue ,3);
							}
							if (words[0].Equals("MEMO"))
							{	sValue = words[1];
								CSensors.m_oaAuto[i].sMemo = sValue;
								Log("  MEMO=",sValue ,3);
                            }

							
						}

				}
				sr.Close();

			}
			catch  (Exception err) 
			{	
				if (sr != null) sr.Close();
				Log("LoadAuto:","Error: load config faild for file: "+m_sSensorsAutoFilename+" ERROR: "+err.Message,1);
			}
		
		}

		private void DumpSensorsAndAuto()
		{	// for debug, test read-back for sensorslist.conf & sensorauto.conf
			// The file names are swapped for the dump and then set to the literal names
			// "sensorslist.conf" and "sensorauto.conf", whatever they were before.
			m_sSensorsConfigListFilename = "dumps.txt";
			SaveSensorsConfListFromStruct();
			m_sSensorsConfigListFilename = "sensorslist.conf";
			m_sSensorsAutoFilename = "dumpa.txt";
			// DumpAutomation is used rather than SaveAutomation so slots past the first empty one
			// are also written.
			DumpAutomation();
			m_sSensorsAutoFilename = "sensorauto.conf";
			
		}
		private void DumpAutomation()
		{	// for debug, test read-back for sensorslist.conf & sensorauto.conf
			int i = 0;
			int limit = CSensors.MAX_AUTOMATION;
		
		
			TextWriter writeFile = null;
			try
			{
				writeFile=File.CreateText(m_sFilepath+@"\"+m_sSensorsAutoFilename);
				writeFile.WriteLine("confversion=1.00");
		    	writeFile.WriteLine("<auto>");
                // Unlike SaveAutomation, this do-while visits every index from 0 to
                // MAX_AUTOMATION, writing empty slots too and skipping only iID 999.
                do 
				{
					if (CSensors.m_oaAuto[i].iID != 999)  //999 is reset struct
					{
						writeFile.WriteLine("ID="+CSensors.m_oaAuto[i].iID );
						writeFile.WriteLine("IDX="+i.ToString() );
						writeFile.WriteLine("TRIG123="+CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High );
						writeFile.WriteLine("ORDER="+CSensors.m_oaAuto[i].iOrder );
					
						writeFile.WriteLine("H="+CSensors.m_oaAuto[i].sHouse );
						writeFile.WriteLine("U="+CSensors.m_oaAuto[i].sUnit );
						writeFile.WriteLine("C="+CSensors.m_oaAuto[i].sCommand );
						writeFile.WriteLine("HUC="+CSensors.m_oaAuto[i].sHUC );

						writeFile.WriteLine("MEMO="+CSensors.m_oaAuto[i].sMemo );
					}
					i++;

				}while(  i <= limit);
				
				writeFile.WriteLine("</auto>");
				writeFile.Close();
				Log("DumpAutomation:",m_sSensorsAutoFilename,2);

			}
			catch (Exception err)
			{
				Log("DumpAutomation:","filename="+m_sSensorsAutoFilename+" error: "+err.Message,1);
				if (writeFile != null) writeFile.Close();
			}
		}

        private void cmdDump_Click(object sender, System.EventArgs e)
        {
			DumpSensorsAndAuto();
        }

		private void clearSensorStruct()
		{
			int limit = CSensors.MAX_SENSORS;
			
			// Covers slots 0 to MAX_SENSORS-1.
			for (int i=0; i< limit; i++)
			{
				CSensors.m_oaSensors[i].iID = 0;
				CSensors.m_oaSensors[i].iLastTriggerState123 =0;
				CSensors.m_oaSensors[i].iChannel = 0;
				CSensors.m_oaSensors[i].sID = "";
				CSensors.m_oaSensors[i].iState = 0;
				CSensors.m_oaSensors[i].iHumidity = 0;
				CSensors.m_oaSensors[i].dCPrev1 = 0;
				CSensors.m_oaSensors[i].dCTemperature = 0;
				CSensors.m_oaSensors[i].dFPrev1 = 0;
				CSensors.m_oaSensors[i].dFTemperature = 0;
				CSensors.m_oaSensors[i].bAlertFlag = false;
				CSensors.m_oaSensors[i].bReadingIsValid = false;
				CSensors.m_oaSensors[i].iAutoHighValue = 0;
				CSensors.m_oaSensors[i].iAutoLowValue = 0;
				CSensors.m_oaSensors[i].iAlertHighValue = 0;
				CSensors.m_oaSensors[i].iAlertLowValue = 0;
				CSensors.m_oaSensors[i].iCountBeforeAlert = 0;
				CSensors.m_oaSensors[i].iLowCount = 0;
				CSensors.m_oaSensors[i].iHighCount = 0;
				CSensors.m_oaSensors[i].sName = "";
				CSensors.m_oaSensors[i].iWithinHour = 0;
				CSensors.m_oaSensors[i].bNotifyEnabled = false;
				CSensors.m_oaSensors[i].bNotifyStateChangeOnly = false;

			}
		}

		private void clearAutomationStruct()
		{
			int limit = CSensors.MAX_AUTOMATION;
			for (int i=0; i< limit; i++)
			{
				CSensors.m_oaAuto[i].iID = 0;
				CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High = 0;
				CSensors.m_oaAuto[i].iOrder = 0;
			}
		}

        private void cmdAutoSave_Click(object sender, System.EventArgs e)
        {
			// Grid values must be copied into the array before the save, otherwise the file keeps
			// the old thresholds.
			UpdateSensorConfListFromAutoGrid();
			SaveReloadSensorStruct();
			
		}

        private void SaveReloadSensorStruct()
        {
			bool b = false;
			b = SaveSensorsConfListFromStruct();
			// Pauses the UI thread for 500 ms between the write and the reload.
			System.Threading.Thread.Sleep(500);
			if (b)
			{
				MessageBox.Show("Sensors Saved");
			}
			else
			{
				MessageBox.Show("Save failed");
			}
			// The reload runs even when the save failed, so in-memory edits are replaced by
			// whatever the file still holds.
			LoadSensorConfList();
			LoadAutomation();
			PopulateSensorConfList();
			PopulateSensorNotifyList();

        }
		private void UpdateSensorConfListFromAutoGrid()
		{
			// Grid row i is stored in sensor slot i+1; columns 3 and 4 are the auto low and high
			// values, and a blank or non-integer cell becomes 0.
			for (int i=0; i < dataGridView2.RowCount;i++)
			{
				CSensors.m_oaSensors[i+1].iAutoLowValue = StrToInt(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
				CSensors.m_oaSensors[i+1].iAutoHighValue = StrToInt(dataGridView2.Rows[i].Cells[4].FormattedValue.ToString());
			}
		}

		/// <summary>
		/// Boolean.Parse accepts "true"/"false" in any case with surrounding whitespace; anything
		/// else, including null, gives false.
		/// </summary>
		private bool StrToBool(string s)
		{
			bool temp = false;
			try
			{	
				temp = Boolean.Parse(s);
			}
			catch
			{

			}
			return temp;
		}

		/// <summary>
		/// Any parse failure, such as "12.5", an empty string or an out-of-range number, yields 0
		/// with no error reported.
		/// </summary>
		private int StrToInt(string s)
		{
			int temp = 0;
			try
			{	
				temp = Int32.Parse(s);
			}
			catch
			{

			}
			return temp;
		}

        private void dataGridView2_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
			int iRow=0;		// data grid row selected
			int i=0;
			int iSensorID = 0;
			int limit = CSensors.APPEND_AUTOMATION_START;

			System.Console.WriteLine("e row,col="+e.RowIndex.ToString() +","+e.ColumnIndex.ToString() );
			// Grid row 0 corresponds to sensor slot 1.
			iRow=e.RowIndex + 1;                // conf list index base 1
			iSensorID = CSensors.m_oaSensors[iRow].iID;
			lbSensorName.Text = CSensors.m_oaSensors[iRow].sName;
			checkBoxAEnableHigh.Checked = CSensors.m_oaSensors[iRow].bAutoHighEnable;
			checkBoxAEnableRange.Checked = CSensors.m_oaSensors[iRow].bAutoRangeEnable;
			checkBoxAEnableLow.Checked = CSensors.m_oaSensors[iRow].bAutoLowEnable;

			listViewAutoHigh.Items.Clear();
			listViewAutoRange.Items.Clear();
			listViewAutoLow.Items.Clear();

			// Only automation slots below APPEND_AUTOMATION_START are scanned, so entries at or
			// above it are never listed here.
			for ( ; i<limit;i++)
			{
				if ( CSensors.m_oaAuto[i].iID == iSensorID )
				{
					ListViewItem[] isHighItems;
					ListViewItem[] isMidItems;
					ListViewItem[] isLowItems;


					// Trigger 3 fills the high list, 2 the range list and 1 the low list; cleared
					// slots have trigger 0 and so never show, even when the sensor ID is 0.
					if ( CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High == 3)
					{
						// Each row shows order, HUC and memo, with image index 1.
						isHighItems = new ListViewItem[] { new ListViewItem( new string[]{CSensors.m_oaAuto[i].iOrder.ToString(), CSensors.m_oaAuto[i].sHUC, CSensors.m_oaAuto[i].sMemo }, 1) };

						listViewAutoHigh.Items.AddRange(isHighItems);
					}
					if ( CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High == 2)
					{
						isMidItems = new ListViewItem[] { new ListViewItem( new string[]{CSensors.m_oaAuto[i].iOrder.ToString(), CSensors.m_oaAuto[i].sHUC, CSensors.m_oaAuto[i].sMemo }, 1) };
						listViewAutoRange.Items.AddRange(isMidItems);
					}
					if ( CSensors.m_oaAuto[i].iTriggerAt1Low2Range3High == 1)
					{
						isLowItems = new ListViewItem[] { new ListViewItem( new string[]{CSensors.m_oaAuto[i].iOrder.ToString(), CSensors.m_oaAuto[i].sHUC, CSensors.m_oaAuto[i].sMemo }, 1) };
						listViewAutoLow.Items.AddRange(isLowItems);
					}
				}
			}

			//refresh list views
			listViewAutoHigh.Refresh();
			listViewAutoRange.Refresh();
			listViewAutoLow.Refresh();
        }

		/// <summary>
		/// Passed to frmAutomation as its CallBackFrmAutoReturn; it writes the edited automation
		/// table, reads it back and rebuilds the automation list.
		/// </summary>
		public void cbFrmAutoRx()
		{	
			//each time automation is saved in editing screen, save everything
			SaveAutomation();
			clearAutomationStruct();
			LoadAutomation();
			PopulateSensorAutoList();
		}

		/// <summary>
		/// Writes the string into whichever dataGridView2 cell is current; CurrentCellAddress is
		/// (-1,-1) when there is none, and the indexer would then throw.
		/// </summary>
		public void setHouseCode(string sH)
		{
			int y;
			int x;
			Point XY = dataGridView2.CurrentCellAddress;
			y = XY.Y;
			x = dataGridView2.CurrentCellAddress.X;
			dataGridView2.Rows[y].Cells[x].Value = sH;


		}

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
        }


        private void cmdEditHighList_Click(object sender, System.EventArgs e)
        {
			int iSensorID = 0;
			int iListID = 0;        // 3=high, 2=mid, 1=low
			string sName = "";

			// The current grid row plus one gives the sensor slot whose ID and name go to the
			// editor.
			int editRow = dataGridView2.CurrentCellAddress.Y;
			editRow++;		//start at one
			iSensorID = CSensors.m_oaSensors[editRow].iID;
			sName = CSensors.m_oaSensors[editRow].sName;
			// 3 selects the high-trigger list in frmAutomation.
			iListID = 3;

			// The editor is shown modeless; changes come back only through cbFrmAutoRx.
			frmAutomation oFrmAutomation = new frmAutomation(new CallBackFrmAutoReturn(cbFrmAutoRx), iSensorID, iListID, sName);
			oFrmAutomation.Show();

        }

        private void cmdEditRangeList_Click(object sender, System.EventArgs e)
        {
			int iSensorID = 0;
			int iListID = 0;        // 3=high, 2=mid, 1=low
			string sName = "";

			int editRow = dataGridView2.CurrentCellAddress.Y;
			editRow++;		//start at one
			iSensorID = CSensors.m_oaSensors[editRow].iID;
			sName = CSensors.m_oaSensors[editRow].sName;
			// 2 selects the range-trigger list.
			iListID = 2;

			frmAutomation oFrmAutomation = new frmAutomation(new CallBackFrmAutoReturn(cbFrmAutoRx), iSensorID, iListID, sName);
			oFrmAutomation.Show();
        }

        private void cmdEditLowList_Click(object sender, System.EventArgs e)
        {
			int iSensorID = 0;
			int iListID = 0;        // 3=high, 2=mid, 1=low
			string sName = "";

			int editRow = dataGridView2.CurrentCellAddress.Y;
			editRow++;		//start at one
			iSensorID = CSensors.m_oaSensors[editRow].iID;
			sName = CSensors.m_oaSensors[editRow].sName;
			// 1 selects the low-trigger list.
			iListID = 1;

			frmAutomation oFrmAutomation = new frmAutomation(new CallBackFrmAutoReturn(cbFrmAutoRx), iSensorID, iListID, sName);
			oFrmAutomation.Show();
        }



        private void checkBoxAEnableHigh_CheckedChanged(object sender, System.EventArgs e)
        {
			int iRow = dataGridView2.CurrentCellAddress.Y;
			iRow++;				//conf array first element=1

			// Writes to the slot of the current dataGridView2 row, so the checkbox follows
			// whichever row is current when it changes.
			CSensors.m_oaSensors[iRow].bAutoHighEnable = checkBoxAEnableHigh.Checked;
        }

        private void checkBoxAEnableRange_CheckedChanged(object sender, System.EventArgs e)
        {
			int iRow = dataGridView2.CurrentCellAddress.Y;
			iRow++;				//conf array first element=1

			CSensors.m_oaSensors[iRow].bAutoRangeEnable = checkBoxAEnableRange.Checked;
        }

        private void checkBoxAEnableLow_CheckedChanged(object sender, System.EventArgs e)
        {
			int iRow = dataGridView2.CurrentCellAddress.Y;
			iRow++;				//conf array first element=1

			CSensors.m_oaSensors[iRow].bAutoLowEnable = checkBoxAEnableLow.Checked;		}

        private void cmdDeleteSensorRecord_Click(object sender, System.EventArgs e)
        {
			int y = dataGridView1.CurrentCellAddress.Y;
			try
			{
				// Exceptions, such as no current row (y = -1), are swallowed and the grid is left
				// unchanged.
				dataGridView1.Rows.RemoveAt(y);
			}
			catch
			{

			}

        }

		private void dataGridView1_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{	
			int y = dataGridView1.CurrentCellAddress.Y;
			int temp = y + 1;
			try 
			{
				// Column 0 holds the 1-based row number that the up/down buttons rewrite and sort
				// on.
				dataGridView1.Rows[y].Cells[0].Value = temp.ToString();
				dataGridView1.Refresh();
			}
			catch
			{
			}
		}

        private void cmdRecordUp_Click(object sender, System.EventArgs e)
        {
            int y = dataGridView1.CurrentCellAddress.Y;
			int temp = y + 1;
			DataGridViewColumn newColumn;		
			try
			{
				// Swaps the numbers of the current row and the one above, then sorts by column 0
				// to move it up. Example: y=2 sets row 1 to "3" and row 2 to "2". At y=0, Rows[-1]
				// throws and the catch leaves the grid unchanged.
				dataGridView1.Rows[y-1].Cells[0].Value = temp.ToString();
				dataGridView1.Rows[y].Cells[0].Value = y.ToString();
		
				newColumn = dataGridView1.Columns[0];
				dataGridView1.Sort(newColumn, ListSortDirection.Ascending);
			}
			catch
			{
			}
        }

        private void cmdRecordDown_Click(object sender, System.EventArgs e)
        {
			
			int y = dataGridView1.CurrentCellAddress.Y;
			int temp = y + 1;
			int tempB = y + 2;
			int yPlusOne = y + 1;
			int max = dataGridView1.Rows.Count;
			DataGridViewColumn newColumn;	
			
			// y is always below the row count for a valid cell; on the last row, Rows[y+1] throws
			// and the catch leaves the grid unchanged.
			if ( y < max)
			{
				try
				{
					// Example: y=0 sets row 1 to "1" and row 0 to "2", so the sort moves the
					// current row down one place.
					dataGridView1.Rows[yPlusOne].Cells[0].Value = temp.ToString();
					dataGridView1.Rows[y].Cells[0].Value = tempB.ToString();
		
					newColumn = dataGridView1.Columns[0];
					dataGridView1.Sort(newColumn, ListSortDirection.Ascending);
				}
				catch
				{
				}
			}

        }

        private void cmdSaveNotify_Click(object sender, System.EventArgs e)
        {			//Save notification info / sensors and get app.config updated
			// The trimmed address is stored before SaveAppConfig runs.
			g_sSendToEmailAddr = txtEmailSendTo.Text.Trim();
			SaveAppConfig();
			// The thresholds must reach the array before SaveReloadSensorStruct writes and reloads
			// it.
			UpdateSensorConfListFromNotifyGrid();
			SaveReloadSensorStruct();
			
		}



		private void UpdateSensorConfListFromNotifyGrid()
		{	
			for (int i=0; i < dataGridViewNotify.RowCount;i++)
			{
				// Grid row i maps to sensor slot i+1; columns 3 and 4 become the alert low and
				// high values, with 0 for non-integers.
				CSensors.m_oaSensors[i+1].iAlertLowValue = StrToInt(dataGridViewNotify.Rows[i].Cells[3].FormattedValue.ToString());
				CSensors.m_oaSensors[i+1].iAlertHighValue = StrToInt(dataGridViewNotify.Rows[i].Cells[4].FormattedValue.ToString());
			}
		}
        private void dataGridViewNotify_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
			int iRow=0;		// data grid row selected
			
			System.Console.WriteLine("e row,col="+e.RowIndex.ToString() +","+e.ColumnIndex.ToString() );
			iRow=e.RowIndex + 1;                // conf list index base 1
			groupBoxNotify.Text = CSensors.m_oaSensors[iRow].sName;

			checkBoxNotifySensorEnable.Checked = CSensors.m_oaSensors[iRow].bNotifyEnabled;
			checkBoxNotifyStateChange.Checked = CSensors.m_oaSensors[iRow].bNotifyStateChangeOnly;

			// Any count above 1 shows as checked; the checkbox handler stores only 1 or 2.
			if (CSensors.m_oaSensors[iRow].iCountBeforeAlert > 1)
			{
				checkBoxNotifyCount2.Checked = true;
			}
			else
			{
				checkBoxNotifyCount2.Checked = false;
			}
        }

        private void checkBoxNotifySensorEnable_CheckedChanged(object sender, System.EventArgs e)
        {
			// Targets the slot of the current dataGridViewNotify row plus one.
			int iRow = dataGridViewNotify.CurrentCellAddress.Y;
			iRow++;				//conf array first element=1

			CSensors.m_oaSensors[iRow].bNotifyEnabled = checkBoxNotifySensorEnable.Checked;
		}

        private void checkBoxNotifyStateChange_CheckedChanged(object sender, System.EventArgs e)
        {
			int iRow = dataGridViewNotify.CurrentCellAddress.Y;
			iRow++;				//conf array first element=1

			CSensors.m_oaSensors[iRow].bNotifyStateChangeOnly = checkBoxNotifyStateChange.Checked;
        }

        private void checkBoxNotifyCount2_CheckStateChanged(object sender, System.EventArgs e)
        {
			int iRow = dataGridViewNotify.CurrentCellAddress.Y;
			iRow++;				//conf array first element=1

			// Checked stores a count of 2, unchecked stores 1.
			if ( checkBoxNotifyCount2.Checked )
				CSensors.m_oaSensors[iRow].iCountBeforeAlert = 2;
			else
				CSensors.m_oaSensors[iRow].iCountBeforeAlert = 1;
    	}

        private void cmdTestEmail_Click_1(object sender, System.EventArgs e)
        {
			string sendTo="";
			string subject="";
			string msgBody="";		
			Log("cmdTestEmail","start",2);

			DateTime toDay;
			toDay = System.DateTime.Now;
			// Local date and time, included in the body so each test message can be told apart.
			string thisDay = toDay.ToShortDateString()+" "+toDay.ToLongTimeString();
			
			sendTo = txtEmailSendTo.Text;
			subject = "WebIO Temperature Monitor Test";
			msgBody = "WebIO Temperature Monitor Test Email\n";
			msgBody = msgBody + "sent at: "+thisDay+ "\n";

			// No result from SendEmail is checked here, so the box below appears once the call
			// returns.
			SendEmail(sendTo, subject, msgBody);

			MessageBox.Show("Test Email Sent");
        }

        private void cmdGraph_Click(object sender, System.EventArgs e)
        {
			// bGraphOpen is set before the form opens, so further clicks do nothing while it stays
			// true.
			if (CApp.bGraphOpen == false )
			{	
				CApp.bGraphOpen = true;

				// Sensor slots 1 to 4 feed graph series 1 to 4; an empty slot disables its series
				// and sets its ID to 0.
				if (CSensors.m_oaSensors[1].iID != 0)
				{
					CApp.GraphS1Enable = true;
					CApp.Sensor1Name = CSensors.m_oaSensors[1].sName;
					CApp.Temp1ID = CSensors.m_oaSensors[1].iID;
				}
				else
				{
					CApp.GraphS1Enable = false;
					CApp.Sensor1Name = "None";
					CApp.Temp1ID = 0;
				}


				if (CSensors.m_oaSensors[2].iID != 0)
				{
					CApp.GraphS2Enable = true;
					CApp.Sensor2Name = CSensors.m_oaSensors[2].sName;
					CApp.Temp2ID = CSensors.m_oaSensors[2].iID;
				}
				else
				{
					CApp.GraphS2Enable = false;
					CApp.Sensor2Name = "None";
					CApp.Temp2ID = 0;
				}

				if (CSensors.m_oaSensors[3].iID != 0)
				{
					CApp.GraphS3Enable = true;
					CApp.Sensor3Name = CSensors.m_oaSensors[3].sName;
					CApp.Temp3ID = CSensors.m_oaSensors[3].iID;
				}
				else
				{
					CApp.GraphS3Enable = false;
					CApp.Sensor3Name = "None";
					CApp.Temp3ID = 0;
				}

				if (CSensors.m_oaSensors[4].iID != 0)
				{
					CApp.GraphS4Enable = true;
					CApp.Sensor4Name = CSensors.m_oaSensors[4].sName;
					CApp.Temp4ID = CSensors.m_oaSensors[4].iID;
				}
				else
				{
					CApp.GraphS4Enable = false;
					CApp.Sensor4Name = "None";
					CApp.Temp4ID = 0;
				}


				frmGraph oFrmGraph = new frmGraph();
				oFrmGraph.Show();
			}
        }

		/// <summary>
		/// Every matching series gets the reading, since the checks are independent. A reading with
		/// iID 0 also updates each series whose slot was empty and so has ID 0.
		/// </summary>
		private void GraphUpdate(int iID, double dF)
		{
			if ( iID == CApp.Temp1ID)
			{
				CApp.Temp1 = dF;
			}
			if ( iID == CApp.Temp2ID)
			{
				CApp.Temp2 = dF;
			}
			if ( iID == CApp.Temp3ID)
			{
				CApp.Temp3 = dF;
			}
			if ( iID == CApp.Temp4ID)
			{
				CApp.Temp4 = dF;
			}
        }

        private void cmdExpLabels_Click_1(object sender, System.EventArgs e)
        {
			// The labels are written to file before cmdSendEXPLabels runs.
			SaveExpLabelsToFile();
			cmdSendEXPLabels();
        }
	}
}
