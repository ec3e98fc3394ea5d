/*
 * Converts one simplified HTML text run into report-schema paragraphs and appends them to an
 * existing content list. The constructor builds a single paragraph template from the run's style.
 * It starts from default font, margin, border, indent and spacing, overrides each with whatever
 * the style supplies, and then folds any hanging indent into the left margin. The conversion then
 * walks the run's elements in order. Each element gets the template font and is either merged into
 * the last paragraph of the list or starts a new one.
 */
using System;
using java.lang;
using ocean.common;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.helpers;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using genrap.geom.common;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent
{

    public class RSContentConverterHelper
    {
		/// <summary>
		/// Paragraph template built once per run; every paragraph produced here is a copy of it via
		/// setElems, so all share its font, margins, alignment and background.
		/// </summary>
		private RSPar par;
		private bool insertPar;
		private bool firstParBr;
		/// <summary>
		/// Holds only the elements made from the current text element; dom resets it to empty on
		/// each call, so nothing carries over between elements.
		/// </summary>
		private RSParElems parElems;

		/// <summary>
		/// Passes the growing content list through dom element by element, so each element sees the
		/// paragraphs created by earlier ones.
		/// </summary>
		private RSContentElems convertIsText(RSContentElems elems, SimplifiedHTMLText r)
		{
			RSContentConverterHelper h = this;
			int j;
			for (j = 0; j < r.getTextElems().size(); j++)
			{
				elems = h.dom(elems, r, j);
			}
			return elems;
		}

		/// <summary>
		/// A hard paragraph break appends an empty paragraph and skips merging. Any other element
		/// is appended to the last paragraph, or starts a new paragraph when the list is empty or
		/// ends in a table, grid, page break or chart. For example, text "a", a break, then "b" on
		/// an empty list gives two paragraphs: "a", then "b" merged into the empty one.
		/// </summary>
		private RSContentElems dom(RSContentElems elems, SimplifiedHTMLText r, int j)
		{
			SimplifiedHTMLTextElem textElem = r.getTextElems().get(j);
			bool allowInsert = true;
			this.parElems = RSParElems.EMPTY;
			if (textElem.isCaption())
			{
				// An empty caption adds nothing but still reaches the merge step, so on an empty
				// list it yields an empty paragraph.
				if (textElem.asCaption().Length != 0)
				{
					this.parElems = this.parElems.add(RSParElem.create(this.par.getFont(), RSParElemKind.createText(textElem.asCaption())));
				}
			}
			else if (textElem.isParBreak())
			{
				allowInsert = false;
				this.parElems = RSParElems.EMPTY;
				elems = elems.add(RSContentElem.createPar(this.par.setElems(this.parElems)));
			}
			else if (textElem.isSoftParBreak())
			{
				// A soft break stays inside the paragraph as a line-break element, unlike the hard
				// break above.
				this.parElems = this.parElems.add(RSParElem.create(this.par.getFont(), RSParElemKind.createBr()));
			}
			else if (textElem.isTab())
			{
				this.parElems = this.parElems.add(RSParElem.create(this.par.getFont(), RSParElemKind.createHTab()));
			}
			else if (textElem.isNbsp())
			{
				// A non-breaking space is emitted as an ordinary space.
				this.parElems = this.parElems.add(RSParElem.create(this.par.getFont(), RSParElemKind.createText(" ")));
			}
			else if (textElem.isImage())
			{
				this.parElems = this.parElems.add(RSParElem.create(this.par.getFont(), RSParElemKind.createImage(textElem.asImage())));
			}
			else
			{
				throw Err.errM(textElem);
			}
			if (allowInsert)
			{
				if (elems.size() == 0)
				{
					elems = elems.add(RSContentElem.createPar(this.par.setElems(this.parElems)));
				}
				else
				{
					RSContentElem contentElem = elems.get(elems.size() - 1);
					if (contentElem.isPar())
					{
						// The merged paragraph is rebuilt from the template, so it takes this
						// run's paragraph style rather than the previous paragraph's.
						RSParElems newElems = contentElem.asPar().getElems().concat(this.parElems);
						elems = elems.remove(elems.size() - 1);
						RSPar newPar = this.par.setElems(newElems);
						elems = elems.add(RSContentElem.createPar(newPar));
					}
					else if (contentElem.isTable())
					{
						elems = elems.add(RSContentElem.createPar(this.par.setElems(this.parElems)));
					}
					else if (contentElem.isGrid())
					{
						elems = elems.add(RSContentElem.createPar(this.par.setElems(this.parElems)));
					}
					else if (contentElem.isPageBr())
					{
						elems = elems.add(RSContentElem.createPar(this.par.setElems(this.parElems)));
					}
					else if (contentElem.isChart())
					{
						elems = elems.add(RSContentElem.createPar(this.par.setElems(this.parElems)));
					}
					else
					{
						throw Err.errM(contentElem);
					}
				}
			}
			RSContentElems r2
				 = elems;
			return r2;
		}

		/// <summary>
		/// Baseline font: Times New Roman, 12 pt, 0 pt density, black on transparent, not bold or
		/// italic, with no strike, sub/superscript, underline or shade.
		/// </summary>
		private static RSFont setDefaultRSFont()
		{
			RSFont r = RSFont.create("Times New Roman", LengthHelper.createPt(12), LengthHelper.createPt(
				0), ColorResources.BLACK, Color.createTransparent(), false, false, Strike.createNone(), 
				SubSup.createNone(), Underline.createNone(), Shade.createNone());
			return r;
		}

		private static RSFont getRSFont(SimplifiedHTMLTextStyle style)
		{
			RSFont defFont = setDefaultRSFont();
			string fontName = style.tryGetFontName();
			if (fontName != null)
			{
				defFont = defFont.setFontName(fontName);
			}
			Length fontSize = style.tryGetFontSize();
			// Sizes of zero points or less are ignored, keeping the 12 pt default.
			if (fontSize != null && isFontSizeOk(fontSize))
			{
				defFont = defFont.setFontSize(fontSize);
			}
			fontSize = style.tryGetDensity();
			if (fontSize != null)
			{
				defFont = defFont.setDensity(fontSize);
			}
			return getRSFontStyle(style, defFont);
		}

		private static bool isFontSizeOk(Length fontSize)
		{
			bool r;
			if (LengthHelper.calcPt(fontSize) > 0)
			{
				r = true;
			}
			else
			{
				r = false;
			}
			return r;
		}

		/// <summary>
		/// Each attribute the style leaves null keeps the font's current value; bold and italic are
		/// nullable booleans, so an absent setting differs from false.
		/// </summary>
		private static RSFont getRSFontStyle(SimplifiedHTMLTextStyle style, RSFont font)
		{
			Color color = style.tryGetColor();
			if (color != null)
			{
				font = font.setColor(color);
			}
			SimplifiedHTMLBackgroundStyle htmlBgStyle = style.getBgStyle();
			Background htmlBg = htmlBgStyle.tryGetBackground();
			if (htmlBg != null)
			{
				// Only a colour background maps onto the font; an image background leaves the font
				// unchanged, and any other kind raises an error.
				if (htmlBg.isBgColor())
				{
					font = font.setBgColor(htmlBg.asBgColor());
				}
				else if (htmlBg.isBgImage())
				{
				}
				else
				{
					throw Err.errM(htmlBg);
				}
			}
			java.lang.Boolean istrue = style.tryGetBold();
			if (istrue != null)
			{
				font = font.setBold(istrue.booleanValue());
			}
			istrue = style.tryGetItalic();
			if (istrue != null)
			{
				font = font.setItalic(istrue.booleanValue());
			}
			Strike strike = style.tryGetStrike();
			if (strike != null)
			{
				font = font.setStrike(strike);
			}
			SubSup subSup = style.tryGetSubSup();
			if (subSup != null)
			{
				font = font.setSubSup(subSup);
			}
			Underline underLine = style.tryGetUnderline();
			if (underLine != null)
			{
				font = font.setUnderline(underLine);
			}
			Shade shade = style.tryGetShade();
			if (shade != null)
			{
				font = font.setShade(shade);
			}
			return font;
		}

		/// <summary>
		/// All four sides have no line, zero width and black colour.
		/// </summary>
		private static RSParBorder getDefaultRSBorder()
		{
			RSParBorder r = RSParBorder.create(RSBorderLine.create(LineStyle.createNone(), LengthHelper.
				createPt(0), ColorResources.BLACK), RSBorderLine.create(LineStyle.createNone(), 
				LengthHelper.createPt(0), ColorResources.BLACK), RSBorderLine.create(LineStyle.
				createNone(), LengthHelper.createPt(0), ColorResources.BLACK), RSBorderLine.create
				(LineStyle.createNone(), LengthHelper.createPt(0), ColorResources.BLACK));
			return r;
		}

		private static RSMargin setDefaultRSMargin()
		{
			RSMargin r = RSMargin.create(LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper
				.createCm(0), LengthHelper.createCm(0));
			return r;
		}

		/// <summary>
		/// The margin override must run before updateMarginWithIdent, which adds a hanging indent
		/// onto the final left margin; in the reverse order, an explicit margin would overwrite
		/// that adjustment.
		/// </summary>
		private static RSPar setRSParStyle(SimplifiedHTMLText sText)
		{
			RSPar defPar = RSPar.create(getRSFont(sText.getStyle()), RSHTabPosArray.EMPTY, setDefaultRSMargin
				(), getDefaultRSBorder(), RSTextAlign.createLeft(), RSDirection.createLeftToRight
				(), getRSSpacing(sText.getStyle().tryGetSpacing()), getRSIndent(sText.getStyle()
				.tryGetIndent()), RSParElems.EMPTY, true, DefaultsGeom.getDeafultBackgroundStyle
				());
			SimplifiedHTMLMargin htmlMargin = sText.getStyle().tryGetMargin();
			if (htmlMargin != null)
			{
				defPar = defPar.setMargin(setRSMargin(htmlMargin, defPar.getMargin()));
			}
			defPar = updateMarginWithIdent(defPar);
			RSParBorder border = sText.getStyle().tryGetBorder();
			if (border != null)
			{
				defPar = defPar.setBorder(border);
			}
			RSTextAlign align = sText.getStyle().tryGetAlign();
			if (align != null)
			{
				defPar = defPar.setAlign(align);
			}
			RSDirection direction = sText.getStyle().tryGetDirection();
			if (direction != null)
			{
				defPar = defPar.setDirection(direction);
			}
			defPar = setParBgStyle(defPar, sText.getStyle().getBgStyle());
			return defPar;
		}

		/// <summary>
		/// When tryConvert returns null, the default background style given in RSPar.create stays
		/// in place.
		/// </summary>
		private static RSPar setParBgStyle(RSPar par, SimplifiedHTMLBackgroundStyle htmlBgStyle)
		{
			Background htmlBg = htmlBgStyle.tryGetBackground();
			BackgroundStyle rsBg;
			if (htmlBg != null)
			{
				rsBg = BackgroundsHelper.tryConvert(htmlBg, htmlBgStyle.getOptions());
				if (rsBg != null)
				{
					par = par.setBackgroundStyle(rsBg);
				}
			}
			return par;
		}

		/// <summary>
		/// Moves a hanging indent into the margin by growing the left margin by the indent and
		/// negating the indent. For example, a 2 cm margin with a 1 cm hanging indent becomes a 3
		/// cm margin with a -1 cm hanging indent. No indent and first-line indents pass through
		/// unchanged; other kinds raise an error.
		/// </summary>
		private static RSPar updateMarginWithIdent(RSPar par)
		{
			RSTextIndent indent = par.getIndent();
			Length leftIdent;
			RSMargin margin;
			Length leftMargin;
			if (indent.isNone() || indent.isFirstLine())
			{
			}
			else if (indent.isHanging())
			{
				leftIdent = indent.asHanging();
				par = par.setIndent(RSTextIndent.createHanging(LengthHelper.mul(leftIdent, -1)));
				margin = par.getMargin();
				leftMargin = margin.getLeft();
				margin = margin.setLeft(LengthHelper.add(leftMargin, leftIdent));
				par = par.setMargin(margin);
			}
			else
			{
				throw Err.errM(indent);
			}
			return par;
		}

		private static RSMargin setRSMargin(SimplifiedHTMLMargin margin, RSMargin defaultMargin
			)
		{
			Length left = margin.tryGetBottom();
			if (left != null)
			{
				defaultMargin = defaultMargin.setBottom(left);
			}
			left = margin.tryGetTop();
			if (left != null)
			{
				defaultMargin = defaultMargin.setTop(left);
			}
			left = margin.tryGetLeft();
			if (left != null)
			{
				defaultMargin = defaultMargin.setLeft(left);
			}
			left = margin.tryGetRight();
			if (left != null)
			{
				defaultMargin = defaultMargin.setRight(left);
			}
			return defaultMargin;
		}

		private static RSTextIndent setDefaultRSIndent()
		{
			return RSTextIndent.createNone();
		}

		/// <summary>
		/// A null indent falls back to no indent; a null spacing falls back, in getRSSpacing, to a
		/// multiple of 1.
		/// </summary>
		private static RSTextIndent getRSIndent(RSTextIndent indentOrNull)
		{
			RSTextIndent r = setDefaultRSIndent();
			if (indentOrNull != null)
			{
				r = indentOrNull;
			}
			return r;
		}

		private static RSLineSpacing setDefaultRSSpacing()
		{
			return RSLineSpacing.createMultiple(1);
		}

		private static RSLineSpacing getRSSpacing(RSLineSpacing lineSpacingOrNull)
		{
			RSLineSpacing r = setDefaultRSSpacing();
			if (lineSpacingOrNull != null)
			{
				r = lineSpacingOrNull;
			}
			return r;
		}

		/// <summary>
		/// Entry point: elems may already hold content from earlier runs, and its last paragraph
		/// can be extended by this run.
		/// </summary>
		public static RSContentElems convertIsTextToRSContentElems(RSContentElems elems, SimplifiedHTMLText
			 r)
		{
			RSContentConverterHelper c = new RSContentConverterHelper(r);
			return c.convertIsText(elems, r);
		}

		public RSContentConverterHelper(SimplifiedHTMLText r)
		{
			this.par = setRSParStyle(r);
			this.parElems = RSParElems.EMPTY;
		}
    }
}
