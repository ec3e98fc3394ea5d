using System;

using genrap.pdfgenerator.errors;
using genrap.pdfgenerator.fonts;
using genrap.pdfgenerator.images;
using genrap.pdfgenerator.references;
using genrap.pdfgenerator.utils;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.pdfgenerator.elements
{
	
	/*************************************************************
	
	<p> This is pages class for generation PDF pages. It buffers 
	all images, fonts and pages that occur in the generated PDF. </p>   
	
	<p> Since this class depends on core renderer API and focus on
	Dalnerix RenderSchema objects, one may wonder why there is no
	Pages class that says just what is implemented here. The answer 
	is that another renderers would have some other "dependency", and 
	an abstract class would have to be made. Since we regard this
	as unlikely, we did not implement it. </p>
	
	*************************************************************/
	
	public class Pages
	{
		/// <summary>
		/// Pages are kept in the order they were added; write() emits the Kids array in that same
		/// order.
		/// </summary>
		private /*final*/ java.util.ArrayList pages;    // buffer for pages of the file
    	/*final*/ private double sizeX;                     // width of pages in points
    	/*final*/ private double sizeY;                     // height of pages in points
    	/*final*/ private Fonts /*final*/ fonts;            // encapsulates fonts related things
    	/*final*/ private Images /*final*/ images;          // given images in the file
		/*final*/ private RefNumberGenerator refNumGen; // reference numbers generator

		/// <summary>
		/// New drawing always goes to the most recently added page. It stays null until addPage
		/// runs.
		/// </summary>
		private Page actPage; // actual page in writing

		private /*final*/ Gradients gradients;     // given gradients in the file
    	/*final*/ private Functions function;       // given functions in the file
		private /*final*/ AlphaChannel alphaChannel; // alpha channel definition
    	/*final*/ private CalRGB calRgb;            // Cal - RGB definition
		/// <summary>
		/// Only the first alpha value seen in the document is registered; later alpha fills reuse
		/// that single /Alpha state, even when their alpha differs.
		/// </summary>
		private bool alphadefined;           // bool if alpha channel from the page fillcolor or from the borderstyle is defined

    	/// <summary>
    	/// Creates object of this class with given page size and list of
    	/// TTF files.
    	/// </summary>
    	/// <param name="refNumGen">reference number generator</param>
    	/// <param name="sizeX">page width in points</param>
    	/// <param name="sizeY">page height in points</param>
    	/// <param name="ttfsOrNull">list of TTF files, or <code>null</code></param>
    	public Pages( RefNumberGenerator refNumGen, double sizeX, double sizeY, String[] ttfsOrNull )
		{
			pages = new java.util.ArrayList( );
			actPage = null;
			alphadefined = false;

			this.sizeX = sizeX;
			this.sizeY = sizeY;
			this.refNumGen = refNumGen;

			// All helpers share the one reference number generator, so their object numbers never
			// collide.
			this.fonts = new Fonts(refNumGen, ttfsOrNull);
			images = new Images(refNumGen);
			gradients = new Gradients(refNumGen);
			function = new Functions(refNumGen);
			alphaChannel = new AlphaChannel(refNumGen);
			calRgb = new CalRGB(refNumGen);
		}

		/// <summary>
    	/// Adds page to the file.
    	/// </summary>
		public virtual void  addPage()
		{
			this.actPage = new Page(this.refNumGen, this.sizeX, this.sizeY);
			pages.add(this.actPage);
		}

		/// <summary>
		/// Finishes last text object. 
		/// </summary>
		public virtual void  closeText()
		{
			// No page is created here, so calling this before any drawing fails on a null actPage.
			actPage.closeText();
		}

    	/// <summary>
    	/// Adds text to the page.
    	/// </summary>
    	/// <param name="text">text to add</param>
    	/// <param name="fe">font entry</param>
    	/// <param name="fontSize">size of the font</param>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="color">text color</param>
		public virtual bool  addText(String text, FontEntry fe, double fontSize, double x, double y, Color color)
		{
		    // When no font exists, the text is skipped and reported, and the method returns false
		    // instead of throwing.
		    Font font = fonts.tryGetFont(fe);
			if (font == null)
			{
				Err.info("No fonts available.");
				return false;
			}
			
			// Most drawing methods create the first page on demand, so callers may draw before
			// calling addPage.
			if (pages.size() == 0)
				addPage();
			
			actPage.setTextCoord(font, fontSize, x, y, color);
			actPage.addTextFragment(text);
			return true;
		}

    	/// <summary>
    	/// Adds text to the page. If the text is too voluminous (due to density
    	/// attribute), you can use this method, which does not deal
    	/// with fragmentation (it just emits a character for each char of the text).
    	/// </summary>
    	/// <param name="text">text to add</param>
    	/// <param name="fe">font entry</param>
    	/// <param name="fontSize">size of the font</param>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="color">text color</param>
		public virtual bool  addText(String text, FontEntry fe, double fontSize, double x, double y, Color color, double density)
		{
		    Font font = fonts.tryGetFont(fe);
			if (font == null)
			{
				Err.info("No fonts available.");
				return false;
			}
			
			if (pages.size() == 0)
				addPage();
			
			actPage.setTextCoord(font, fontSize, x, y, color);
			for (int i = 0; i < text.Length; i++)
			{
				// Each character is added on its own with the density value instead of as one
				// fragment.
				actPage.addCharSimple(text[i], density);
			}
			return true;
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
		public virtual void  addLine(double x1, double y1, double x2, double y2, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			if (pages.size() == 0)
				addPage();
		
			actPage.addLine(x1, y1, x2, y2, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
		}
		
		
    	/// <summary>
    	/// Adds rectangle to the page.
    	/// </summary>
    	/// <param name="x">x coordinate of the first point</param>
    	/// <param name="y">y coordinate of the first point</param>
    	/// <param name="w">rectangle width</param>
    	/// <param name="h">rectangle height</param>
    	/// <param name="color">rectangle color</param>
		public virtual void  addRectangle(double x, double y, double w, double h, Color color)
		{
			// Like the other drawing methods, this one creates the first page on demand.
			if (pages.size() == 0)
				addPage();

			actPage.addRectangle(x, y, w, h, color);
		}
		
		
    	/// <summary>
    	/// Adds rectangle to the page.
    	/// </summary>
    	/// <param name="x">x coordinate of the first point</param>
    	/// <param name="y">y coordinate of the first point</param>
    	/// <param name="w">rectangle width</param>
    	/// <param name="h">rectangle height</param>
    	/// <param name="fill">rectangle fill</param>
		public virtual void  addRectangle(double x, double y, double w, double h, genrap.renderschema.FillColor fill)
		{
			if (pages.size() == 0)
				addPage();

			if (fill.isGradient())
			{
				Color fillColorFrom = Color.create(fill.asGradient().getColor1());
				Color fillColorTo = Color.create(fill.asGradient().getColor2());
				// The gradient and function are added one after the other, so entry n of each list
				// belongs to the same fill; write() passes the functions to the gradients on that
				// basis.
				int refNumber = gradients.addRefNumber(x, y, w, h);
				function.addfunction(fillColorFrom, fillColorTo);

				actPage.addRectangleWithGradient(x, y, w, h, refNumber);
			} else if (fill.isColor())
			{
				actPage.addRectangle(x, y, w, h, Color.create(fill.asColor()));
			}
			else if (fill.isAlphaColor())
			{
				// The first alpha value used is registered once; the flag then also stops write()
				// from adding a default alpha.
				if (!alphadefined)
				{
					alphaChannel.addAlpha(fill.asAlphaColor().getAlpha());
					alphadefined = true;
				}
				actPage.addRectangleWithAlpha(x, y, w, h, Color.create(fill.asAlphaColor().getColor()));
			}
			else
			{
				throw Err.errM(fill);
			}
		}

    	/// <summary>
    	/// Adds image to the page.
    	/// </summary>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="height">image height</param>
    	/// <param name="width">image width</param>
		public virtual void  addImage(double x, double y, int height, int width, double visHeight, double visWidth, SchemaBinary image)
		{
			if (pages.size() == 0)
				addPage();
			
			// The image is registered at its pixel size; visHeight and visWidth only scale it on
			// the page.
			int refNumber = images.addImage(height, width, image);
			actPage.addImage(refNumber, x, y, visHeight, visWidth);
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
		public virtual void  addCurveSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
		{
			if (pages.size() == 0)
				addPage();
			
			actPage.addCurveSegmentTo(x1, y1, x2, y2, x3, y3);
		}

    	/// <summary>
    	/// Adds the end point of line segment to the page.
    	/// </summary>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
		public virtual void  addLineSegmentTo(double x, double y)
		{
			if (pages.size() == 0)
				addPage();
			
			actPage.addLineSegmentTo(x, y);
		}

    	/// <summary>
    	/// Closes path.
    	/// </summary>
		public virtual void  addClosePath()
		{
			if (pages.size() == 0)
				addPage();
			
			actPage.addClosePath();
		}
		
    	/// <summary>
    	/// Adds begin of the path to the page. This is usually first method
    	/// called to draw an arbitrary shape. After it, you should add 
    	/// segments (line segments or curve segments), and terminating
    	/// pair with methods addStrokePath() or addFillPath() respectively. 
    	/// Note: do not add text between these methods.
    	/// </summary>
		public virtual void  addBeginPath(double x, double y, double thick, int cap, int join, double dashSize, double gapSize, double dashSizeOpt, double gapSizeOpt, double dashPhase, Color color)
		{
			if (pages.size() == 0)
				addPage();

			actPage.addBeginPath(x, y, thick, cap, join, dashSize, gapSize, dashSizeOpt, gapSizeOpt, dashPhase, color);
		}

    	/// <summary>
    	/// Adds begin of the path to the page. 
    	/// Note: this method must be followed by addFillPath() method.
    	/// </summary>
		public virtual void  addBeginBgPath(double x, double y, genrap.renderschema.FillColor fillcolor)
		{
			if (pages.size() == 0)
				addPage();

			// A gradient background path writes nothing, not even q. Calling addFillPath
			// afterwards still emits Q, which leaves the q/Q operators unbalanced.
			if (fillcolor.isColor())
				actPage.addBeginBgPath(x, y, Color.create(fillcolor.asColor()), false);
			else if (fillcolor.isAlphaColor())
			{
				if (!alphadefined)
				{
					alphaChannel.addAlpha(fillcolor.asAlphaColor().getAlpha());
					alphadefined = true;
				}
				actPage.addBeginBgPath(x, y, Color.create(fillcolor.asAlphaColor().getColor()), true);
			}
			else if (fillcolor.isGradient())
			{
				//Notsupported
			}
			else
			{
				throw Err.errM(fillcolor);
			}
		}

    	/// <summary>
    	/// Adds stroke to the page. 
    	/// Note: this method must be preceeded by addBeginPath() method.
    	/// </summary>
		public virtual void  addStrokePath()
		{
			if (pages.size() == 0)
				addPage();

			actPage.addStrokePath();
		}

    	/// <summary>
    	/// Adds fill to the page.
    	/// Note: this method must be preceeded by addBeginPath() method.
    	/// </summary>
		public virtual void  addFillPath()
		{
			if (pages.size() == 0)
				addPage();

			actPage.addFillPath();
		}

    	/// <summary>
    	/// Adds rotation to the page. This method must be preceeded by addBeginPath.
    	/// This method must be followed by addFillPath or addStrokePath (usually only one
    	/// of the methods addFillPath and addStrokePath is used).
    	/// </summary>
    	/// <param name="x">x coordinate</param>
    	/// <param name="y">y coordinate</param>
    	/// <param name="angle">angle of rotation</param>
		public virtual void  addRotation(double x, double y, double angle)
		{
			if (pages.size() == 0)
				addPage();

			actPage.addRotation(x,y,angle);
		}

		public virtual void  addRestoreGraphicsState()
		{
			if (pages.size() == 0)
				addPage();

			actPage.addRestoreGraphicsState();
		}

    	/// <summary>
    	/// Writes pages to the stream - this implies that everything written
    	/// on the pages (images, fonts) is written as well.
    	/// </summary>
    	/// <param name="writer">output stream</param>
    	/// <param name="encrOrNull">encryption or <code>null</code></param>
    	/// <returns>pages reference</returns>
    	public virtual PagesReference write(TextFileWriter writer, Encryptor encrOrNull)
    	{
    		// Fonts are written first, so their references are ready for every page's resources.
    		FontReference[] fontReferences = fonts.getFontReferences(writer, encrOrNull);
    		// The Pages object number is reserved before the pages are written, because each page
    		// stores it as its parent.
    		int objectRef = refNumGen.getRefNumber();

			// An alpha state is always written, because every page's resources include it.
			if( !alphadefined )
			{
				alphaChannel.addAlpha();
			}
			calRgb.addRGB();
			SimpleReference calRGBSimpleReference = calRgb.write(writer);

    		SimpleReference[] images1 = images.write(writer, encrOrNull);
    		SimpleReference[] function1 = function.tryWrite(writer);
    		// Gradients are written after functions because each shading refers to its function's
    		// object.
    		SimpleReference[] gradients1 = gradients.tryWrite(writer, function1);
			SimpleReference alphaChannelReference = alphaChannel.write(writer);

    		PageReference[] pageReferences = new PageReference[pages.size()];
    		// Writing each page also compresses its contents, so write() may run only once.
    		for (int i = 0; i < pages.size(); i++)
    		{
    			pageReferences[i] = ((Page) pages.get(i)).write(writer, objectRef, fontReferences, images1, gradients1, alphaChannelReference, calRGBSimpleReference, encrOrNull);
    		}
    		
    		java.lang.StringBuffer strBuffer = (new java.lang.StringBuffer(128)).append(""+objectRef + " 0 obj\n");
    		strBuffer.append("<</Type /Pages\n");
    		strBuffer.append("/Count " + pages.size() + "\n");
    		strBuffer.append("/Kids [");
    		for (int i = 0; i < pageReferences.Length; i++)
    		{
    			// Pages are referenced by the numbers each Page chose when it was written, in the
    			// order they were added.
    			strBuffer.append(" " + pageReferences[i].mainRef.refNumber + " 0 R");
    		}
    		strBuffer.append("]\n");
    		strBuffer.append(">>\n");
    		strBuffer.append("endobj\n");
    		// The Pages object is written last, after all pages, so the byte offsets follow the
    		// order in which the objects appear.
    		int writenBytes = writer.write(strBuffer.ToString());
    		
    		SimpleReference simpleReference = new SimpleReference(objectRef, writenBytes);
    		return new PagesReference(simpleReference, pageReferences, fontReferences, images1, gradients1, function1, alphaChannelReference, calRGBSimpleReference);
    	}

		public virtual PDFFontsCheckRes checkFonts()
		{
			return fonts.checkFonts();
		}
	}
}
