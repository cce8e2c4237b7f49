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
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.renderingControl);
			this.Name = "Form1";
			this.Text = "Double Pendulum";
			this.ResumeLayout(false);

		}

		#endregion

		private GLSharp.RenderingControl renderingControl;
	}
}
