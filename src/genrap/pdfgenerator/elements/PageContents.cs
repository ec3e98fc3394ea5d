using System;

using genrap.pdfgenerator.fonts;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;

namespace genrap.pdfgenerator.elements
{
	
	/*************************************************************
	
	<p> This is class for page contents. It buffers everything drawn
	on the page and used during writing the page into the output file.
	The end of each drawn object is flushed. </p>
	
	<p> The main job done in this class is updating the graphics state
	in contents (all text objects use a common font(s), size, 
	color, etc.) and compressing the contents. </p>
	
	*************************************************************/
	
	public class PageContents
	{
		/// <summary>
		/// Holds the raw page content operators until write() compresses them; write() disposes it,
		/// so nothing may be drawn on this page afterwards.
		/// </summary>
		private /*final*/ ByteBufferBuilder contents;  // buffer for page drawing
	
		/*final*/ private RefNumberGenerator refNumGen; // ref. num. generator reference

		// are we in the middle of a text object?
		private bool textObjectOpen;
		// font changes (we store references to derive from the previous states)
		private FontItem recentlyUsedFontItemOrNull;
		/// <summary>
		/// Compared with the size of the next text fragment so that a Tf operator is written only
		/// when the font or the size changes.
		/// </summary>
		private double recentlyUsedFontSize;
		// color changes (we store reference to derive from the previous states)
		private Color recentlyUsedColorOrNull;

		/// <summary>
		/// Creates instace of this class. 
		/// </summary>
		/// <param name="refNumGen">reference to the reference number generator</param>
		public PageContents( RefNumberGenerator refNumGen )
		{
			contents = new ByteBufferBuilder( );
			// No BT has been written yet, so closeTextObject() must not emit an ET until a text
			// fragment opens one.
			textObjectOpen = false;

			// A null font and colour make the first fragment write its font and colour even when
			// they match the defaults.
			recentlyUsedFontItemOrNull = null;
			recentlyUsedFontSize = 0.0;
			recentlyUsedColorOrNull = null;

			this.refNumGen = refNumGen;
		}

		/// <summary>
		/// Close text object. This is an "end-body" helping function, no need
		/// to call it from outside. 
		/// </summary>
		public virtual void  closeTextObject()
		{
			// The ET is written only while BT is open, so repeated calls never produce an
			// unmatched ET.
			if (textObjectOpen)
				writeTextObjectFooter();
			textObjectOpen = false;
		}
    	/// <summary>
    	/// Adds fragment of text to the page
    	/// </summary>
    	/// <param name="font">font to use</param>
    	/// <param name="text">text to use</param>
    	/// <param name="fontSize">size of the font</param>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="color">color of the text</param>
		public virtual void addTextFragment( Font font, String text, double fontSize, double x, double y, Color color )
		{
			// Empty text writes nothing and leaves any open text object and the remembered font
			// and colour unchanged.
			if( text.Length == 0 )
				return;

			// The first character picks the font item used for Tf; if the font cannot supply it,
			// the whole fragment is dropped, even when later characters would be available.
			FontItem firstFontItemOrNull = font.tryAddChar(text[0]);
			if (firstFontItemOrNull == null)
				return;

			// This must run before textObjectOpen is set, because it uses the old flag to decide
			// whether a BT header is needed.
			updateObjectHeaders(fontSize, color, firstFontItemOrNull);
			textObjectOpen = true;

			// Each fragment sets an absolute text matrix, so fragments that share one BT/ET can
			// still sit anywhere on the page.
			writeMetricsInfo(x, y);
			contents.append('(');

			for (int i = 0; i < text.Length; i++)
			{
				FontItem fontItem = font.tryAddChar(text[i]);
				// Characters the font cannot supply are skipped silently, so the string written
				// can be shorter than the text.
				if (fontItem == null)
					continue;
				if (fontItem.isByteCode)
				{
					TextUtils.writeEscapedByte(fontItem.byteCode, contents);
				} else
				{
					TextUtils.writeEscapedChar(fontItem.glyphIndex, contents);
				}
			}
			contents.append(") Tj").append('\n');
		}
		
