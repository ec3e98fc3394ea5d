/*
 * Paints a preview of a font option: a sample string in the chosen face and size, with background,
 * grey shade, underline, strike-through, extra letter spacing and a sub- or superscript shift.
 * Construction always runs on the UI thread. It works out the effective option at once and again
 * on each model notification, filling unset properties from the default option, and then asks for
 * a repaint. doViewPaint reads only the cached lastFont and never the model. gotoClose sets a flag
 * that makes later notifications do nothing.
 */
using genrap.ui.compLib.dotnet.comps;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.framework;
using genrap.ui.brireRelmpLib.dotnet.helpers;
using genrap.logic.intf.types;
using genrap.lang.helpers;
using genrap.reportschema.@base;
using genrap.ui.framework.types;
using genrap.ui.lang;
using java.lang;
using ocean.common;
using ocean.delegates;
using ocean.models;
using System;
using System.Drawing;
using Font = System.Drawing.Font;
using Color = genrap.reportschema.@base.Color;
using Dim = genrap.ui.framework.types.Dim;
using FontStyle = System.Drawing.FontStyle;
using Painter = genrap.ui.brireRelmpLib.dotnet.helpers.Painter;



namespace genrap.ui.brireRelmpLib.dotnet.comps
{
	public class FontStyleView
	{
		private delegate CompHandle Create(Model m, string caption, Dim size, FontOption defaultFont, Dictionary dictionary);

		/// <summary>
		/// Construction is posted through UIThread.postDlg so the native control is built on the UI
		/// thread; the handle that invokeCreate returns comes back through postDlg and is cast
		/// here.
		/// </summary>
		public static CompHandle create(Model m, string caption, Dim size, FontOption defaultFont, Dictionary dictionary)
		{
			Delegate create = new Create(invokeCreate);

			return (CompHandle)UIThread.postDlg(create, m, caption, size, defaultFont, dictionary);
		}

		private static CompHandle invokeCreate(Model m, string caption, Dim size, FontOption defaultFont, Dictionary dictionary)
		{
			return new FontStyleView(m, caption, size, defaultFont, dictionary).getHandle();
		}

		private readonly FontOption defFont;

		/// <summary>
		/// Set by gotoClose; once true, doViewModelChanged returns at once, so a closing view
		/// neither recomputes nor repaints.
		/// </summary>
		private bool disposing = false;
		private readonly Model fontM;
		private readonly string caption;
		private readonly PaintControl comp;
		private readonly Disposable disposer;
		private readonly Dictionary dictionary;
		/// <summary>
		/// The effective option with defaults merged in; written by doViewModelChanged and read by
		/// doViewPaint. The constructor fills it before any listener or paint can run.
		/// </summary>
		private FontOption lastFont;

		private FontStyleView(Model m, string caption, Dim size, FontOption defaultFont, Dictionary dictionary)
		{
			this.fontM = m;
			this.caption = caption;
			defFont = defaultFont;
			this.dictionary = dictionary;
			comp = PaintControl.create(new PaintControl.PaintHandler(doViewPaint));
			comp.getNativeComp().Size = new System.Drawing.Size(size.getW(), size.getH());

			// The handler runs once directly so that lastFont exists before the first paint. The
			// same Proc is then registered as a model listener, wrapped for the native control,
			// and the returned Disposable is handed to the component handle in getHandle.
			Proc run = new ProcDelegate(new ProcHandler(doViewModelChanged));
			run.run();
			disposer = fontM.addListener(WinFormsHelper.createWinFormsProc(comp.getNativeComp(), run));
		}

		private CompHandle getHandle()
		{
			Model preferredSize = CompHelper.getConstPreferredSizeModel(comp.getNativeComp());
			return CompHelper.createHandleWithDisposer(comp.getNativeComp(), preferredSize, disposer, new CompHelper.GotoClose(gotoClose));
		}

		private void gotoClose()
		{
			disposing = true;
		}

		private void doViewModelChanged()
		{
			if (disposing)
			{
				return;
			}
			FontOption fontOption = (FontOption)this.fontM.get();
			lastFont = calcFontOption(fontOption, defFont);
			comp.needPaint();
		}

