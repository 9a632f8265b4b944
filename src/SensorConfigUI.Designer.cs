using DarkUI.Controls;
namespace SensorConfigPlugin
{
    partial class SensorConfigUI
    {
        
        #region designer

        private System.Windows.Forms.Panel MainContainer;
        private System.Windows.Forms.Panel TopContatiner;
        private DarkButton BTN_Close;
        private System.Windows.Forms.Panel ContentContainer;
        public DarkButton BTN_LevelConfig;
        public DarkButton BTN_AirspeedConfig;
        public DarkButton BTN_AccellConfig;
        public DarkButton BTN_GyroscopeConfig;
        public DarkButton BTN_CompasConfig;
        public DarkButton BTN_Calibrate;
        private System.Windows.Forms.PictureBox InfoPicture_Top;
        private DarkLabel LB_Information;
        private System.Windows.Forms.TableLayoutPanel CalibrationTable;
        public System.Windows.Forms.PictureBox InfoPicture_Right;
        public System.Windows.Forms.PictureBox InfoPicture_Left;
        public System.Windows.Forms.PictureBox InfoPicture_Down;
        public System.Windows.Forms.PictureBox InfoPicture_Up;
        public System.Windows.Forms.PictureBox InfoPicture_Bottom;
        private DarkLabel LB_ConfigMode;
        public DarkButton BTN_StopCalibration;
        private System.Windows.Forms.Panel BottomContainer;

