/*
 * Builds the PostScript program for one page as text appended to a byte buffer, in the order the
 * drawing calls arrive. Text, lines, rectangles, paths, rotations and images each write their
 * operands followed by an operator or a named procedure such as Line, Rect, GRect or Gradient.
 * Path and rotation calls open a gsave that a later fill, stroke or addRestoreGraphicsState must
 * close. generate ends the page with showpage and returns the buffer, either raw or as a deflated
 * ASCII85 stream that decodes itself when run.
 */
namespace genrap.psgenerator.elements
{
	using FontItem = genrap.psgenerator.fonts.intf.FontItem;
	using ASCII85Encoder = genrap.psgenerator.utils.ASCII85Encoder;
	using System;
	using ByteArrayContainer = genrap.pdfgenerator.utils.ByteArrayContainer;
	using ByteBufferBuilder = genrap.pdfgenerator.utils.ByteBufferBuilder;
	using TextUtils = genrap.pdfgenerator.utils.TextUtils;
	using TextUtils2 = genrap.psgenerator.utils.TextUtils;
	using Image = genrap.psgenerator.images.Image;
	using Color = genrap.psgenerator.utils.Color;
	using Font = genrap.psgenerator.fonts.intf.Font;
	using SchemaBinary = schema.runtime.datatypes.SchemaBinary;
	
	public class PageContents
	{
		
		private readonly ByteBufferBuilder contents;
		
		public PageContents()
		{
			contents = new ByteBufferBuilder();
		}
		
		public virtual void  addTextFragment(Font font, System.String text, double fontSize, double x, double y, Color color)
		{
			// An empty string writes nothing at all, not even a moveto.
			if (text.Length == 0)
			{
				//return as empty
				return ;
			}
			
			//set as line
			FontItem fi = font.tryAddChar(text[0]);
			if (fi == null)
			{
				return ;
			}
			//update font and color
			updateObjectHeaders(fontSize, color, fi);
			//update metrics
			writeMetricsInfo(x, y);
			contents.append('(');
			
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				FontItem fontItem = font.tryAddChar(ch);
				// A character the font cannot take is left out of the shown string, and the rest
				// is still shown.
				if (fontItem == null)
					continue;
				
				// In the case where a Type 1 font description is embedded within this
				// document, each character is identified by its byte code.
				// In the case where a Type 1, TrueType, or CID font is
				// pre-installed in the printer, characters are identified by character
				// name or CID number.
				if (fontItem.isByteCode)
				{
					//writing byte code
					TextUtils.writeEscapedByte(fontItem.byteCode, contents);
				}
				else
				{
					//writing glyph index
					TextUtils.writeEscapedChar(fontItem.glyphIndex, contents);
				}
			}
			
			//print line
			contents.append(") show\n");
		}
		
		private void  updateObjectHeaders(double fontSize, Color color, FontItem fontItem)
		{
			writeFontInfo(fontSize, fontItem);
			writeColorInfo(color);
		}
		
		private void  writeMetricsInfo(double x, double y)
		{
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append(" moveto\n");
		}
		
		private void  writeColorInfo(Color color)
		{
			contents.append(color.toRGBString());
			contents.append(" setrgbcolor\n");
		}

		private void writeColorInfo(Color c1, Color c2)
		{
			contents.append(c1.toRGBString()).append(' ');
			contents.append(c2.toRGBString());
			contents.append(" Gradient\n");
		}

		
		private void  writeFontInfo(double fontSize, FontItem fontItem)
		{
			// The name /F<refNumber> matches the name T1FontCharset.write gives the reencoded
			// font, so each charset is selected by its own number.
			contents.append("/F" + fontItem.refNumber + " ");
			//size
			contents.append(TextUtils.roundNumber(fontSize));
			contents.append(" selectfont\n");
		}
		