		private void doViewPaint(Graphics g, System.Drawing.Size size, System.Drawing.Color bg)
		{
			g.Clear(System.Drawing.Color.White);

			FontOption fo = lastFont;
			// A non-null caption replaces the font's own name as the sample text.
			string fontName = caption == null ? fo.tryGetFontName() : caption;
			Font df = getDotnetFont(fo);
			// If the font cannot be created, a localized "not supported" message is centred in
			// 12pt Arial in place of the sample, and the border is still drawn.
			if (df == null)
			{
				fontName = (string)dictionary.get(ErrorDictLabelKeys.getFontNotSupported()).get();
				df = FontFactory.createFont("Arial", 12f);
				int sw = (int)g.MeasureString(fontName, df).Width;
				g.DrawString(fontName, df, Brushes.Black, (int)(size.Width - sw) / 2, (int)(size.Height / 2));
				g.DrawRectangle(Pens.DarkGray, 0, 0, size.Width, size.Height);
				return;
			}

			// Scale for sub- and superscript: the glyph size, ascent and descent all shrink to two
			// thirds.
			float krySize = 0.666f;

			FontFamily ff = df.FontFamily;
			// Splits the font's line height in proportion to the family's cell ascent and descent:
			// Height 20 with cell ascent 1800 and cell descent 600 gives ascent 15 and descent 5.
			int ascent = (int)(df.Height * ff.GetCellAscent(df.Style) / (ff.GetCellAscent(df.Style) + ff.GetCellDescent(df.Style)));
			int descent = (int)(df.Height - ascent);

			int supSubY = 0;

			if (fo.tryGetSubSup().isSub() || fo.tryGetSubSup().isSup())
			{
				// With ascent 15 and descent 5, supSubY = (5-15)/2 = -5, which raises superscript.
				// For subscript, (int)(0.666*20) = 13 is added, giving 8, which lowers the text
				// below the baseline.
				supSubY = (descent - ascent) / 2;
				if (fo.tryGetSubSup().isSub())
				{
					supSubY += (int)(krySize * (descent + ascent));
				}
				float size2 = df.Size * krySize;
				if (size2 < 1.0)
				{
					size2 = 1;
				}
				df = FontFactory.createFont(df.Name, size2, df.Style);
				ascent = (int)(ascent * krySize);
				descent = (int)(descent * krySize);
			}

			int ascentSubSup = ascent - supSubY;
			// Centres the adjusted ascent vertically; the actual baseline is middle plus supSubY.
			int middle = (size.Height + ascentSubSup) / 2;
			int sx = 0;
			int strW = stringWidth(g, fontName, df, fo);
			// When the sample fits, it is centred at sx, and a short rule covers the outer half of
			// each side margin at height middle.
			if (strW < size.Width)
			{
				sx = (int)(size.Width - strW) / 2;
				g.DrawLine(Pens.Black, 0, middle, sx / 2, middle);
				g.DrawLine(Pens.Black, size.Width - (sx / 2) - 1, middle, size.Width - 1, middle);
			}
			// Layers are painted in this order: shade, background, underline, text,
			// strike-through; each layer covers the ones before it.
			drawShade(g, fo, fontName, df, sx, (int)df.GetHeight(), middle + supSubY - ascent);

			int baseLine = middle + supSubY;
			drawBackground(g, fo, sx, baseLine - ascent, strW, ascent + descent);

			drawUnderline(g, fo,
				df,
				sx, strW, baseLine
			);
			drawText(g,
				fontName,
				fo,
				df,
				sx, middle + supSubY - ascent
			);
			drawStrike(g, fo,
				df,
				sx, strW, baseLine - ascent / 2
			);
			g.DrawRectangle(Pens.DarkGray, 0, 0, size.Width, size.Height);
		}

		/// <summary>
		/// Letter spacing in whole pixels from the optional Length; 0 when it is unset.
		/// </summary>
		private static int getDensity(FontOption fo)
		{
			float density = 0f;
			Length length = fo.tryGetDensity();
			if (length != null)
			{
				density = LengthHelper.calcPx(length);
			}
			return (int)density;
		}

