// Stand-in for the GLSharp library (served by no registry), written from this project's calls only.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;

namespace GLSharp
{
	/// <summary>
	/// What a RenderingControl draws. The control calls the virtual members with its context current.
	/// </summary>
	public abstract class Scene
	{
		private FrameController frameController;

		protected Scene(FrameController frameController)
		{
			FrameController = frameController;
		}

		public FrameController FrameController
		{
			get { return frameController; }
			set
			{
				frameController = value;
				frameController.Scene = this;
			}
		}

		public Context Context { get; private set; }

		public RenderingControl RenderingControl { get; private set; }

		internal void Attach(RenderingControl control, Context context)
		{
			RenderingControl = control;
			Context = context;
			OnSetToRenderingControl(EventArgs.Empty);
		}

		internal void Release()
		{
			OnPreRemovedFromRenderingControl(EventArgs.Empty);
			RenderingControl = null;
			Context = null;
		}

		internal void Render()
		{
			RenderScene();
		}

		protected virtual void OnSetToRenderingControl(EventArgs e)
		{
		}

		protected virtual void OnPreRemovedFromRenderingControl(EventArgs e)
		{
		}

		protected abstract void RenderScene();

		public virtual void OnClientSizeChanged()
		{
		}

		public virtual void OnMouseDown(MouseEventArgs e)
		{
		}

		public virtual void OnMouseMove(MouseEventArgs e)
		{
		}
	}

	/// <summary>
	/// An OpenGL context bound to a RenderingControl's window.
	/// </summary>
	public class Context
	{
		private readonly GraphicsContext context;
		private readonly IWindowInfo window;
		private HashSet<string> extensions;

		internal Context(GraphicsContext context, IWindowInfo window)
		{
			this.context = context;
			this.window = window;
			MakeCurrent();
			context.LoadAll();
		}

		public IntPtr HDC
		{
			get { return window.Handle; }
		}

		public void MakeCurrent()
		{
			context.MakeCurrent(window);
		}

		public bool SupportsExtension(string name)
		{
			if (extensions == null)
				extensions = new HashSet<string>(GL.GetString(StringName.Extensions).Split(' '));
			return extensions.Contains(name);
		}

		internal void Update()
		{
			context.Update(window);
		}

		internal void SwapBuffers()
		{
			context.SwapBuffers();
		}

		internal void Dispose()
		{
			context.Dispose();
		}
	}

	/// <summary>
	/// Decides when a scene's control is drawn; the base alone draws when the control is invalidated.
	/// </summary>
	public abstract class FrameController
	{
		internal Scene Scene;

		internal virtual void FrameDrawn()
		{
		}
	}

	public class ImmediateFrameController : FrameController
	{
	}

	/// <summary>
	/// While its animation loop runs, redraws the control Fps times a second, and measures the
	/// rate of frames really drawn.
	/// </summary>
	public class FpsController : FrameController
	{
		private readonly Timer timer = new Timer();
		private readonly Stopwatch watch = new Stopwatch();
		private int frames;

		public FpsController()
		{
			timer.Tick += delegate
			{
				if (Scene != null && Scene.RenderingControl != null) Scene.RenderingControl.Invalidate();
			};
		}

		public float Fps
		{
			get { return 1000.0f / timer.Interval; }
			set { timer.Interval = Math.Max(1, (int)(1000.0f / value)); }
		}

		public bool AnimationLoopRunning
		{
			get { return timer.Enabled; }
			set
			{
				timer.Enabled = value;
				watch.Reset();
				frames = 0;
			}
		}

		public float RealFps { get; private set; }

		internal override void FrameDrawn()
		{
			if (!watch.IsRunning) watch.Start();
			frames++;
			if (watch.ElapsedMilliseconds >= 500)
			{
				RealFps = frames * 1000.0f / watch.ElapsedMilliseconds;
				frames = 0;
				watch.Restart();
			}
		}
	}
}
