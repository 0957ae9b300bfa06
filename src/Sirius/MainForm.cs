/*
 * Part of the main form that resets display controls, edits configuration byte tables and sets up
 * the last page's layout. The sector reset covers either the front or the rear segment groups,
 * chosen by whether EcuMode's text contains "Front". The measurement reset blanks a fixed set of
 * indicator boxes. The two configuration helpers treat a two-dimensional array of hex strings as
 * one flat byte sequence in row-major order, so reading and writing agree on which cell a flat
 * index means. The distance-list rebuild and the zone adjustment copy values between controls, and
 * the page set-up decides which navigation buttons show and how the navigation table's columns are
 * sized.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace Sirius
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns every sector segment of one bumper to its resting look. Each bumper has seven
        /// groups of five segments, and in each group segment N gets secNColor and is switched off.
        /// Only the branch picked by EcuMode's text runs, so the other bumper's segments keep
        /// whatever color and on-state they already had.
        /// </summary>
        private void resetDisplay()
        {
            // String.Contains is an ordinal, case-sensitive match, so a mode text such as "front",
            // or an empty text, falls through to the rear branch.
            if (EcuMode.Text.Contains("Front"))
            {
                this.Front_Left_Sec_1.Color = sec1Color;
                this.Front_Left_Sec_1.On = false;
                this.Front_Left_Sec_2.Color = sec2Color;
                this.Front_Left_Sec_2.On = false;
                this.Front_Left_Sec_3.Color = sec3Color;
                this.Front_Left_Sec_3.On = false;
                this.Front_Left_Sec_4.Color = sec4Color;
                this.Front_Left_Sec_4.On = false;
                this.Front_Left_Sec_5.Color = sec5Color;
                this.Front_Left_Sec_5.On = false;
                this.Front_Center_Left_Sec_1.Color = sec1Color;
                this.Front_Center_Left_Sec_1.On = false;
                this.Front_Center_Left_Sec_2.Color = sec2Color;
                this.Front_Center_Left_Sec_2.On = false;
                this.Front_Center_Left_Sec_3.Color = sec3Color;
                this.Front_Center_Left_Sec_3.On = false;
                this.Front_Center_Left_Sec_4.Color = sec4Color;
                this.Front_Center_Left_Sec_4.On = false;
                this.Front_Center_Left_Sec_5.Color = sec5Color;
                this.Front_Center_Left_Sec_5.On = false;
                this.Front_Center_Right_Sec_1.Color = sec1Color;
                this.Front_Center_Right_Sec_1.On = false;
                this.Front_Center_Right_Sec_2.Color = sec2Color;
                this.Front_Center_Right_Sec_2.On = false;
                this.Front_Center_Right_Sec_3.Color = sec3Color;
                this.Front_Center_Right_Sec_3.On = false;
                this.Front_Center_Right_Sec_4.Color = sec4Color;
                this.Front_Center_Right_Sec_4.On = false;
                this.Front_Center_Right_Sec_5.Color = sec5Color;
                this.Front_Center_Right_Sec_5.On = false;
                this.Front_Right_Sec_1.Color = sec1Color;
                this.Front_Right_Sec_1.On = false;
                this.Front_Right_Sec_2.Color = sec2Color;
                this.Front_Right_Sec_2.On = false;
                this.Front_Right_Sec_3.Color = sec3Color;
                this.Front_Right_Sec_3.On = false;
                this.Front_Right_Sec_4.Color = sec4Color;
                this.Front_Right_Sec_4.On = false;
                this.Front_Right_Sec_5.Color = sec5Color;
                this.Front_Right_Sec_5.On = false;
                // The indicator groups use the same segment-to-color mapping as the groups above,
                // so segment 1 of every group shares sec1Color.
                this.Front_Left_Ind_Sec_1.Color = sec1Color;
                this.Front_Left_Ind_Sec_1.On = false;
                this.Front_Left_Ind_Sec_2.Color = sec2Color;
                this.Front_Left_Ind_Sec_2.On = false;
                this.Front_Left_Ind_Sec_3.Color = sec3Color;
                this.Front_Left_Ind_Sec_3.On = false;
                this.Front_Left_Ind_Sec_4.Color = sec4Color;
                this.Front_Left_Ind_Sec_4.On = false;
                this.Front_Left_Ind_Sec_5.Color = sec5Color;
                this.Front_Left_Ind_Sec_5.On = false;
                this.Front_Center_Ind_Sec_1.Color = sec1Color;
                this.Front_Center_Ind_Sec_1.On = false;
                this.Front_Center_Ind_Sec_2.Color = sec2Color;
                this.Front_Center_Ind_Sec_2.On = false;
                this.Front_Center_Ind_Sec_3.Color = sec3Color;
                this.Front_Center_Ind_Sec_3.On = false;
                this.Front_Center_Ind_Sec_4.Color = sec4Color;
                this.Front_Center_Ind_Sec_4.On = false;
                this.Front_Center_Ind_Sec_5.Color = sec5Color;
                this.Front_Center_Ind_Sec_5.On = false;
                this.Front_Right_Ind_Sec_1.Color = sec1Color;
                this.Front_Right_Ind_Sec_1.On = false;
                this.Front_Right_Ind_Sec_2.Color = sec2Color;
                this.Front_Right_Ind_Sec_2.On = false;
                this.Front_Right_Ind_Sec_3.Color = sec3Color;
                this.Front_Right_Ind_Sec_3.On = false;
                this.Front_Right_Ind_Sec_4.Color = sec4Color;
                this.Front_Right_Ind_Sec_4.On = false;
                this.Front_Right_Ind_Sec_5.Color = sec5Color;
                this.Front_Right_Ind_Sec_5.On = false;
            }
            else
            {
                // The rear branch mirrors the front one: seven groups of five segments, each
                // segment N set to secNColor and switched off.
                this.Rear_Right_Sec_1.Color = sec1Color;
                this.Rear_Right_Sec_1.On = false;
                this.Rear_Right_Sec_2.Color = sec2Color;
                this.Rear_Right_Sec_2.On = false;
                this.Rear_Right_Sec_3.Color = sec3Color;
                this.Rear_Right_Sec_3.On = false;
                this.Rear_Right_Sec_4.Color = sec4Color;
                this.Rear_Right_Sec_4.On = false;
                this.Rear_Right_Sec_5.Color = sec5Color;
                this.Rear_Right_Sec_5.On = false;
                this.Rear_Center_Right_Sec_1.Color = sec1Color;
                this.Rear_Center_Right_Sec_1.On = false;
                this.Rear_Center_Right_Sec_2.Color = sec2Color;
                this.Rear_Center_Right_Sec_2.On = false;
                this.Rear_Center_Right_Sec_3.Color = sec3Color;
                this.Rear_Center_Right_Sec_3.On = false;
                this.Rear_Center_Right_Sec_4.Color = sec4Color;
                this.Rear_Center_Right_Sec_4.On = false;
                this.Rear_Center_Right_Sec_5.Color = sec5Color;
                this.Rear_Center_Right_Sec_5.On = false;
                this.Rear_Center_Left_Sec_1.Color = sec1Color;
                this.Rear_Center_Left_Sec_1.On = false;
                this.Rear_Center_Left_Sec_2.Color = sec2Color;
                this.Rear_Center_Left_Sec_2.On = false;
                this.Rear_Center_Left_Sec_3.Color = sec3Color;
                this.Rear_Center_Left_Sec_3.On = false;
                this.Rear_Center_Left_Sec_4.Color = sec4Color;
                this.Rear_Center_Left_Sec_4.On = false;
                this.Rear_Center_Left_Sec_5.Color = sec5Color;
                this.Rear_Center_Left_Sec_5.On = false;
                this.Rear_Left_Sec_1.Color = sec1Color;
                this.Rear_Left_Sec_1.On = false;
                this.Rear_Left_Sec_2.Color = sec2Color;
                this.Rear_Left_Sec_2.On = false;
                this.Rear_Left_Sec_3.Color = sec3Color;
                this.Rear_Left_Sec_3.On = false;
                this.Rear_Left_Sec_4.Color = sec4Color;
                this.Rear_Left_Sec_4.On = false;
                this.Rear_Left_Sec_5.Color = sec5Color;
                this.Rear_Left_Sec_5.On = false;
                this.Rear_Right_Ind_Sec_1.Color = sec1Color;
                this.Rear_Right_Ind_Sec_1.On = false;
                this.Rear_Right_Ind_Sec_2.Color = sec2Color;
                this.Rear_Right_Ind_Sec_2.On = false;
                this.Rear_Right_Ind_Sec_3.Color = sec3Color;
                this.Rear_Right_Ind_Sec_3.On = false;
                this.Rear_Right_Ind_Sec_4.Color = sec4Color;
                this.Rear_Right_Ind_Sec_4.On = false;
                this.Rear_Right_Ind_Sec_5.Color = sec5Color;
                this.Rear_Right_Ind_Sec_5.On = false;
                this.Rear_Center_Ind_Sec_1.Color = sec1Color;
                this.Rear_Center_Ind_Sec_1.On = false;
                this.Rear_Center_Ind_Sec_2.Color = sec2Color;
                this.Rear_Center_Ind_Sec_2.On = false;
                this.Rear_Center_Ind_Sec_3.Color = sec3Color;
                this.Rear_Center_Ind_Sec_3.On = false;
                this.Rear_Center_Ind_Sec_4.Color = sec4Color;
                this.Rear_Center_Ind_Sec_4.On = false;
                this.Rear_Center_Ind_Sec_5.Color = sec5Color;
                this.Rear_Center_Ind_Sec_5.On = false;
                this.Rear_Left_Ind_Sec_1.Color = sec1Color;
                this.Rear_Left_Ind_Sec_1.On = false;
                this.Rear_Left_Ind_Sec_2.Color = sec2Color;
                this.Rear_Left_Ind_Sec_2.On = false;
                this.Rear_Left_Ind_Sec_3.Color = sec3Color;
                this.Rear_Left_Ind_Sec_3.On = false;
                this.Rear_Left_Ind_Sec_4.Color = sec4Color;
                this.Rear_Left_Ind_Sec_4.On = false;
                this.Rear_Left_Ind_Sec_5.Color = sec5Color;
                this.Rear_Left_Ind_Sec_5.On = false;
            }
        }
        /// <summary>
        /// Puts the measurement indicators back to an empty state. The seven GF_M boxes and the ECU
        /// distance and status boxes get the default window background and empty text. The PAS
        /// error box is emptied and hidden.
        /// </summary>
        private void resetMeasIndVal()
        {
            GF_M11_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_M22_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_M21_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_M44_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_M88_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_M42_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_M84_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_ECU_dist_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_ECU_Status_ind.BackColor = System.Drawing.SystemColors.Window;
            GF_ECU_Status_ind.Text = "";
            txtPASErrorStatus.Text = "";
            // After this reset the error box stays hidden until something sets Visible back to
            // true.
            txtPASErrorStatus.Visible = false;
            GF_ECU_dist_ind.Text = "";
            GF_M11_ind.Text = "";
            GF_M22_ind.Text = "";
            GF_M21_ind.Text = "";
            GF_M44_ind.Text = "";
            GF_M88_ind.Text = "";
            GF_M42_ind.Text = "";
            GF_M84_ind.Text = "";
        }
        /// <summary>
        /// Read the selected bytes from a parameter configuration data
        /// </summary>
        private int[] read_data_from_cfg(int start, int n, string[,] EEDataInUse)
        {
            // start and n are flat indexes into the table in row-major order, which is the order
            // foreach walks a multidimensional array. For a [16,16] table, start 18 with n 3
            // returns the values of cells [1,2], [1,3] and [1,4]. The whole table is parsed even
            // when only a few bytes are wanted, so a single empty or non-hex cell throws
            // FormatException. A range that reaches past the last cell throws
            // IndexOutOfRangeException, and n of 0 returns an empty array.
            int[] subData = new int[n];
            int[] tmpData = new int[EEDataInUse.Length];
            int k = 0;
            foreach (string element in EEDataInUse)
            {
                // AllowHexSpecifier accepts bare hex digits only: "1A" parses to 26, while a "0x"
                // prefix, a sign or surrounding spaces make the parse fail.
                tmpData[k] = int.Parse(element, System.Globalization.NumberStyles.AllowHexSpecifier);
                k++;
            }
            for (int i = start; i < start + n; i++)
            {
                subData[i - start] = tmpData[i];
            }
            return subData;
        }

        /// <summary>
        /// Modify the parameter configuration data at the selected bytes
        /// </summary>
        private void write_data_2_cfg(int start, int[] data2mod, ref string[,] EECurrentData)
        {
            // Works in two phases. First every cell is parsed into a flat int buffer and the slice
            // is overwritten there; only then is the table rewritten. If parsing fails, or start
            // plus the length of data2mod runs past the end, the exception is thrown before the
            // first cell is written, so the caller's table is left unchanged.
            int[] tmpData = new int[EECurrentData.Length];
            int k = 0;
            foreach (string element in EECurrentData)
            {
                tmpData[k] = int.Parse(element, System.Globalization.NumberStyles.AllowHexSpecifier);
                k++;
            }
            // The slice begins at flat index start: with data2mod {1, 2} and start 5, flat cells 5
            // and 6 change and every other cell keeps its parsed value.
            for (int i = start; i < start + data2mod.Length; i++)
            {
                tmpData[i] = data2mod[i - start];
            }
            k = 0;
            // These nested loops visit cells row by row, the same order the foreach above used, so
            // each tmpData[k] goes back into the cell it came from.
            for (int i = 0; i < EECurrentData.GetLength(0); i++)
            {
                for (int j = 0; j < EECurrentData.GetLength(1); j++)
                {
                    // Every cell is rewritten, not only the changed ones, so the whole table comes
                    // back in uppercase two-digit form: a cell holding "a" becomes "0A". X2 only
                    // sets a minimum width, so a value of 300 in data2mod is stored as "12C" and a
                    // negative value as eight hex digits.
                    EECurrentData[i, j] = tmpData[k].ToString("X2");
                    k++;
                }
            }
        }
        /// <summary>
        /// Populates the sensors distances combobox with confugured distances from parameters
        /// </summary>
        private void FillSensorDistanceItems()
        {
            // All four current selections are saved before any list is cleared, because
            // Items.Clear resets a ComboBox's SelectedIndex to -1.
            int oldRearCenter = Dist_Rear_Center_par.SelectedIndex;
            int oldRearSide = Dist_Rear_Side_par.SelectedIndex;
            int oldFrontCenter = Dist_Front_Center_par.SelectedIndex;
            int oldFrontSide = Dist_Front_Side_par.SelectedIndex;
            // user stays false for the whole rebuild, including the clears and the restored
            // selections. It is set back to true at the end, whatever its value was on entry.
            user = false;
            Dist_Rear_Center_par.Items.Clear();
            // Each entry spans Value-5 to Value+4, with both ends truncated toward zero. A
            // distance of 30 gives "From 25 to 34 cm", and so does 30.7, since 25.7 and 34.7
            // truncate to 25 and 34. A distance below 5 gives a negative lower bound, for example
            // "From -2 to 7 cm" for 3.
            Dist_Rear_Center_par.Items.Add("From " + Math.Truncate(FirstDist_par.Value - 5).ToString() + " to " + Math.Truncate(FirstDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Center_par.Items.Add("From " + Math.Truncate(SecondDist_par.Value - 5).ToString() + " to " + Math.Truncate(SecondDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Center_par.Items.Add("From " + Math.Truncate(ThirdDist_par.Value - 5).ToString() + " to " + Math.Truncate(ThirdDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Center_par.Items.Add("From " + Math.Truncate(FourthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FourthDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Center_par.Items.Add("From " + Math.Truncate(FifthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FifthDist_par.Value + 4).ToString() + " cm");

            Dist_Rear_Side_par.Items.Clear();
            Dist_Rear_Side_par.Items.Add("From " + Math.Truncate(FirstDist_par.Value - 5).ToString() + " to " + Math.Truncate(FirstDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Side_par.Items.Add("From " + Math.Truncate(SecondDist_par.Value - 5).ToString() + " to " + Math.Truncate(SecondDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Side_par.Items.Add("From " + Math.Truncate(ThirdDist_par.Value - 5).ToString() + " to " + Math.Truncate(ThirdDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Side_par.Items.Add("From " + Math.Truncate(FourthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FourthDist_par.Value + 4).ToString() + " cm");
            Dist_Rear_Side_par.Items.Add("From " + Math.Truncate(FifthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FifthDist_par.Value + 4).ToString() + " cm");

            // Each list always holds five entries, so a saved index from 0 to 4 selects the same
            // position again, and a saved -1 leaves the box with no selection.
            Dist_Rear_Center_par.SelectedIndex = oldRearCenter;
            Dist_Rear_Side_par.SelectedIndex = oldRearSide;
            // The front lists are built the same way from the same five distances, so all four
            // boxes offer identical ranges.
            Dist_Front_Center_par.Items.Clear();
            Dist_Front_Center_par.Items.Add("From " + Math.Truncate(FirstDist_par.Value - 5).ToString() + " to " + Math.Truncate(FirstDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Center_par.Items.Add("From " + Math.Truncate(SecondDist_par.Value - 5).ToString() + " to " + Math.Truncate(SecondDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Center_par.Items.Add("From " + Math.Truncate(ThirdDist_par.Value - 5).ToString() + " to " + Math.Truncate(ThirdDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Center_par.Items.Add("From " + Math.Truncate(FourthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FourthDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Center_par.Items.Add("From " + Math.Truncate(FifthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FifthDist_par.Value + 4).ToString() + " cm");

            Dist_Front_Side_par.Items.Clear();
            Dist_Front_Side_par.Items.Add("From " + Math.Truncate(FirstDist_par.Value - 5).ToString() + " to " + Math.Truncate(FirstDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Side_par.Items.Add("From " + Math.Truncate(SecondDist_par.Value - 5).ToString() + " to " + Math.Truncate(SecondDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Side_par.Items.Add("From " + Math.Truncate(ThirdDist_par.Value - 5).ToString() + " to " + Math.Truncate(ThirdDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Side_par.Items.Add("From " + Math.Truncate(FourthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FourthDist_par.Value + 4).ToString() + " cm");
            Dist_Front_Side_par.Items.Add("From " + Math.Truncate(FifthDist_par.Value - 5).ToString() + " to " + Math.Truncate(FifthDist_par.Value + 4).ToString() + " cm");

            Dist_Front_Center_par.SelectedIndex = oldFrontCenter;
            Dist_Front_Side_par.SelectedIndex = oldFrontSide;
            user = true;
        }

        private void AdjustConfigurations()
        {
            // The cast converts by numeric value, so the source's FrontRear value has to line up
            // with the members of ZoneVisualization.SystemMode.
            zoneVisualization1.FrontRear = (Sirius.BumperVisualizationControls.ZoneVisualization.SystemMode)sensorsDistanceVisualization1.FrontRear;
            zoneVisualization1.Rear_Distance_Center = sensorsDistanceVisualization1.Rear_Distance_Center;
            zoneVisualization1.Rear_Distance_Side = sensorsDistanceVisualization1.Rear_Distance_Side;
            zoneVisualization1.Front_Distance_Center = sensorsDistanceVisualization1.Front_Distance_Center;
            zoneVisualization1.Front_Distance_Side = sensorsDistanceVisualization1.Front_Distance_Side;
            zoneVisualization1.BumperDepth = sensorsDistanceVisualization1.BumperDepth;
            zoneVisualization1.BumperWidth = sensorsDistanceVisualization1.BumperWidth;
            zoneVisualization1.NSensor = SystemSensorNumber;
            // The four front blind-zone directions are set to 0 on every call rather than copied
            // from the source control.
            zoneVisualization1.Front_BlindZone_S1_Dir = 0;
            zoneVisualization1.Front_BlindZone_S2_Dir = 0;
            zoneVisualization1.Front_BlindZone_S3_Dir = 0;
            zoneVisualization1.Front_BlindZone_S4_Dir = 0;
            // SideZoneOffset is read only after all inputs above are set and the graph is redrawn.
            zoneVisualization1.redrawGraph();

            // The same negated offset goes to all four side-zone controls: front and rear, dynamic
            // and static.
            Zone_FrontDynamicSide.Offset = -zoneVisualization1.SideZoneOffset; //visualization is adjusted to right by this offset      
            Zone_RearDynamicSide.Offset = -zoneVisualization1.SideZoneOffset;
            Zone_FrontStaticSide.Offset = -zoneVisualization1.SideZoneOffset;
            Zone_RearStaticSide.Offset = -zoneVisualization1.SideZoneOffset;

            // ECURealConfig receives the four side-zone values only after the offsets above are
            // applied, so it stores whatever the zone controls report with the new offset in
            // place.
            ECURealConfig.FrontDynamicSideZone = Zone_FrontDynamicSide.Value;
            ECURealConfig.FrontStaticSideZone = Zone_FrontStaticSide.Value;
            ECURealConfig.RearDynamicSideZone = Zone_RearDynamicSide.Value;
            ECURealConfig.RearStaticSideZone = Zone_RearStaticSide.Value;
        }
        private void redrawPage7()
        {
            // These two calls run in this order: the configuration to upload is set before
            // FillChangeIndicator's result picks which of the two button states below applies.
            SetConfigToUpload();
            // When FillChangeIndicator returns true, a modal message box blocks until the user
            // dismisses it and the upload button is hidden. Otherwise the button is shown. In both
            // cases it is left enabled.
            if (FillChangeIndicator())
            {
                MessageBox.Show("ParkMaster configuration is updated!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                btn_upload.Visible = false;
            }
            else
                btn_upload.Visible = true;
            btn_upload.Enabled = true;
            // On this last page the End button takes the test-on-vehicle action, Next is hidden
            // and Back stays available.
            btn_End.Text = "Parking system Test on vehicle";
            btn_Next.Visible = false;
            btn_Back.Visible = true;
            // The column styles are cleared before the seven new ones are added, so calling this
            // again does not pile up extra columns. Percent columns share the available width in
            // proportion to their values.
            tbl_PageNavigation.ColumnStyles.Clear();
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.950055F));
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.10876F));
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.497036F));
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.48517F));
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.4418F));
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.53382F));
            tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.9833516F));
        }
    }
}
