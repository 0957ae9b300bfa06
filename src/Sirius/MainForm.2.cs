/*
 * Compares the configuration last read from the parking-aid ECU (ECURealConfig) with the pending
 * one (Config2Upload) and shows the result on the current-configuration page, then keeps the
 * pending configuration and the on-screen controls in step. SetConfigToUpload copies every editing
 * control into Config2Upload, and ReSetConfigToUpload copies one group of settings back from
 * ECURealConfig into both Config2Upload and the controls. FillChangeIndicator relies on
 * ConfigEqual for a per-setting array of change flags and turns each set flag into a numbered line
 * of old and new values. When nothing differs, it swaps in a "no changes" label instead. Two
 * helpers turn stored integers into display text: one by a fixed table, the other by reading the
 * distance combo items, so the stored indices must stay within those lists.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Management;
using System.IO.Ports;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;


#endregion

namespace Sirius
{
    partial class MainForm
    {
        /// <summary>
        /// Search for a config change and update the painting of the CurrentECUConfig page if necessary
        /// </summary>
        private bool FillChangeIndicator()
        {
            // Starts as an empty array only so the variable is assigned. ConfigEqual's out
            // parameter replaces it before any index is read, and every index from 0 to 32 is read
            // below, so that array must hold at least 33 flags whenever the configs differ.
            bool[] ConfigurationChanges = new bool[0];
            // The list is rebuilt from scratch on every call, so lines from an earlier comparison
            // never pile up.
            ConfigChangeIndicator.Clear();
            // Line numbers are counted only over the entries actually written, so they stay
            // consecutive whichever flags are set. For example, with only flags 3 and 20 set, the
            // speaker volume entry is "1)" and the rear side distance entry is "2)".
            int Line = 1;
            // S1 holds the old (ECU) text and S2 the new (pending) text. Both are reused by each
            // branch that needs converted values, and each branch overwrites them before use.
            string S1, S2;
            S1 = string.Empty;
            S2 = string.Empty;
            // check if the config is the same in memory as the one retreived
            if (!ConfigEqual(out ConfigurationChanges))
            {
                // Add the list of modifications
                // First switch the Control_Status_Complementary_Info to the one that can show tons of lines
                tbl_Page_6_main_ctrls.Controls.Remove(ConfigNoChangesLabel);
                // Row 1, column 0 of the page table is a single cell shared by the change list and
                // the "no changes" label. The label is removed first so only one of the two ever
                // sits in that cell. The equal branch below does the reverse swap.
                tbl_Page_6_main_ctrls.Controls.Add(ConfigChangeIndicator, 0, 1);
                ConfigNoChangesLabel.Visible = false;
                ConfigNoChangesLabel.Dock = DockStyle.None;
                // Docking set to Fill makes the list take up the whole cell it was just placed in,
                // and setting the label to None undoes the fill it had when it was shown.
                ConfigChangeIndicator.Dock = DockStyle.Fill;
                ConfigChangeIndicator.Visible = true;
                // Add the title to the list of changes
                ConfigChangeIndicator.AppendText("\u00A0LIST OF CHANGES TO THE CONFIGURATION" + Environment.NewLine + Environment.NewLine,
                    Color.Blue, true, new Font(ConfigChangeIndicator.Font.FontFamily, 20), true, false);
                // Now we list all modifications
                // 0 is the sensitivity
                // 1 is the position type
                // 2 is the number of sensor
                // 3 is the sound volume
                if (ConfigurationChanges[0])
                {
                    // Sensitivity is an integer code, and the helper maps 0 to 3 to words, with
                    // any other value shown as "Unknown". Both texts are lowercased for the
                    // sentence.
                    S1 = IntSensibility2StringSensibility(ECURealConfig.Sensitivity);
                    S2 = IntSensibility2StringSensibility(Config2Upload.Sensitivity);
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster sensitivity has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                // Flag 1 covers the Front flag: true reads "front" and false reads "rear".
                if (ConfigurationChanges[1])
                {
                    S1 = ECURealConfig.Front ? "Front" : "Rear";
                    S2 = Config2Upload.Front ? "Front" : "Rear";
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster functional mode has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                // Sensor counts are printed as raw integers with no conversion.
                if (ConfigurationChanges[2])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster sensors number has been modified from " + ECURealConfig.SensorNumber.ToString() + " to "
                        + Config2Upload.SensorNumber.ToString() + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[3])
                {
                    // The stored volume is used as an index into the volume control's Items, and
                    // that item's text is what is displayed. An index outside the list's range
                    // would make the lookup throw instead of printing a line.
                    S1 = ECU_Sound_vol_val.Items[ECURealConfig.SpkVol].ToString();
                    S2 = ECU_Sound_vol_val.Items[Config2Upload.SpkVol].ToString();
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster speaker volume has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }


                // The entries are not written in flag-number order. After flags 0 to 3 come the
                // activation and timeout flags 14 to 16, then 17 and 18, then the front group 4 to
                // 13, and last the rear group 19 to 32.
                if (ConfigurationChanges[14])
                {
                    // Boolean switches are shown as "enabled" or "disabled" after lowercasing.
                    S1 = ECURealConfig.ActivationByOdometerEnabled ? "Enabled" : "Disabled";
                    S2 = Config2Upload.ActivationByOdometerEnabled ? "Enabled" : "Disabled";
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster activation by odometer has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[15])
                {
                    S1 = ECURealConfig.ActivationBy15 ? "Enabled" : "Disabled";
                    S2 = Config2Upload.ActivationBy15 ? "Enabled" : "Disabled";
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster activation by +15 has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[16])
                {
                    // As with volume, the timeout value is an index into Ctrl_TimeOut's item list,
                    // so its text comes from that list and the index must lie within it.
                    S1 = Ctrl_TimeOut.Items[ECURealConfig.DeactivationTimeOut].ToString().ToLower();
                    S2 = Ctrl_TimeOut.Items[Config2Upload.DeactivationTimeOut].ToString().ToLower();
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster deactivation time out has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }


                if (ConfigurationChanges[17])
                {
                    // ConfigurationMode true reads "automatic" and false reads "manual".
                    S1 = ECURealConfig.ConfigurationMode ? "Automatic" : "Manual";
                    S2 = Config2Upload.ConfigurationMode ? "Automatic" : "Manual";
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster configuration mode has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[18])
                {
                    // The display output switch is reported the same way as the activation
                    // switches.
                    S1 = ECURealConfig.DisplayOutputEnabled ? "Enabled" : "Disabled";
                    S2 = Config2Upload.DisplayOutputEnabled ? "Enabled" : "Disabled";
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster display output has been modified from " + S1.ToLower() + " to " + S2.ToLower() + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }


                if (ConfigurationChanges[4])
                {
                    // Distance settings are item indices of the front and rear distance combos,
                    // and the helper turns them back into the item text with "From" removed. The
                    // text is wrapped in single quotes because the removal can leave a leading
                    // space. Here the two true flags pick the front central combo.
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front central sensor distance has been modified from '"
                        + IntIndexDistance2String(ECURealConfig.SensorDistCentralFront, true, true) + "' to '"
                        + IntIndexDistance2String(Config2Upload.SensorDistCentralFront, true, true) + "'" + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[5])
                {
                    // IsCentral false and IsFront true select the front side distance combo.
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front side sensor distance has been modified from '"
                        + IntIndexDistance2String(ECURealConfig.SensorDistSideFront, false, true) + "' to '"
                        + IntIndexDistance2String(Config2Upload.SensorDistSideFront, false, true) + "'" + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[6])
                {
                    // Zone values are doubles printed with their default ToString formatting and a
                    // " cm" suffix, so fractional values show their decimals.
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor dynamic central zone has been modified from " + ECURealConfig.FrontDynamicCentralZone.ToString() + " cm to " +
                        Config2Upload.FrontDynamicCentralZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[7])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor dynamic side zone has been modified from " + ECURealConfig.FrontDynamicSideZone.ToString() + " cm to " +
                        Config2Upload.FrontDynamicSideZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[8])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor static central zone has been modified from " + ECURealConfig.FrontStaticCentralZone.ToString() + " cm to " +
                        Config2Upload.FrontStaticCentralZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[9])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor static side zone has been modified from " + ECURealConfig.FrontStaticSideZone.ToString() + " cm to " +
                        Config2Upload.FrontStaticSideZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[10])
                {
                    // Each of the four front hazard zones has its own flag, 10 to 13 for sensors 1
                    // to 4.
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor 1 hazard zone has been modified from " + ECURealConfig.FrontHazardS1Zone.ToString() + " cm to " +
                        Config2Upload.FrontHazardS1Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[11])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor 2 hazard zone has been modified from " + ECURealConfig.FrontHazardS2Zone.ToString() + " cm to " +
                        Config2Upload.FrontHazardS2Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[12])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor 3 hazard zone has been modified from " + ECURealConfig.FrontHazardS3Zone.ToString() + " cm to " +
                        Config2Upload.FrontHazardS3Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[13])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster front sensor 4 hazard zone has been modified from " + ECURealConfig.FrontHazardS4Zone.ToString() + " cm to " +
                        Config2Upload.FrontHazardS4Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }


                // The rear distances pass IsFront false, so the helper reads the rear combos
                // instead of the front ones.
                if (ConfigurationChanges[19])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear central sensor distance has been modified from '"
                        + IntIndexDistance2String(ECURealConfig.SensorDistCentralRear, true, false) + "' to '"
                        + IntIndexDistance2String(Config2Upload.SensorDistCentralRear, true, false) + "'" + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[20])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear side sensor distance has been modified from '"
                        + IntIndexDistance2String(ECURealConfig.SensorDistSideRear, false, false) + "' to '"
                        + IntIndexDistance2String(Config2Upload.SensorDistSideRear, false, false) + "'" + Environment.NewLine,
                        Color.Black, false, new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[21])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor dynamic central zone has been modified from " + ECURealConfig.RearDynamicCentralZone.ToString() + " cm to " +
                        Config2Upload.RearDynamicCentralZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[22])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor dynamic side zone has been modified from " + ECURealConfig.RearDynamicSideZone.ToString() + " cm to " +
                        Config2Upload.RearDynamicSideZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[23])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor static central zone has been modified from " + ECURealConfig.RearStaticCentralZone.ToString() + " cm to " +
                        Config2Upload.RearStaticCentralZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[24])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor static side zone has been modified from " + ECURealConfig.RearStaticSideZone.ToString() + " cm to " +
                        Config2Upload.RearStaticSideZone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[25])
                {
                    // Rear hazard zones for sensors 1 to 4 use flags 25 to 28.
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 1 hazard zone has been modified from " + ECURealConfig.RearHazardS1Zone.ToString() + " cm to " +
                        Config2Upload.RearHazardS1Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[26])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 2 hazard zone has been modified from " + ECURealConfig.RearHazardS2Zone.ToString() + " cm to " +
                        Config2Upload.RearHazardS2Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[27])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 3 hazard zone has been modified from " + ECURealConfig.RearHazardS3Zone.ToString() + " cm to " +
                        Config2Upload.RearHazardS3Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[28])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 4 hazard zone has been modified from " + ECURealConfig.RearHazardS4Zone.ToString() + " cm to " +
                        Config2Upload.RearHazardS4Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[29])
                {
                    // Rear blind zones for sensors 1 to 4 use flags 29 to 32, the highest index
                    // read from the change array.
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 1 blind zone has been modified from " + ECURealConfig.RearBlindS1Zone.ToString() + " cm to " +
                        Config2Upload.RearBlindS1Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[30])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 2 blind zone has been modified from " + ECURealConfig.RearBlindS2Zone.ToString() + " cm to " +
                        Config2Upload.RearBlindS2Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[31])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 3 blind zone has been modified from " + ECURealConfig.RearBlindS3Zone.ToString() + " cm to " +
                        Config2Upload.RearBlindS3Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                if (ConfigurationChanges[32])
                {
                    ConfigChangeIndicator.AppendText(Line + ") Parkmaster rear sensor 4 blind zone has been modified from " + ECURealConfig.RearBlindS4Zone.ToString() + " cm to " +
                        Config2Upload.RearBlindS4Zone.ToString() + " cm" + Environment.NewLine, Color.Black, false,
                        new Font(ConfigChangeIndicator.Font.FontFamily, 12), false, false);
                    Line++;
                }
                // False means at least one difference was found and listed. True, in the branch
                // below, means the two configurations match.
                return false;
            }
            else // config equal
            {
                // Mirrors the swap above. The change list leaves the shared cell and the label
                // takes it over, filled and visible, while the list is hidden and no longer
                // docked.
                tbl_Page_6_main_ctrls.Controls.Remove(ConfigChangeIndicator);
                tbl_Page_6_main_ctrls.Controls.Add(ConfigNoChangesLabel, 0, 1);
                ConfigNoChangesLabel.Dock = DockStyle.Fill;
                ConfigChangeIndicator.Dock = System.Windows.Forms.DockStyle.None;
                ConfigChangeIndicator.Visible = false;
                ConfigNoChangesLabel.Visible = true;
                return true;
            }
        }

        /// <summary>
        /// Simply set the config changes requests variable to the actual content of the controls
        /// </summary>
        private void SetConfigToUpload()
        {
            // Sets Front from the front/rear LED state, so Front is true exactly when that LED is
            // on.
            if (LedCtrl_Front.On)
                Config2Upload.Front = true;
            else
                Config2Upload.Front = false;
            // The sensor count comes from the SystemSensorNumber field, not from a control on this
            // page.
            Config2Upload.SensorNumber = SystemSensorNumber;
            // Volume, sensitivity and, further down, distances and timeout are stored as item
            // indices. FillChangeIndicator and IntIndexDistance2String later index the same lists
            // with these values.
            Config2Upload.SpkVol = ECU_Sound_vol_val.SelectedIndex;
            Config2Upload.Sensitivity = Sensitivity_Selection.SelectedIndex;
            Config2Upload.DisplayOutputEnabled = Display_output_enable.On;

            Config2Upload.SensorDistCentralFront = Dist_Front_Center_par.SelectedIndex;
            Config2Upload.SensorDistSideFront = Dist_Front_Side_par.SelectedIndex;
            // Zone controls' Value is explicitly cast to double, the type the config's zone fields
            // use.
            Config2Upload.FrontDynamicCentralZone = (double)Zone_FrontDynamicCentral.Value;
            Config2Upload.FrontDynamicSideZone = (double)Zone_FrontDynamicSide.Value;
            Config2Upload.FrontStaticCentralZone = (double)Zone_FrontStaticCentral.Value;
            Config2Upload.FrontStaticSideZone = (double)Zone_FrontStaticSide.Value;
            Config2Upload.FrontHazardS1Zone = (double)Zone_Front_Hazard_S1.Value;
            Config2Upload.FrontHazardS2Zone = (double)Zone_Front_Hazard_S2.Value;
            Config2Upload.FrontHazardS3Zone = (double)Zone_Front_Hazard_S3.Value;
            Config2Upload.FrontHazardS4Zone = (double)Zone_Front_Hazard_S4.Value;
            // The two activation switches and the display output switch are read from their LEDs'
            // On state.
            Config2Upload.ActivationByOdometerEnabled = ActivationByOdometer.On;
            Config2Upload.ActivationBy15 = led_Activation_by_15.On;
            Config2Upload.DeactivationTimeOut = Ctrl_TimeOut.SelectedIndex;

            Config2Upload.SensorDistCentralRear = Dist_Rear_Center_par.SelectedIndex;
            Config2Upload.SensorDistSideRear = Dist_Rear_Side_par.SelectedIndex;
            Config2Upload.RearDynamicCentralZone = (double)Zone_RearDynamicCentral.Value;
            Config2Upload.RearDynamicSideZone = (double)Zone_RearDynamicSide.Value;
            Config2Upload.RearStaticCentralZone = (double)Zone_RearStaticCentral.Value;
            Config2Upload.RearStaticSideZone = (double)Zone_RearStaticSide.Value;
            Config2Upload.RearHazardS1Zone = (double)Zone_Rear_Hazard_S1.Value;
            Config2Upload.RearHazardS2Zone = (double)Zone_Rear_Hazard_S2.Value;
            Config2Upload.RearHazardS3Zone = (double)Zone_Rear_Hazard_S3.Value;
            Config2Upload.RearHazardS4Zone = (double)Zone_Rear_Hazard_S4.Value;
            // The TB hazard zones and the inter-sensor blind zones (S2S1, S3S2, S4S3) are copied
            // here as well, although FillChangeIndicator has no entry for them.
            Config2Upload.RearHazardTBS1Zone = (double)Zone_Rear_HazardTB_S1.Value;
            Config2Upload.RearHazardTBS2Zone = (double)Zone_Rear_HazardTB_S2.Value;
            Config2Upload.RearHazardTBS3Zone = (double)Zone_Rear_HazardTB_S3.Value;
            Config2Upload.RearHazardTBS4Zone = (double)Zone_Rear_HazardTB_S4.Value;
            Config2Upload.RearBlindS1Zone = (double)Zone_Rear_Blind_S1.Value;
            Config2Upload.RearBlindS2Zone = (double)Zone_Rear_Blind_S2.Value;
            Config2Upload.RearBlindS3Zone = (double)Zone_Rear_Blind_S3.Value;
            Config2Upload.RearBlindS4Zone = (double)Zone_Rear_Blind_S4.Value;
            Config2Upload.RearBlindS2S1Zone = (double)Zone_Rear_Blind_S2S1.Value;
            Config2Upload.RearBlindS3S2Zone = (double)Zone_Rear_Blind_S3S2.Value;
            Config2Upload.RearBlindS4S3Zone = (double)Zone_Rear_Blind_S4S3.Value;
            // The configuration mode is taken from led_Mode's On state, the same flag
            // ReSetConfigToUpload restores and colors.
            Config2Upload.ConfigurationMode = led_Mode.On;
        }

        /// <summary>
        /// Restore the real config to the current config controls
        /// </summary>
        private void ReSetConfigToUpload(bool IsFront)
        {
            // IsFront true runs the branch that restores the rear distances, all rear zones and
            // ConfigurationMode. IsFront false restores the front distances, front zones, the two
            // activation switches and the deactivation timeout. Neither branch touches Front,
            // SensorNumber, SpkVol, Sensitivity or DisplayOutputEnabled in Config2Upload.
            if (IsFront)
            {
                // Config2Upload is rewritten first and the controls second, so both end up holding
                // the ECU values for this group.
                Config2Upload.SensorDistCentralRear = ECURealConfig.SensorDistCentralRear;
                Config2Upload.SensorDistSideRear = ECURealConfig.SensorDistSideRear;
                Config2Upload.RearDynamicCentralZone = ECURealConfig.RearDynamicCentralZone;
                Config2Upload.RearDynamicSideZone = ECURealConfig.RearDynamicSideZone;
                Config2Upload.RearStaticCentralZone = ECURealConfig.RearStaticCentralZone;
                Config2Upload.RearStaticSideZone = ECURealConfig.RearStaticSideZone;
                Config2Upload.RearHazardS1Zone = ECURealConfig.RearHazardS1Zone;
                Config2Upload.RearHazardS2Zone = ECURealConfig.RearHazardS2Zone;
                Config2Upload.RearHazardS3Zone = ECURealConfig.RearHazardS3Zone;
                Config2Upload.RearHazardS4Zone = ECURealConfig.RearHazardS4Zone;
                Config2Upload.RearHazardTBS1Zone = ECURealConfig.RearHazardTBS1Zone;
                Config2Upload.RearHazardTBS2Zone = ECURealConfig.RearHazardTBS2Zone;
                Config2Upload.RearHazardTBS3Zone = ECURealConfig.RearHazardTBS3Zone;
                Config2Upload.RearHazardTBS4Zone = ECURealConfig.RearHazardTBS4Zone;
                Config2Upload.RearBlindS1Zone = ECURealConfig.RearBlindS1Zone;
                Config2Upload.RearBlindS2Zone = ECURealConfig.RearBlindS2Zone;
                Config2Upload.RearBlindS3Zone = ECURealConfig.RearBlindS3Zone;
                Config2Upload.RearBlindS4Zone = ECURealConfig.RearBlindS4Zone;
                Config2Upload.RearBlindS2S1Zone = ECURealConfig.RearBlindS2S1Zone;
                Config2Upload.RearBlindS3S2Zone = ECURealConfig.RearBlindS3S2Zone;
                Config2Upload.RearBlindS4S3Zone = ECURealConfig.RearBlindS4S3Zone;
                Config2Upload.ConfigurationMode = ECURealConfig.ConfigurationMode;
                // The stored distance indices are written back as SelectedIndex, the same form
                // SetConfigToUpload reads them in.
                Dist_Rear_Center_par.SelectedIndex = ECURealConfig.SensorDistCentralRear;
                Dist_Rear_Side_par.SelectedIndex = ECURealConfig.SensorDistSideRear;
                // Each rear zone control gets the ECU's zone value directly, including the TB
                // hazard and inter-sensor blind zones.
                Zone_RearDynamicCentral.Value = ECURealConfig.RearDynamicCentralZone;
                Zone_RearDynamicSide.Value = ECURealConfig.RearDynamicSideZone;
                Zone_RearStaticCentral.Value = ECURealConfig.RearStaticCentralZone;
                Zone_RearStaticSide.Value = ECURealConfig.RearStaticSideZone;
                Zone_Rear_Hazard_S1.Value = ECURealConfig.RearHazardS1Zone;
                Zone_Rear_Hazard_S2.Value = ECURealConfig.RearHazardS2Zone;
                Zone_Rear_Hazard_S3.Value = ECURealConfig.RearHazardS3Zone;
                Zone_Rear_Hazard_S4.Value = ECURealConfig.RearHazardS4Zone;
                Zone_Rear_HazardTB_S1.Value = ECURealConfig.RearHazardTBS1Zone;
                Zone_Rear_HazardTB_S2.Value = ECURealConfig.RearHazardTBS2Zone;
                Zone_Rear_HazardTB_S3.Value = ECURealConfig.RearHazardTBS3Zone;
                Zone_Rear_HazardTB_S4.Value = ECURealConfig.RearHazardTBS4Zone;
                Zone_Rear_Blind_S1.Value = ECURealConfig.RearBlindS1Zone;
                Zone_Rear_Blind_S2.Value = ECURealConfig.RearBlindS2Zone;
                Zone_Rear_Blind_S3.Value = ECURealConfig.RearBlindS3Zone;
                Zone_Rear_Blind_S4.Value = ECURealConfig.RearBlindS4Zone;
                Zone_Rear_Blind_S2S1.Value = ECURealConfig.RearBlindS2S1Zone;
                Zone_Rear_Blind_S3S2.Value = ECURealConfig.RearBlindS3S2Zone;
                Zone_Rear_Blind_S4S3.Value = ECURealConfig.RearBlindS4S3Zone;
                led_Mode.On = ECURealConfig.ConfigurationMode;
                // The LED color is set together with On: lime green when on, dark gray when off,
                // so its look matches the restored mode.
                if (led_Mode.On) led_Mode.Color = Color.LimeGreen;
                else led_Mode.Color = Color.DarkGray;
            }
            else
            {
                // As in the rear branch, the front distance indices are stored in Config2Upload
                // and set on the front distance combos.
                Config2Upload.SensorDistCentralFront = ECURealConfig.SensorDistCentralFront;
                // The front branch restores the same kind of data as the rear one, plus the
                // activation switches and timeout, first into Config2Upload and then into the
                // controls.
                Config2Upload.SensorDistSideFront = ECURealConfig.SensorDistSideFront;
                Config2Upload.FrontDynamicCentralZone = ECURealConfig.FrontDynamicCentralZone;
                Config2Upload.FrontDynamicSideZone = ECURealConfig.FrontDynamicSideZone;
                Config2Upload.FrontStaticCentralZone = ECURealConfig.FrontStaticCentralZone;
                Config2Upload.FrontStaticSideZone = ECURealConfig.FrontStaticSideZone;
                Config2Upload.FrontHazardS1Zone = ECURealConfig.FrontHazardS1Zone;
                Config2Upload.FrontHazardS2Zone = ECURealConfig.FrontHazardS2Zone;
                Config2Upload.FrontHazardS3Zone = ECURealConfig.FrontHazardS3Zone;
                Config2Upload.FrontHazardS4Zone = ECURealConfig.FrontHazardS4Zone;
                Config2Upload.ActivationByOdometerEnabled = ECURealConfig.ActivationByOdometerEnabled;
                Config2Upload.ActivationBy15 = ECURealConfig.ActivationBy15;
                Config2Upload.DeactivationTimeOut = ECURealConfig.DeactivationTimeOut;
                Dist_Front_Center_par.SelectedIndex = ECURealConfig.SensorDistCentralFront;
                Dist_Front_Side_par.SelectedIndex = ECURealConfig.SensorDistSideFront;
                // Front zone controls receive the ECU's stored zone values, undoing any edits made
                // to the front zones.
                Zone_FrontDynamicCentral.Value = ECURealConfig.FrontDynamicCentralZone;
                Zone_FrontDynamicSide.Value = ECURealConfig.FrontDynamicSideZone;
                Zone_FrontStaticCentral.Value = ECURealConfig.FrontStaticCentralZone;
                Zone_FrontStaticSide.Value = ECURealConfig.FrontStaticSideZone;
                Zone_Front_Hazard_S1.Value = ECURealConfig.FrontHazardS1Zone;
                Zone_Front_Hazard_S2.Value = ECURealConfig.FrontHazardS2Zone;
                Zone_Front_Hazard_S3.Value = ECURealConfig.FrontHazardS3Zone;
                Zone_Front_Hazard_S4.Value = ECURealConfig.FrontHazardS4Zone;
                // The activation LEDs get their On state from the ECU config, and the two checks
                // below color each one lime green or dark gray to match.
                ActivationByOdometer.On= ECURealConfig.ActivationByOdometerEnabled;
                led_Activation_by_15.On = ECURealConfig.ActivationBy15;
                if (ECURealConfig.ActivationByOdometerEnabled) ActivationByOdometer.Color = Color.LimeGreen;
                else ActivationByOdometer.Color = Color.DarkGray;
                if (ECURealConfig.ActivationBy15) led_Activation_by_15.Color = Color.LimeGreen;
                else led_Activation_by_15.Color = Color.DarkGray;
                // The timeout index is restored as SelectedIndex, matching how SetConfigToUpload
                // reads it from Ctrl_TimeOut.
                Ctrl_TimeOut.SelectedIndex = ECURealConfig.DeactivationTimeOut;
            }
            // Runs after either branch and resets all four System sensor distance fields, front
            // and rear, from the ECU config, including the pair for the group that branch did not
            // restore.
            SystemSensorDistanceCentralRear = ECURealConfig.SensorDistCentralRear;
            SystemSensorDistanceSideRear = ECURealConfig.SensorDistSideRear;
            SystemSensorDistanceCentralFront = ECURealConfig.SensorDistCentralFront;
            SystemSensorDistanceSideFront = ECURealConfig.SensorDistSideFront;
        }

        /// <summary>
        /// Maps a sensitivity code to a word: 0 is "Low", 1 "Medium", 2 "High" and 3 "Custom". Any
        /// other value, negative or larger, gives "Unknown" instead of throwing.
        /// </summary>
        private string IntSensibility2StringSensibility(int Sensibility)
        {
            switch (Sensibility)
            {
                case 0:
                    {
                        return "Low";
                    }
                case 1:
                    {
                        return "Medium";
                    }
                case 2:
                    {
                        return "High";
                    }
                case 3:
                    {
                        return "Custom";
                    }
                default:
                    {
                        return "Unknown";
                    }
            }
        }

        /// <summary>
        /// Chooses one of the four distance combos from the two flags (front or rear, central or
        /// side) and returns the text of item Index. Index must be a valid item position in that
        /// combo. Every "From" in the text is removed, matching case, with no trimming afterward,
        /// so an item reading "From 20" would come back as " 20".
        /// </summary>
        private string IntIndexDistance2String(int Index, bool IsCentral, bool IsFront)
        {
            if (IsFront)
            {
                // With IsFront true, the central flag chooses between the front center and front
                // side combos.
                if (IsCentral) return Dist_Front_Center_par.Items[Index].ToString().Replace("From", "");
                else return Dist_Front_Side_par.Items[Index].ToString().Replace("From", "");
            }
            else
            {
                // With IsFront false, the same choice is made between the rear center and rear
                // side combos.
                if (IsCentral) return Dist_Rear_Center_par.Items[Index].ToString().Replace("From", "");
                else return Dist_Rear_Side_par.Items[Index].ToString().Replace("From", "");
            }
        }

    }
}