		/// <summary>
		/// Writes a single Line call with the operands x1 y1 x2 y2, the colour, the thickness, the
		/// dash array, the phase, then join and then cap. Join comes before cap in the output even
		/// though the parameters take cap first.
		/// </summary>
		public virtual void  addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			//dimens
			addDims(x1, y1, x2, y2);
			//color
			contents.append(color.toRGBString()).append(' ');
			//line thickness
			contents.append(TextUtils.roundNumber(thick)).append(' ');
			//dash and phase
			if (dashSize > 0.0d)
			{
				contents.append("[").append(TextUtils.roundNumber(dashSize));
				contents.append(' ').append(TextUtils.roundNumber(gapSize));
				if (dashSizeOpt > 0.0d)
				{
					contents.append(' ').append(TextUtils.roundNumber(dashSizeOpt));
					contents.append(' ').append(TextUtils.roundNumber(gapSizeOpt));
				}
				contents.append("] ");
				contents.append(TextUtils.roundNumber(dashPhase)).append(' ');
			}
			else
			{
				contents.append("[] 0 ");
			}
			//cap and join
			contents.append(join + " ");
			contents.append(cap + " Line\n");
		}
		
		private void  addDims(double v1, double v2, double v3, double v4)
		{
			contents.append(TextUtils.roundNumber(v1)).append(' ');
			contents.append(TextUtils.roundNumber(v2)).append(' ');
			contents.append(TextUtils.roundNumber(v3)).append(' ');
			contents.append(TextUtils.roundNumber(v4)).append(' ');
		}

		public virtual void  addRectangle(double x, double y, double w, double h, Color color)
		{
			addDims(x, y, w, h);
			contents.append(color.toRGBString());
			contents.append(" Rect\n");
		}

		public virtual void addRectangleWithGradient(double x, double y, double w, double h, Color c1, Color c2)
		{
			addDims(x, y, w, h);
			contents.append(c1.toRGBString()).append(' ');
			contents.append(c2.toRGBString());
			contents.append(" GRect\n");
		}

		public virtual void  addRectangleWithAlpha(double x, double y, double w, double h, Color color)
		{
			writeAlphaOn();
			addRectangle(x, y, w, h, color);
		}
		
		/// <summary>
		/// Cap, join, colour, width and dash are set before the gsave, so they stay in effect after
		/// the matching grestore. Only the current point and the path are scoped by it.
		/// </summary>
		public virtual void  addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			//line Cap
			contents.append(cap + " setlinecap\n");
			//line Join
			contents.append(join + " setlinejoin\n");
			
			//color
			writeColorInfo(color);
			//line thickness
			contents.append(TextUtils.roundNumber(thick)).append(" setlinewidth\n");
			//dash and phase
			if (dashSize > 0.0d)
			{
				contents.append("[").append(TextUtils.roundNumber(dashSize));
				contents.append(' ').append(TextUtils.roundNumber(gapSize));
				if (dashSizeOpt > 0.0d)
				{
					contents.append(' ').append(TextUtils.roundNumber(dashSizeOpt));
					contents.append(' ').append(TextUtils.roundNumber(gapSizeOpt));
				}
				contents.append("] ");
				contents.append(TextUtils.roundNumber(dashPhase));
				contents.append(" setdash\n");
			}
			else
			{
				contents.append("[] 0 setdash\n");
			}
			
			// This gsave is closed by the grestore in addFillPath or addStrokePath, so each begin
			// must be followed by exactly one of them.
			contents.append("gsave\n");
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append(" moveto\n");
		}
		
		public virtual void  addBeginBgPath(double x, double y, Color color)
		{
			// Here the colour is set after the gsave, so the fill colour is undone when
			// addFillPath restores the state.
			contents.append("gsave\n");
			//color
			writeColorInfo(color);
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append(" moveto\n");
		}
		
		public virtual void  addBeginBgPathWithAlpha(double x, double y, Color color)
		{
			contents.append("gsave\n");
			//color
			writeColorInfo(color);
			//alpha
			writeAlphaOn();
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append(" moveto\n");
		}

		public virtual void addBeginBgPathWithGradient(double x, double y, Color c1, Color c2)
		{
			contents.append("gsave\n");
			// The two colours go to the Gradient procedure instead of setrgbcolor.
			writeColorInfo(c1, c2);
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append(" moveto\n");
		}
		
		private void  writeAlphaOn()
		{
		}

		public virtual void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			contents.append(TextUtils.roundNumber(x1)).append(' ');
			contents.append(TextUtils.roundNumber(y1)).append(' ');
			contents.append(TextUtils.roundNumber(x2)).append(' ');
			contents.append(TextUtils.roundNumber(y2)).append(' ');
			contents.append(TextUtils.roundNumber(x3)).append(' ');
			contents.append(TextUtils.roundNumber(y3)).append(" curveto\n");
		}
		
		public virtual void  addLineSegmentTo(double x, double y)
		{
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append(" lineto\n");
		}
		
		public virtual void  addClosePath()
		{
			contents.append("closepath\n");
		}
		
		/// <summary>
		/// Closes the path opened by one of the begin methods by popping its gsave.
		/// </summary>
		public virtual void  addFillPath()
		{
			contents.append("fill\n");
			addRestoreGraphicsState();
		}
		
		public virtual void  addStrokePath()
		{
			contents.append("stroke\n");
			addRestoreGraphicsState();
		}
		
		/// <summary>
		/// Rotates about (x, y): it translates to that point, applies [cos sin -sin cos 0 0], then
		/// translates back. The angle is passed to Math.Cos and Math.Sin, so it is in radians. The
		/// gsave stays open until the caller calls addRestoreGraphicsState.
		/// </summary>
		public virtual void  addRotation(double x, double y, double angle)
		{
			double cosFi = Math.Cos(angle);
			double sinFi = Math.Sin(angle);
			//begin state
			contents.append("gsave\n");
			contents.append("[1 0 0 1 ");
			contents.append(TextUtils.roundNumber(x)).append(' ');
			contents.append(TextUtils.roundNumber(y)).append("] concat\n[");
			contents.append(TextUtils.roundNumber(cosFi)).append(' ');
			contents.append(TextUtils.roundNumber(sinFi)).append(' ');
			contents.append(TextUtils.roundNumber(-sinFi)).append(' ');
			contents.append(TextUtils.roundNumber(cosFi)).append(" 0 0] concat\n");
			//moves matrix center to 0, 0
			contents.append("[1 0 0 1 ");
			contents.append(TextUtils.roundNumber(-x)).append(' ');
			contents.append(TextUtils.roundNumber(-y)).append("] concat\n");
		}
		
		public virtual void  addRestoreGraphicsState()
		{
			contents.append("grestore\n");
		}

		public virtual void addImage(double x, double y, int height, int width, double visHeight, double visWidth, SchemaBinary binary, bool useDeflate)
		{
			Image img = new Image(height, width, binary);
			contents.append("gsave\n");
			// The position is rounded to whole units here, while the scale keeps the usual
			// rounding. Scaling by visWidth and visHeight sets the size the image data from
			// img.generate is drawn at.
			contents.append(genrap.psgenerator.utils.TextUtils.intRoundNumber(x)).append(' ');
			contents.append(genrap.psgenerator.utils.TextUtils.intRoundNumber(y)).append(" translate\n");
			contents.append(TextUtils.roundNumber(visWidth)).append(' ');
			contents.append(TextUtils.roundNumber(visHeight)).append(" scale\n");
			contents.append(img.generate(useDeflate));
			addRestoreGraphicsState();
		}
		
		/// <summary>
		/// Each call appends another showpage to contents before the output is built.
		/// </summary>
		public virtual ByteArrayContainer generate(bool useDeflate)
		{

			contents.append("showpage\n");

			ByteBufferBuilder sb;
			ByteArrayContainer ret;
			if (useDeflate)
			{
				sb = new ByteBufferBuilder();
				// ix counts which chunk the data-source procedure returns next, and it starts at
				// the first element of the array.
				sb.append("/ix 0 def\n");
				sb.append("{[\n");
				// The deflated ASCII85 bytes are split into an array of chunks. Each run of the
				// procedure below returns the next chunk and advances ix, and it serves as the
				// data source of the FlateDecode filter. cvx exec then runs the decoded page
				// program.
				sb.append(TextUtils2.addLB(TextUtils2.splitedASCII85String(ASCII85Encoder.getDeflatedASCII85Stream(contents.dispose()), 10000), 180));
				sb.append("\n] ix get /ix ix 1 add def} /FlateDecode filter cvx exec\n");
				ret = sb.dispose();
			}
			else
			{
				ret = contents.dispose();
			}
			return ret;
		}
	}
}
