/*
 * Keeps the expansion module's four relay labels and four input labels, with each input's house
 * and unit code, in step across the form's text and combo boxes, a sectioned config file and the
 * board's label.spi page. SaveExpLabelsToFile writes the controls to the file and
 * LoadExpLabelsConf reads them back into the same controls, so both share one line format:
 * "index;label" for relays and "index;label;house;unit" for inputs. PopulateExpInputComboBoxes
 * fills the house and unit choices that the loader selects by string. cmdSendEXPLabels reads the
 * same controls and sends them in one HTTP GET, with parameter names chosen by the V4 checkbox.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;
using WebIO_TM;

namespace WebIO_TM
{
    /// <summary>
    /// Form1's callback delegates and the expansion labels: their file, combo boxes and label.spi.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        // **** Delegate to allow calling across threads for scripting module
        public delegate void CallBack(string s, byte[] ba);    // callback delegate


        // **** For Automation Forms
        public delegate void CallBackFrmAutoReturn();

        //-----------------
        private void SaveExpLabelsToFile()
        {

            try
            {
                // File.CreateText replaces any earlier file, so every save rewrites the full set
                // of eight labels.
                TextWriter tw = File.CreateText(CApp.m_sExpLabelsConfFilename);

                // The loader never acts on this header line, because it comes before any section
                // tag.
                tw.WriteLine("confversion=1.00");
                tw.WriteLine("<relaylabels>");
                tw.WriteLine("1;" + txtExpR1Label.Text);
                tw.WriteLine("2;" + txtExpR2Label.Text);
                tw.WriteLine("3;" + txtExpR3Label.Text);
                tw.WriteLine("4;" + txtExpR4Label.Text);
                tw.WriteLine("</relaylabels>");

                tw.WriteLine("<inputlabels>");
                // An input combo box with nothing selected adds an empty field, because
                // concatenating a null SelectedItem adds nothing, e.g. "1;Door;;".
                tw.WriteLine("1;" + txtExpIn1Label.Text + ";" + comboIn1House.SelectedItem + ";" + comboIn1Unit.SelectedItem);
                tw.WriteLine("2;" + txtExpIn2Label.Text + ";" + comboIn2House.SelectedItem + ";" + comboIn2Unit.SelectedItem);
                tw.WriteLine("3;" + txtExpIn3Label.Text + ";" + comboIn3House.SelectedItem + ";" + comboIn3Unit.SelectedItem);
                tw.WriteLine("4;" + txtExpIn4Label.Text + ";" + comboIn4House.SelectedItem + ";" + comboIn4Unit.SelectedItem);
                tw.WriteLine("</inputlabels>");
                tw.Close();
                Log("SaveExpLabelsToFile:", CApp.m_sExpLabelsConfFilename, 2);
            }
            catch (Exception e)
            {
                // A failure is only logged; no message is shown and the caller gets no result.
                Log("SaveExpLabelsToFile:", "filename=" + CApp.m_sExpLabelsConfFilename + " error: " + e.Message, 1);
                return;
            }
        }
        private bool LoadExpLabelsConf()
        {
            string input = string.Empty;
            string sSection = string.Empty;
            string[] stemp;
            char[] delimiterChars = { ';' };
            string currsection = "";
            int p = 0;

            StreamReader file = null;
            try
            {
                file = File.OpenText(CApp.m_sExpLabelsConfFilename);

                // Blank lines and lines starting with '#' are skipped before any section tag is
                // checked.
                while ((input = file.ReadLine()) != null)
                {
                    if (input.Length < 1) continue;
                    if (input.Substring(0, 1).Equals("#")) continue;    // comment line
                    // A line holding the opening tag switches the section. Closing tags and the
                    // header fall through, but their first field matches no index from 1 to 4, so
                    // they change nothing.
                    p = input.IndexOf("<relaylabels>", 0);
                    if (p >= 0)
                    {
                        currsection = "relay";
                        continue;
                    }
                    p = input.IndexOf("<inputlabels>", 0);
                    if (p >= 0)
                    {
                        currsection = "input";
                        continue;
                    }

                    if (currsection.Equals("input"))
                    {
                        // Every ';' starts a new field, so a label must not contain one. For
                        // "2;Pump;A;3" the split gives index "2", label "Pump", house "A" and unit
                        // "3".
                        stemp = input.Split(delimiterChars, 20);
                        if (stemp.Length > 0)
                        {
                            if (stemp[0].Equals("1"))
                            {
                                txtExpIn1Label.Text = stemp[1];
                                // The house and unit are selected by their string value, so they
                                // only take effect if the combo boxes already hold matching items.
                                comboIn1House.SelectedItem = stemp[2];
                                comboIn1Unit.SelectedItem = stemp[3];
                            }
                            else if (stemp[0].Equals("2"))
                            {
                                txtExpIn2Label.Text = stemp[1];
                                comboIn2House.SelectedItem = stemp[2];
                                comboIn2Unit.SelectedItem = stemp[3];
                            }
                            else if (stemp[0].Equals("3"))
                            {
                                txtExpIn3Label.Text = stemp[1];
                                comboIn3House.SelectedItem = stemp[2];
                                comboIn3Unit.SelectedItem = stemp[3];
                            }
                            else if (stemp[0].Equals("4"))
                            {
                                txtExpIn4Label.Text = stemp[1];
                                comboIn4House.SelectedItem = stemp[2];
                                comboIn4Unit.SelectedItem = stemp[3];
                            }
                        }   // stemp.length >0
                    }   // section==input
                    // Relay lines use only the index and the label; any fields after the label are
                    // ignored.
                    if (currsection.Equals("relay"))
                    {
                        stemp = input.Split(delimiterChars, 20);
                        if (stemp.Length > 0)
                        {
                            if (stemp[0].Equals("1"))
                            {
                                txtExpR1Label.Text = stemp[1];
                            }
                            else if (stemp[0].Equals("2"))
                            {
                                txtExpR2Label.Text = stemp[1];
                            }
                            else if (stemp[0].Equals("3"))
                            {
                                txtExpR3Label.Text = stemp[1];
                            }
                            else if (stemp[0].Equals("4"))
                            {
                                txtExpR4Label.Text = stemp[1];
                            }
                        }   // stemp.length >0
                    }   // section==relay

                }   // end while
                file.Close();

            }
            catch (Exception e)
            {
                // Any exception ends the load here with false. That includes a missing file, or an
                // indexed line with too few fields, such as "3" or "2;Pump" in the input section.
                // Controls already set from earlier lines keep their new values.
                if (file != null) file.Close();
                Log("LoadExpLabelsConf:", "Error: load user labels failed for file: "+ CApp.m_sExpLabelsConfFilename + " ERROR: " + e.Message, 1);
                return false;
            }

            return true;
        }



        
        //-------------------------------------
        // trigger must be <string> from combo box.
        private void PopulateExpInputComboBoxes()
        {
            int i;
            comboIn1House.Items.Clear();
            ArrayList al = new ArrayList();

            // Adds the sixteen house letters A to P (code points 65 to 80), then a space and "R",
            // giving eighteen choices.
            for (i = 0; i < 16; i++)
            {
                al.Add(Char.ConvertFromUtf32(65 + i));
            }
            al.Add(Char.ConvertFromUtf32(32));    // Space for no housecode
            al.Add(Char.ConvertFromUtf32(82));    // "R"         
            // The items are added as strings, so the loader's string values and the saver's
            // concatenation both match them.
            foreach (string s2 in al)
            {
                comboIn1House.Items.Add(s2);
            }

            comboIn1Unit.Items.Clear();
            // **** followed by R='0' C="16"			
            al = new ArrayList();
            // The <= bound includes 16, so the unit choices are the seventeen strings "0" to "16".
            for (i = 0; i <= 16; i++)
            {
                al.Add(i.ToString());
            }
            foreach (string s3 in al)
            {
                comboIn1Unit.Items.Add(s3);
            }
            // select first entries
            comboIn1House.SelectedItem = " ";
            // These defaults stay in place for any input whose line is absent from the config
            // file, because the loader only sets inputs it finds.
            comboIn1Unit.SelectedItem = "0";




            // *** repeat for input 2 combo boxes
            comboIn2House.Items.Clear();
            al = new ArrayList();

            for (i = 0; i < 16; i++)
            {
                al.Add(Char.ConvertFromUtf32(65 + i));
            }
            al.Add(Char.ConvertFromUtf32(32));    // Space for no housecode
            al.Add(Char.ConvertFromUtf32(82));    // "R"         
            foreach (string s2 in al)
            {
                comboIn2House.Items.Add(s2);
            }

            comboIn2Unit.Items.Clear();
            // **** followed by R='0' C="16"			
            al = new ArrayList();
            for (i = 0; i <= 16; i++)
            {
                al.Add(i.ToString());
            }
            foreach (string s3 in al)
            {
                comboIn2Unit.Items.Add(s3);
            }
            // select first entries
            comboIn2House.SelectedItem = " ";
            comboIn2Unit.SelectedItem = "0";


            // *** repeat for input 3 combo boxes
            comboIn3House.Items.Clear();
            al = new ArrayList();

            for (i = 0; i < 16; i++)
            {
                al.Add(Char.ConvertFromUtf32(65 + i));
            }
            al.Add(Char.ConvertFromUtf32(32));    // Space for no housecode
            al.Add(Char.ConvertFromUtf32(82));    // "R"         
            foreach (string s2 in al)
            {
                comboIn3House.Items.Add(s2);
            }

            comboIn3Unit.Items.Clear();
            // **** followed by R='0' C="16"			
            al = new ArrayList();
            for (i = 0; i <= 16; i++)
            {
                al.Add(i.ToString());
            }
            foreach (string s3 in al)
            {
                comboIn3Unit.Items.Add(s3);
            }
            // select first entries
            comboIn3House.SelectedItem = " ";
            comboIn3Unit.SelectedItem = "0";


            // *** repeat for input 4 combo boxes
            comboIn4House.Items.Clear();
            al = new ArrayList();

            for (i = 0; i < 16; i++)
            {
                al.Add(Char.ConvertFromUtf32(65 + i));
            }
            al.Add(Char.ConvertFromUtf32(32));    // Space for no housecode
            al.Add(Char.ConvertFromUtf32(82));    // "R"         
            foreach (string s2 in al)
            {
                comboIn4House.Items.Add(s2);
            }

            comboIn4Unit.Items.Clear();
            // **** followed by R='0' C="16"			
            al = new ArrayList();
            for (i = 0; i <= 16; i++)
            {
                al.Add(i.ToString());
            }
            foreach (string s3 in al)
            {
                comboIn4Unit.Items.Add(s3);
            }
            // select first entries
            comboIn4House.SelectedItem = " ";
            comboIn4Unit.SelectedItem = "0";


        }

        //------------------------------------
        private void cmdSendEXPLabels()
        {
            string sURL = "";
            string sResponse = "";

            // A new CNetTools is created on every call, so its response and error text belong to
            // this send alone.
            CNetTools nt = new CNetTools();
            Log("cmdSendExpLabels:", "start", 2);

            // When PreConnectToWebIO returns false, nothing is built or sent.
            if (!PreConnectToWebIO())
            {
                return;
            }

            // **** Not sure if these labels are redundant with V4. the API doc does not mention V4 for them
            //    - seems that law says if button gets created with new label, then rest of button are lost
            //    - antother issue is that if copyrprom TEST then they get lost
            if (checkBoxV4.Checked)
            {
                // Each label is percent-encoded, so "Pump 1" goes out as "Pump%201", and a '&'
                // inside a label cannot start a new parameter.
                sURL = "label.spi?l1=" + Uri.EscapeDataString(txtExpR1Label.Text) + "&l2=" + Uri.EscapeDataString(txtExpR2Label.Text);
                sURL += ("&l3=" + Uri.EscapeDataString(txtExpR3Label.Text) + "&l4=" + Uri.EscapeDataString(txtExpR4Label.Text));
                sURL += ("&l5=" + Uri.EscapeDataString(txtExpIn1Label.Text) + "&l6=" + Uri.EscapeDataString(txtExpIn2Label.Text));
                sURL += ("&l7=" + Uri.EscapeDataString(txtExpIn3Label.Text) + "&l8=" + Uri.EscapeDataString(txtExpIn4Label.Text));

                // labelEvent, HU labels
                sURL += "&lbevent=3&h01=" + comboIn1House.SelectedItem + "&u01=" + comboIn1Unit.SelectedItem +
                        "&h02=" + comboIn2House.SelectedItem + "&u02=" + comboIn2Unit.SelectedItem +
                        "&h03=" + comboIn3House.SelectedItem + "&u03=" + comboIn3Unit.SelectedItem +
                        "&h04=" + comboIn4House.SelectedItem + "&u04=" + comboIn4Unit.SelectedItem;
                sURL = "HTTP://" + g_sWebIOIPaddr + "/" + sURL;
            }
            else   // seems API doc for v3 does not cover these.  Only for v4
            {
                // Without the V4 box the same values go out under label01 to label08 and
                // labelevent instead of l1 to l8 and lbevent. The house and unit names h01 to u04
                // are the same in both branches.
                sURL = "label.spi?label01=" + Uri.EscapeDataString(txtExpR1Label.Text) + "&label02=" + Uri.EscapeDataString(txtExpR2Label.Text);
                sURL += ("&label03=" + Uri.EscapeDataString(txtExpR3Label.Text) + "&label04=" + Uri.EscapeDataString(txtExpR4Label.Text));
                sURL += ("&label05=" + Uri.EscapeDataString(txtExpIn1Label.Text) + "&label06=" + Uri.EscapeDataString(txtExpIn2Label.Text));
                sURL += ("&label07=" + Uri.EscapeDataString(txtExpIn3Label.Text) + "&label08=" + Uri.EscapeDataString(txtExpIn4Label.Text));
                // labelEvent, HU labels
                sURL += "&labelevent=3&h01=" + comboIn1House.SelectedItem + "&u01=" + comboIn1Unit.SelectedItem +
                        "&h02=" + comboIn2House.SelectedItem + "&u02=" + comboIn2Unit.SelectedItem +
                        "&h03=" + comboIn3House.SelectedItem + "&u03=" + comboIn3Unit.SelectedItem +
                        "&h04=" + comboIn4House.SelectedItem + "&u04=" + comboIn4Unit.SelectedItem;
                sURL = "HTTP://" + g_sWebIOIPaddr + "/" + sURL;
            }

            // The full URL is logged before the request, so it is on record even if the send
            // fails.
            Log("cmdSendRFLabels:", "URL=" + sURL, 3);

            // HTTPRequest returns true after reading the whole reply body into sResponse. On a web
            // or URI-format error it returns false and puts the reason in sError.
            if (nt.HTTPRequest(sURL) == true)
            {
                sResponse = nt.sResponse;
                MessageBox.Show("Exp Labels Sent");
            }
            else
            {
                sResponse = nt.sError;
                MessageBox.Show("Exp Labels not sent");
            }
            // Either the reply body or the error text is logged, and only after the user closes
            // the modal message box.
            Log("cmdSendExpLabels:", "HTTP RSP=" + sResponse, 3);
        }
    }

}
