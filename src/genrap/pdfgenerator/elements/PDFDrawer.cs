/*
 * Turns the drawing commands of one print page into calls on a Catalog. Every coordinate is
 * converted from source page units into 72-per-inch document units, and the vertical axis is
 * flipped so that source y 0 lands at the full page height. generatePage dispatches each command
 * to a generate method, and rotated groups recurse back into generatePage. Stroked and filled
 * paths share one segment walker. The only state is the pair of page sizes fixed in the
 * constructor, which every coordinate conversion reads.
 */
using System;
using ocean.common;
using genrap.renderschema;
using Color = genrap.pdfgenerator.utils.Color;
using FontEntry = genrap.pdfgenerator.utils.FontEntry;

namespace genrap.pdfgenerator.elements
{
	public class PDFDrawer
	{
		//------------------------------------------
		//--CONSTANTS-----------------------------
		private const int LINE_CAP_BUTT = 0;
		private const int LINE_CAP_PR_SQR = 2;
		private const int LINE_JOIN_MITTER = 0;
		private const int LINE_JOIN_BEVEL = 2;
		//-----------------------------------------
		//---fields---
		private const double DPI = 65536;
		private const double DOCUMENT_DPI = 72;
		/// <summary>
		/// Page size in source units, used as the divisor in every coordinate conversion.
		/// </summary>
		private readonly genrap.logic.intf.types.Dim rDocSize;
		/// <summary>
		/// The same page size in document units, derived once from rDocSize so the two always
		/// agree.
		/// </summary>
		private readonly genrap.logic.intf.types.Dim docSize;
		//-------------------
		//---constructors---
		public PDFDrawer(genrap.logic.intf.types.Dim rDocSize)
		{
			this.rDocSize = rDocSize;
			this.docSize = convertToDocDpi(this.rDocSize);
		}
		//---------------------------
		public static genrap.logic.intf.types.Dim convertToDocDpi(genrap.logic.intf.types.Dim size)
		{
			return genrap.logic.intf.types.Dim.create(DOCUMENT_DPI * size.getWidth() / DPI,DOCUMENT_DPI * size.getHeight() / DPI);
		}
		/// <summary>
		/// Starts from the access-denied error carrying details and replaces it only when the path
		/// exists: with is-a-directory, or with cannot-write and cannot-read for a file. The read
		/// check runs last, so a file that is neither readable nor writable reports cannot-read.
		/// </summary>
		public static genrap.pdfgenerator.errors.PDFError getError(string filePdf, string details)
		{
			genrap.pdfgenerator.errors.PDFError result = genrap.pdfgenerator.errors.PDFError.createFileAccessDenied(details);
			java.io.File file = new java.io.File(filePdf);
			if (file.exists())
			{
				if (file.isDirectory())
				{
					result = genrap.pdfgenerator.errors.PDFError.createFileExistIsDir();
				}
				else if (file.isFile())
				{
					if (!file.canWrite())
					{
						result = genrap.pdfgenerator.errors.PDFError.createFileExistCannotWrite();
					}
					if (!file.canRead())
					{
						result = genrap.pdfgenerator.errors.PDFError.createFileExistCannotRead();
					}
				}
			}
			return result;
		}
		//--------------------------
		//-----METHODS-----------------------------------
		public virtual void generatePage(PrintDocPage page, Catalog catalog)
		{
			// Text commands are added without closing text, so consecutive texts share whatever
			// text state the catalog keeps open. Every other command calls closeText first, and
			// the call after the loop closes text left open by a page that ends in text. Unknown
			// command kinds throw.
			PDFDrawer _this = this;
			genrap.renderschema.DrawCmds drawCmds = page.getCmds();
			for (int i = 0;i < drawCmds.size();i++)
			{
				genrap.renderschema.DrawCmd drawCmd = drawCmds.@get(i);
				if (drawCmd.isText())
				{
					_this.generateText(drawCmd.asText(),catalog);
				}
				else if (drawCmd.isLine())
				{
					_this.closeText(catalog);
					_this.generateLine(drawCmd.asLine(),catalog);
				}
				else if (drawCmd.isBgRect())
				{
					_this.closeText(catalog);
					_this.generateBgRect(drawCmd.asBgRect(),catalog);
				}
				else if (drawCmd.isBgFillRect())
				{
					_this.closeText(catalog);
					_this.generateBgChartRect(drawCmd.asBgFillRect(),catalog);
				}
				else if (drawCmd.isPath())
				{
					_this.closeText(catalog);
					_this.generatePath(drawCmd.asPath(),catalog);
				}
				else if (drawCmd.isBgPath())
				{
					_this.closeText(catalog);
					_this.generateBgPath(drawCmd.asBgPath(),catalog);
				}
				else if (drawCmd.isImage())
				{
					_this.closeText(catalog);
					_this.generateImage(drawCmd.asImage(),catalog);
				}
				else if (drawCmd.isRotatedCmds())
				{
					_this.closeText(catalog);
					// The nested commands recurse through generatePage, which also closes any text
					// they opened.
					_this.generateRotatedCmds(drawCmd.asRotatedCmds(),catalog);
				}
				else
				{
					throw Err.err();
				}
			}
			_this.closeText(catalog);
		}
		private void closeText(Catalog catalog)
		{
			catalog.closeText();
		}
		/// <summary>
		/// The font size is scaled by the vertical factor and the position by both factors. A
		/// density of 0 selects the addText overload without density; any other value is converted
		/// with the horizontal factor and passed last.
		/// </summary>
		private void generateText(DrawText text, Catalog catalog)
		{
			PDFDrawer _this = this;
			FontEntry fe = new FontEntry(text.getFontName(),text.getBold(),text.getItalic());
			long dens = text.getDensity();
			if (dens == 0)
			{
				catalog.addText(text.getText(),fe,_this.tryConvHCoord(text.getFontSize()),_this.tryConvXCoord(text.getX()),_this.tryConvYCoord(text.getY()),Color.create(text.getColor()));
			}
			else
			{
				catalog.addText(text.getText(),fe,_this.tryConvHCoord(text.getFontSize()),_this.tryConvXCoord(text.getX()),_this.tryConvYCoord(text.getY()),Color.create(text.getColor()),_this.tryConvXCoord(dens));
			}
		}
		/// <summary>
		/// Starts from the solid settings (projecting-square cap, bevel join, no dashes) and
		/// overrides them per style. Dash lengths follow the converted thickness, so with thickness
		/// 2 dotted gives 2 on and 2 off, and dashed gives 5 on and 2 off. Dot-dash adds a second
		/// on/off pair the size of the thickness. An unknown style throws before anything reaches
		/// the catalog.
		/// </summary>
		private void generateLine(DrawLine line, Catalog catalog)
		{
			PDFDrawer _this = this;
			double thick = _this.tryConvHCoord(line.getThickness());
			int cap;
			int join;
			cap = PDFDrawer.LINE_CAP_PR_SQR;
			join = PDFDrawer.LINE_JOIN_BEVEL;
			double dashtu = 0;
			double dashtr = 0;
			double dotdashu = 0;
			double dotdashr = 0;
			double phase = 0;
			genrap.renderschema.LineStyle lineStyle = line.getLineStyle();
			if (lineStyle.isSolid())
			{
			}
			else if (lineStyle.isDotted())
			{
				cap = PDFDrawer.LINE_CAP_BUTT;
				join = PDFDrawer.LINE_JOIN_MITTER;
				dashtu = thick;
				dashtr = thick;
				phase = 0;
			}
			else if (lineStyle.isDashed())
			{
				cap = PDFDrawer.LINE_CAP_BUTT;
				join = PDFDrawer.LINE_JOIN_MITTER;
				dashtu = 2.5 * thick;
				dashtr = thick;
				phase = 0;
			}
			else if (lineStyle.isDotdash())
			{
				cap = PDFDrawer.LINE_CAP_BUTT;
				join = PDFDrawer.LINE_JOIN_MITTER;
				dashtu = 2.5 * thick;
				dashtr = thick;
				dotdashu = thick;
				dotdashr = thick;
			}
			else
			{
				throw Err.errM(lineStyle);
			}
			catalog.addLine(_this.tryConvXCoord(line.getX1()),_this.tryConvYCoord(line.getY1()),_this.tryConvXCoord(line.getX2()),_this.tryConvYCoord(line.getY2()),thick,cap,join,dashtu,dashtr,dotdashu,dotdashr,phase,Color.create(line.getColor()));
		}
		/// <summary>
		/// y is flipped to the rectangle's top edge in document space and the height is negated, so
		/// the rectangle extends downward from that edge.
		/// </summary>
		private void generateBgRect(DrawBgRect rect, Catalog catalog)
		{
			PDFDrawer _this = this;
			genrap.renderschema.Rect rectdata = rect.getRect();
			catalog.addRectangle(_this.tryConvXCoord(rectdata.getX()),_this.tryConvYCoord(rectdata.getY()),_this.tryConvXCoord(rectdata.getW()),-_this.tryConvHCoord(rectdata.getH()),Color.create(rect.getBgColor()));
		}
		/// <summary>
		/// Same geometry as generateBgRect, but the FillColor is handed on as it is rather than
		/// turned into a Color.
		/// </summary>
		private void generateBgChartRect(DrawBgFillRect rect, Catalog catalog)
		{
			PDFDrawer _this = this;
			genrap.renderschema.Rect rectdata = rect.getRect();
			genrap.renderschema.FillColor fill = rect.getFill();
			catalog.addRectangle(_this.tryConvXCoord(rectdata.getX()),_this.tryConvYCoord(rectdata.getY()),_this.tryConvXCoord(rectdata.getW()),-_this.tryConvHCoord(rectdata.getH()),fill);
		}
		/// <summary>
		/// The y passed is image.getY() plus the visual height, which is the bottom edge in source
		/// space; after the flip it becomes the lowest document y of the image.
		/// </summary>
		private void generateImage(DrawImage image, Catalog catalog)
		{
			PDFDrawer _this = this;
			catalog.addImage(_this.tryConvXCoord(image.getX()),_this.tryConvYCoord(image.getY() + image.getVisualHeight()),image.getHeigth(),image.getWidth(),_this.tryConvXCoord(image.getVisualHeight()),_this.tryConvHCoord(image.getVisualWidth()),image.getData());
		}
		/// <summary>
		/// Thickness and color are converted here, and the style table is applied in
		/// doGeneratePath.
		/// </summary>
		private void generatePath(genrap.renderschema.DrawPath path, Catalog catalog)
		{
			PDFDrawer _this = this;
			double thick = _this.tryConvHCoord(path.getThickness());
			genrap.renderschema.LineStyle lineStyle = path.getLineStyle();
			Color color = Color.create(path.getColor());
			_this.doGeneratePath(path.getPath(),thick,lineStyle,color,catalog);
		}
		private void generateBgPath(genrap.renderschema.DrawBgPath path, Catalog catalog)
		{
			PDFDrawer _this = this;
			_this.doGenerateBgPath(path.getPath(),path.getFill(),catalog);
		}
		//-----------------------
		private void doGeneratePath(genrap.renderschema.Path path, double thick, genrap.renderschema.LineStyle style, Color color, Catalog catalog)
		{
			// Uses the same style table as generateLine, tested in a different order with the same
			// results. The path is then opened at its start point, its segments are appended, and
			// it is stroked, in that order.
			PDFDrawer _this = this;
			int linecap;
			int linkjoint;
			double dashtu;
			double dashtr;
			double dotdashu = 0;
			double dotdashr = 0;
			double phase = 0;
			if (style.isSolid())
			{
				linecap = PDFDrawer.LINE_CAP_PR_SQR;
				linkjoint = PDFDrawer.LINE_JOIN_BEVEL;
				dashtu = 0;
				dashtr = 0;
				dotdashu = 0;
				dotdashr = 0;
				phase = 0;
			}
			else if (style.isDashed())
			{
				linecap = PDFDrawer.LINE_CAP_BUTT;
				linkjoint = PDFDrawer.LINE_JOIN_MITTER;
				dashtu = 2.5 * thick;
				dashtr = thick;
				phase = 0;
			}
			else if (style.isDotted())
			{
				linecap = PDFDrawer.LINE_CAP_BUTT;
				linkjoint = PDFDrawer.LINE_JOIN_MITTER;
				dashtu = thick;
				dashtr = thick;
				phase = 0;
			}
			else if (style.isDotdash())
			{
				linecap = PDFDrawer.LINE_CAP_BUTT;
				linkjoint = PDFDrawer.LINE_JOIN_MITTER;
				dashtu = 2.5 * thick;
				dashtr = thick;
				dotdashu = thick;
				dotdashr = thick;
			}
			else
			{
				throw Err.errM(style);
			}
			catalog.addBeginPath(_this.tryConvXCoord(path.getX()),_this.tryConvYCoord(path.getY()),thick,linecap,linkjoint,dashtu,dashtr,dotdashu,dotdashr,phase,color);
			_this.doGeneratePathSegments(path.getSegments(),catalog);
			catalog.addStrokePath();
		}
		//-----------------------
		private void doGenerateBgPath(genrap.renderschema.Path path, genrap.renderschema.FillColor fill, Catalog catalog)
		{
			// Same begin, segments and finish order as doGeneratePath, but the begin call takes
			// only the start point and the fill, and the path is filled instead of stroked.
			PDFDrawer _this = this;
			catalog.addBeginBgPath(_this.tryConvXCoord(path.getX()),_this.tryConvYCoord(path.getY()),fill);
			_this.doGeneratePathSegments(path.getSegments(),catalog);
			catalog.addFillPath();
		}
		//-----------------------
		private void doGeneratePathSegments(genrap.renderschema.PathSegments segments, Catalog catalog)
		{
			// Walks the segments in order and converts every point. A cubic carries three points,
			// a close-path carries none, and any other segment kind throws.
			PDFDrawer _this = this;
			int num = segments.size();
			for (int i = 0;i < num;i++)
			{
				genrap.renderschema.PathSegment segment = segments.@get(i);
				if (segment.isLineTo())
				{
					genrap.renderschema.LineSegmentTo lineTo = segment.asLineTo();
					catalog.addLineSegmentTo(_this.tryConvXCoord(lineTo.getX()),_this.tryConvYCoord(lineTo.getY()));
				}
				else if (segment.isCubicTo())
				{
					genrap.renderschema.CubicSegmentTo cubTo = segment.asCubicTo();
					catalog.addCurveSegmentTo(_this.tryConvXCoord(cubTo.getX1()),_this.tryConvYCoord(cubTo.getY1()),_this.tryConvXCoord(cubTo.getX2()),_this.tryConvYCoord(cubTo.getY2()),_this.tryConvXCoord(cubTo.getX3()),_this.tryConvYCoord(cubTo.getY3()));
				}
				else if (segment.isClosePath())
				{
					catalog.addClosePath();
				}
				else
				{
					throw Err.errM(segment);
				}
			}
		}
		//-----------------------
		private void generateRotatedCmds(DrawRotatedCmds rCmds, Catalog catalog)
		{
			PDFDrawer _this = this;
			// The pivot is converted like any point, and the angle goes from degrees to radians,
			// so 90 gives PI/2. The nested commands are wrapped in a temporary page and drawn
			// recursively, and addRestoreGraphicsState follows them as the pair of addRotation.
			catalog.addRotation(_this.tryConvXCoord(rCmds.getRotatex()),_this.tryConvYCoord(rCmds.getRotatey()),rCmds.getAngle() * Math.PI / 180);
			genrap.renderschema.DrawCmds drawCmds = rCmds.getCmds();
			generatePage(PrintDocPage.create(drawCmds),catalog);
			catalog.addRestoreGraphicsState();
		}
		//-----------------------
		//-----------------------
		private double tryConvXCoord(long x)
		{
			// docSize.getWidth() / rDocSize.getWidth() is the 72/65536 ratio, so a source x of
			// 65536 maps to 72.
			double result = docSize.getWidth() * x / rDocSize.getWidth();
			return result;
		}
		//-----------------------
		private double tryConvHCoord(long y)
		{
			// Scales a vertical length without flipping; used for font sizes, thicknesses and
			// heights, which are distances rather than positions.
			double result = docSize.getHeight() * y / rDocSize.getHeight();
			return result;
		}
		//-----------------------
		private double tryConvYCoord(long y)
		{
			PDFDrawer _this = this;
			// Flips the axis: source y 0 maps to the full document height, for example 792, and a
			// y equal to the source page height maps to 0.
			double result = docSize.getHeight() - _this.tryConvHCoord(y);
			return result;
		}
		//-----------------------
		//-----------------------------------------
	}
}
