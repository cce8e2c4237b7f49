using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GLSharp;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace GLSharp_template.Tests
{
	public class Form1Tests
	{
		/// <summary>
		/// Where the start camera (at 0, 200, 0 looking at the origin, Z up, 60 degrees high) puts
		/// a world point in a view of the given size, counted from the lower left.
		/// </summary>
		internal static Point Project(double x, double y, double z, Size size)
		{
			double scale = size.Height / 2.0 / ((200 - y) * Math.Tan(Math.PI / 6));
			return new Point((int)Math.Round(size.Width / 2.0 - x * scale), (int)Math.Round(size.Height / 2.0 + z * scale));
		}

		/// <summary>The elbow pin's near cap, for theta1 in degrees, of the pendulum at y (20 the front one).</summary>
		internal static Point Elbow(double theta1, Size size, double y = 20)
		{
			double t = theta1 * Math.PI / 180;
			return Project(-85 * Math.Sin(t), y + 5, -85 * Math.Cos(t), size);
		}

		internal static bool IsGold(int[] c)
		{
			return c[0] > 150 && c[1] > 120 && c[2] < 60;
		}

		internal static int Differing(byte[] a, byte[] b)
		{
			return Enumerable.Range(0, a.Length / 4).Count(i => a[4 * i] != b[4 * i] || a[4 * i + 1] != b[4 * i + 1] || a[4 * i + 2] != b[4 * i + 2]);
		}

		[Fact]
		public void StartShowsThePendulumsAtTheirStartAnglesLitOnTheBackground()
		{
			using (View view = new View())
			{
				Size size = view.Control.ClientSize;
				byte[] shot = view.Shot();
				Assert.Equal(new[] { 128, 128, 255 }, view.Pixel(shot, 2, 2));
				Assert.Equal(new[] { 128, 128, 255 }, view.Pixel(shot, size.Width - 3, size.Height - 3));
				// The pivot pin at the centre and the elbow pin at 150 degrees, gold and lit.
				Assert.True(IsGold(view.Pixel(shot, size.Width / 2, size.Height / 2)));
				Point elbow = Elbow(150, size);
				Assert.True(IsGold(view.Pixel(shot, elbow.X, elbow.Y)));
				// Half way along the front pendulum's first arm, lit dark grey.
				Point arm = Project(-42.5 * 0.5, 22, 73.6 * 0.5, size);
				int[] c = view.Pixel(shot, arm.X, arm.Y);
				Assert.True(c[0] > 120 && c[0] == c[1] && c[1] == c[2], string.Join(",", c));
				// On a driver without GL_ARB_window_pos, later frames keep the camera's projection.
				typeof(Context).GetField("extensions", BindingFlags.NonPublic | BindingFlags.Instance)
					.SetValue(view.Scene.Context, new System.Collections.Generic.HashSet<string>());
				view.Shot();
				Assert.True(IsGold(view.Pixel(view.Shot(), size.Width / 2, size.Height / 2)));
			}
		}

		static void Mouse(Control control, string handler, MouseButtons buttons, int x, int y)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(control, new object[] { new MouseEventArgs(buttons, 0, x, y, 0) });
		}

		[Fact]
		public void MouseDragsTurnZoomAndPanTheViewAndResetViewBringsTheFirstImageBack()
		{
			using (View view = new View())
			{
				byte[] start = view.Shot();
				byte[] last = start;
				foreach (MouseButtons buttons in new[] { MouseButtons.Left, MouseButtons.Right, MouseButtons.Left | MouseButtons.Right })
				{
					Mouse(view.Control, "OnMouseDown", buttons, 100, 100);
					Mouse(view.Control, "OnMouseMove", buttons, 130, 80);
					View.Pump();
					byte[] moved = View.Read(view.Control);
					Assert.True(Differing(last, moved) > 1000, buttons.ToString());
					last = moved;
				}
				view.Scene.ResetView();
				Assert.Equal(0, Differing(start, view.Shot()));
			}
		}

		[Fact]
		public void AfterAResizeTheViewFillsTheLargerControlAboutTheSameCentre()
		{
			using (View view = new View())
			{
				view.Form.ClientSize += new Size(200, 100);
				View.Pump();
				Size size = view.Control.ClientSize;
				byte[] shot = view.Shot();
				Assert.True(IsGold(view.Pixel(shot, size.Width / 2, size.Height / 2)));
				Point elbow = Elbow(150, size);
				Assert.True(IsGold(view.Pixel(shot, elbow.X, elbow.Y)));
				Assert.Equal(new[] { 128, 128, 255 }, view.Pixel(shot, size.Width - 3, size.Height - 3));
			}
		}

		[Fact]
		public void AGLErrorLeftInAFrameIsRaisedAsGLException()
		{
			using (View view = new View())
			{
				Exception raised = null;
				ThreadExceptionEventHandler handler = (sender, e) => raised = e.Exception;
				Application.ThreadException += handler;
				view.Scene.Context.MakeCurrent();
				GL.Enable((EnableCap)0);
				try
				{
					view.Control.Refresh();
				}
				catch (Exception e)
				{
					raised = e;
				}
				finally
				{
					Application.ThreadException -= handler;
				}
				Assert.Contains("InvalidEnum", Assert.IsType<GLException>(raised).Message);
			}
		}

		[Fact]
		public void ClosingTheWindowDeletesTheScenesDisplayLists()
		{
			using (View view = new View())
			using (Probe probe = new Probe())
			{
				// The probe's context, made second, shares its display lists with the window's.
				Func<int> lists = () =>
				{
					probe.Context.MakeCurrent();
					return Enumerable.Range(1, 100).Count(i => GL.IsList(i));
				};
				Assert.Equal(3 * 6, lists());
				view.Form.Close();
				View.Pump();
				Assert.Equal(0, lists());
			}
		}
	}
}