    	/// <summary>
    	/// Updates headers of currently opened text object.
    	/// </summary>
    	private void  updateObjectHeaders(double fontSize, Color color, FontItem fontItem)
    	{
    		// old states:
    		FontItem recentlyUsedFontItemOrNull = this.recentlyUsedFontItemOrNull;
    		// The previous state is copied into locals before the fields are overwritten below,
    		// because the comparisons need the old values.
    		Color recentlyUsedColorOrNull = this.recentlyUsedColorOrNull;
    		
    		// if no text object open, open it:
    		if (!textObjectOpen)
    		{
    			// A new BT always gets its own Tf and rg, even if the font and colour match the
    			// last text object.
    			writeTextObjectHeader();
    			writeFontInfo(fontSize, fontItem);
    			writeColorInfo(color);
    		}
    		// otherwise, write differences only (if any):
    		if (textObjectOpen)
    		{
    			// This block also runs right after the header branch above. For a new object whose
    			// previous font differed, Tf can therefore be written twice; the repeat is
    			// redundant but harmless.
    			if (recentlyUsedFontItemOrNull == null)
    				writeFontInfo(fontSize, fontItem);
    			else if (recentlyUsedFontItemOrNull.refNumber != fontItem.refNumber || fontSize != recentlyUsedFontSize)
    				writeFontInfo(fontSize, fontItem);
    		}
    		
    		// The font is recorded even when no Tf was written, so the next fragment compares
    		// against the current state.
    		this.recentlyUsedFontItemOrNull = fontItem;
    		this.recentlyUsedFontSize = fontSize;
    		
    		// Colour follows the same rule as font: rg is written only when no colour has been
    		// seen or Color.eq reports a difference.
    		if (textObjectOpen)
    		{
    			if (recentlyUsedColorOrNull == null)
    				writeColorInfo(color);
    			else if (!recentlyUsedColorOrNull.eq(color))
    				writeColorInfo(color);
    		}
    		
    		this.recentlyUsedColorOrNull = color;
    	}
    
    	/// <summary>
    	/// Writes alpha-on
    	/// </summary>
    	private void  writeAlphaOn()
    	{
    		// Refers by name to an ExtGState resource that the page's resource dictionary must
    		// define as /Alpha.
    		contents.append("/Alpha gs\n");
    	}
    	/// <summary>
    	/// Writes text object header
    	/// </summary>
    	private void  writeTextObjectHeader()
    	{
    		// BT and ET must pair up, and path operators must not appear between them;
    		// closeTextObject() keeps them balanced.
    		contents.append("BT").append('\n');
    	}
    	/// <summary>
    	/// Writes text object footer
    	/// </summary>
    	private void  writeTextObjectFooter()
    	{
    		contents.append("ET").append('\n');
    	}
    	/// <summary>
    	/// Writes metrics info
    	/// </summary>
    	private void  writeMetricsInfo(double x, double y)
    	{
    		// Identity scale with translation only, so text is never rotated or scaled here; size
    		// comes from Tf alone.
    		contents.append("1 0 0 1 ").
    			append(TextUtils.roundNumber(x)).append(' ').
    			append(TextUtils.roundNumber(y)).append(" Tm").append('\n');
    	}
    	/// <summary>
    	/// Writes color info
    	/// </summary>
    	private void  writeColorInfo(Color color)
    	{
    		// Channels 0..255 are mapped to the 0..1 range that rg expects, e.g. red 128 becomes
    		// 128/255, about 0.502.
    		contents.append(TextUtils.roundNumber((double) color.red / (double) (255))).append(' ').
    			append(TextUtils.roundNumber((double) color.green / (double) (255))).append(' ').
    			append(TextUtils.roundNumber((double) color.blue / (double) (255))).append(" rg").append('\n');
    	}
    	/// <summary>
    	/// Writes font info
    	/// </summary>
    	private void  writeFontInfo(double fontSize, FontItem fontItem)
    	{
    		// The font resource name is "F" followed by the font item's reference number, e.g.
    		// /F12; the page resources must use the same name.
    		contents.append("/F" + fontItem.refNumber + " ").
    			append(TextUtils.roundNumber(fontSize)).append
    			(" Tf").append('\n');
    	}
		
