/*
 * Draws solid cubes and rectangular boxes with OpenTK's immediate-mode OpenGL calls, using
 * whatever transform, colour and lighting state is current. Each method builds eight corner points
 * in a local array, scales them, then emits six quads, one per face. Before each quad it sets that
 * face's normal. Callers must invoke these outside any other GL.Begin/GL.End pair.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Platform;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;

namespace OpenGLObjects
{
	public class GLObject
	{
		/// <summary>
		/// Draws a cube with edge length Size centred on the origin; for example, Size 2 puts the
		/// corners at ±1 on every axis.
		/// </summary>
		static public void DrawSolidCube(float Size)
		{
			float[][] C = { 
				new float[]{ -0.5f, 0.5f, 0.5f }, 
				new float[]{ -0.5f, -0.5f, 0.5f }, 
				new float[]{ 0.5f, -0.5f, 0.5f }, 
				new float[]{ 0.5f, 0.5f, 0.5f }, 
				new float[]{ -0.5f, 0.5f, -0.5f }, 
				new float[]{ -0.5f, -0.5f, -0.5f }, 
				new float[]{ 0.5f, -0.5f, -0.5f }, 
				new float[]{ 0.5f, 0.5f, -0.5f }};

			// Scaling is done in place, which is harmless because the corner array is rebuilt on
			// each call and so never accumulates scaling.
			for (int i = 0; i < 8; ++i){
				for (int j = 0; j < 3; ++j){
					C[i][j] = C[i][j] * Size;
				}
			}

			// A normal set before Begin stays current for all four vertices of the quad, so each
			// face is lit flat.
			GL.Normal3(0.0f, 1.0f, 0.0f); // top face
			GL.Begin(BeginMode.Quads);
			// Each face lists its corners counterclockwise as seen from outside, matching its
			// normal, so counterclockwise-front culling keeps the outer faces.
			GL.Vertex3(C[0]);
			GL.Vertex3(C[3]);
			GL.Vertex3(C[7]);
			GL.Vertex3(C[4]);
			GL.End();
			GL.Normal3(0.0f, -1.0f, 0.0f); // bottom face
			GL.Begin(BeginMode.Quads);
			GL.Vertex3(C[5]);
			GL.Vertex3(C[6]);
			GL.Vertex3(C[2]);
			GL.Vertex3(C[1]);
			GL.End();
			GL.Normal3(0.0f, 0.0f, 1.0f); // front face
			GL.Begin(BeginMode.Quads);
			GL.Vertex3(C[0]);
			GL.Vertex3(C[1]);
			GL.Vertex3(C[2]);
			GL.Vertex3(C[3]);
			GL.End();
			GL.Normal3(0.0f, 0.0f, -1.0f); // back face
			GL.Begin(BeginMode.Quads);
			GL.Vertex3(C[4]);
			GL.Vertex3(C[7]);
			GL.Vertex3(C[6]);
			GL.Vertex3(C[5]);
			GL.End();
			GL.Normal3(-1.0f, 0.0f, 0.0f); // left face
			GL.Begin(BeginMode.Quads);
			GL.Vertex3(C[0]);
			GL.Vertex3(C[4]);
			GL.Vertex3(C[5]);
			GL.Vertex3(C[1]);
			GL.End();
			GL.Normal3(1.0f, 0.0f, 0.0f); // right face
			GL.Begin(BeginMode.Quads);
			GL.Vertex3(C[3]);
			GL.Vertex3(C[2]);
			GL.Vertex3(C[6]);
			GL.Vertex3(C[7]);
			GL.End();
		}
		/// <summary>
		/// Scales x by xx, y by yy and z by zz, giving a box whose width and height are centred on
		/// the origin.
		/// </summary>
		static public void DrawSolidBox(double xx, double yy, double zz){
			// The z values run from 0 to -1, so the box extends from the origin back along -z; for
			// example, zz = 3 spans z 0 to -3.
			double[][] C = { 
				new double[]{ -0.5, 0.5, 0 }, 
				new double[]{ -0.5, -0.5, 0 }, 
				new double[]{ 0.5, -0.5, 0 }, 
				new double[]{ 0.5, 0.5, 0 }, 
				new double[]{ -0.5, 0.5, -1 }, 
				new double[]{ -0.5, -0.5, -1 }, 
				new double[]{ 0.5, -0.5, -1 }, 
				new double[]{ 0.5, 0.5, -1 }};
			
			// Scale the length, width and height of the 
			// box by the dimensions given.
			for (int i = 0; i < 8; ++i) {
				C[i][0] = C[i][0] * xx;
				C[i][1] = C[i][1] * yy;
				C[i][2] = C[i][2] * zz;
			}	
			
			// The faces and corner order match DrawSolidCube, so the normals and winding carry
			// over unchanged.
			GL.Normal3 (0.0f, 1.0f, 0.0f); // top face
			GL.Begin (BeginMode.Quads);
			GL.Vertex3 (C [0]);
			GL.Vertex3 (C [3]);
			GL.Vertex3 (C [7]);
			GL.Vertex3 (C [4]);
			GL.End ();
			GL.Normal3 (0.0f, -1.0f, 0.0f); // bottom face
			GL.Begin (BeginMode.Quads);
			GL.Vertex3 (C [5]);
			GL.Vertex3 (C [6]);
			GL.Vertex3 (C [2]);
			GL.Vertex3 (C [1]);
			GL.End ();
			GL.Normal3 (0.0f, 0.0f, 1.0f); // front face
			GL.Begin (BeginMode.Quads);
			GL.Vertex3 (C [0]);
			GL.Vertex3 (C [1]);
			GL.Vertex3 (C [2]);
			GL.Vertex3 (C [3]);
			GL.End ();
			GL.Normal3 (0.0f, 0.0f, -1.0f); // back face
			GL.Begin (BeginMode.Quads);
			GL.Vertex3 (C [4]);
			GL.Vertex3 (C [7]);
			GL.Vertex3 (C [6]);
			GL.Vertex3 (C [5]);
			GL.End ();
			GL.Normal3 (-1.0f, 0.0f, 0.0f); // left face
			GL.Begin (BeginMode.Quads);
			GL.Vertex3 (C [0]);
			GL.Vertex3 (C [4]);
			GL.Vertex3 (C [5]);
			GL.Vertex3 (C [1]);
			GL.End ();
			GL.Normal3 (1.0f, 0.0f, 0.0f); // right face
			GL.Begin (BeginMode.Quads);
			GL.Vertex3 (C [3]);
			GL.Vertex3 (C [2]);
			GL.Vertex3 (C [6]);
			GL.Vertex3 (C [7]);
			GL.End ();
		}
	}
}
