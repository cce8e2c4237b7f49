/*
 * Tests the window's control panel by driving its buttons, combo box, check boxes and up-downs
 * through View, then comparing screen captures with the helpers imported from Form1Tests. Shot
 * redraws once and then reads, Pump lets a running loop draw frames on its own, and Read captures
 * without drawing. Differing counts pixels whose RGB differs, so a count of zero means the two
 * images match exactly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static GLSharp_template.Tests.Form1Tests;

namespace GLSharp_template.Tests
{
	public class ControlPanelTests
	{
		[Fact]
		public void RunningMovesThePendulumsAndStoppingFreezesThem()
		{
			using (View view = new View())
			{
				view.Click("startButton");
				// Pumping between the two reads lets the running loop draw new frames, so moving
				// pendulums change more than 100 pixels.
				View.Pump();
				byte[] running = View.Read(view.Control);
				View.Pump();
				Assert.True(Differing(running, View.Read(view.Control)) > 100);
				view.Click("startButton");
				View.Pump();
				byte[] stopped = View.Read(view.Control);
				View.Pump();
				// Shot forces one more frame after the stop, and it must match the last frame
				// read.
				Assert.Equal(0, Differing(stopped, view.Shot()));
			}
		}

		[Fact]
		public void HidingOnePendulumAndTurningAnotherChangeTheImageAsTheyShould()
		{
			using (View view = new View())
			{
				Size size = view.Control.ClientSize;
				// The middle pendulum's elbow lies behind the front one's first arm, and the back
				// one's elbow at 90 degrees on the background.
				Point middle = Elbow(150, size, 0), back = Elbow(90, size, -20);
				byte[] shot = view.Shot();
				Assert.False(IsGold(view.Pixel(shot, middle.X, middle.Y)));
				Assert.False(IsGold(view.Pixel(shot, back.X, back.Y)));
				// The check box and up-down act on whichever pendulum the combo box selects, so
				// each selection is set before its change.
				view.Find<ComboBox>("pendulumComboBox").SelectedIndex = 1;
				view.Find<CheckBox>("visibleCheckBox").Checked = false;
				view.Find<ComboBox>("pendulumComboBox").SelectedIndex = 2;
				view.Find<NumericUpDown>("theta1UpDown").Value = 90;
				shot = view.Shot();
				Assert.True(IsGold(view.Pixel(shot, middle.X, middle.Y)));
				Assert.True(IsGold(view.Pixel(shot, back.X, back.Y)));
			}
		}

		[Fact]
		public void DefaultsBringsTheDefaultImageBack()
		{
			using (View view = new View())
			{
				byte[] start = view.Shot();
				view.Find<ComboBox>("pendulumComboBox").SelectedIndex = 1;
				NumericUpDown theta1 = view.Find<NumericUpDown>("theta1UpDown");
				theta1.Value = 90;
				Assert.True(Differing(start, view.Shot()) > 100);
				view.Click("defaultsButton");
				// Defaults puts theta1 back to 150, the start angle that Elbow and IsGold checks
				// in Form1Tests also assume.
				Assert.Equal(150, theta1.Value);
				Assert.Equal(0, Differing(start, view.Shot()));
			}
		}

		[Fact]
		public void ResetAfterARunStartsAgainFromThePanelsValues()
		{
			using (View view = new View())
			{
				view.Find<ComboBox>("pendulumComboBox").SelectedIndex = 1;
				view.Find<NumericUpDown>("l1UpDown").Value = 60;
				// This start image is taken after l1 is set, so Reset must bring back that value
				// and not the default one.
				byte[] start = view.Shot();
				view.Click("startButton");
				View.Pump();
				view.Click("startButton");
				Assert.True(Differing(start, view.Shot()) > 100);
				view.Click("resetButton");
				Assert.Equal(0, Differing(start, view.Shot()));
			}
		}

		[Fact]
		public void FpsTextShowsAtTheLowerLeftOnlyWhileItIsOnAndTheLoopRuns()
		{
			using (View view = new View())
			{
				// Counts pixels in the 150 by 40 lower-left block whose red is above 200. The
				// background's red is 128, so only bright text counts.
				Func<byte[], int> text = shot => (from x in Enumerable.Range(0, 150)
												   from y in Enumerable.Range(0, 40)
												   where view.Pixel(shot, x, y)[0] > 200
												   select x).Count();
				view.Find<CheckBox>("fpsCheckBox").Checked = true;
				// The check box alone shows no text while the loop is stopped.
				Assert.Equal(0, text(view.Shot()));
				view.Click("startButton");
				View.Pump();
				Assert.True(text(View.Read(view.Control)) > 20);
				view.Find<CheckBox>("fpsCheckBox").Checked = false;
				View.Pump();
				Assert.Equal(0, text(View.Read(view.Control)));
			}
		}

		[Fact]
		public void TwiceTheSpeedReachesInNFramesTheImageThatTheStartSpeedReachesIn2N()
		{
			using (View view = new View())
			{
				byte[] start = view.Shot();
				// The loop runs, but its timer waits; each Refresh draws one frame.
				view.Scene.fpsController.Fps = 0.01f;
				view.Click("startButton");
				view.Click("resetButton");
				for (int i = 0; i < 20; i++) view.Control.Refresh();
				byte[] slow = View.Read(view.Control);
				view.Click("resetButton");
				// At this speed, 10 frames must give exactly the image that 20 frames gave at the
				// start speed.
				view.Find<NumericUpDown>("speedUpDown").Value = 32;
				for (int i = 0; i < 10; i++) view.Control.Refresh();
				Assert.True(Differing(start, slow) > 100);
				Assert.Equal(0, Differing(slow, View.Read(view.Control)));
			}
		}

		[Fact]
		public void TheChosenBackgroundColourFillsTheCorners()
		{
			using (View view = new View())
			{
				// In the colour dialog, a base colour is clicked, then OK.
				Timer timer = new Timer { Interval = 200 };
				// The tick fires while the colour dialog's modal loop is running, because Click
				// blocks until the dialog closes.
				timer.Tick += delegate
				{
					timer.Stop();
					Form dialog = Application.OpenForms.Cast<Form>().First(f => f != view.Form);
					Control swatch = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl").Controls.Cast<Control>().First(c => c.Top == 15);
					// OnClick is protected, so it is called by reflection to choose the swatch
					// whose Top is 15.
					typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(swatch, new object[] { EventArgs.Empty });
					dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
				};
				timer.Start();
				view.Click("backgroundButton");
				Color chosen = view.Scene.BackColor;
				Assert.NotEqual(Color.FromArgb(128, 128, 255), chosen);
				Size size = view.Control.ClientSize;
				byte[] shot = view.Shot();
				// Each of the four corners must show the chosen colour exactly.
				foreach (Point corner in new[] { new Point(0, 0), new Point(size.Width - 1, 0), new Point(0, size.Height - 1), new Point(size.Width - 1, size.Height - 1) })
					Assert.Equal(new[] { (int)chosen.R, chosen.G, chosen.B }, view.Pixel(shot, corner.X, corner.Y));
			}
		}
	}
}