    	/// <summary>
    	/// Adds char to the page. Note that this method always close the last
    	/// text object. It is generally slow to call this method often, especially
    	/// if you draw some text using this method and the previous text object is the same,
    	/// with the same font and color, and only position coordinates (x,y) are different.
    	/// Therefore you should add text with the same font and size,
    	/// and the same color at once, in a sequence.
    	/// </summary>
    	/// <param name="fontItem">font item to be added</param>
    	/// <param name="fontSize">size of the font</param>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="color">color</param>
		public virtual void addChar(FontItem fontItem, double fontSize, double x, double y, Color color)
		{
			// we always (just in case) close last text object:
			closeTextObject();
			
			// Font and colour are written without updating the remembered state. This is safe only
			// because the object is closed straight away and a later addTextFragment opens a new
			// BT, which rewrites both.
			writeTextObjectHeader();
			writeFontInfo(fontSize, fontItem);
			writeColorInfo(color);
			
			writeMetricsInfo(x, y);
			
			contents.append('(');
			if (fontItem.isByteCode)
			{
				TextUtils.writeEscapedByte(fontItem.byteCode, contents);
			} else
			{
				TextUtils.writeEscapedChar(fontItem.glyphIndex, contents);
			}
			contents.append(") Tj").append('\n');
			// The object is closed at once, so textObjectOpen stays false after this call.
			writeTextObjectFooter();
		}
		
    	/// <summary>
    	/// Adds line to the page.
    	/// </summary>
    	/// <param name="x1">x coordinate of the first point</param>
    	/// <param name="x2">x coordinate of the second point</param>
    	/// <param name="y1">y coordinate of the first point</param>
    	/// <param name="y2">y coordinate of the second point</param>
    	/// <param name="thick">line thickness</param>
    	/// <param name="cap">line cap style</param>
    	/// <param name="color">line color</param>
		public virtual void addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			// Cap, join, colour, width and dash are written outside any q/Q, so they stay in
			// effect for the rest of the page's content stream.
			contents.append(""+cap + " J").append('\n');
			contents.append(""+join + " j").append('\n');
			
			contents.
				append(TextUtils.roundNumber(((double) color.red / (double) (255)))).append(' ').
				append(TextUtils.roundNumber(((double) color.green / (double) (255)))).append(' ').
				append(TextUtils.roundNumber(((double) color.blue / (double) (255)))).append(" RG").append('\n');
			contents.append(TextUtils.roundNumber(thick)).append(" w").append('\n');
			// A non-positive dash size means a solid line; "[] 0 d" resets any dash pattern left
			// by an earlier line.
			if (dashSize > 0.0)
			{
				contents.append("[").
					append(TextUtils.roundNumber(dashSize)).append(' ').
					append(TextUtils.roundNumber(gapSize));
				// The second dash/gap pair is added only when dashSizeOpt is positive, giving a
				// four-entry pattern such as [3 2 1 2].
				if (dashSizeOpt > 0.0)
					contents.append(' ').
						append(TextUtils.roundNumber(dashSizeOpt)).append(' ').
						append(TextUtils.roundNumber(gapSizeOpt));
				contents.append("] ").append(TextUtils.roundNumber(dashPhase)).append(" d").append('\n');
			}
			else 
			{
				// This reset is needed because dash settings carry over between drawing
				// operations.
				contents.append("[] 0 d").append('\n');
			}
			contents.append(TextUtils.roundNumber(x1)).append(' ').append(TextUtils.roundNumber(y1)).append(" m").append('\n');
			contents.append(TextUtils.roundNumber(x2)).append(' ').append(TextUtils.roundNumber(y2)).append(" l").append('\n');
			contents.append("S").append('\n');
		}

