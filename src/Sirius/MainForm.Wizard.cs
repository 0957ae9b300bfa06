/*
 * Drives the main form's setup wizard and its upload to the control unit. On load it sets up the
 * auto-updater from the app settings and checks for updates. It then loads the local XML, reads
 * the control unit's EEPROM image into ECURealConfig, sets the controls from it and shows page 0.
 * The user flag is held false while the code itself fills the lists, so the selection handler
 * ignores those changes. EEData keeps the image from the last read, so an upload writes the
 * configuration cells into it, sends it back and reads it again.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoUpdaterDotNET;
using Sirius.BumperVisualizationControls;

namespace Sirius
{
    partial class MainForm
    {
        //First cell of the configuration in the control unit's EEPROM image, in EcuConfig.Fields order
        private const int EEConfigStart = 0;

        //Colours of the sectors 1 (nearest) to 5 on the vehicle test page
        private readonly Color sec1Color = Color.Red;
        private readonly Color sec2Color = Color.OrangeRed;
        private readonly Color sec3Color = Color.Orange;
        private readonly Color sec4Color = Color.Yellow;
        private readonly Color sec5Color = Color.LimeGreen;

        //False while the distance lists are filled by the program rather than chosen by the user
        private bool user;

        private int SystemSensorNumber;
        private int SystemSensorDistanceCentralRear;
        private int SystemSensorDistanceSideRear;
        private int SystemSensorDistanceCentralFront;
        private int SystemSensorDistanceSideFront;

        //The configuration retrieved from the control unit, and the one to upload
        private EcuConfig ECURealConfig = new EcuConfig();
        private EcuConfig Config2Upload = new EcuConfig();
        /// <summary>
        /// The full EEPROM image as string cells, kept between ReadControlUnit and
        /// btn_upload_Click.
        /// </summary>
        private string[,] EEData;

        /// <summary>
        /// MainForm_Load passes this to the update check after InitLoadLocalXML has run.
        /// </summary>
        private string XML_RemoteFileName;
        private string FWPath;
        private string InfoTextPath;
        private string CFGZipPath;
        private string CFG2Path;
        private string CFG3Path;
        private string CFG4Path;
        private string DrvPath;

        private ComponentVersions InstalledVersions
        {
            get { return AutoUpdater.InstalledVersions; }
        }

        private Control[] pages;
        private int currentPage;

        public MainForm()
        {
            InitializeComponent();
            // The array index is the page number ShowPage uses: 2 is the main controls page and 3
            // is the vehicle test page.
            pages = new Control[] { tbl_Page_Parameters, tbl_Page_Zones, tbl_Page_6_main_ctrls, tbl_Page_VehicleTest };
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            InitLoadLocalXML();
            AutoUpdater.ServerUrl = ConfigurationManager.AppSettings["UpdateServerUrl"];
            // int.Parse throws if the UpdatePort setting is missing or not a whole number.
            AutoUpdater.Port = int.Parse(ConfigurationManager.AppSettings["UpdatePort"]);
            AutoUpdater.LogIn = ConfigurationManager.AppSettings["UpdateLogIn"];
            AutoUpdater.PassWord = ConfigurationManager.AppSettings["UpdatePassWord"];
            AutoUpdater.HostKey = ConfigurationManager.AppSettings["UpdateHostKey"];
            AutoUpdater.CheckForUpdate(XML_RemoteFileName);
            // If the local XML fails to load, the rest of the setup is skipped, including reading
            // the control unit and showing the first page.
            if (!LoadLocalXML())
            {
                return;
            }

            ReadControlUnit();
            FillSensorDistanceItems();
            // With user false, filling the lists and resetting the upload configuration for front
            // (true) and then rear (false) does not fire the distance handler's work.
            user = false;
            ReSetConfigToUpload(true);
            ReSetConfigToUpload(false);
            SetLed(LedCtrl_Front, ECURealConfig.Front);
            SetLed(Display_output_enable, ECURealConfig.DisplayOutputEnabled);
            Sensitivity_Selection.SelectedIndex = ECURealConfig.Sensitivity;
            ECU_Sound_vol_val.SelectedIndex = ECURealConfig.SpkVol;
            SystemSensorNumber = ECURealConfig.SensorNumber;
            EcuMode.Text = ECURealConfig.Front ? "Front" : "Rear";
            SelectFrontRear();
            // The handler returns at once while user is false, so user is set first and the
            // handler is then called by hand to draw the view once.
            user = true;
            SensorDistance_SelectedIndexChanged(this, EventArgs.Empty);
            ShowPage(0);
        }

        /// <summary>
        /// Reads the control unit's EEPROM image into ECURealConfig
        /// </summary>
        private void ReadControlUnit()
        {
            EEData = ControlUnit.ReadImage();
            // Takes as many cells from EEConfigStart as EcuConfig already has fields, and turns
            // each one into a double.
            ECURealConfig.Fields = read_data_from_cfg(EEConfigStart, ECURealConfig.Fields.Length, EEData).Select(cell => (double)cell).ToArray();
        }

        private void btn_upload_Click(object sender, EventArgs e)
        {
            SetConfigToUpload();
            // Math.Round rounds halves to even by default, so 2.5 is written as 2 and 3.5 as 4.
            write_data_2_cfg(EEConfigStart, Config2Upload.Fields.Select(field => (int)Math.Round(field)).ToArray(), ref EEData);
            ControlUnit.WriteImage(EEData);
            // Reading back makes ECURealConfig hold what the unit now stores before page 2 is
            // redrawn.
            ReadControlUnit();
            redrawPage7();
        }

        /// <summary>
        /// True when the configuration to upload is the one retrieved; each flag tells one field apart
        /// </summary>
        private bool ConfigEqual(out bool[] changes)
        {
            double[] real = ECURealConfig.Fields;
            double[] toUpload = Config2Upload.Fields;
            changes = new bool[real.Length];
            // Assumes toUpload is at least as long as real. For example, real {1,2} and toUpload
            // {1,3} give changes {false,true} and a result of false.
            for (int i = 0; i < real.Length; i++)
            {
                changes[i] = real[i] != toUpload[i];
            }
            return !changes.Contains(true);
        }

        private void ShowPage(int page)
        {
            currentPage = page;
            for (int i = 0; i < pages.Length; i++)
            {
                pages[i].Visible = i == page;
            }
            btn_Back.Visible = page > 0;
            // Next shows on pages 0 and 1, and End shows on page 2 and jumps to page 3. Page 3
            // shows only Back, which returns to page 2, so the buttons keep the page index from 0
            // to 3.
            btn_Next.Visible = page < 2;
            btn_End.Visible = page == 2;
            switch (page)
            {
                case 2:
                    redrawPage7();
                    break;
                case 3:
                    resetDisplay();
                    resetMeasIndVal();
                    break;
            }
        }

        private void btn_Next_Click(object sender, EventArgs e)
        {
            ShowPage(currentPage + 1);
        }

        private void btn_Back_Click(object sender, EventArgs e)
        {
            ShowPage(currentPage - 1);
        }

        private void btn_End_Click(object sender, EventArgs e)
        {
            ShowPage(3);
        }

        private void DistanceStep_ValueChanged(object sender, EventArgs e)
        {
            // The handler reads the step values through the selected indices, so it is called even
            // when no selection changed.
            FillSensorDistanceItems();
            SensorDistance_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// The sensor-distance view takes the chosen steps, and the zone view follows it
        /// </summary>
        private void SensorDistance_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!user)
            {
                return;
            }
            NumericUpDown[] steps = { FirstDist_par, SecondDist_par, ThirdDist_par, FourthDist_par, FifthDist_par };
            // Each list's SelectedIndex picks one of the five steps. For example, index 2 takes
            // ThirdDist_par. An index of -1 would throw here.
            sensorsDistanceVisualization1.Rear_Distance_Center = (double)steps[Dist_Rear_Center_par.SelectedIndex].Value;
            sensorsDistanceVisualization1.Rear_Distance_Side = (double)steps[Dist_Rear_Side_par.SelectedIndex].Value;
            sensorsDistanceVisualization1.Front_Distance_Center = (double)steps[Dist_Front_Center_par.SelectedIndex].Value;
            sensorsDistanceVisualization1.Front_Distance_Side = (double)steps[Dist_Front_Side_par.SelectedIndex].Value;
            sensorsDistanceVisualization1.Invalidate();
            // Runs after the view is updated, on every user change of a step or a distance choice.
            AdjustConfigurations();
        }

        private void SettingLed_Click(object sender, EventArgs e)
        {
            LedIndicator led = (LedIndicator)sender;
            SetLed(led, !led.On);
            // Only the front/rear LED changes the mode. The view mode is set and the upload
            // configuration is reset for the new mode with user held false. The view is then
            // refreshed once.
            if (led == LedCtrl_Front)
            {
                SelectFrontRear();
                user = false;
                ReSetConfigToUpload(LedCtrl_Front.On);
                user = true;
                SensorDistance_SelectedIndexChanged(led, EventArgs.Empty);
            }
        }

        private void SelectFrontRear()
        {
            sensorsDistanceVisualization1.FrontRear = LedCtrl_Front.On ? SensorsDistanceVisualization.SystemMode.Front : SensorsDistanceVisualization.SystemMode.Rear;
        }

        private static void SetLed(LedIndicator led, bool on)
        {
            led.On = on;
            // Lit LEDs show lime green and unlit ones dark gray.
            led.Color = on ? Color.LimeGreen : Color.DarkGray;
        }
    }
}
