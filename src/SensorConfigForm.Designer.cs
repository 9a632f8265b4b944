using System;
using System.ComponentModel;
using DarkUI.Controls;

namespace SensorConfigPlugin
{
    public partial class SensorConfigForm : DarkUI.Forms.DarkForm
    {

        private IContainer components = new Container();
        private DarkTabControl navigationTabControl;
        private DarkTabPage accelCalibrationTab;
        private DarkButton accelCalibrateButton;
        private DarkButton accelStopButton;
        private System.Windows.Forms.PictureBox sb_top;
        private System.Windows.Forms.PictureBox sb_bottom;
        private System.Windows.Forms.PictureBox sb_left;
        private System.Windows.Forms.PictureBox sb_right;
        private System.Windows.Forms.PictureBox sb_up;
        private System.Windows.Forms.PictureBox sb_down;
        private DarkTabPage compassCalibrationTab;
        private DarkButton compassCalibrateButton;
        private DarkButton compassStopButton;
        private DarkTabPage airspeedCalibrationTab;
        private DarkButton airspeedCalibrateButton;
        private DarkButton airspeedStopButton;
        private DarkTextBox guideInfoBox;
        private System.Windows.Forms.PictureBox sensor_calibration;
        void InitializeComponent()
        {
            SuspendLayout();

            navigationTabControl = new DarkUI.Controls.DarkTabControl();
            accelCalibrationTab = new DarkUI.Controls.DarkTabPage();
            accelCalibrateButton = new DarkUI.Controls.DarkButton();
            accelStopButton = new DarkUI.Controls.DarkButton();
            compassCalibrationTab = new DarkUI.Controls.DarkTabPage();
            compassCalibrateButton = new DarkUI.Controls.DarkButton();
            compassStopButton = new DarkUI.Controls.DarkButton();
            airspeedCalibrationTab = new DarkUI.Controls.DarkTabPage();
            airspeedCalibrateButton = new DarkUI.Controls.DarkButton();
            airspeedStopButton = new DarkUI.Controls.DarkButton();
            guideInfoBox = new DarkUI.Controls.DarkTextBox();
            sb_top = new System.Windows.Forms.PictureBox();
            sb_bottom = new System.Windows.Forms.PictureBox();
            sb_left = new System.Windows.Forms.PictureBox();
            sb_right = new System.Windows.Forms.PictureBox();
            sb_up = new System.Windows.Forms.PictureBox();
            sb_down = new System.Windows.Forms.PictureBox();
            sensor_calibration = new System.Windows.Forms.PictureBox();
            //
            // navigationTabControl
            //
            navigationTabControl.Animate = true;
            navigationTabControl.AnimationSpeed = 500;
            navigationTabControl.AnimationStep = 20;
            navigationTabControl.BackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            navigationTabControl.Controls.Add(accelCalibrationTab);
            navigationTabControl.Controls.Add(compassCalibrationTab);
            navigationTabControl.Controls.Add(airspeedCalibrationTab);
            navigationTabControl.Dock = System.Windows.Forms.DockStyle.None;
            navigationTabControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            navigationTabControl.ImageSet = DarkUI.Controls.DarkTabControl.ImageMode.FugueIconSet;
            navigationTabControl.Location = new System.Drawing.Point(10, 8);
            navigationTabControl.Name = "navigationTabControl";
            navigationTabControl.Size = new System.Drawing.Size(324, 261);
            navigationTabControl.TabIndex = 1;
            //
            // accelCalibrationTab
            //
            accelCalibrationTab.BackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            accelCalibrationTab.Controls.Add(this.accelCalibrateButton);
            accelCalibrationTab.Controls.Add(this.accelStopButton);
            accelCalibrationTab.Location = new System.Drawing.Point(4, 28);
            accelCalibrationTab.Name = "accelCalibrationTab";
            accelCalibrationTab.Size = new System.Drawing.Size(316, 229);
            accelCalibrationTab.TabIndex = 0;
            accelCalibrationTab.TabInactiveBackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            accelCalibrationTab.Text = "Accelerometer";
            //
            // accelCalibrateButton
            //
            this.accelCalibrateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accelCalibrateButton.BackColor = System.Drawing.Color.FromArgb(23, 66, 66);
            this.accelCalibrateButton.Location = new System.Drawing.Point(164, 72);
            this.accelCalibrateButton.Name = "accelCalibrateButton";
            this.accelCalibrateButton.Size = new System.Drawing.Size(132, 28);
            this.accelCalibrateButton.TabIndex = 0;
            this.accelCalibrateButton.Text = "Calibrate";
            this.accelCalibrateButton.Click += new System.EventHandler(this.accelCalibrateButton_Click);
            //
            // accelStopButton
            //
            this.accelStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.accelStopButton.BackColor = System.Drawing.Color.FromArgb(105, 23, 14);
            this.accelStopButton.Location = new System.Drawing.Point(164, 23);
            this.accelStopButton.Name = "accelStopButton";
            this.accelStopButton.Size = new System.Drawing.Size(132, 28);
            this.accelStopButton.TabIndex = 1;
            this.accelStopButton.Text = "Stop";
            this.accelStopButton.Click += new System.EventHandler(this.accelStopButton_Click);
            //
            // compassCalibrationTab
            //
            this.compassCalibrationTab.BackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            this.compassCalibrationTab.Controls.Add(this.compassCalibrateButton);
            this.compassCalibrationTab.Controls.Add(this.compassStopButton);
            this.compassCalibrationTab.Location = new System.Drawing.Point(4, 28);
            this.compassCalibrationTab.Name = "compassCalibrationTab";
            this.compassCalibrationTab.Size = new System.Drawing.Size(316, 229);
            this.compassCalibrationTab.TabIndex = 1;
            this.compassCalibrationTab.TabInactiveBackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            this.compassCalibrationTab.Text = "Compass";
            //
            // compassCalibrateButton
            //
            this.compassCalibrateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.compassCalibrateButton.BackColor = System.Drawing.Color.FromArgb(23, 66, 66);
            this.compassCalibrateButton.Location = new System.Drawing.Point(164, 72);
            this.compassCalibrateButton.Name = "compassCalibrateButton";
            this.compassCalibrateButton.Size = new System.Drawing.Size(132, 28);
            this.compassCalibrateButton.TabIndex = 0;
            this.compassCalibrateButton.Text = "Calibrate";
            this.compassCalibrateButton.Click += new System.EventHandler(this.compassCalibrateButton_Click);
            //
            // compassStopButton
            //
            this.compassStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.compassStopButton.BackColor = System.Drawing.Color.FromArgb(105, 23, 14);
            this.compassStopButton.Location = new System.Drawing.Point(164, 23);
            this.compassStopButton.Name = "compassStopButton";
            this.compassStopButton.Size = new System.Drawing.Size(132, 28);
            this.compassStopButton.TabIndex = 1;
            this.compassStopButton.Text = "Stop";
            this.compassStopButton.Click += new System.EventHandler(this.compassStopButton_Click);
            //
            // airspeedCalibrationTab
            //
            this.airspeedCalibrationTab.BackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            this.airspeedCalibrationTab.Controls.Add(this.airspeedCalibrateButton);
            this.airspeedCalibrationTab.Controls.Add(this.airspeedStopButton);
            this.airspeedCalibrationTab.Location = new System.Drawing.Point(4, 28);
            this.airspeedCalibrationTab.Name = "airspeedCalibrationTab";
            this.airspeedCalibrationTab.Size = new System.Drawing.Size(316, 229);
            this.airspeedCalibrationTab.TabIndex = 2;
            this.airspeedCalibrationTab.TabInactiveBackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            this.airspeedCalibrationTab.Text = "Airspeed";
            //
            // airspeedCalibrateButton
            //
            this.airspeedCalibrateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.airspeedCalibrateButton.BackColor = System.Drawing.Color.FromArgb(23, 66, 66);
            this.airspeedCalibrateButton.Location = new System.Drawing.Point(164, 72);
            this.airspeedCalibrateButton.Name = "airspeedCalibrateButton";
            this.airspeedCalibrateButton.Size = new System.Drawing.Size(132, 28);
            this.airspeedCalibrateButton.TabIndex = 0;
            this.airspeedCalibrateButton.Text = "Calibrate";
            this.airspeedCalibrateButton.Click += new System.EventHandler(this.airspeedCalibrateButton_Click);
            //
            // airspeedStopButton
            //
            this.airspeedStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.airspeedStopButton.BackColor = System.Drawing.Color.FromArgb(105, 23, 14);
            this.airspeedStopButton.Location = new System.Drawing.Point(164, 23);
            this.airspeedStopButton.Name = "airspeedStopButton";
            this.airspeedStopButton.Size = new System.Drawing.Size(132, 28);
            this.airspeedStopButton.TabIndex = 1;
            this.airspeedStopButton.Text = "Stop";
            this.airspeedStopButton.Click += new System.EventHandler(this.airspeedStopButton_Click);
            //
            // guideInfoBox
            //
            this.guideInfoBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.guideInfoBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.guideInfoBox.Location = new System.Drawing.Point(342, 13);
            this.guideInfoBox.Multiline = true;
            this.guideInfoBox.Name = "guideInfoBox";
            this.guideInfoBox.Padding = new System.Windows.Forms.Padding(3);
            this.guideInfoBox.ReadOnly = true;
            this.guideInfoBox.Size = new System.Drawing.Size(228, 110);
            this.guideInfoBox.TabIndex = 3;
            this.guideInfoBox.Text = "Select the calibration you want to perform. Afterwards select calibrate. Follow t" +
    "he instructions.";
            //
            // sb_top
            //
            this.sb_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_top.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sb_top.BackColor = System.Drawing.Color.White;
            this.sb_top.Location = new System.Drawing.Point(573, 28);
            this.sb_top.Name = "sb_top";
            this.sb_top.Size = new System.Drawing.Size(100, 100);
            this.sb_top.TabIndex = 69;
            this.sb_top.TabStop = false;
            //
            // sb_bottom
            //
            this.sb_bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_bottom.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sb_bottom.BackColor = System.Drawing.Color.White;
            this.sb_bottom.Location = new System.Drawing.Point(573, 132);
            this.sb_bottom.Name = "sb_bottom";
            this.sb_bottom.Size = new System.Drawing.Size(100, 100);
            this.sb_bottom.TabIndex = 70;
            this.sb_bottom.TabStop = false;
            //
            // sb_left
            //
            this.sb_left.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_left.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sb_left.BackColor = System.Drawing.Color.White;
            this.sb_left.Location = new System.Drawing.Point(469, 132);
            this.sb_left.Name = "sb_left";
            this.sb_left.Size = new System.Drawing.Size(100, 100);
            this.sb_left.TabIndex = 71;
            this.sb_left.TabStop = false;
            //
            // sb_right
            //
            this.sb_right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_right.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sb_right.BackColor = System.Drawing.Color.White;
            this.sb_right.Location = new System.Drawing.Point(677, 132);
            this.sb_right.Name = "sb_right";
            this.sb_right.Size = new System.Drawing.Size(100, 100);
            this.sb_right.TabIndex = 72;
            this.sb_right.TabStop = false;
            //
            // sb_up
            //
            this.sb_up.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_up.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sb_up.BackColor = System.Drawing.Color.White;
            this.sb_up.Location = new System.Drawing.Point(470, 28);
            this.sb_up.Name = "sb_up";
            this.sb_up.Size = new System.Drawing.Size(100, 100);
            this.sb_up.TabIndex = 73;
            this.sb_up.TabStop = false;
            //
            // sb_down
            //
            this.sb_down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sb_down.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sb_down.BackColor = System.Drawing.Color.White;
            this.sb_down.Location = new System.Drawing.Point(677, 28);
            this.sb_down.Name = "sb_down";
            this.sb_down.Size = new System.Drawing.Size(100, 100);
            this.sb_down.TabIndex = 74;
            this.sb_down.TabStop = false;
            //
            // sensor_calibration
            //
            this.sensor_calibration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sensor_calibration.BackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            this.sensor_calibration.Location = new System.Drawing.Point(342, 132);
            this.sensor_calibration.Name = "sensor_calibration";
            this.sensor_calibration.Size = new System.Drawing.Size(122, 103);
            this.sensor_calibration.Image = Properties.Resources.sensor_calibration;
            this.sensor_calibration.TabIndex = 75;
            this.sensor_calibration.TabStop = false;
            //
            // SensorConfigForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(26, 30, 35);
            ClientSize = new System.Drawing.Size(785, 273);
            MinimumSize = new System.Drawing.Size(700, 300);
            DarkTitleBarColor = navigationTabControl.TabPages[0].TabInactiveBackColor;
            Controls.Add(this.sb_down);
            Controls.Add(this.sb_up);
            Controls.Add(this.sb_right);
            Controls.Add(this.sb_left);
            Controls.Add(this.sb_bottom);
            Controls.Add(this.sb_top);
            Controls.Add(this.guideInfoBox);
            Controls.Add(this.navigationTabControl);
            Controls.Add(this.sensor_calibration);
            this.FormClosing += SensorConfigForm_FormClosing;
            this.FormClosed += this.OnFormClosed;
            Name = "SensorConfigUI";
            Text = "Sensor Configuration";
            BorderColor = navigationTabControl.TabPages[0].TabInactiveBackColor;
            Scale(new System.Drawing.SizeF(0.625f, 0.8125f));
            ResumeLayout(false);
            PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.sb_top).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sb_bottom).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sb_left).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sb_right).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sb_up).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sb_down).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.sensor_calibration).EndInit();
            this.airspeedCalibrationTab.ResumeLayout(false);
            this.compassCalibrationTab.ResumeLayout(false);
            this.accelCalibrationTab.ResumeLayout(false);
            navigationTabControl.SelectedIndex = 0;
        }
    }
}