		/// <summary>
		/// Width of s as measured, plus density pixels for each character: a measured 40.7 with
		/// density 2 and 5 characters gives (int)50.7 = 50. Counting trailing spaces lets
		/// drawString measure its leading " " prefix.
		/// </summary>
		private static int stringWidth(Graphics g, string s, Font f, FontOption fo)
		{
			float x = 0f;
			float y = 0f;
			PointF point = new PointF(x, y);
			System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
			sf.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
			sf.FormatFlags = System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
            SizeF size = new SizeF();
            size = g.MeasureString(s, f, point, sf);
			int strW = 0;
			int density = getDensity(fo);
			strW = (int)(size.Width + (density * s.Length));
			return strW;
		}

		/// <summary>
		/// Fills the box behind the text. A null or transparent colour paints nothing; any other
		/// Color kind raises Err.err.
		/// </summary>
		private static void drawBackground(Graphics g, FontOption fo, int sx, int sy, int width, int height)
		{
			Color col = fo.tryGetBgColor();
			if (col == null)
			{
				return;
			}
			if (col.isColor())
			{
				System.Drawing.Color color = Painter.ParseColor(col.asColor());
				SolidBrush brush = new SolidBrush(color);
				g.FillRectangle(brush, sx, sy, width, height);
				brush.Dispose();
			}
			else if (col.isTransparent())
			{

			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// Font.Height is an int, so the division is integer: Height 40 gives a thickness of 2, and
		/// any Height below 18 gives 0.
		/// </summary>
		private static float calcThick(Font f)
		{
			return f.Height / 18;
		}

		/// <summary>
		/// Uses the text colour, so a null or transparent text colour also means no underline; the
		/// underline style comes from the option.
		/// </summary>
		private static void drawUnderline(Graphics g, FontOption fo, Font f, int x, int width, int y)
		{
			Color col = fo.tryGetColor();
			if (col == null)
			{
				return;
			}
			if (col.isColor())
			{
				float thick = calcThick(f);
				// The line is moved down by half its thickness, e.g. by 1 pixel when the thickness
				// is 2.
				y += (int)(thick / 2);
				System.Drawing.Color color = Painter.ParseColor(col.asColor());
				UnderlineHelper.drawUnderline(g, fo.tryGetUnderline(), color, calcThick(f), x, width, y);
			}
			else if (col.isTransparent())
			{

			}
			else
			{
				throw Err.err();
			}
		}

		private static void drawText(Graphics g, string text, FontOption fo, Font f, int x, int y)
		{
			Color col = fo.tryGetColor();
			if (col == null)
			{
				return;
			}
			if (col.isColor())
			{
				SolidBrush b = new SolidBrush(Painter.ParseColor(col.asColor()));
				drawString(g, b, text, fo, f, x, y);
				b.Dispose();
			}
			else if (col.isTransparent())
			{

			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// Draws one character at a time so that letter spacing applies. Each character's x is the
		/// measured width of all text before it, and that width already holds density pixels per
		/// earlier character. The prepended space starts at x minus its own width, so the first
		/// real character lands at the original x.
		/// </summary>
		private static void drawString(Graphics g, Brush b, string text, FontOption fo, Font f, int x, int y)
		{
			int posX = x;
			int strW = 0;
			int density = getDensity(fo);
			text = " " + text;
			x -= stringWidth(g, " ", f, fo);
			for (int i = 0; i < text.Length; i++)
			{
				strW = stringWidth(g, text.Substring(0, i), f, fo);
				posX = x + strW;
				string c = text.Substring(i, 1);
				g.DrawString(c, f, b, posX, y);
			}
		}

		/// <summary>
		/// Draws a grey copy offset right and down by at least 1 pixel. The offset grows with
		/// height: h 60 gives x+2 and (int)(y+2.4) = y+2.
		/// </summary>
		private static void drawShade(Graphics g, FontOption fo, string text, Font f, int x, int h, int y)
		{
			Shade shade = fo.tryGetShade();
			if (shade == null || shade.isNone())
			{
				return;
			}
			SolidBrush colorBrush = new SolidBrush(Painter.ParseColor("#c0c0c0"));
			drawString(g, colorBrush, text, fo, f, (int)(x + System.Math.Max(1, h / 30.0)), (int)(y + System.Math.Max(1, h / 25.0)));
			colorBrush.Dispose();
		}

		/// <summary>
		/// Uses the text colour. Single strike draws one line at y; any other non-none style draws
		/// two lines at y-thick and y+thick, e.g. y-2 and y+2 when thick is 2.
		/// </summary>
		private static void drawStrike(Graphics g, FontOption fo, Font f, int x, int width, int y)
		{
			Color col = fo.tryGetColor();
			if (col == null)
			{
				return;
			}
			if (col.isColor())
			{
				if (!fo.tryGetStrike().isNone())
				{
					float thick = calcThick(f);
					System.Drawing.Color color = Painter.ParseColor(col.asColor());
					Pen p = new Pen(color, thick);

					if (fo.tryGetStrike().isSingle())
					{
						g.DrawLine(p, x, y, x + width, y);
					}
					else
					{
						y -= (int)thick;
						g.DrawLine(p, x, y, x + width, y);
						y += (int)(thick * 2);
						g.DrawLine(p, x, y, x + width, y);
					}
					p.Dispose();
				}
			}
			else if (col.isTransparent())
			{

			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// Builds the style from italic and bold, then creates the font. Any exception, including a
		/// null bold or italic flag or a null size still left after the defaults are merged, is
		/// logged and yields null, which doViewPaint shows as the not-supported message.
		/// </summary>
		private static Font getDotnetFont(FontOption fo)
		{
			Font font = null;
			try {
				FontStyle style = FontStyle.Regular;
				if (fo.tryGetItalic().booleanValue())
				{
					style |= FontStyle.Italic;
				}
				if (fo.tryGetBold().booleanValue())
				{
					style |= FontStyle.Bold;
				}
                font = FontFactory.createFont(fo.tryGetFontName(), (float)fo.tryGetFontSize().getValue(), style);
			} catch (System.Exception e) {
				Err.info(e, "can't create font = " + fo);
			}
			return font;
		}

		/// <summary>
		/// The parameter holds the model's current option. Each property it leaves null is copied
		/// from defFont; properties it does set are kept. The setters return an option that is
		/// reassigned, and a property null in both stays null.
		/// </summary>
		private static FontOption calcFontOption(FontOption lastFont, FontOption defFont)
		{
			if (lastFont.tryGetBgColor() == null)
			{
				lastFont = lastFont.setBgColor(defFont.tryGetBgColor());
			}
			if (lastFont.tryGetBold() == null)
			{
				lastFont = lastFont.setBold(defFont.tryGetBold());
			}
			if (lastFont.tryGetColor() == null)
			{
				lastFont = lastFont.setColor(defFont.tryGetColor());
			}
			if (lastFont.tryGetFontName() == null)
			{
				lastFont = lastFont.setFontName(defFont.tryGetFontName());
			}
			if (lastFont.tryGetFontSize() == null)
			{
				lastFont = lastFont.setFontSize(defFont.tryGetFontSize());
			}
			if (lastFont.tryGetDensity() == null)
			{
				lastFont = lastFont.setDensity(defFont.tryGetDensity());
			}
			if (lastFont.tryGetItalic() == null)
			{
				lastFont = lastFont.setItalic(defFont.tryGetItalic());
			}
			if (lastFont.tryGetStrike() == null)
			{
				lastFont = lastFont.setStrike(defFont.tryGetStrike());
			}
			if (lastFont.tryGetSubSup() == null)
			{
				lastFont = lastFont.setSubSup(defFont.tryGetSubSup());
			}
			if (lastFont.tryGetUnderline() == null)
			{
				lastFont = lastFont.setUnderline(defFont.tryGetUnderline());
			}
			if (lastFont.tryGetShade() == null)
			{
				lastFont = lastFont.setShade(defFont.tryGetShade());
			}
			return lastFont;
		}
	}
}
