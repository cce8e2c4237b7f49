// Stand-in for the GLSharp library (served by no registry), written from this project's calls only.
using System;
using System.Runtime.InteropServices;
using OpenTK.Graphics.OpenGL;

namespace GLSharp
{
	/// <summary>The GLU calls used here, from Mesa's libGLU.</summary>
	internal static class Glu
	{
		private const string Library = "libGLU.so.1";

		[DllImport(Library)] internal static extern IntPtr gluNewQuadric();
		[DllImport(Library)] internal static extern void gluDeleteQuadric(IntPtr quad);
		[DllImport(Library)] internal static extern void gluQuadricDrawStyle(IntPtr quad, int draw);
		[DllImport(Library)] internal static extern void gluQuadricNormals(IntPtr quad, int normal);
		[DllImport(Library)] internal static extern void gluQuadricOrientation(IntPtr quad, int orientation);
		[DllImport(Library)] internal static extern void gluQuadricTexture(IntPtr quad, byte texture);
		[DllImport(Library)] internal static extern void gluDisk(IntPtr quad, double inner, double outer, int slices, int loops);
		[DllImport(Library)] internal static extern void gluCylinder(IntPtr quad, double baseRadius, double top, double height, int slices, int stacks);
		[DllImport(Library)] internal static extern void gluPerspective(double fovy, double aspect, double zNear, double zFar);
		[DllImport(Library)] internal static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);
	}

	public enum QuadricDrawStyle
	{
		Fill = 100012
	}

	public enum QuadricNormal
	{
		Smooth = 100000
	}

	public enum QuadricOrientation
	{
		Outside = 100020,
		Inside = 100021
	}

	public class QuadricObject
	{
		internal readonly IntPtr Handle = Glu.gluNewQuadric();

		public QuadricDrawStyle DrawStyle
		{
			set { Glu.gluQuadricDrawStyle(Handle, (int)value); }
		}

		public QuadricNormal Normal
		{
			set { Glu.gluQuadricNormals(Handle, (int)value); }
		}

		public bool GenTextureCoord
		{
			set { Glu.gluQuadricTexture(Handle, (byte)(value ? 1 : 0)); }
		}

		public QuadricOrientation Orientation
		{
			set { Glu.gluQuadricOrientation(Handle, (int)value); }
		}

		public void Delete()
		{
			Glu.gluDeleteQuadric(Handle);
		}
	}

	/// <summary>A flat ring in the z = 0 plane, facing +z (-z when the quadric is Inside).</summary>
	public class Disc
	{
		private readonly QuadricObject quadric;
		private readonly double inner, outer;
		private readonly int slices, loops;

		public Disc(QuadricObject quadric, double inner, double outer, int slices, int loops)
		{
			this.quadric = quadric;
			this.inner = inner;
			this.outer = outer;
			this.slices = slices;
			this.loops = loops;
		}

		public void Draw()
		{
			Glu.gluDisk(quadric.Handle, inner, outer, slices, loops);
		}
	}

	/// <summary>A tube along +z from z = 0 to z = height.</summary>
	public class Cylinder
	{
		private readonly QuadricObject quadric;
		private readonly double baseRadius, topRadius, height;
		private readonly int slices, stacks;

		public Cylinder(QuadricObject quadric, double baseRadius, double topRadius, double height, int slices, int stacks)
		{
			this.quadric = quadric;
			this.baseRadius = baseRadius;
			this.topRadius = topRadius;
			this.height = height;
			this.slices = slices;
			this.stacks = stacks;
		}

		public void Draw()
		{
			Glu.gluCylinder(quadric.Handle, baseRadius, topRadius, height, slices, stacks);
		}
	}

	/// <summary>An OpenGL display list; Dispose deletes it.</summary>
	public class DisplayList : IDisposable
	{
		private int list;

		public DisplayList(string name)
		{
		}

		public void NewList(ListMode mode)
		{
			if (list == 0) list = GL.GenLists(1);
			GL.NewList(list, mode);
		}

		public void EndList()
		{
			GL.EndList();
		}

		public void CallList()
		{
			GL.CallList(list);
		}

		public void Dispose()
		{
			GL.DeleteLists(list, 1);
			list = 0;
		}
	}
}
