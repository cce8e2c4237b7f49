/*
 * Binds the side panel to one DoublePendulumScene. Choosing a pendulum copies its DPPalams entry
 * into the fields, and any edit to a field writes all seven values back, rebuilds that pendulum
 * and repaints. The other controls toggle the animation timer, restore defaults, reset the scene
 * or view, or set the scene's FPS display, speed and background colour.
 */
using System;
using System.Windows.Forms;

namespace GLSharp_template
{
	public partial class Form1 : Form
	{
		private DoublePendulumScene scene = new DoublePendulumScene();
		// Set while the fields show DPPalams, so that their change events write nothing back.
		private bool showingPalams;

		public Form1()
		{
			InitializeComponent();
			renderingControl.Scene = scene;
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Raises SelectedIndexChanged, which fills the fields from pendulum 0. The handlers
			// index DPPalams by SelectedIndex, which is -1 until this runs.
			pendulumComboBox.SelectedIndex = 0;
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			// The button text names what the next click will do.
			scene.fpsController.AnimationLoopRunning = !scene.fpsController.AnimationLoopRunning;
			startButton.Text = scene.fpsController.AnimationLoopRunning ? "Stop" : "Start";
		}

		private void pendulumComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			DPenPalam palam = scene.DPPalams[pendulumComboBox.SelectedIndex];
			// Each assignment below raises palam_Changed. Without this flag, setting theta1 would
			// copy the other fields, still showing the previous pendulum, into this one.
			showingPalams = true;
			// NumericUpDown throws if a value lies outside its Minimum..Maximum, so stored values
			// must stay within the designer's ranges.
			theta1UpDown.Value = (decimal)palam.theta1;
			theta2UpDown.Value = (decimal)palam.theta2;
			l1UpDown.Value = (decimal)palam.l1;
			l2UpDown.Value = (decimal)palam.l2;
			m1UpDown.Value = (decimal)palam.m1;
			m2UpDown.Value = (decimal)palam.m2;
			visibleCheckBox.Checked = palam.visible;
			showingPalams = false;
		}

		/// <summary>
		/// Shared by all six up-downs and the Visible box. It rewrites every value, not only the
		/// changed one, then rebuilds pendulum i.
		/// </summary>
		private void palam_Changed(object sender, EventArgs e)
		{
			if (showingPalams) return;
			int i = pendulumComboBox.SelectedIndex;
			scene.DPPalams[i].theta1 = (double)theta1UpDown.Value;
			scene.DPPalams[i].theta2 = (double)theta2UpDown.Value;
			scene.DPPalams[i].l1 = (double)l1UpDown.Value;
			scene.DPPalams[i].l2 = (double)l2UpDown.Value;
			scene.DPPalams[i].m1 = (double)m1UpDown.Value;
			scene.DPPalams[i].m2 = (double)m2UpDown.Value;
			scene.DPPalams[i].visible = visibleCheckBox.Checked;
			scene.UpdatePendulum(i);
			renderingControl.Invalidate();
		}

		private void defaultsButton_Click(object sender, EventArgs e)
		{
			int i = pendulumComboBox.SelectedIndex;
			scene.DPPalams[i].InitPalams();
			scene.UpdatePendulum(i);
			// Reuses the selection handler to show the restored values; its flag stops them being
			// written back.
			pendulumComboBox_SelectedIndexChanged(sender, e);
			renderingControl.Invalidate();
		}

		private void resetButton_Click(object sender, EventArgs e)
		{
			scene.ResetScene();
			renderingControl.Invalidate();
		}

		private void resetViewButton_Click(object sender, EventArgs e)
		{
			scene.ResetView();
			renderingControl.Invalidate();
		}

		private void fpsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			scene.IsIndicateFPS = fpsCheckBox.Checked;
			renderingControl.Invalidate();
		}

		private void speedUpDown_ValueChanged(object sender, EventArgs e)
		{
			scene.WritingSpeed = (int)speedUpDown.Value;
		}

		private void backgroundButton_Click(object sender, EventArgs e)
		{
			// Preset to the current colour; only OK changes the scene.
			colorDialog.Color = scene.BackColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
			{
				scene.BackColor = colorDialog.Color;
				renderingControl.Invalidate();
			}
		}
	}
}
