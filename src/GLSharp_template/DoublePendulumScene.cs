/*
 * Sets up OpenGL state, a camera and a point light when the scene is attached to a rendering
 * control, then advances three double pendulums and draws them each frame, with an optional FPS
 * overlay. Pendulum settings live in the public DPPalams array; callers edit an entry and then
 * call UpdatePendulum or ResetScene to push it into the matching DPendulum. Mouse drags rotate,
 * zoom or pan the camera, and a resize reapplies the projection. OnSetToRenderingControl creates
 * cam, light0 and both arrays, so SetProjection, RenderScene and ResetScene depend on it having
 * run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using OpenTK.Graphics.OpenGL;

using GLSharp;

namespace GLSharp_template
{
	public class DoublePendulumScene : Scene
	{
		private const float InitCameraDist = 200.0f;
		private Camera cam;
		private Light light0;
		private EmptyRenderingParams renderingParams;
		public bool IsIndicateFPS = false;
		private BitmapGlyphDictionary glyphDict;
		private BitmapGlyphFont textFont;
		private Material textMat = new Material("text", Color.White, 1.0f);
		public FpsController fpsController;
		private DPendulum[] DPens;
		public DPenPalam[] DPPalams;
		public Color BackColor = Color.FromArgb(128, 128, 255);	//背景の色
		/// <summary>
		/// Number of step(0) calls each visible pendulum gets per rendered frame; at 60 fps and 16
		/// that is 960 steps per second.
		/// </summary>
		public int WritingSpeed = 16;
		int FrameCounter;
		int frameCount = 0;
		float fps = 0.0f;
		private Point lastPos = new Point();

		///コンストラクタ
		public DoublePendulumScene() : base(new ImmediateFrameController())
		{
			// The base class receives an ImmediateFrameController, and it is replaced here by a 60
			// fps FpsController, whose AnimationLoopRunning flag also gates stepping in
			// RenderScene.
			fpsController = new FpsController();
			fpsController.Fps = 60.0f;
			this.FrameController = fpsController;
		}
		///シーンがRenderingControlにセットされたときに一度だけ呼ばれる.
		protected override void OnSetToRenderingControl(EventArgs e)
		{
			// Made current first so every GL call below targets this control's context.
			Context.MakeCurrent();
			// Create initial rendering parameter.
			renderingParams = new EmptyRenderingParams();
			// Create a camera.
			cam = new Camera(0.0f, InitCameraDist, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f);
			//ライト
			light0 = new Light(LightName.Light0, LightType.PointLight, 10.0f, 0.0f, 0.0f, 0.1f, 0.1f, 0.1f);
			light0.Ambient = new float[] { 0.0f, 0.0f, 0.0f, 1.0f };
			light0.Diffuse = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
			light0.Specular = new float[] { 0.2f, 0.2f, 0.2f, 1.0f };
			glyphDict = new BitmapGlyphDictionary(Context.HDC);
			textFont = new BitmapGlyphFont(new Font(RenderingControl.Font.FontFamily, 12.0f), AntiAliasFormat.AA4, Color.White);

			///背景色の初期化
			GL.ClearColor(BackColor.R / 255.0f, BackColor.G / 255.0f, BackColor.B / 255.0f, 0f);

			// デプスバッファ
			GL.Enable(EnableCap.DepthTest);
			// Lequal lets fragments at exactly the stored depth pass as well.
			GL.DepthFunc(DepthFunction.Lequal);

			// 特定のOpenGL機能の実装法のヒントをOpenGLドライバに与える
			GL.Hint(HintTarget.PerspectiveCorrectionHint, HintMode.Nicest);

			// カリングを有効にする
			GL.Enable(EnableCap.CullFace);
			// Back faces are culled, so only front-facing polygons are drawn.
			GL.CullFace(CullFaceMode.Back);

			// 半透明を可能にする
			GL.Enable(EnableCap.Blend);
			GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

			// 物体の光沢を計算するのに，必ず視点へ向かうベクトルを用いるように設定
			GL.LightModel(LightModelParameter.LightModelLocalViewer, 1);

			// Apply initial viewport and projection matrix.
			SetProjection();

			// The code relies on these arrays staying at length 3, because the loops elsewhere use
			// a fixed count of 3. The pendulums are offset 0, 20 and -20 along Y.
			DPens = new DPendulum[3];
			DPPalams = new DPenPalam[3];

			DPens[0] = new DPendulum(0, 0, 0);
			DPens[1] = new DPendulum(0, 20, 0);
			DPens[2] = new DPendulum(0, -20, 0);

			for (int i = 0; i < 3; i++)
			{
				// Default parameters are not applied to the pendulums until UpdatePendulum or
				// ResetScene runs.
				DPPalams[i] = new DPenPalam();
			}
		}

		protected override void OnPreRemovedFromRenderingControl(EventArgs e)
		{
			for (int i = 0; i < DPens.Length; i++)
			{
				// Releases each pendulum's display lists before the scene leaves the control.
				DPens[i].DeleteCallLists();
			}
		}

		public void SetProjection()
		{
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			GL.Viewport(0, 0,
				RenderingControl.ClientRectangle.Width,
				RenderingControl.ClientRectangle.Height);
			cam.ProjectionMode = ProjectionMode.Perspective;
			cam.fovy = 60.0;
			cam.aspect =
				(double)RenderingControl.ClientRectangle.Width /
				(double)RenderingControl.ClientRectangle.Height;
			cam.zFar = 700.0;
			cam.zNear = 0.1;

			// The light is placed at the eye and aimed at the look-at point.
			light0.position[0] = cam.position[0];
			light0.position[1] = cam.position[1];
			light0.position[2] = cam.position[2];
			light0.direction[0] = cam.center[0];
			light0.direction[1] = cam.center[1];
			light0.direction[2] = cam.center[2];

			// Set actual clientSize(!=ClientRectangle).
			cam.SetAspect(RenderingControl.ClientSize);
			cam.ApplyProjection();
		}

		protected override void RenderScene()
		{
			// Clear buffers.
			GL.ClearColor(BackColor.R / 255.0f, BackColor.G / 255.0f, BackColor.B / 255.0f, 0f);
			GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
			GL.MatrixMode(MatrixMode.Modelview);
			GL.LoadIdentity();
			cam.ApplyView();

			// Set rendering parameters.
			GL.Enable(EnableCap.Normalize);
			GL.Enable(EnableCap.DepthTest);
			GL.Enable(EnableCap.Lighting);
			// The light is copied again here because mouse moves change the camera without calling
			// SetProjection.
			light0.position[0] = cam.position[0];
			light0.position[1] = cam.position[1];
			light0.position[2] = cam.position[2];
			light0.direction[0] = cam.center[0];
			light0.direction[1] = cam.center[1];
			light0.direction[2] = cam.center[2];
			light0.ON();
			light0.ApplySetting();

			// While ColorMaterial is enabled, the current color drives the ambient and diffuse
			// terms. It is disabled again before the text is drawn.
			GL.ColorMaterial(MaterialFace.FrontAndBack, ColorMaterialParameter.AmbientAndDiffuse);

			#region 振り子の描画
			// While the loop is paused, no steps are taken and the last state is redrawn.
			if (fpsController.AnimationLoopRunning)
			{
				// For example, with WritingSpeed 16 and all three pendulums visible, this makes 48
				// step calls per frame.
				for (int j = 0; j < WritingSpeed; j++)
				{
					for (int i = 0; i < 3; i++)
					{
						if (DPens[i].Visible)
						{
							DPens[i].step(0);
						}
					}
					// FrameCounter stops at 100 and is read nowhere else.
					if (FrameCounter < 100) FrameCounter++;
				}
			}

			for (int i = 0; i < 3; i++)
			{
				if (DPens[i].Visible)
				{
					DPens[i].Draw();
				}
			}
			#endregion

			#region テキストの表示
			GL.Disable(EnableCap.ColorMaterial);

			// Check error. 
			ErrorCode errorCode = GL.GetError();
			// An error throws here and ends the frame, skipping the text and GL.Finish.
			if (errorCode != ErrorCode.NoError)
				throw new GLException(errorCode);

			GL.Disable(EnableCap.Texture2D);
			GL.Disable(EnableCap.Lighting);

			textMat.Apply();
			// Without GL_ARB_window_pos, the matrices are reset to identity so raster position
			// (-1,-1) is the lower-left corner, and an empty bitmap with offset 10,60 moves the
			// raster position to place the text; the projection is then set again for the next frame.
			if (Context.SupportsExtension("GL_ARB_window_pos"))
			{
				// Sets the raster position 10,10 pixels from the window's lower-left corner
				// without using the matrices.
				GL.WindowPos2(10.0f, 10.0f);
			}
			else
			{
				GL.MatrixMode(MatrixMode.Projection);
				GL.LoadIdentity();
				GL.MatrixMode(MatrixMode.Modelview);
				GL.LoadIdentity();
				GL.RasterPos2(-1.0f, -1.0f);
				GL.Bitmap(0, 0, 0.0f, 0.0f, 10, 60, (byte[])null);
				// Only the projection is restored; the modelview stays identity until the next
				// RenderScene reloads it.
				cam.ApplyProjection();
			}

			frameCount++;
			if (fpsController.AnimationLoopRunning)
			{
				// The FPS sample refreshes every 16 frames while running. While paused the counter
				// still grows, so the sample refreshes on the first running frame.
				if (frameCount >= 16)
				{
					fps = fpsController.RealFps;
					frameCount = 0;
				}

				if (IsIndicateFPS)
				{
					// Shows one decimal place, so 59.96 is shown as 60.0.
					glyphDict.DrawText("FPS " + fps.ToString("0.0"), textFont);
				}
			}

			// Wait GL comands.
			GL.Finish();
			#endregion
		}

		#region イベント・ハンドラ
		public void ResetScene()
		{
			for (int i = 0; i < 3; i++)
			{
				// InitParam runs first, then UpdatePendulum overwrites the pendulum with the
				// values in DPPalams.
				DPens[i].InitParam();
				UpdatePendulum(i);
			}
		}

		///ClientSizeが変更時のハンドラ.
		public override void OnClientSizeChanged()
		{
			SetProjection();
		}

		///マウス・ダウン時のイベント・ハンドラ.
		public override void OnMouseDown(MouseEventArgs e)
		{
			lastPos = e.Location;
		}
		///マウス・ムーブ時のイベント・ハンドラ.
		public override void OnMouseMove(MouseEventArgs e)
		{
			float dx = e.X - lastPos.X;
			// Y is inverted so that an upward drag gives a positive dy.
			float dy = lastPos.Y - e.Y;
			switch (e.Button)
			{
				case MouseButtons.Left:
					// キャメラの回転による視点移動
					if (dx != 0.0f) cam.RotateH(dx);
					if (dy != 0.0f) cam.RotateV(dy);
					RenderingControl.Invalidate();  // 再描画
					break;
				case MouseButtons.Right:
					// キャメラのズームによる視点移動
					cam.Zoom(1.0f + dy * 0.005f);
					RenderingControl.Invalidate();  // 再描画
					break;
				case MouseButtons.Left | MouseButtons.Right:
					// 注視点を中心とした，ビュー座標系内でのセンタリング
					float d = cam.GetDistanceFromCenter();
					// The pan is scaled by the distance to the center. At d = 200, dx = 10 moves 4
					// units.
					cam.TranslateOnViewWithCenter(
						d * 0.002f * dx, d * 0.002f * dy, 0.0f);
					RenderingControl.Invalidate();  // 再描画
					break;
				case MouseButtons.None:
					// 何も押されていない。
					break;
			}
			// Updated for every button state, including none, so the next drag measures from the
			// current pointer.
			lastPos = e.Location;
		}
		#endregion

		public void ResetView()
		{
			// Set initial position of camera.
			cam.position[0] = 0.0f;
			// Matches the values given to the camera at creation. Nothing is invalidated here, so
			// the change appears on the next render.
			cam.position[1] = DoublePendulumScene.InitCameraDist;
			cam.position[2] = 0.0f;
			cam.center[0] = 0.0f;
			cam.center[1] = 0.0f;
			cam.center[2] = 0.0f;
			cam.up[0] = 0.0f;
			cam.up[1] = 0.0f;
			cam.up[2] = 1.0f;
		}

		public void UpdatePendulum(int num)
		{
			// The null check skips the update before setup. A num outside 0 to 2 still throws.
			if (DPens != null && DPPalams != null)
			{
				DPens[num].SetParam(DPPalams[num].theta1, DPPalams[num].theta2,
				DPPalams[num].l1, DPPalams[num].l2,
				DPPalams[num].m1, DPPalams[num].m2, DPPalams[num].visible);
			}
		}
	}
}
