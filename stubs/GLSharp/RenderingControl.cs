// Stand-in for the GLSharp library (served by no registry), written from this project's calls only.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace GLSharp
{
	/// <summary>
	/// A control with an OpenGL context on its own window, showing one Scene.
	/// </summary>
	public class RenderingControl : Control
	{
		private Scene scene;
		private Context context;

		public RenderingControl()
		{
			SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public Scene Scene
		{
			get { return scene; }
			set
			{
				Release();
				scene = value;
				Attach();
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			IWindowInfo window;
			if (Configuration.RunningOnWindows)
			{
				window = Utilities.CreateWindowsWindowInfo(Handle);
			}
			else
			{
				// Mono's Windows Forms draws on X11 and keeps its connection in XplatUIX11.
				Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
				Func<string, object> field = name => x11.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				window = Utilities.CreateX11WindowInfo((IntPtr)field("DisplayHandle"), (int)field("ScreenNo"), Handle, (IntPtr)field("RootWindow"), IntPtr.Zero);
			}
			context = new Context(new GraphicsContext(GraphicsMode.Default, window), window);
			Attach();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			Release();
			context.Dispose();
			context = null;
			base.OnHandleDestroyed(e);
		}

		/// <summary>Whether the control has both a scene and its context.</summary>
		private bool Attached
		{
			get { return scene != null && context != null; }
		}

		private void Attach()
		{
			if (!Attached) return;
			context.MakeCurrent();
			scene.Attach(this, context);
			Invalidate();
		}

		private void Release()
		{
			if (!Attached) return;
			context.MakeCurrent();
			scene.Release();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!Attached) return;
			context.MakeCurrent();
			scene.Render();
			context.SwapBuffers();
			scene.FrameController.FrameDrawn();
		}

		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);
			if (!Attached) return;
			context.Update();
			context.MakeCurrent();
			scene.OnClientSizeChanged();
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Attached) scene.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (Attached) scene.OnMouseMove(e);
		}
	}
}
