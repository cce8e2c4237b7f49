namespace GLSharp_template
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.renderingControl = new GLSharp.RenderingControl();
			this.panel = new System.Windows.Forms.Panel();
			this.startButton = new System.Windows.Forms.Button();
			this.pendulumComboBox = new System.Windows.Forms.ComboBox();
			this.theta1Label = new System.Windows.Forms.Label();
			this.theta1UpDown = new System.Windows.Forms.NumericUpDown();
			this.theta2Label = new System.Windows.Forms.Label();
			this.theta2UpDown = new System.Windows.Forms.NumericUpDown();
			this.l1Label = new System.Windows.Forms.Label();
			this.l1UpDown = new System.Windows.Forms.NumericUpDown();
			this.l2Label = new System.Windows.Forms.Label();
			this.l2UpDown = new System.Windows.Forms.NumericUpDown();
			this.m1Label = new System.Windows.Forms.Label();
			this.m1UpDown = new System.Windows.Forms.NumericUpDown();
			this.m2Label = new System.Windows.Forms.Label();
			this.m2UpDown = new System.Windows.Forms.NumericUpDown();
			this.visibleCheckBox = new System.Windows.Forms.CheckBox();
			this.defaultsButton = new System.Windows.Forms.Button();
			this.resetButton = new System.Windows.Forms.Button();
			this.resetViewButton = new System.Windows.Forms.Button();
			this.fpsCheckBox = new System.Windows.Forms.CheckBox();
			this.speedLabel = new System.Windows.Forms.Label();
			this.speedUpDown = new System.Windows.Forms.NumericUpDown();
			this.backgroundButton = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.theta1UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.theta2UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.l1UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.l2UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m1UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m2UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.speedUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// renderingControl
			// 
			this.renderingControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.renderingControl.Location = new System.Drawing.Point(0, 0);
			this.renderingControl.Name = "renderingControl";
			this.renderingControl.Size = new System.Drawing.Size(640, 480);
			this.renderingControl.TabIndex = 0;
			// 
			// panel
			// 
			this.panel.Controls.Add(this.startButton);
			this.panel.Controls.Add(this.pendulumComboBox);
			this.panel.Controls.Add(this.theta1Label);
			this.panel.Controls.Add(this.theta1UpDown);
			this.panel.Controls.Add(this.theta2Label);
			this.panel.Controls.Add(this.theta2UpDown);
			this.panel.Controls.Add(this.l1Label);
			this.panel.Controls.Add(this.l1UpDown);
			this.panel.Controls.Add(this.l2Label);
			this.panel.Controls.Add(this.l2UpDown);
			this.panel.Controls.Add(this.m1Label);
			this.panel.Controls.Add(this.m1UpDown);
			this.panel.Controls.Add(this.m2Label);
			this.panel.Controls.Add(this.m2UpDown);
			this.panel.Controls.Add(this.visibleCheckBox);
			this.panel.Controls.Add(this.defaultsButton);
			this.panel.Controls.Add(this.resetButton);
			this.panel.Controls.Add(this.resetViewButton);
			this.panel.Controls.Add(this.fpsCheckBox);
			this.panel.Controls.Add(this.speedLabel);
			this.panel.Controls.Add(this.speedUpDown);
			this.panel.Controls.Add(this.backgroundButton);
			this.panel.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel.Location = new System.Drawing.Point(640, 0);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(170, 480);
			this.panel.TabIndex = 1;
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(10, 10);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(150, 23);
			this.startButton.Text = "Start";
			this.startButton.UseVisualStyleBackColor = true;
			this.startButton.TabIndex = 0;
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// pendulumComboBox
			// 
			this.pendulumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.pendulumComboBox.Items.AddRange(new object[] {
			"Pendulum 1",
			"Pendulum 2",
			"Pendulum 3"});
			this.pendulumComboBox.Location = new System.Drawing.Point(10, 45);
			this.pendulumComboBox.Name = "pendulumComboBox";
			this.pendulumComboBox.Size = new System.Drawing.Size(150, 20);
			this.pendulumComboBox.TabIndex = 1;
			this.pendulumComboBox.SelectedIndexChanged += new System.EventHandler(this.pendulumComboBox_SelectedIndexChanged);
			// 
			// theta1Label
			// 
			this.theta1Label.AutoSize = true;
			this.theta1Label.Location = new System.Drawing.Point(10, 77);
			this.theta1Label.Name = "theta1Label";
			this.theta1Label.Text = "theta1 (deg)";
			this.theta1Label.TabIndex = 2;
			// 
			// theta1UpDown
			// 
			this.theta1UpDown.Location = new System.Drawing.Point(90, 75);
			this.theta1UpDown.Name = "theta1UpDown";
			this.theta1UpDown.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0});
			this.theta1UpDown.Minimum = new decimal(new int[] {
			180,
			0,
			0,
			-2147483648});
			this.theta1UpDown.Size = new System.Drawing.Size(70, 19);
			this.theta1UpDown.Value = new decimal(new int[] {
			150,
			0,
			0,
			0});
			this.theta1UpDown.TabIndex = 3;
			this.theta1UpDown.ValueChanged += new System.EventHandler(this.palam_Changed);
			// 
			// theta2Label
			// 
			this.theta2Label.AutoSize = true;
			this.theta2Label.Location = new System.Drawing.Point(10, 102);
			this.theta2Label.Name = "theta2Label";
			this.theta2Label.Text = "theta2 (deg)";
			this.theta2Label.TabIndex = 4;
			// 
			// theta2UpDown
			// 
			this.theta2UpDown.Location = new System.Drawing.Point(90, 100);
			this.theta2UpDown.Name = "theta2UpDown";
			this.theta2UpDown.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0});
			this.theta2UpDown.Minimum = new decimal(new int[] {
			180,
			0,
			0,
			-2147483648});
			this.theta2UpDown.Size = new System.Drawing.Size(70, 19);
			this.theta2UpDown.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.theta2UpDown.TabIndex = 5;
			this.theta2UpDown.ValueChanged += new System.EventHandler(this.palam_Changed);
			// 
			// l1Label
			// 
			this.l1Label.AutoSize = true;
			this.l1Label.Location = new System.Drawing.Point(10, 127);
			this.l1Label.Name = "l1Label";
			this.l1Label.Text = "l1";
			this.l1Label.TabIndex = 6;
			// 
			// l1UpDown
			// 
			this.l1UpDown.Location = new System.Drawing.Point(90, 125);
			this.l1UpDown.Name = "l1UpDown";
			this.l1UpDown.Maximum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.l1UpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.l1UpDown.Size = new System.Drawing.Size(70, 19);
			this.l1UpDown.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.l1UpDown.TabIndex = 7;
			this.l1UpDown.ValueChanged += new System.EventHandler(this.palam_Changed);
			// 
			// l2Label
			// 
			this.l2Label.AutoSize = true;
			this.l2Label.Location = new System.Drawing.Point(10, 152);
			this.l2Label.Name = "l2Label";
			this.l2Label.Text = "l2";
			this.l2Label.TabIndex = 8;
			// 
			// l2UpDown
			// 
			this.l2UpDown.Location = new System.Drawing.Point(90, 150);
			this.l2UpDown.Name = "l2UpDown";
			this.l2UpDown.Maximum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.l2UpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.l2UpDown.Size = new System.Drawing.Size(70, 19);
			this.l2UpDown.Value = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.l2UpDown.TabIndex = 9;
			this.l2UpDown.ValueChanged += new System.EventHandler(this.palam_Changed);
			// 
			// m1Label
			// 
			this.m1Label.AutoSize = true;
			this.m1Label.Location = new System.Drawing.Point(10, 177);
			this.m1Label.Name = "m1Label";
			this.m1Label.Text = "m1";
			this.m1Label.TabIndex = 10;
			// 
			// m1UpDown
			// 
			this.m1UpDown.DecimalPlaces = 1;
			this.m1UpDown.Location = new System.Drawing.Point(90, 175);
			this.m1UpDown.Name = "m1UpDown";
			this.m1UpDown.Maximum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.m1UpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.m1UpDown.Size = new System.Drawing.Size(70, 19);
			this.m1UpDown.Value = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.m1UpDown.TabIndex = 11;
			this.m1UpDown.ValueChanged += new System.EventHandler(this.palam_Changed);
			// 
			// m2Label
			// 
			this.m2Label.AutoSize = true;
			this.m2Label.Location = new System.Drawing.Point(10, 202);
			this.m2Label.Name = "m2Label";
			this.m2Label.Text = "m2";
			this.m2Label.TabIndex = 12;
			// 
			// m2UpDown
			// 
			this.m2UpDown.DecimalPlaces = 1;
			this.m2UpDown.Location = new System.Drawing.Point(90, 200);
			this.m2UpDown.Name = "m2UpDown";
			this.m2UpDown.Maximum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.m2UpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.m2UpDown.Size = new System.Drawing.Size(70, 19);
			this.m2UpDown.Value = new decimal(new int[] {
			8,
			0,
			0,
			0});
			this.m2UpDown.TabIndex = 13;
			this.m2UpDown.ValueChanged += new System.EventHandler(this.palam_Changed);
			// 
			// visibleCheckBox
			// 
			this.visibleCheckBox.AutoSize = true;
			this.visibleCheckBox.Checked = true;
			this.visibleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.visibleCheckBox.Location = new System.Drawing.Point(10, 225);
			this.visibleCheckBox.Name = "visibleCheckBox";
			this.visibleCheckBox.Text = "Visible";
			this.visibleCheckBox.UseVisualStyleBackColor = true;
			this.visibleCheckBox.TabIndex = 14;
			this.visibleCheckBox.CheckedChanged += new System.EventHandler(this.palam_Changed);
			// 
			// defaultsButton
			// 
			this.defaultsButton.Location = new System.Drawing.Point(10, 250);
			this.defaultsButton.Name = "defaultsButton";
			this.defaultsButton.Size = new System.Drawing.Size(150, 23);
			this.defaultsButton.Text = "Defaults";
			this.defaultsButton.UseVisualStyleBackColor = true;
			this.defaultsButton.TabIndex = 15;
			this.defaultsButton.Click += new System.EventHandler(this.defaultsButton_Click);
			// 
			// resetButton
			// 
			this.resetButton.Location = new System.Drawing.Point(10, 280);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new System.Drawing.Size(150, 23);
			this.resetButton.Text = "Reset";
			this.resetButton.UseVisualStyleBackColor = true;
			this.resetButton.TabIndex = 16;
			this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// resetViewButton
			// 
			this.resetViewButton.Location = new System.Drawing.Point(10, 310);
			this.resetViewButton.Name = "resetViewButton";
			this.resetViewButton.Size = new System.Drawing.Size(150, 23);
			this.resetViewButton.Text = "Reset view";
			this.resetViewButton.UseVisualStyleBackColor = true;
			this.resetViewButton.TabIndex = 17;
			this.resetViewButton.Click += new System.EventHandler(this.resetViewButton_Click);
			// 
			// fpsCheckBox
			// 
			this.fpsCheckBox.AutoSize = true;
			this.fpsCheckBox.Location = new System.Drawing.Point(10, 340);
			this.fpsCheckBox.Name = "fpsCheckBox";
			this.fpsCheckBox.Text = "FPS";
			this.fpsCheckBox.UseVisualStyleBackColor = true;
			this.fpsCheckBox.TabIndex = 18;
			this.fpsCheckBox.CheckedChanged += new System.EventHandler(this.fpsCheckBox_CheckedChanged);
			// 
			// speedLabel
			// 
			this.speedLabel.AutoSize = true;
			this.speedLabel.Location = new System.Drawing.Point(10, 367);
			this.speedLabel.Name = "speedLabel";
			this.speedLabel.Text = "Speed";
			this.speedLabel.TabIndex = 19;
			// 
			// speedUpDown
			// 
			this.speedUpDown.Location = new System.Drawing.Point(90, 365);
			this.speedUpDown.Name = "speedUpDown";
			this.speedUpDown.Maximum = new decimal(new int[] {
			256,
			0,
			0,
			0});
			this.speedUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.speedUpDown.Size = new System.Drawing.Size(70, 19);
			this.speedUpDown.Value = new decimal(new int[] {
			16,
			0,
			0,
			0});
			this.speedUpDown.TabIndex = 20;
			this.speedUpDown.ValueChanged += new System.EventHandler(this.speedUpDown_ValueChanged);
			// 
			// backgroundButton
			// 
			this.backgroundButton.Location = new System.Drawing.Point(10, 395);
			this.backgroundButton.Name = "backgroundButton";
			this.backgroundButton.Size = new System.Drawing.Size(150, 23);
			this.backgroundButton.Text = "Background...";
			this.backgroundButton.UseVisualStyleBackColor = true;
			this.backgroundButton.TabIndex = 21;
			this.backgroundButton.Click += new System.EventHandler(this.backgroundButton_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(810, 480);
			this.Controls.Add(this.renderingControl);
			this.Controls.Add(this.panel);
			this.Name = "Form1";
			this.Text = "Double Pendulum";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.theta1UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.theta2UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.l1UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.l2UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m1UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m2UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.speedUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private GLSharp.RenderingControl renderingControl;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.ComboBox pendulumComboBox;
		private System.Windows.Forms.Label theta1Label;
		private System.Windows.Forms.NumericUpDown theta1UpDown;
		private System.Windows.Forms.Label theta2Label;
		private System.Windows.Forms.NumericUpDown theta2UpDown;
		private System.Windows.Forms.Label l1Label;
		private System.Windows.Forms.NumericUpDown l1UpDown;
		private System.Windows.Forms.Label l2Label;
		private System.Windows.Forms.NumericUpDown l2UpDown;
		private System.Windows.Forms.Label m1Label;
		private System.Windows.Forms.NumericUpDown m1UpDown;
		private System.Windows.Forms.Label m2Label;
		private System.Windows.Forms.NumericUpDown m2UpDown;
		private System.Windows.Forms.CheckBox visibleCheckBox;
		private System.Windows.Forms.Button defaultsButton;
		private System.Windows.Forms.Button resetButton;
		private System.Windows.Forms.Button resetViewButton;
		private System.Windows.Forms.CheckBox fpsCheckBox;
		private System.Windows.Forms.Label speedLabel;
		private System.Windows.Forms.NumericUpDown speedUpDown;
		private System.Windows.Forms.Button backgroundButton;
		private System.Windows.Forms.ColorDialog colorDialog;
	}
}