		public virtual void drawLineto(double x, double y)
		{
			contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" l\n");
		}

		public virtual void writeColorRGBInfo(Color color)
		{
			// Both the stroke (CS) and fill (cs) colour spaces are set to the named /GoodRGB
			// resource, so the page must map that name to the CalRGB object.
			contents.append("/GoodRGB CS\n");
			contents.append("/GoodRGB cs\n");
			contents.
				append(TextUtils.roundNumber((double) color.red / (double) (255))).append(' ').
				append(TextUtils.roundNumber((double) color.green / (double) (255))).append(' ').
				append(TextUtils.roundNumber((double) color.blue / (double) (255))).append(" sc").append('\n');
			contents.
				append(TextUtils.roundNumber((double) color.red / (double) (255))).append(' ').
				append(TextUtils.roundNumber((double) color.green / (double) (255))).append(' ').
				append(TextUtils.roundNumber((double) color.blue / (double) (255))).append(" SC").append('\n');
		}

    	/// <summary>
    	/// Adds rectangle with gradient color and gradient angle to the page.
    	/// </summary>
    	/// <param name="x">x coordinate of the first point</param>
    	/// <param name="y">y coordinate of the first point</param>
    	/// <param name="w">rectangle width</param>
    	/// <param name="h">rectangle height</param>
		public virtual void addRectangleWithGradient(double x, double y, double w, double h, int refNumber)
		{
			// The q/Q pair limits the W clip to this rectangle, so later drawing is not clipped.
			contents.append(" q\n");
			contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" ").
				append(TextUtils.roundNumber(w)).append(" ").
				append(TextUtils.roundNumber(h)).append(" re").append('\n');
			// The "n" after W ends the clipping path without painting it; the shading then fills
			// only the clipped rectangle.
			contents.append("W n\n");
			contents.append("1 0 0 1 0 0 cm\n");
			// The shading name is "Sh" plus the reference number returned by
			// Gradients.addRefNumber, e.g. /Sh7.
			contents.append("/Sh"+refNumber+" sh\n");
			contents.append("Q\n");
		}

		/// <summary>
    	/// Adds rectangle to the page.
    	/// </summary>
    	/// <param name="x">x coordinate of the first point</param>
    	/// <param name="y">y coordinate of the first point</param>
    	/// <param name="w">rectangle width</param>
    	/// <param name="h">rectangle height</param>
    	/// <param name="color">rectangle color</param>
		public virtual void addRectangle(double x, double y, double w, double h, Color color)
		{
			/* writes RGB color and name of color */
			writeColorRGBInfo(color);

			contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" ").
				append(TextUtils.roundNumber(w)).append(" ").
				append(TextUtils.roundNumber(h)).append(" re").append('\n');
			contents.append("f").append('\n');
		}
    	/// <summary>
    	/// Adds rectangle to the page.
    	/// </summary>
    	/// <param name="x">x coordinate of the first point</param>
    	/// <param name="y">y coordinate of the first point</param>
    	/// <param name="w">rectangle width</param>
    	/// <param name="h">rectangle height</param>
    	/// <param name="color">rectangle color</param>
		public virtual void addRectangleWithAlpha(double x, double y, double w, double h, Color color)
		{
			/* Saves graphics state */
			contents.append("q\n");
			/* writes ExtGState */
			writeAlphaOn();

			// The colour set by writeColorRGBInfo inside this call is undone by the Q below,
			// together with the alpha state.
			addRectangle(x, y, w, h, color);
			
			/* Restores graphics state */
			contents.append("Q\n");
		}
		
    	/// <summary>
    	/// Adds image to the page.
    	/// </summary>
    	/// <param name="refNumber">number of the image reference</param>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="height">image height</param>
    	/// <param name="width">image width</param>
		public virtual void addImage(int refNumber, double x, double y, double height, double width)
		{
			// The image is drawn in a unit square, so the cm matrix scales it to width × height
			// and moves it to (x, y); q/Q keeps that matrix local.
			contents.append("q ").append(TextUtils.roundNumber(width)).
				append(" 0 0 ").append(TextUtils.roundNumber(height)).
				append(' ').append(TextUtils.roundNumber(x)).append(' ').
				append(TextUtils.roundNumber(y)).append(" cm /img" + refNumber + " Do Q").append
			('\n');
		}
		
    	/// <summary>
    	/// Adds segment of curve to the page. 
    	/// </summary>
    	/// <param name="x1">x coordinate of the first end point</param>
    	/// <param name="y1">y coordinate of the first end point</param>
    	/// <param name="x2">x coordinate of the second end point</param>
    	/// <param name="y2">y coordinate of the second end point</param>
    	/// <param name="x3">x coordinate of the third end point</param>
    	/// <param name="y3">y coordinate of the third end point</param>
		public virtual void addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			// A cubic Bézier curve from the current point: the first two points are control points
			// and (x3, y3) is the end point.
			contents.append(TextUtils.roundNumber(x1)).append(' ').append
			(TextUtils.roundNumber(y1)).append(' ').append(TextUtils.roundNumber(x2)).append
			(' ').append(TextUtils.roundNumber(y2)).append(' ').append(TextUtils.roundNumber
				(x3)).append(' ').append(TextUtils.roundNumber(y3)).append(" c\n");
		}
		
    	/// <summary>
    	/// Adds the end point of line segment to the page.
    	/// </summary>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
		public virtual void addLineSegmentTo(double x, double y)
		{
			contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" l").append('\n');
		}
		
    	/// <summary>
    	/// Closes path
    	/// </summary>
		public virtual void addClosePath()
		{
			// Closes the subpath with a straight segment back to its start point.
			contents.append("h\n");
		}
		
    	/// <summary>
    	/// Adds begin of the path to the page. This is usually first method
    	/// called to draw an arbitrary shape. After it, you should add 
    	/// segments (line segments or curve segments), and terminating
    	/// pair with methods addStrokePath() or addFillPath() respectively. 
    	/// Note: do not add text between these methods.
    	/// </summary>
		public virtual void addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			// These style operators come before the q below, so the Q from
			// addStrokePath/addFillPath does not undo them.
			contents.append(""+cap + " J").append('\n');
			contents.append(""+join + " j").append('\n');
			
			writeColorRGBInfo(color);
			contents.append(TextUtils.roundNumber(thick)).append(" w").append('\n');
			if (dashSize > 0.0)
			{
				contents.append("[").
					append(TextUtils.roundNumber(dashSize)).append(' ').
					append(TextUtils.roundNumber(gapSize));
				if (dashSizeOpt > 0.0)
					contents.append(' ').
						append(TextUtils.roundNumber(dashSizeOpt)).append(' ').
						append(TextUtils.roundNumber(gapSizeOpt));
				contents.append("] ").append(TextUtils.roundNumber(dashPhase)).append(" d").append('\n');
			}
			else 
			{
				contents.append("[] 0 d").append('\n');
			}
			// This q is balanced by the Q in addStrokePath or addFillPath; leaving out that call
			// leaves the graphics state stack unbalanced.
			contents.append("q\n");
			contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" m\n");
		}
		
    	/// <summary>
    	/// Adds begin of the path to the page. 
    	/// Note: this method must be followed by addFillPath() method.
    	/// </summary>
		public virtual void addBeginBgPath(double x, double y, Color color, bool isAlpha)
		{
			/* Saves graphics state */
			contents.append("q\n");
			/* Writes RGB color info */
			writeColorRGBInfo(color);
			// Alpha is set after q, so the Q in addFillPath removes the transparency.
			if (isAlpha)
				/* Writes an alpha-on */
				writeAlphaOn();
			contents.append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" m\n");
		}
		
    	/// <summary>
    	/// Adds stroke to the page. 
    	/// Note: this method must be preceeded by addBeginPath() method.
    	/// </summary>
		public virtual void addStrokePath()
		{
			// Also pops the q pushed by addBeginPath, addBeginBgPath or addRotation.
			contents.append("S\n");
			contents.append("Q\n");
		}
		
    	/// <summary>
    	/// Adds fill to the page.
    	/// Note: this method must be preceeded by addBeginPath() method.
    	/// </summary>
		public virtual void addFillPath()
		{
			contents.append("f\n");
			contents.append("Q\n");
		}
		
    	/// <summary>
    	/// Adds rotation to the page. This method must be preceeded by addBeginPath.
    	/// This method must be followed by addFillPath or addStrokePath (usually only one
    	/// of the methods addFillPath and addStrokePath is used).
    	/// </summary>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="angle">angle of rotation</param>
		public virtual void addRotation(double x, double y, double angle)
		{
			// The angle is in radians, as Math.Cos and Math.Sin expect.
			double cos = System.Math.Cos(angle);
			double sin = System.Math.Sin(angle);
			// This pushes a q that the caller must close with Q. It translates to (x, y), rotates,
			// and translates back, so the rotation turns about (x, y), not the origin.
			contents.append("q ").append("1 0 0 1 ").append(TextUtils.roundNumber(x)).append(' ').append(TextUtils.roundNumber(y)).append(" cm").append('\n');
			contents.append(TextUtils.roundNumber(cos)).append(' ').append(TextUtils.roundNumber(sin)).append(' ').
				append(TextUtils.roundNumber(-sin)).append(' ').append(TextUtils.roundNumber(cos)).append(" 0 0 cm").append
			('\n');
			contents.append("1 0 0 1 ").append(TextUtils.roundNumber(-x)).append(' ').append(TextUtils.roundNumber(-y)).append(" cm").append('\n');
		}

    	/// <summary>
    	/// Pops one graphics state; it must match an earlier q, for example the one pushed by
    	/// addRotation.
    	/// </summary>
    	public virtual void addRestoreGraphicsState()
    	{
    		contents.append("Q\n");
    	}
    	/// <summary>
    	/// Writes contents to the output stream.
    	/// </summary>
    	/// <param name="writer">output stream</param>
    	/// <param name="encrOrNull">encryption, or <code>null</code></param>
    	/// <returns>object reference</returns>
    	public virtual SimpleReference write(TextFileWriter writer, Encryptor encrOrNull)
    	{
    		// The object number is taken before anything is written, so it is fixed even when the
    		// output is encrypted.
    		int objectRef = refNumGen.getRefNumber();
    		ByteBufferBuilder buffer = new ByteBufferBuilder(2048).append(""+objectRef +" 0 obj\n");
    		// first we compress stream data:
    		ByteArrayContainer dataToDeflate = contents.dispose();
    		int dataToDeflateCount = dataToDeflate.count;
    		// The output buffer is sized by ZipDeflater for the worst case of the input length.
    		sbyte[] deflatedData = new sbyte[ZipDeflater.countBufferSize(dataToDeflateCount) ];
    		ZipDeflater deflater = new ZipDeflater();
    		int deflatedCount = deflater.deflate(dataToDeflate, deflatedData);
    		// Length is the compressed byte count, written before the stream data as the stream
    		// syntax requires.
    		buffer.append(("<</Length " + deflatedCount + "\n")).
    			append("/Filter /FlateDecode\n").append(">>\n")
    			.append("stream\n");
    		// The object number and generation 0 are passed because the encryption key depends on
    		// them.
    		TextUtils.writeEncBytes(deflatedData, deflatedCount, buffer, encrOrNull, objectRef, 0);
    		buffer.append("\nendstream\n").append("endobj\n");
    		
    		int writenBytes = writer.write(buffer.dispose());
    		
    		// The deflater is ended only after its output has been copied into the buffer.
    		deflater.end();
    		return new SimpleReference(objectRef, writenBytes);
    	}
	}
}
