// Stand-in for the GLSharp library (served by no registry), written from this project's calls only.
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace GLSharp
{
	public enum ProjectionMode
	{
		Perspective
	}

	/// <summary>
	/// A viewpoint looking from position at center, with up as the upward direction.
	/// </summary>
	public class Camera
	{
		/// <summary>Degrees that one unit of RotateH or RotateV (one pixel of a drag) turns.</summary>
		private const float DegreesPerUnit = 0.5f;

		public float[] position;
		public float[] center;
		public float[] up;
		public ProjectionMode ProjectionMode = ProjectionMode.Perspective;
		public double fovy = 60.0;
		public double aspect = 1.0;
		public double zNear = 0.1;
		public double zFar = 1000.0;

		public Camera(float px, float py, float pz, float cx, float cy, float cz, float ux, float uy, float uz)
		{
			position = new float[] { px, py, pz };
			center = new float[] { cx, cy, cz };
			up = new float[] { ux, uy, uz };
		}

		public void SetAspect(Size clientSize)
		{
			aspect = (double)clientSize.Width / Math.Max(1, clientSize.Height);
		}

		public void ApplyProjection()
		{
			GL.MatrixMode(MatrixMode.Projection);
			GL.LoadIdentity();
			Glu.gluPerspective(fovy, aspect, zNear, zFar);
			GL.MatrixMode(MatrixMode.Modelview);
		}

		public void ApplyView()
		{
			Glu.gluLookAt(position[0], position[1], position[2], center[0], center[1], center[2], up[0], up[1], up[2]);
		}

		/// <summary>Turns the position about the center, around the up direction.</summary>
		public void RotateH(float angle)
		{
			Turn(Vec(up), angle);
		}

		/// <summary>Turns the position and the up direction about the center, around the view's right axis.</summary>
		public void RotateV(float angle)
		{
			Quaternion turn = Turn(Vector3.Cross(Vec(center) - Vec(position), Vec(up)), angle);
			Set(up, Vector3.Transform(Vec(up), turn));
		}

		/// <summary>Scales the distance from the center by factor.</summary>
		public void Zoom(float factor)
		{
			Set(position, Vec(center) + (Vec(position) - Vec(center)) * factor);
		}

		public float GetDistanceFromCenter()
		{
			return (Vec(position) - Vec(center)).Length;
		}

		/// <summary>Moves position and center together, along the view's right, up and forward axes.</summary>
		public void TranslateOnViewWithCenter(float dx, float dy, float dz)
		{
			Vector3 forward = Vector3.Normalize(Vec(center) - Vec(position));
			Vector3 right = Vector3.Normalize(Vector3.Cross(forward, Vec(up)));
			Vector3 upward = Vector3.Cross(right, forward);
			Vector3 move = right * dx + upward * dy + forward * dz;
			Set(position, Vec(position) + move);
			Set(center, Vec(center) + move);
		}

		/// <summary>Turns the position about the center, around axis, and returns the turn.</summary>
		private Quaternion Turn(Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.FromAxisAngle(Vector3.Normalize(axis), -MathHelper.DegreesToRadians(angle * DegreesPerUnit));
			Set(position, Vec(center) + Vector3.Transform(Vec(position) - Vec(center), q));
			return q;
		}

		private static Vector3 Vec(float[] v)
		{
			return new Vector3(v[0], v[1], v[2]);
		}

		private static void Set(float[] v, Vector3 value)
		{
			v[0] = value.X;
			v[1] = value.Y;
			v[2] = value.Z;
		}
	}

	public enum LightType
	{
		PointLight
	}

	/// <summary>
	/// One of OpenGL's fixed-function lights.
	/// </summary>
	public class Light
	{
		private readonly LightName name;
		public float[] position;
		public float[] direction;
		public float[] Ambient = { 0.0f, 0.0f, 0.0f, 1.0f };
		public float[] Diffuse = { 1.0f, 1.0f, 1.0f, 1.0f };
		public float[] Specular = { 1.0f, 1.0f, 1.0f, 1.0f };

		/// <summary>The six floats are the position and the direction.</summary>
		public Light(LightName name, LightType type, float px, float py, float pz, float dx, float dy, float dz)
		{
			this.name = name;
			position = new float[] { px, py, pz };
			direction = new float[] { dx, dy, dz };
		}

		public void ON()
		{
			GL.Enable((EnableCap)name);
		}

		/// <summary>Sets the light in the current model-view space; a point light shines every way, so direction is not used.</summary>
		public void ApplySetting()
		{
			GL.Light(name, LightParameter.Position, new float[] { position[0], position[1], position[2], 1.0f });
			GL.Light(name, LightParameter.Ambient, Ambient);
			GL.Light(name, LightParameter.Diffuse, Diffuse);
			GL.Light(name, LightParameter.Specular, Specular);
		}
	}

	/// <summary>
	/// A surface colour with its opacity. It holds no OpenGL object, so it can be made before a
	/// context exists.
	/// </summary>
	public class Material : IDisposable
	{
		private readonly float[] color;

		public Material(string name, Color color, float alpha)
		{
			this.color = new float[] { color.R / 255.0f, color.G / 255.0f, color.B / 255.0f, alpha };
		}

		public void Apply()
		{
			GL.Color4(color);
			GL.Material(MaterialFace.FrontAndBack, MaterialParameter.AmbientAndDiffuse, color);
		}

		public void Dispose()
		{
		}
	}
}
