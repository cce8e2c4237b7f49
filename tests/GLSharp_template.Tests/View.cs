using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GLSharp;

namespace GLSharp_template.Tests
{
	/// <summary>Opens the program's window and reads back what it draws.</summary>
	class View : IDisposable
	{
		public readonly Form1 Form = new Form1();

		public View()
		{
			Form.Show();
			Pump();
		}

		public RenderingControl Control
		{
			get { return Find<RenderingControl>("renderingControl"); }
		}

		public DoublePendulumScene Scene
		{
			get { return (DoublePendulumScene)Control.Scene; }
		}

		public T Find<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true).Single();
		}

		public void Click(string button)
		{
			Find<Button>(button).PerformClick();
		}

		public static void Pump()
		{
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>Draws one frame and returns the control's pixels on the screen, BGRA, top row first.</summary>
		public byte[] Shot()
		{
			Control.Refresh();
			return Read(Control);
		}

		public static byte[] Read(Control control)
		{
			Size size = control.ClientSize;
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					g.CopyFromScreen(control.PointToScreen(Point.Empty), Point.Empty, size);
				var data = bitmap.LockBits(new Rectangle(Point.Empty, size), System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmap.PixelFormat);
				byte[] pixels = new byte[size.Width * size.Height * 4];
				System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
				bitmap.UnlockBits(data);
				return pixels;
			}
		}

		/// <summary>The colour at x, y counted from the lower left, as R, G, B.</summary>
		public int[] Pixel(byte[] shot, int x, int y)
		{
			int i = ((Control.ClientSize.Height - 1 - y) * Control.ClientSize.Width + x) * 4;
			return new int[] { shot[i + 2], shot[i + 1], shot[i] };
		}

		public void Dispose()
		{
			Form.Close();
			Form.Dispose();
			Pump();
		}
	}
}
