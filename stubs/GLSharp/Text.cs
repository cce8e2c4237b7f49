// Stand-in for the GLSharp library (served by no registry), written from this project's calls only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using OpenTK.Graphics.OpenGL;

namespace GLSharp
{
	public enum AntiAliasFormat
	{
		AA4
	}

	public class BitmapGlyphFont
	{
		internal readonly Font font;
		internal readonly Color Color;

		/// <summary>Glyphs are always drawn anti-aliased.</summary>
		public BitmapGlyphFont(Font font, AntiAliasFormat format, Color color)
		{
			this.font = font;
			Color = color;
		}
	}

	/// <summary>
	/// Draws text at the current raster position from glyph images that System.Drawing renders,
	/// each made once for a font and kept.
	/// </summary>
	public class BitmapGlyphDictionary
	{
		private class Glyph
		{
			public int Width, Height;
			public byte[] Pixels;
		}

		private readonly Dictionary<KeyValuePair<BitmapGlyphFont, char>, Glyph> glyphs = new Dictionary<KeyValuePair<BitmapGlyphFont, char>, Glyph>();

		public BitmapGlyphDictionary(IntPtr hdc)
		{
		}

		public void DrawText(string text, BitmapGlyphFont font)
		{
			foreach (char c in text)
			{
				Glyph glyph;
				var key = new KeyValuePair<BitmapGlyphFont, char>(font, c);
				if (!glyphs.TryGetValue(key, out glyph)) glyphs[key] = glyph = Render(c, font);
				GL.DrawPixels(glyph.Width, glyph.Height, PixelFormat.Bgra, PixelType.UnsignedByte, glyph.Pixels);
				// An empty bitmap moves the raster position on by the glyph's width.
				GL.Bitmap(0, 0, 0.0f, 0.0f, glyph.Width, 0.0f, (byte[])null);
			}
		}

		/// <summary>White on black gives the coverage, which becomes the alpha of the font's colour, rows bottom first.</summary>
		private static Glyph Render(char c, BitmapGlyphFont font)
		{
			StringFormat format = new StringFormat(StringFormat.GenericTypographic);
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
			Glyph glyph = new Glyph();
			using (Bitmap measure = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(measure))
				glyph.Width = Math.Max(1, (int)Math.Ceiling(g.MeasureString(c.ToString(), font.font, PointF.Empty, format).Width));
			glyph.Height = font.font.Height;
			glyph.Pixels = new byte[glyph.Width * glyph.Height * 4];
			using (Bitmap bitmap = new Bitmap(glyph.Width, glyph.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.Black);
					g.TextRenderingHint = TextRenderingHint.AntiAlias;
					g.DrawString(c.ToString(), font.font, Brushes.White, PointF.Empty, format);
				}
				for (int y = 0; y < glyph.Height; y++)
				{
					for (int x = 0; x < glyph.Width; x++)
					{
						int i = ((glyph.Height - 1 - y) * glyph.Width + x) * 4;
						glyph.Pixels[i] = font.Color.B;
						glyph.Pixels[i + 1] = font.Color.G;
						glyph.Pixels[i + 2] = font.Color.R;
						glyph.Pixels[i + 3] = bitmap.GetPixel(x, y).R;
					}
				}
			}
			return glyph;
		}
	}

	/// <summary>Rendering settings that hold nothing.</summary>
	public class EmptyRenderingParams
	{
	}

	public class GLException : Exception
	{
		public GLException(ErrorCode errorCode) : base("OpenGL error: " + errorCode)
		{
		}
	}
}
