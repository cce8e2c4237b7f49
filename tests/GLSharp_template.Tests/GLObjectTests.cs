using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GLSharp;
using OpenGLObjects;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace GLSharp_template.Tests
{
	/// <summary>A 200 by 200 view whose scene runs Draw in white on black, one unit a pixel, origin at the centre.</summary>
	class Probe : Scene, IDisposable
	{
		public readonly Form Form = new Form { ClientSize = new Size(200, 200) };
		public readonly RenderingControl Control = new RenderingControl { Dock = DockStyle.Fill };
		public Action Draw = delegate { };

		public Probe() : base(new ImmediateFrameController())
		{
			Form.Controls.Add(Control);
			Control.Scene = this;
			Form.Show();
			View.Pump();
		}

		protected override void RenderScene()
		{
			GL.ClearColor(Color.Black);
			GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			GL.Ortho(-100, 100, -100, 100, -100, 100);
			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();
			GL.Color3(Color.White);
			Draw();
		}

		/// <summary>The columns, counted from the left, of every white pixel after drawing.</summary>
		public int[] WhiteColumns(Action draw)
		{
			Draw = draw;
			Control.Refresh();
			byte[] shot = View.Read(Control);
			return Enumerable.Range(0, shot.Length / 4).Where(i => shot[4 * i] == 255 && shot[4 * i + 1] == 255 && shot[4 * i + 2] == 255).Select(i => i % 200).ToArray();
		}

		public void Dispose()
		{
			Form.Dispose();
			View.Pump();
		}
	}

	public class GLObjectTests
	{
		[Fact]
		public void CubeAndBoxCoverTheAreaThatTheirSizesGive()
		{
			using (Probe probe = new Probe())
			{
				Assert.Equal(50 * 50, probe.WhiteColumns(() => GLObject.DrawSolidCube(50)).Length);
				Assert.Equal(60 * 40, probe.WhiteColumns(() => GLObject.DrawSolidBox(60, 40, 30)).Length);
				// Seen from the side, the box runs from its base at z = 0 back to z = -30 alone.
				int[] side = probe.WhiteColumns(() =>
				{
					GL.Rotate(90.0, 0.0, 1.0, 0.0);
					GLObject.DrawSolidBox(60, 40, 30);
				});
				Assert.Equal(30 * 40, side.Length);
				Assert.Equal(70, side.Min());
				Assert.Equal(99, side.Max());
			}
		}
	}
}
