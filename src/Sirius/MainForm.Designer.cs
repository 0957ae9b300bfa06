namespace Sirius
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a label saying what the control is in the given column, and the control beside it
        /// </summary>
        private void AddRow(System.Windows.Forms.TableLayoutPanel table, int column, int row, string text, System.Windows.Forms.Control control)
        {
            table.Controls.Add(new System.Windows.Forms.Label { AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left, Text = text }, column, row);
            table.Controls.Add(control, column + 1, row);
        }

        private void InitializeComponent()
        {
            this.tbl_Page_Parameters = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_Page_Zones = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_Page_6_main_ctrls = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_Page_VehicleTest = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_PageNavigation = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_Front_Sectors = new System.Windows.Forms.TableLayoutPanel();
            this.tbl_Rear_Sectors = new System.Windows.Forms.TableLayoutPanel();
            this.flw_NextEnd = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Back = new System.Windows.Forms.Button();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_End = new System.Windows.Forms.Button();
            this.btn_upload = new System.Windows.Forms.Button();
            this.LedCtrl_Front = new Sirius.LedIndicator();
            this.Display_output_enable = new Sirius.LedIndicator();
            this.ActivationByOdometer = new Sirius.LedIndicator();
            this.led_Activation_by_15 = new Sirius.LedIndicator();
            this.led_Mode = new Sirius.LedIndicator();
            this.Sensitivity_Selection = new System.Windows.Forms.ComboBox();
            this.ECU_Sound_vol_val = new System.Windows.Forms.ComboBox();
            this.Ctrl_TimeOut = new System.Windows.Forms.ComboBox();
            this.FirstDist_par = new System.Windows.Forms.NumericUpDown();
            this.SecondDist_par = new System.Windows.Forms.NumericUpDown();
            this.ThirdDist_par = new System.Windows.Forms.NumericUpDown();
            this.FourthDist_par = new System.Windows.Forms.NumericUpDown();
            this.FifthDist_par = new System.Windows.Forms.NumericUpDown();
            this.Dist_Front_Center_par = new System.Windows.Forms.ComboBox();
            this.Dist_Front_Side_par = new System.Windows.Forms.ComboBox();
            this.Dist_Rear_Center_par = new System.Windows.Forms.ComboBox();
            this.Dist_Rear_Side_par = new System.Windows.Forms.ComboBox();
            this.Zone_FrontDynamicCentral = new Sirius.ZoneEditor();
            this.Zone_FrontDynamicSide = new Sirius.ZoneEditor();
            this.Zone_FrontStaticCentral = new Sirius.ZoneEditor();
            this.Zone_FrontStaticSide = new Sirius.ZoneEditor();
            this.Zone_Front_Hazard_S1 = new Sirius.ZoneEditor();
            this.Zone_Front_Hazard_S2 = new Sirius.ZoneEditor();
            this.Zone_Front_Hazard_S3 = new Sirius.ZoneEditor();
            this.Zone_Front_Hazard_S4 = new Sirius.ZoneEditor();
            this.Zone_RearDynamicCentral = new Sirius.ZoneEditor();
            this.Zone_RearDynamicSide = new Sirius.ZoneEditor();
            this.Zone_RearStaticCentral = new Sirius.ZoneEditor();
            this.Zone_RearStaticSide = new Sirius.ZoneEditor();
            this.Zone_Rear_Hazard_S1 = new Sirius.ZoneEditor();
            this.Zone_Rear_Hazard_S2 = new Sirius.ZoneEditor();
            this.Zone_Rear_Hazard_S3 = new Sirius.ZoneEditor();
            this.Zone_Rear_Hazard_S4 = new Sirius.ZoneEditor();
            this.Zone_Rear_HazardTB_S1 = new Sirius.ZoneEditor();
            this.Zone_Rear_HazardTB_S2 = new Sirius.ZoneEditor();
            this.Zone_Rear_HazardTB_S3 = new Sirius.ZoneEditor();
            this.Zone_Rear_HazardTB_S4 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S1 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S2 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S3 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S4 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S2S1 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S3S2 = new Sirius.ZoneEditor();
            this.Zone_Rear_Blind_S4S3 = new Sirius.ZoneEditor();
            this.sensorsDistanceVisualization1 = new Sirius.BumperVisualizationControls.SensorsDistanceVisualization();
            this.zoneVisualization1 = new Sirius.BumperVisualizationControls.ZoneVisualization();
            this.ConfigNoChangesLabel = new System.Windows.Forms.Label();
            this.ConfigChangeIndicator = new System.Windows.Forms.RichTextBox();
            this.EcuMode = new System.Windows.Forms.TextBox();
            this.GF_M11_ind = new System.Windows.Forms.TextBox();
            this.GF_M22_ind = new System.Windows.Forms.TextBox();
            this.GF_M21_ind = new System.Windows.Forms.TextBox();
            this.GF_M44_ind = new System.Windows.Forms.TextBox();
            this.GF_M88_ind = new System.Windows.Forms.TextBox();
            this.GF_M42_ind = new System.Windows.Forms.TextBox();
            this.GF_M84_ind = new System.Windows.Forms.TextBox();
            this.GF_ECU_dist_ind = new System.Windows.Forms.TextBox();
            this.GF_ECU_Status_ind = new System.Windows.Forms.TextBox();
            this.txtPASErrorStatus = new System.Windows.Forms.TextBox();
            this.Front_Left_Sec_1 = new Sirius.LedIndicator();
            this.Front_Left_Sec_2 = new Sirius.LedIndicator();
            this.Front_Left_Sec_3 = new Sirius.LedIndicator();
            this.Front_Left_Sec_4 = new Sirius.LedIndicator();
            this.Front_Left_Sec_5 = new Sirius.LedIndicator();
            this.Front_Center_Left_Sec_1 = new Sirius.LedIndicator();
            this.Front_Center_Left_Sec_2 = new Sirius.LedIndicator();
            this.Front_Center_Left_Sec_3 = new Sirius.LedIndicator();
            this.Front_Center_Left_Sec_4 = new Sirius.LedIndicator();
            this.Front_Center_Left_Sec_5 = new Sirius.LedIndicator();
            this.Front_Center_Right_Sec_1 = new Sirius.LedIndicator();
            this.Front_Center_Right_Sec_2 = new Sirius.LedIndicator();
            this.Front_Center_Right_Sec_3 = new Sirius.LedIndicator();
            this.Front_Center_Right_Sec_4 = new Sirius.LedIndicator();
            this.Front_Center_Right_Sec_5 = new Sirius.LedIndicator();
            this.Front_Right_Sec_1 = new Sirius.LedIndicator();
            this.Front_Right_Sec_2 = new Sirius.LedIndicator();
            this.Front_Right_Sec_3 = new Sirius.LedIndicator();
            this.Front_Right_Sec_4 = new Sirius.LedIndicator();
            this.Front_Right_Sec_5 = new Sirius.LedIndicator();
            this.Front_Left_Ind_Sec_1 = new Sirius.LedIndicator();
            this.Front_Left_Ind_Sec_2 = new Sirius.LedIndicator();
            this.Front_Left_Ind_Sec_3 = new Sirius.LedIndicator();
            this.Front_Left_Ind_Sec_4 = new Sirius.LedIndicator();
            this.Front_Left_Ind_Sec_5 = new Sirius.LedIndicator();
            this.Front_Center_Ind_Sec_1 = new Sirius.LedIndicator();
            this.Front_Center_Ind_Sec_2 = new Sirius.LedIndicator();
            this.Front_Center_Ind_Sec_3 = new Sirius.LedIndicator();
            this.Front_Center_Ind_Sec_4 = new Sirius.LedIndicator();
            this.Front_Center_Ind_Sec_5 = new Sirius.LedIndicator();
            this.Front_Right_Ind_Sec_1 = new Sirius.LedIndicator();
            this.Front_Right_Ind_Sec_2 = new Sirius.LedIndicator();
            this.Front_Right_Ind_Sec_3 = new Sirius.LedIndicator();
            this.Front_Right_Ind_Sec_4 = new Sirius.LedIndicator();
            this.Front_Right_Ind_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Left_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Left_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Left_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Left_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Left_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Center_Left_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Center_Left_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Center_Left_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Center_Left_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Center_Left_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Center_Right_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Center_Right_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Center_Right_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Center_Right_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Center_Right_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Right_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Right_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Right_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Right_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Right_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Left_Ind_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Left_Ind_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Left_Ind_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Left_Ind_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Left_Ind_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Center_Ind_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Center_Ind_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Center_Ind_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Center_Ind_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Center_Ind_Sec_5 = new Sirius.LedIndicator();
            this.Rear_Right_Ind_Sec_1 = new Sirius.LedIndicator();
            this.Rear_Right_Ind_Sec_2 = new Sirius.LedIndicator();
            this.Rear_Right_Ind_Sec_3 = new Sirius.LedIndicator();
            this.Rear_Right_Ind_Sec_4 = new Sirius.LedIndicator();
            this.Rear_Right_Ind_Sec_5 = new Sirius.LedIndicator();
            this.SuspendLayout();
            // 
            // tbl_PageNavigation
            // 
            this.tbl_PageNavigation.ColumnCount = 7;
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 1.950055F));
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.10876F));
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.497036F));
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.48517F));
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.4418F));
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.53382F));
            this.tbl_PageNavigation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 0.9833516F));
            this.tbl_PageNavigation.Controls.Add(this.btn_Back, 1, 0);
            this.tbl_PageNavigation.Controls.Add(this.flw_NextEnd, 5, 0);
            this.tbl_PageNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbl_PageNavigation.Height = 44;
            this.tbl_PageNavigation.RowCount = 1;
            // 
            // flw_NextEnd
            // 
            this.flw_NextEnd.Controls.Add(this.btn_Next);
            this.flw_NextEnd.Controls.Add(this.btn_End);
            this.flw_NextEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flw_NextEnd.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            // 
            // btn_Back
            // 
            this.btn_Back.AutoSize = true;
            this.btn_Back.Text = "< Back";
            this.btn_Back.Click += new System.EventHandler(this.btn_Back_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.AutoSize = true;
            this.btn_Next.Text = "Next >";
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btn_End
            // 
            this.btn_End.AutoSize = true;
            this.btn_End.Text = "";
            this.btn_End.Click += new System.EventHandler(this.btn_End_Click);
            // 
            // btn_upload
            // 
            this.btn_upload.AutoSize = true;
            this.btn_upload.Text = "Upload configuration";
            this.btn_upload.Click += new System.EventHandler(this.btn_upload_Click);
            this.btn_End.Visible = false;
            // 
            // tbl_Page_Parameters
            // 
            this.tbl_Page_Parameters.ColumnCount = 4;
            this.tbl_Page_Parameters.RowCount = 10;
            this.tbl_Page_Parameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_Page_Parameters.Padding = new System.Windows.Forms.Padding(10);
            this.AddRow(this.tbl_Page_Parameters, 0, 0, "Front system", this.LedCtrl_Front);
            this.AddRow(this.tbl_Page_Parameters, 0, 1, "Display output", this.Display_output_enable);
            this.AddRow(this.tbl_Page_Parameters, 0, 2, "Activation by odometer", this.ActivationByOdometer);
            this.AddRow(this.tbl_Page_Parameters, 0, 3, "Activation by +15", this.led_Activation_by_15);
            this.AddRow(this.tbl_Page_Parameters, 0, 4, "Automatic configuration", this.led_Mode);
            this.AddRow(this.tbl_Page_Parameters, 0, 5, "Sensitivity", this.Sensitivity_Selection);
            this.AddRow(this.tbl_Page_Parameters, 0, 6, "Speaker volume", this.ECU_Sound_vol_val);
            this.AddRow(this.tbl_Page_Parameters, 0, 7, "Deactivation time out", this.Ctrl_TimeOut);
            this.AddRow(this.tbl_Page_Parameters, 2, 0, "Distance step 1 (cm)", this.FirstDist_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 1, "Distance step 2 (cm)", this.SecondDist_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 2, "Distance step 3 (cm)", this.ThirdDist_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 3, "Distance step 4 (cm)", this.FourthDist_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 4, "Distance step 5 (cm)", this.FifthDist_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 5, "Front central sensor distance", this.Dist_Front_Center_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 6, "Front side sensor distance", this.Dist_Front_Side_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 7, "Rear central sensor distance", this.Dist_Rear_Center_par);
            this.AddRow(this.tbl_Page_Parameters, 2, 8, "Rear side sensor distance", this.Dist_Rear_Side_par);
            // 
            // LedCtrl_Front
            // 
            this.LedCtrl_Front.Click += new System.EventHandler(this.SettingLed_Click);
            // 
            // Display_output_enable
            // 
            this.Display_output_enable.Click += new System.EventHandler(this.SettingLed_Click);
            // 
            // ActivationByOdometer
            // 
            this.ActivationByOdometer.Click += new System.EventHandler(this.SettingLed_Click);
            // 
            // led_Activation_by_15
            // 
            this.led_Activation_by_15.Click += new System.EventHandler(this.SettingLed_Click);
            // 
            // led_Mode
            // 
            this.led_Mode.Click += new System.EventHandler(this.SettingLed_Click);
            // 
            // Sensitivity_Selection
            // 
            this.Sensitivity_Selection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sensitivity_Selection.Items.AddRange(new object[] {"Low", "Medium", "High", "Custom"});
            // 
            // ECU_Sound_vol_val
            // 
            this.ECU_Sound_vol_val.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ECU_Sound_vol_val.Items.AddRange(new object[] {"Mute", "Low", "Medium", "High"});
            // 
            // Ctrl_TimeOut
            // 
            this.Ctrl_TimeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ctrl_TimeOut.Items.AddRange(new object[] {"Never", "1 minute", "5 minutes", "10 minutes"});
            // 
            // FirstDist_par
            // 
            this.FirstDist_par.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.FirstDist_par.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.FirstDist_par.ValueChanged += new System.EventHandler(this.DistanceStep_ValueChanged);
            // 
            // SecondDist_par
            // 
            this.SecondDist_par.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.SecondDist_par.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.SecondDist_par.ValueChanged += new System.EventHandler(this.DistanceStep_ValueChanged);
            // 
            // ThirdDist_par
            // 
            this.ThirdDist_par.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.ThirdDist_par.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.ThirdDist_par.ValueChanged += new System.EventHandler(this.DistanceStep_ValueChanged);
            // 
            // FourthDist_par
            // 
            this.FourthDist_par.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.FourthDist_par.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.FourthDist_par.ValueChanged += new System.EventHandler(this.DistanceStep_ValueChanged);
            // 
            // FifthDist_par
            // 
            this.FifthDist_par.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.FifthDist_par.Value = new decimal(new int[] { 70, 0, 0, 0 });
            this.FifthDist_par.ValueChanged += new System.EventHandler(this.DistanceStep_ValueChanged);
            // 
            // Dist_Front_Center_par
            // 
            this.Dist_Front_Center_par.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dist_Front_Center_par.Width = 160;
            this.Dist_Front_Center_par.SelectedIndexChanged += new System.EventHandler(this.SensorDistance_SelectedIndexChanged);
            // 
            // Dist_Front_Side_par
            // 
            this.Dist_Front_Side_par.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dist_Front_Side_par.Width = 160;
            this.Dist_Front_Side_par.SelectedIndexChanged += new System.EventHandler(this.SensorDistance_SelectedIndexChanged);
            // 
            // Dist_Rear_Center_par
            // 
            this.Dist_Rear_Center_par.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dist_Rear_Center_par.Width = 160;
            this.Dist_Rear_Center_par.SelectedIndexChanged += new System.EventHandler(this.SensorDistance_SelectedIndexChanged);
            // 
            // Dist_Rear_Side_par
            // 
            this.Dist_Rear_Side_par.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dist_Rear_Side_par.Width = 160;
            this.Dist_Rear_Side_par.SelectedIndexChanged += new System.EventHandler(this.SensorDistance_SelectedIndexChanged);
            // 
            // tbl_Page_Zones
            // 
            this.tbl_Page_Zones.ColumnCount = 5;
            this.tbl_Page_Zones.RowCount = 20;
            this.tbl_Page_Zones.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_Page_Zones.Controls.Add(this.sensorsDistanceVisualization1, 0, 0);
            this.tbl_Page_Zones.Controls.Add(this.zoneVisualization1, 0, 9);
            this.tbl_Page_Zones.SetRowSpan(this.sensorsDistanceVisualization1, 9);
            this.tbl_Page_Zones.SetRowSpan(this.zoneVisualization1, 10);
            this.tbl_Page_Zones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_Page_Zones.Padding = new System.Windows.Forms.Padding(10);
            this.AddRow(this.tbl_Page_Zones, 1, 0, "Front dynamic central zone (cm)", this.Zone_FrontDynamicCentral);
            this.AddRow(this.tbl_Page_Zones, 1, 1, "Front dynamic side zone (cm)", this.Zone_FrontDynamicSide);
            this.AddRow(this.tbl_Page_Zones, 1, 2, "Front static central zone (cm)", this.Zone_FrontStaticCentral);
            this.AddRow(this.tbl_Page_Zones, 1, 3, "Front static side zone (cm)", this.Zone_FrontStaticSide);
            this.AddRow(this.tbl_Page_Zones, 1, 4, "Front hazard zone S1 (cm)", this.Zone_Front_Hazard_S1);
            this.AddRow(this.tbl_Page_Zones, 1, 5, "Front hazard zone S2 (cm)", this.Zone_Front_Hazard_S2);
            this.AddRow(this.tbl_Page_Zones, 1, 6, "Front hazard zone S3 (cm)", this.Zone_Front_Hazard_S3);
            this.AddRow(this.tbl_Page_Zones, 1, 7, "Front hazard zone S4 (cm)", this.Zone_Front_Hazard_S4);
            this.AddRow(this.tbl_Page_Zones, 3, 0, "Rear dynamic central zone (cm)", this.Zone_RearDynamicCentral);
            this.AddRow(this.tbl_Page_Zones, 3, 1, "Rear dynamic side zone (cm)", this.Zone_RearDynamicSide);
            this.AddRow(this.tbl_Page_Zones, 3, 2, "Rear static central zone (cm)", this.Zone_RearStaticCentral);
            this.AddRow(this.tbl_Page_Zones, 3, 3, "Rear static side zone (cm)", this.Zone_RearStaticSide);
            this.AddRow(this.tbl_Page_Zones, 3, 4, "Rear hazard zone S1 (cm)", this.Zone_Rear_Hazard_S1);
            this.AddRow(this.tbl_Page_Zones, 3, 5, "Rear hazard zone S2 (cm)", this.Zone_Rear_Hazard_S2);
            this.AddRow(this.tbl_Page_Zones, 3, 6, "Rear hazard zone S3 (cm)", this.Zone_Rear_Hazard_S3);
            this.AddRow(this.tbl_Page_Zones, 3, 7, "Rear hazard zone S4 (cm)", this.Zone_Rear_Hazard_S4);
            this.AddRow(this.tbl_Page_Zones, 3, 8, "Rear hazard zone TB S1 (cm)", this.Zone_Rear_HazardTB_S1);
            this.AddRow(this.tbl_Page_Zones, 3, 9, "Rear hazard zone TB S2 (cm)", this.Zone_Rear_HazardTB_S2);
            this.AddRow(this.tbl_Page_Zones, 3, 10, "Rear hazard zone TB S3 (cm)", this.Zone_Rear_HazardTB_S3);
            this.AddRow(this.tbl_Page_Zones, 3, 11, "Rear hazard zone TB S4 (cm)", this.Zone_Rear_HazardTB_S4);
            this.AddRow(this.tbl_Page_Zones, 3, 12, "Rear blind zone S1 (cm)", this.Zone_Rear_Blind_S1);
            this.AddRow(this.tbl_Page_Zones, 3, 13, "Rear blind zone S2 (cm)", this.Zone_Rear_Blind_S2);
            this.AddRow(this.tbl_Page_Zones, 3, 14, "Rear blind zone S3 (cm)", this.Zone_Rear_Blind_S3);
            this.AddRow(this.tbl_Page_Zones, 3, 15, "Rear blind zone S4 (cm)", this.Zone_Rear_Blind_S4);
            this.AddRow(this.tbl_Page_Zones, 3, 16, "Rear blind zone S2-S1 (cm)", this.Zone_Rear_Blind_S2S1);
            this.AddRow(this.tbl_Page_Zones, 3, 17, "Rear blind zone S3-S2 (cm)", this.Zone_Rear_Blind_S3S2);
            this.AddRow(this.tbl_Page_Zones, 3, 18, "Rear blind zone S4-S3 (cm)", this.Zone_Rear_Blind_S4S3);
            // 
            // sensorsDistanceVisualization1
            // 
            this.sensorsDistanceVisualization1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // zoneVisualization1
            // 
            this.zoneVisualization1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tbl_Page_6_main_ctrls
            // 
            this.tbl_Page_6_main_ctrls.ColumnCount = 1;
            this.tbl_Page_6_main_ctrls.RowCount = 3;
            this.tbl_Page_6_main_ctrls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_Page_6_main_ctrls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_Page_6_main_ctrls.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbl_Page_6_main_ctrls.Controls.Add(new System.Windows.Forms.Label { AutoSize = true, Text = "Configuration to upload to the control unit" }, 0, 0);
            this.tbl_Page_6_main_ctrls.Controls.Add(this.ConfigNoChangesLabel, 0, 1);
            this.tbl_Page_6_main_ctrls.Controls.Add(this.btn_upload, 0, 2);
            this.tbl_Page_6_main_ctrls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_Page_6_main_ctrls.Padding = new System.Windows.Forms.Padding(10);
            // 
            // ConfigNoChangesLabel
            // 
            this.ConfigNoChangesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigNoChangesLabel.Text = "No changes to the configuration";
            this.ConfigNoChangesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfigChangeIndicator
            // 
            this.ConfigChangeIndicator.BackColor = System.Drawing.SystemColors.Window;
            this.ConfigChangeIndicator.ReadOnly = true;
            this.ConfigChangeIndicator.Visible = false;
            // 
            // tbl_Page_VehicleTest
            // 
            this.tbl_Page_VehicleTest.ColumnCount = 4;
            this.tbl_Page_VehicleTest.RowCount = 9;
            this.AddRow(this.tbl_Page_VehicleTest, 0, 0, "Control unit mode", this.EcuMode);
            this.AddRow(this.tbl_Page_VehicleTest, 0, 1, "M11", this.GF_M11_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 0, 2, "M22", this.GF_M22_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 0, 3, "M21", this.GF_M21_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 0, 4, "M44", this.GF_M44_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 2, 0, "M88", this.GF_M88_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 2, 1, "M42", this.GF_M42_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 2, 2, "M84", this.GF_M84_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 2, 3, "Distance", this.GF_ECU_dist_ind);
            this.AddRow(this.tbl_Page_VehicleTest, 2, 4, "Status", this.GF_ECU_Status_ind);
            this.tbl_Page_VehicleTest.Controls.Add(this.txtPASErrorStatus, 0, 5);
            this.tbl_Page_VehicleTest.SetColumnSpan(this.txtPASErrorStatus, 4);
            this.AddRow(this.tbl_Page_VehicleTest, 0, 6, "Front sectors", this.tbl_Front_Sectors);
            this.AddRow(this.tbl_Page_VehicleTest, 0, 7, "Rear sectors", this.tbl_Rear_Sectors);
            this.tbl_Page_VehicleTest.SetColumnSpan(this.tbl_Front_Sectors, 3);
            this.tbl_Page_VehicleTest.SetColumnSpan(this.tbl_Rear_Sectors, 3);
            this.tbl_Page_VehicleTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_Page_VehicleTest.Padding = new System.Windows.Forms.Padding(10);
            // 
            // EcuMode
            // 
            this.EcuMode.ReadOnly = true;
            // 
            // txtPASErrorStatus
            // 
            this.txtPASErrorStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPASErrorStatus.ReadOnly = true;
            this.txtPASErrorStatus.Visible = false;
            this.GF_M11_ind.ReadOnly = true;
            this.GF_M22_ind.ReadOnly = true;
            this.GF_M21_ind.ReadOnly = true;
            this.GF_M44_ind.ReadOnly = true;
            this.GF_M88_ind.ReadOnly = true;
            this.GF_M42_ind.ReadOnly = true;
            this.GF_M84_ind.ReadOnly = true;
            this.GF_ECU_dist_ind.ReadOnly = true;
            this.GF_ECU_Status_ind.ReadOnly = true;
            // 
            // tbl_Front_Sectors
            // 
            this.tbl_Front_Sectors.ColumnCount = 7;
            this.tbl_Front_Sectors.RowCount = 5;
            this.tbl_Front_Sectors.AutoSize = true;
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Sec_1, 0, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Sec_2, 0, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Sec_3, 0, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Sec_4, 0, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Sec_5, 0, 4);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Left_Sec_1, 1, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Left_Sec_2, 1, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Left_Sec_3, 1, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Left_Sec_4, 1, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Left_Sec_5, 1, 4);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Right_Sec_1, 2, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Right_Sec_2, 2, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Right_Sec_3, 2, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Right_Sec_4, 2, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Right_Sec_5, 2, 4);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Sec_1, 3, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Sec_2, 3, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Sec_3, 3, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Sec_4, 3, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Sec_5, 3, 4);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Ind_Sec_1, 4, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Ind_Sec_2, 4, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Ind_Sec_3, 4, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Ind_Sec_4, 4, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Left_Ind_Sec_5, 4, 4);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Ind_Sec_1, 5, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Ind_Sec_2, 5, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Ind_Sec_3, 5, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Ind_Sec_4, 5, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Center_Ind_Sec_5, 5, 4);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Ind_Sec_1, 6, 0);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Ind_Sec_2, 6, 1);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Ind_Sec_3, 6, 2);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Ind_Sec_4, 6, 3);
            this.tbl_Front_Sectors.Controls.Add(this.Front_Right_Ind_Sec_5, 6, 4);
            // 
            // tbl_Rear_Sectors
            // 
            this.tbl_Rear_Sectors.ColumnCount = 7;
            this.tbl_Rear_Sectors.RowCount = 5;
            this.tbl_Rear_Sectors.AutoSize = true;
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Sec_1, 0, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Sec_2, 0, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Sec_3, 0, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Sec_4, 0, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Sec_5, 0, 4);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Left_Sec_1, 1, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Left_Sec_2, 1, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Left_Sec_3, 1, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Left_Sec_4, 1, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Left_Sec_5, 1, 4);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Right_Sec_1, 2, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Right_Sec_2, 2, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Right_Sec_3, 2, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Right_Sec_4, 2, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Right_Sec_5, 2, 4);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Sec_1, 3, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Sec_2, 3, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Sec_3, 3, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Sec_4, 3, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Sec_5, 3, 4);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Ind_Sec_1, 4, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Ind_Sec_2, 4, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Ind_Sec_3, 4, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Ind_Sec_4, 4, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Left_Ind_Sec_5, 4, 4);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Ind_Sec_1, 5, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Ind_Sec_2, 5, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Ind_Sec_3, 5, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Ind_Sec_4, 5, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Center_Ind_Sec_5, 5, 4);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Ind_Sec_1, 6, 0);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Ind_Sec_2, 6, 1);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Ind_Sec_3, 6, 2);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Ind_Sec_4, 6, 3);
            this.tbl_Rear_Sectors.Controls.Add(this.Rear_Right_Ind_Sec_5, 6, 4);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.tbl_Page_Parameters);
            this.Controls.Add(this.tbl_Page_Zones);
            this.Controls.Add(this.tbl_Page_6_main_ctrls);
            this.Controls.Add(this.tbl_Page_VehicleTest);
            this.Controls.Add(this.tbl_PageNavigation);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sirius II";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tbl_Page_Parameters;
        private System.Windows.Forms.TableLayoutPanel tbl_Page_Zones;
        private System.Windows.Forms.TableLayoutPanel tbl_Page_6_main_ctrls;
        private System.Windows.Forms.TableLayoutPanel tbl_Page_VehicleTest;
        private System.Windows.Forms.TableLayoutPanel tbl_PageNavigation;
        private System.Windows.Forms.TableLayoutPanel tbl_Front_Sectors;
        private System.Windows.Forms.TableLayoutPanel tbl_Rear_Sectors;
        private System.Windows.Forms.FlowLayoutPanel flw_NextEnd;
        private System.Windows.Forms.Button btn_Back;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button btn_End;
        private System.Windows.Forms.Button btn_upload;
        private Sirius.LedIndicator LedCtrl_Front;
        private Sirius.LedIndicator Display_output_enable;
        private Sirius.LedIndicator ActivationByOdometer;
        private Sirius.LedIndicator led_Activation_by_15;
        private Sirius.LedIndicator led_Mode;
        private System.Windows.Forms.ComboBox Sensitivity_Selection;
        private System.Windows.Forms.ComboBox ECU_Sound_vol_val;
        private System.Windows.Forms.ComboBox Ctrl_TimeOut;
        private System.Windows.Forms.NumericUpDown FirstDist_par;
        private System.Windows.Forms.NumericUpDown SecondDist_par;
        private System.Windows.Forms.NumericUpDown ThirdDist_par;
        private System.Windows.Forms.NumericUpDown FourthDist_par;
        private System.Windows.Forms.NumericUpDown FifthDist_par;
        private System.Windows.Forms.ComboBox Dist_Front_Center_par;
        private System.Windows.Forms.ComboBox Dist_Front_Side_par;
        private System.Windows.Forms.ComboBox Dist_Rear_Center_par;
        private System.Windows.Forms.ComboBox Dist_Rear_Side_par;
        private Sirius.ZoneEditor Zone_FrontDynamicCentral;
        private Sirius.ZoneEditor Zone_FrontDynamicSide;
        private Sirius.ZoneEditor Zone_FrontStaticCentral;
        private Sirius.ZoneEditor Zone_FrontStaticSide;
        private Sirius.ZoneEditor Zone_Front_Hazard_S1;
        private Sirius.ZoneEditor Zone_Front_Hazard_S2;
        private Sirius.ZoneEditor Zone_Front_Hazard_S3;
        private Sirius.ZoneEditor Zone_Front_Hazard_S4;
        private Sirius.ZoneEditor Zone_RearDynamicCentral;
        private Sirius.ZoneEditor Zone_RearDynamicSide;
        private Sirius.ZoneEditor Zone_RearStaticCentral;
        private Sirius.ZoneEditor Zone_RearStaticSide;
        private Sirius.ZoneEditor Zone_Rear_Hazard_S1;
        private Sirius.ZoneEditor Zone_Rear_Hazard_S2;
        private Sirius.ZoneEditor Zone_Rear_Hazard_S3;
        private Sirius.ZoneEditor Zone_Rear_Hazard_S4;
        private Sirius.ZoneEditor Zone_Rear_HazardTB_S1;
        private Sirius.ZoneEditor Zone_Rear_HazardTB_S2;
        private Sirius.ZoneEditor Zone_Rear_HazardTB_S3;
        private Sirius.ZoneEditor Zone_Rear_HazardTB_S4;
        private Sirius.ZoneEditor Zone_Rear_Blind_S1;
        private Sirius.ZoneEditor Zone_Rear_Blind_S2;
        private Sirius.ZoneEditor Zone_Rear_Blind_S3;
        private Sirius.ZoneEditor Zone_Rear_Blind_S4;
        private Sirius.ZoneEditor Zone_Rear_Blind_S2S1;
        private Sirius.ZoneEditor Zone_Rear_Blind_S3S2;
        private Sirius.ZoneEditor Zone_Rear_Blind_S4S3;
        private Sirius.BumperVisualizationControls.SensorsDistanceVisualization sensorsDistanceVisualization1;
        private Sirius.BumperVisualizationControls.ZoneVisualization zoneVisualization1;
        private System.Windows.Forms.Label ConfigNoChangesLabel;
        private System.Windows.Forms.RichTextBox ConfigChangeIndicator;
        private System.Windows.Forms.TextBox EcuMode;
        private System.Windows.Forms.TextBox GF_M11_ind;
        private System.Windows.Forms.TextBox GF_M22_ind;
        private System.Windows.Forms.TextBox GF_M21_ind;
        private System.Windows.Forms.TextBox GF_M44_ind;
        private System.Windows.Forms.TextBox GF_M88_ind;
        private System.Windows.Forms.TextBox GF_M42_ind;
        private System.Windows.Forms.TextBox GF_M84_ind;
        private System.Windows.Forms.TextBox GF_ECU_dist_ind;
        private System.Windows.Forms.TextBox GF_ECU_Status_ind;
        private System.Windows.Forms.TextBox txtPASErrorStatus;
        private Sirius.LedIndicator Front_Left_Sec_1;
        private Sirius.LedIndicator Front_Left_Sec_2;
        private Sirius.LedIndicator Front_Left_Sec_3;
        private Sirius.LedIndicator Front_Left_Sec_4;
        private Sirius.LedIndicator Front_Left_Sec_5;
        private Sirius.LedIndicator Front_Center_Left_Sec_1;
        private Sirius.LedIndicator Front_Center_Left_Sec_2;
        private Sirius.LedIndicator Front_Center_Left_Sec_3;
        private Sirius.LedIndicator Front_Center_Left_Sec_4;
        private Sirius.LedIndicator Front_Center_Left_Sec_5;
        private Sirius.LedIndicator Front_Center_Right_Sec_1;
        private Sirius.LedIndicator Front_Center_Right_Sec_2;
        private Sirius.LedIndicator Front_Center_Right_Sec_3;
        private Sirius.LedIndicator Front_Center_Right_Sec_4;
        private Sirius.LedIndicator Front_Center_Right_Sec_5;
        private Sirius.LedIndicator Front_Right_Sec_1;
        private Sirius.LedIndicator Front_Right_Sec_2;
        private Sirius.LedIndicator Front_Right_Sec_3;
        private Sirius.LedIndicator Front_Right_Sec_4;
        private Sirius.LedIndicator Front_Right_Sec_5;
        private Sirius.LedIndicator Front_Left_Ind_Sec_1;
        private Sirius.LedIndicator Front_Left_Ind_Sec_2;
        private Sirius.LedIndicator Front_Left_Ind_Sec_3;
        private Sirius.LedIndicator Front_Left_Ind_Sec_4;
        private Sirius.LedIndicator Front_Left_Ind_Sec_5;
        private Sirius.LedIndicator Front_Center_Ind_Sec_1;
        private Sirius.LedIndicator Front_Center_Ind_Sec_2;
        private Sirius.LedIndicator Front_Center_Ind_Sec_3;
        private Sirius.LedIndicator Front_Center_Ind_Sec_4;
        private Sirius.LedIndicator Front_Center_Ind_Sec_5;
        private Sirius.LedIndicator Front_Right_Ind_Sec_1;
        private Sirius.LedIndicator Front_Right_Ind_Sec_2;
        private Sirius.LedIndicator Front_Right_Ind_Sec_3;
        private Sirius.LedIndicator Front_Right_Ind_Sec_4;
        private Sirius.LedIndicator Front_Right_Ind_Sec_5;
        private Sirius.LedIndicator Rear_Left_Sec_1;
        private Sirius.LedIndicator Rear_Left_Sec_2;
        private Sirius.LedIndicator Rear_Left_Sec_3;
        private Sirius.LedIndicator Rear_Left_Sec_4;
        private Sirius.LedIndicator Rear_Left_Sec_5;
        private Sirius.LedIndicator Rear_Center_Left_Sec_1;
        private Sirius.LedIndicator Rear_Center_Left_Sec_2;
        private Sirius.LedIndicator Rear_Center_Left_Sec_3;
        private Sirius.LedIndicator Rear_Center_Left_Sec_4;
        private Sirius.LedIndicator Rear_Center_Left_Sec_5;
        private Sirius.LedIndicator Rear_Center_Right_Sec_1;
        private Sirius.LedIndicator Rear_Center_Right_Sec_2;
        private Sirius.LedIndicator Rear_Center_Right_Sec_3;
        private Sirius.LedIndicator Rear_Center_Right_Sec_4;
        private Sirius.LedIndicator Rear_Center_Right_Sec_5;
        private Sirius.LedIndicator Rear_Right_Sec_1;
        private Sirius.LedIndicator Rear_Right_Sec_2;
        private Sirius.LedIndicator Rear_Right_Sec_3;
        private Sirius.LedIndicator Rear_Right_Sec_4;
        private Sirius.LedIndicator Rear_Right_Sec_5;
        private Sirius.LedIndicator Rear_Left_Ind_Sec_1;
        private Sirius.LedIndicator Rear_Left_Ind_Sec_2;
        private Sirius.LedIndicator Rear_Left_Ind_Sec_3;
        private Sirius.LedIndicator Rear_Left_Ind_Sec_4;
        private Sirius.LedIndicator Rear_Left_Ind_Sec_5;
        private Sirius.LedIndicator Rear_Center_Ind_Sec_1;
        private Sirius.LedIndicator Rear_Center_Ind_Sec_2;
        private Sirius.LedIndicator Rear_Center_Ind_Sec_3;
        private Sirius.LedIndicator Rear_Center_Ind_Sec_4;
        private Sirius.LedIndicator Rear_Center_Ind_Sec_5;
        private Sirius.LedIndicator Rear_Right_Ind_Sec_1;
        private Sirius.LedIndicator Rear_Right_Ind_Sec_2;
        private Sirius.LedIndicator Rear_Right_Ind_Sec_3;
        private Sirius.LedIndicator Rear_Right_Ind_Sec_4;
        private Sirius.LedIndicator Rear_Right_Ind_Sec_5;
    }
}