        private void InitializeComponent()
        {
            this.MainContainer = new System.Windows.Forms.Panel();
            this.ContentContainer = new System.Windows.Forms.Panel();
            this.LB_Information = new DarkUI.Controls.DarkLabel();
            this.CalibrationTable = new System.Windows.Forms.TableLayoutPanel();
            this.InfoPicture_Right = new System.Windows.Forms.PictureBox();
            this.InfoPicture_Left = new System.Windows.Forms.PictureBox();
            this.InfoPicture_Down = new System.Windows.Forms.PictureBox();
            this.InfoPicture_Up = new System.Windows.Forms.PictureBox();
            this.InfoPicture_Bottom = new System.Windows.Forms.PictureBox();
            this.InfoPicture_Top = new System.Windows.Forms.PictureBox();
            this.LB_ConfigMode = new DarkUI.Controls.DarkLabel();
            this.TopContatiner = new System.Windows.Forms.Panel();
            this.BTN_Calibrate = new DarkUI.Controls.DarkButton();
            this.BTN_LevelConfig = new DarkUI.Controls.DarkButton();
            this.BTN_AirspeedConfig = new DarkUI.Controls.DarkButton();
            this.BTN_AccellConfig = new DarkUI.Controls.DarkButton();
            this.BTN_GyroscopeConfig = new DarkUI.Controls.DarkButton();
            this.BTN_CompasConfig = new DarkUI.Controls.DarkButton();
            this.BottomContainer = new System.Windows.Forms.Panel();
            this.BTN_Close = new DarkUI.Controls.DarkButton();
            this.BTN_StopCalibration = new DarkUI.Controls.DarkButton();
            this.MainContainer.SuspendLayout();
            this.ContentContainer.SuspendLayout();
            this.CalibrationTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Top)).BeginInit();
            this.TopContatiner.SuspendLayout();
            this.BottomContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainContainer
            // 
            this.MainContainer.Controls.Add(this.ContentContainer);
            this.MainContainer.Controls.Add(this.TopContatiner);
            this.MainContainer.Controls.Add(this.BottomContainer);
            this.MainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainContainer.Location = new System.Drawing.Point(5, 5);
            this.MainContainer.Name = "MainContainer";
            this.MainContainer.Padding = new System.Windows.Forms.Padding(10);
            this.MainContainer.Size = new System.Drawing.Size(1157, 657);
            this.MainContainer.TabIndex = 0;
            // 
            // ContentContainer
            // 
            this.ContentContainer.Controls.Add(this.LB_Information);
            this.ContentContainer.Controls.Add(this.CalibrationTable);
            this.ContentContainer.Controls.Add(this.LB_ConfigMode);
            this.ContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentContainer.Location = new System.Drawing.Point(10, 43);
            this.ContentContainer.Name = "ContentContainer";
            this.ContentContainer.Padding = new System.Windows.Forms.Padding(10);
            this.ContentContainer.Size = new System.Drawing.Size(1137, 576);
            this.ContentContainer.TabIndex = 2;
            // 
            // LB_Information
            // 
            this.LB_Information.Dock = System.Windows.Forms.DockStyle.Top;
            this.LB_Information.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_Information.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.LB_Information.Location = new System.Drawing.Point(10, 456);
            this.LB_Information.Name = "LB_Information";
            this.LB_Information.Size = new System.Drawing.Size(1117, 52);
            this.LB_Information.TabIndex = 2;
            this.LB_Information.Text = "Calibration tool may ask you to place your autopilot on each edge. \nPlease place" +
    " your vehicle flat and level and click button Calibrate";
            this.LB_Information.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CalibrationTable
            // 
            this.CalibrationTable.ColumnCount = 3;
            this.CalibrationTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.38272F));
            this.CalibrationTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.61728F));
            this.CalibrationTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 387F));
            this.CalibrationTable.Controls.Add(this.InfoPicture_Right, 2, 1);
            this.CalibrationTable.Controls.Add(this.InfoPicture_Left, 1, 1);
            this.CalibrationTable.Controls.Add(this.InfoPicture_Down, 0, 1);
            this.CalibrationTable.Controls.Add(this.InfoPicture_Up, 2, 0);
            this.CalibrationTable.Controls.Add(this.InfoPicture_Bottom, 1, 0);
            this.CalibrationTable.Controls.Add(this.InfoPicture_Top, 0, 0);
            this.CalibrationTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.CalibrationTable.Location = new System.Drawing.Point(10, 40);
            this.CalibrationTable.Name = "CalibrationTable";
            this.CalibrationTable.RowCount = 2;
            this.CalibrationTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CalibrationTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CalibrationTable.Size = new System.Drawing.Size(1117, 416);
            this.CalibrationTable.TabIndex = 3;
            // 
            // InfoPicture_Right
            // 
            this.InfoPicture_Right.BackgroundImage = global::SensorConfigPlugin.Properties.Resources.sb_right;
            this.InfoPicture_Right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoPicture_Right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPicture_Right.Location = new System.Drawing.Point(732, 211);
            this.InfoPicture_Right.Name = "InfoPicture_Right";
            this.InfoPicture_Right.Size = new System.Drawing.Size(382, 202);
            this.InfoPicture_Right.TabIndex = 5;
            this.InfoPicture_Right.TabStop = false;
            // 
            // InfoPicture_Left
            // 
            this.InfoPicture_Left.BackgroundImage = global::SensorConfigPlugin.Properties.Resources.sb_left;
            this.InfoPicture_Left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoPicture_Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPicture_Left.Location = new System.Drawing.Point(363, 211);
            this.InfoPicture_Left.Name = "InfoPicture_Left";
            this.InfoPicture_Left.Size = new System.Drawing.Size(363, 202);
            this.InfoPicture_Left.TabIndex = 4;
            this.InfoPicture_Left.TabStop = false;
            // 
            // InfoPicture_Down
            // 
            this.InfoPicture_Down.BackgroundImage = global::SensorConfigPlugin.Properties.Resources.sb_down;
            this.InfoPicture_Down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoPicture_Down.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture_Down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPicture_Down.Location = new System.Drawing.Point(3, 211);
            this.InfoPicture_Down.Name = "InfoPicture_Down";
            this.InfoPicture_Down.Size = new System.Drawing.Size(354, 202);
            this.InfoPicture_Down.TabIndex = 3;
            this.InfoPicture_Down.TabStop = false;
            // 
            // InfoPicture_Up
            // 
            this.InfoPicture_Up.BackgroundImage = global::SensorConfigPlugin.Properties.Resources.sb_up;
            this.InfoPicture_Up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoPicture_Up.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture_Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPicture_Up.Location = new System.Drawing.Point(732, 3);
            this.InfoPicture_Up.Name = "InfoPicture_Up";
            this.InfoPicture_Up.Size = new System.Drawing.Size(382, 202);
            this.InfoPicture_Up.TabIndex = 2;
            this.InfoPicture_Up.TabStop = false;
            // 
            // InfoPicture_Bottom
            // 
            this.InfoPicture_Bottom.BackgroundImage = global::SensorConfigPlugin.Properties.Resources.sb_bottom;
            this.InfoPicture_Bottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoPicture_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPicture_Bottom.Location = new System.Drawing.Point(363, 3);
            this.InfoPicture_Bottom.Name = "InfoPicture_Bottom";
            this.InfoPicture_Bottom.Size = new System.Drawing.Size(363, 202);
            this.InfoPicture_Bottom.TabIndex = 1;
            this.InfoPicture_Bottom.TabStop = false;
            // 
            // InfoPicture_Top
            // 
            this.InfoPicture_Top.BackgroundImage = global::SensorConfigPlugin.Properties.Resources.sb_top;
            this.InfoPicture_Top.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.InfoPicture_Top.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoPicture_Top.Location = new System.Drawing.Point(3, 3);
            this.InfoPicture_Top.Name = "InfoPicture_Top";
            this.InfoPicture_Top.Size = new System.Drawing.Size(354, 202);
            this.InfoPicture_Top.TabIndex = 0;
            this.InfoPicture_Top.TabStop = false;
            // 
            // LB_ConfigMode
            // 
            this.LB_ConfigMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.LB_ConfigMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.LB_ConfigMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.LB_ConfigMode.Location = new System.Drawing.Point(10, 10);
            this.LB_ConfigMode.Name = "LB_ConfigMode";
            this.LB_ConfigMode.Size = new System.Drawing.Size(1117, 30);
            this.LB_ConfigMode.TabIndex = 4;
            this.LB_ConfigMode.Text = "Configuration mode";
            this.LB_ConfigMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TopContatiner
            // 
            this.TopContatiner.Controls.Add(this.BTN_StopCalibration);
            this.TopContatiner.Controls.Add(this.BTN_Calibrate);
            this.TopContatiner.Controls.Add(this.BTN_AirspeedConfig);
            this.TopContatiner.Controls.Add(this.BTN_LevelConfig);
            this.TopContatiner.Controls.Add(this.BTN_AccellConfig);
            this.TopContatiner.Controls.Add(this.BTN_GyroscopeConfig);
            this.TopContatiner.Controls.Add(this.BTN_CompasConfig);
            this.TopContatiner.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopContatiner.Location = new System.Drawing.Point(10, 10);
            this.TopContatiner.Name = "TopContatiner";
            this.TopContatiner.Size = new System.Drawing.Size(1137, 33);
            this.TopContatiner.TabIndex = 1;
            // 
            // BTN_Calibrate
            // 
            this.BTN_Calibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_Calibrate.Location = new System.Drawing.Point(1054, 3);
            this.BTN_Calibrate.Name = "BTN_Calibrate";
            this.BTN_Calibrate.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_Calibrate.Size = new System.Drawing.Size(80, 25);
            this.BTN_Calibrate.TabIndex = 4;
            this.BTN_Calibrate.Text = "Calibrate";
            // 
            // BTN_LevelConfig
            // 
            this.BTN_LevelConfig.Location = new System.Drawing.Point(327, 3);
            this.BTN_LevelConfig.Name = "BTN_LevelConfig";
            this.BTN_LevelConfig.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_LevelConfig.Size = new System.Drawing.Size(102, 25);
            this.BTN_LevelConfig.TabIndex = 3;
            this.BTN_LevelConfig.Text = "Level";
            // 
            // BTN_AirspeedConfig
            // 
            this.BTN_AirspeedConfig.Location = new System.Drawing.Point(435, 3);
            this.BTN_AirspeedConfig.Name = "BTN_AirspeedConfig";
            this.BTN_AirspeedConfig.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_AirspeedConfig.Size = new System.Drawing.Size(102, 25);
            this.BTN_AirspeedConfig.TabIndex = 6;
            this.BTN_AirspeedConfig.Text = "Airspeed";
            // 
            // BTN_AccellConfig
            // 
            this.BTN_AccellConfig.Location = new System.Drawing.Point(219, 3);
            this.BTN_AccellConfig.Name = "BTN_AccellConfig";
            this.BTN_AccellConfig.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_AccellConfig.Size = new System.Drawing.Size(102, 25);
            this.BTN_AccellConfig.TabIndex = 2;
            this.BTN_AccellConfig.Text = "Accellerometer";
            // 
            // BTN_GyroscopeConfig
            // 
            this.BTN_GyroscopeConfig.Location = new System.Drawing.Point(111, 3);
            this.BTN_GyroscopeConfig.Name = "BTN_GyroscopeConfig";
            this.BTN_GyroscopeConfig.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_GyroscopeConfig.Size = new System.Drawing.Size(102, 25);
            this.BTN_GyroscopeConfig.TabIndex = 1;
            this.BTN_GyroscopeConfig.Text = "Gyroscope";
            // 
            // BTN_CompasConfig
            // 
            this.BTN_CompasConfig.Location = new System.Drawing.Point(3, 3);
            this.BTN_CompasConfig.Name = "BTN_CompasConfig";
            this.BTN_CompasConfig.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_CompasConfig.Size = new System.Drawing.Size(102, 25);
            this.BTN_CompasConfig.TabIndex = 0;
            this.BTN_CompasConfig.Text = "Compass";
            // 
            // BottomContainer
            // 
            this.BottomContainer.Controls.Add(this.BTN_Close);
            this.BottomContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomContainer.Location = new System.Drawing.Point(10, 619);
            this.BottomContainer.Name = "BottomContainer";
            this.BottomContainer.Size = new System.Drawing.Size(1137, 28);
            this.BottomContainer.TabIndex = 0;
            // 
            // BTN_Close
            // 
            this.BTN_Close.Location = new System.Drawing.Point(0, 3);
            this.BTN_Close.Name = "BTN_Close";
            this.BTN_Close.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_Close.Size = new System.Drawing.Size(75, 23);
            this.BTN_Close.TabIndex = 0;
            this.BTN_Close.Text = "Close";
            // 
            // BTN_StopCalibration
            // 
            this.BTN_StopCalibration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_StopCalibration.Location = new System.Drawing.Point(968, 3);
            this.BTN_StopCalibration.Name = "BTN_StopCalibration";
            this.BTN_StopCalibration.Padding = new System.Windows.Forms.Padding(5);
            this.BTN_StopCalibration.Size = new System.Drawing.Size(80, 25);
            this.BTN_StopCalibration.TabIndex = 5;
            this.BTN_StopCalibration.Text = "Cancel";
            // 
            // SensorConfigUI
            // 
            this.Controls.Add(this.MainContainer);
            this.Name = "SensorConfigUI";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(1167, 667);
            this.MainContainer.ResumeLayout(false);
            this.ContentContainer.ResumeLayout(false);
            this.CalibrationTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture_Top)).EndInit();
            this.TopContatiner.ResumeLayout(false);
            this.BottomContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
