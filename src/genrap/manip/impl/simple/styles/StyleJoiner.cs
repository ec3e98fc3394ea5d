/*
 * Computes the style that a run of document items share, such as paragraphs, table cells or grid
 * sections, by folding each item's font, margins, alignment, spacing, borders and backgrounds into
 * one result, property by property. Two parallel ManipStyle values are kept. set records the first
 * value seen for each property. ret keeps that value while every later value matches, and becomes
 * null once one differs. Callers construct a joiner, call the join methods once per item, then
 * read getResult, which fills in a fallback font and reconciles horizontal and text alignment.
 */
using System;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.intf.types;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.manip.impl.simple.styles
{

	public class StyleJoiner
	{
		/// <summary>
		/// Holds, per property, the value common to everything joined so far. Null means either
		/// nothing was joined yet or two joined values differed; set tells these apart. Once a
		/// property is null here while set has a value, every later join leaves it null.
		/// </summary>
		private ManipStyle ret;

		/// <summary>
		/// Records the first value joined for each property, and a non-null entry is what marks the
		/// property as already seen. A null input therefore leaves it unset, and the next call is
		/// treated as the first again. Vertical alignment uses vAlignTaken instead.
		/// </summary>
		private ManipStyle set;

		/// <summary>
		/// Font that getResult applies when no font name was ever recorded; when it is null, the
		/// joined font is returned as it stands.
		/// </summary>
		private readonly ManipFontStyle styleOrNull;

		/// <summary>
		/// Set by the first joinVAlign call, because there a null vertical alignment counts as a
		/// real value and so cannot mark the property as unseen in set.
		/// </summary>
		private bool vAlignTaken;

		public StyleJoiner(ManipFontStyle styleOrNull)
		{
			// Both styles start with empty font, border and margin objects rather than null ones,
			// so the join methods can call getFont, getBorder and getMargin and chain setters
			// without null checks.
			this.ret = ManipStyle.create(
				ManipFontStyle.create(null, null, null, null, null, null, null, null, null, null, null),
				ManipBorderStyle.create(null, null, null, null, null, null, null, null, null, null),
				null, null, null, null, ParMargin.create( null, null, null, null), null, null, null, null, null);

			this.set = ManipStyle.create(
				ManipFontStyle.create(null, null, null, null, null, null, null, null, null, null, null),
				ManipBorderStyle.create(null, null, null, null, null, null, null, null, null, null),
				null, null, null, null, ParMargin.create( null, null, null, null), null, null, null, null, null);

			this.styleOrNull = styleOrNull;
		}

		/// <summary>
		/// Call after all joins. Only the mismatch case below writes the cleared alignments back
		/// into ret; the two early returns hand back the result of setHAlign or setTextAlign
		/// without assigning it to ret.
		/// </summary>
		public virtual ManipStyle getResult()
		{
			this.joinFontIfNeeded();
			// When both alignments were joined they are kept only if they agree. If either is
			// mixed (null), the other is cleared too. If both have values that isSame finds
			// different, both are cleared. Example: HAlign left with TextAlign left stays; HAlign
			// left with TextAlign center clears both.
			if (this.set.tryGetHAlign() != null && this.set.tryGetTextAlign() != null)
			{
				RSTextAlign textAlign = this.ret.tryGetTextAlign();
				RSHAlign align = this.ret.tryGetHAlign();
				if (textAlign == null)
					return this.ret.setHAlign(null);
				if (align == null)
					return this.ret.setTextAlign(null);
				if (!this.isSame(textAlign, align))
				{
					this.ret = this.ret.setTextAlign(null);
					this.ret = this.ret.setHAlign(null);
				}
			}
			return this.ret;
		}

		/// <summary>
		/// When no font name was joined at all, the whole font in ret is replaced by styleOrNull,
		/// keeping only the background colour already joined into ret.
		/// </summary>
		private void joinFontIfNeeded()
		{
			if (this.set.getFont().tryGetFontName() == null)
			{
				ManipFontStyle style = this.styleOrNull;
				if (style != null)
				{
					ManipFontStyle font = this.ret.getFont();
					font = style.setBgColor(font.tryGetBgColor());
					this.ret = this.ret.setFont(font);
				}
			}
		}

		/// <summary>
		/// Maps the horizontal alignment to the matching text alignment (left, center or right) and
		/// compares it with eq. Any other horizontal alignment raises an internal error, so only
		/// those three kinds may reach here.
		/// </summary>
		private bool isSame(RSTextAlign textAlign, RSHAlign align)
		{
			RSTextAlign expected = RSTextAlign.createJustify();
			if (align.isLeft())
				expected = RSTextAlign.createLeft();
			else if (align.isCenter())
				expected = RSTextAlign.createCenter();
			else if (align.isRight())
				expected = RSTextAlign.createRight();
			else
				throw ManipErrors.internalError();
			return textAlign.eq(expected);
		}

		/// <summary>
		/// Shared rule of every private join...Style method: the first call stores the value in
		/// both set and ret. Later calls keep ret's value only while it equals the new one, and
		/// clear it on the first difference. Once ret is null nothing changes. Example: underlines
		/// A, A, B give A after two calls and null after the third.
		/// </summary>
		private void joinUnderlineStyle(Underline underline)
		{
			if (this.set.getFont().tryGetUnderline() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setUnderline(underline));
				this.ret = this.ret.setFont(this.ret.getFont().setUnderline(underline));
				return;
			}

			if (this.ret.getFont().tryGetUnderline() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setUnderline(
					!this.ret.getFont().tryGetUnderline().eq(underline) ? null : this.ret.getFont().tryGetUnderline()));
				return;
			}
		}

		private void joinSubStyle(SubSup sup)
		{
			if (this.set.getFont().tryGetSubSup() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setSubSup(sup));
				this.ret = this.ret.setFont(this.ret.getFont().setSubSup(sup));
				return;
			}

			if (this.ret.getFont().tryGetSubSup() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setSubSup(
					!this.ret.getFont().tryGetSubSup().eq(sup) ? null : this.ret.getFont().tryGetSubSup()));
				return;
			}
		}

		private void joinStrikeStyle(Strike strike)
		{
			if (this.set.getFont().tryGetStrike() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setStrike(strike));
				this.ret = this.ret.setFont(this.ret.getFont().setStrike(strike));
				return;
			}

			if (this.ret.getFont().tryGetStrike() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setStrike(
					!this.ret.getFont().tryGetStrike().eq(strike) ? null : this.ret.getFont().tryGetStrike()));
				return;
			}
		}

		private void joinShadeStyle(Shade shade)
		{
			if (this.set.getFont().tryGetShade() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setShade(shade));
				this.ret = this.ret.setFont(this.ret.getFont().setShade(shade));
				return;
			}

			if (this.ret.getFont().tryGetShade() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setShade(
					!this.ret.getFont().tryGetShade().eq(shade) ? null : this.ret.getFont().tryGetShade()));
				return;
			}
		}

		private void joinBgColorStyle(Color color)
		{
			if (this.set.getFont().tryGetBgColor() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setBgColor(color));
				this.ret = this.ret.setFont(this.ret.getFont().setBgColor(color));
				return;
			}

			if (this.ret.getFont().tryGetBgColor() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setBgColor(
					!this.ret.getFont().tryGetBgColor().eq(color) ? null : this.ret.getFont().tryGetBgColor()));
				return;
			}
		}

		private void joinColorStyle(Color color)
		{
			if (this.set.getFont().tryGetColor() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setColor(color));
				this.ret = this.ret.setFont(this.ret.getFont().setColor(color));
				return;
			}
			if (this.ret.getFont().tryGetColor() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setColor(
					!this.ret.getFont().tryGetColor().eq(color) ? null : this.ret.getFont().tryGetColor()));
				return;
			}
		}

		/// <summary>
		/// Bold and italic are boxed into java.lang.Boolean to fit the nullable slots of
		/// ManipFontStyle. Each attribute is joined independently, so the call order here does not
		/// change the result.
		/// </summary>
		public virtual void joinFontStyle(RSFont font)
		{
			this.joinBgColorStyle(font.getBgColor());
			this.joinBoldStyle(new java.lang.Boolean(font.getBold()));
			this.joinColorStyle(font.getColor());
			this.joinFontNameStyle(font.getFontName());
			this.joinFontSizeStyle(font.getFontSize());
			this.joinDensityStyle(font.getDensity());
			this.joinItalicStyle(new java.lang.Boolean(font.getItalic()));
			this.joinStrikeStyle(font.getStrike());
			this.joinSubStyle(font.getSubSup());
			this.joinUnderlineStyle(font.getUnderline());
			this.joinShadeStyle(font.getShade());
		}

		/// <summary>
		/// Applies the shared rule to each of the four sides separately, through tryGetMargin, so
		/// lengths match when LengthHelper.cmp reports zero. Both margins are written back once at
		/// the end.
		/// </summary>
		public virtual void joinMargin(RSMargin margin)
		{
			ParMargin rret = this.set.getMargin();
			ParMargin mret = this.ret.getMargin();
			if (rret.tryGetLeft() == null)
			{
				rret = rret.setLeft(margin.getLeft());
				mret = mret.setLeft(margin.getLeft());
			}
			else
			{
				if (mret.tryGetLeft() != null)
					mret = mret.setLeft(this.tryGetMargin(mret.tryGetLeft(), margin.getLeft()));
			}
			if (rret.tryGetRight() == null)
			{
				rret = rret.setRight(margin.getRight());
				mret = mret.setRight(margin.getRight());
			}
			else
			{
				if (mret.tryGetRight() != null)
					mret = mret.setRight(this.tryGetMargin(mret.tryGetRight(), margin.getRight()));
			}
			if (rret.tryGetTop() == null)
			{
				rret = rret.setTop(margin.getTop());
				mret = mret.setTop(margin.getTop());
			}
			else
			{
				if (mret.tryGetTop() != null)
					mret = mret.setTop(this.tryGetMargin(mret.tryGetTop(), margin.getTop()));
			}
			if (rret.tryGetBottom() == null)
			{
				rret = rret.setBottom(margin.getBottom());
				mret = mret.setBottom(margin.getBottom());
			}
			else
			{
				if (mret.tryGetBottom() != null)
					mret = mret.setBottom(this.tryGetMargin(mret.tryGetBottom(), margin.getBottom()));
			}
			this.set = this.set.setMargin(rret);
			this.ret = this.ret.setMargin(mret);
		}

		/// <summary>
		/// Returns the current common length only when both are present and compare equal, else
		/// null. A matching pair keeps the common value; a null on either side yields null.
		/// </summary>
		private Length tryGetMargin(Length mretOrNull, Length marginOrNull)
		{
			Length res;
			if (mretOrNull != null && marginOrNull != null && LengthHelper.cmp(mretOrNull, marginOrNull) == 0)
				res = mretOrNull;
			else
				res = null;
			return res;
		}

		/// <summary>
		/// Line spacing follows the shared rule, comparing with eq; joinIndentation below works the
		/// same way.
		/// </summary>
		public virtual void joinSpacing(RSLineSpacing lineSpacing)
		{
			RSLineSpacing rretOrNull = this.set.tryGetLineSpacing();
			RSLineSpacing mretOrNull = this.ret.tryGetLineSpacing();
			if (rretOrNull == null)
			{
				this.set = this.set.setLineSpacing(lineSpacing);
				this.ret = this.ret.setLineSpacing(lineSpacing);
			}
			else
			{
				if (mretOrNull != null)
					this.ret = this.ret.setLineSpacing(!mretOrNull.eq(lineSpacing) ? null : mretOrNull);
			}
		}

		public virtual void joinIndentation(RSTextIndent textIndent)
		{
			RSTextIndent rretOrNull = this.set.tryGetIndentation();
			RSTextIndent mretOrNull = this.ret.tryGetIndentation();
			if (rretOrNull == null)
			{
				this.set = this.set.setIndentation(textIndent);
				this.ret = this.ret.setIndentation(textIndent);
			}
			else
			{
				if (mretOrNull != null)
					this.ret = this.ret.setIndentation(!mretOrNull.eq(textIndent) ? null : mretOrNull);
			}
		}

		/// <summary>
		/// Horizontal alignment follows the shared rule; getResult later checks it against the
		/// joined text alignment.
		/// </summary>
		public virtual void joinHAlign(RSHAlign align)
		{
			if (this.set.tryGetHAlign() == null)
			{
				this.set = this.set.setHAlign(align);
				this.ret = this.ret.setHAlign(align);
				return;
			}
			if (this.ret.tryGetHAlign() != null)
			{
				this.ret = this.ret.setHAlign(!this.ret.tryGetHAlign().eq(align) ? null : this.ret.tryGetHAlign());
				return;
			}
		}

		/// <summary>
		/// Unlike the other joins, null counts as a value here. The first call stores whatever it
		/// gets, even null, and a later null clears a common alignment. Example: top then null
		/// gives null; a first null leaves ret null for good.
		/// </summary>
		public virtual void joinVAlign(RSVAlign alignOrNull)
		{
			if (!this.vAlignTaken)
			{
				this.vAlignTaken = true;
				this.set = this.set.setVAlign(alignOrNull);
				this.ret = this.ret.setVAlign(alignOrNull);
			}
			else
			{
				RSVAlign getVAlignRet = this.ret.tryGetVAlign();
				if (getVAlignRet != null)
				{
					if (alignOrNull == null)
						this.ret = this.ret.setVAlign(null);
					else
						this.ret = this.ret.setVAlign(!getVAlignRet.eq(alignOrNull) ? null : getVAlignRet);
				}
			}
		}

		/// <summary>
		/// Text alignment follows the shared rule; getResult reconciles it with the horizontal
		/// alignment.
		/// </summary>
		public virtual void joinTextAlign(RSTextAlign align)
		{
			if (this.set.tryGetTextAlign() == null)
			{
				this.set = this.set.setTextAlign(align);
				this.ret = this.ret.setTextAlign(align);
				return;
			}
			if (this.ret.tryGetTextAlign() != null)
			{
				this.ret = this.ret.setTextAlign(!this.ret.tryGetTextAlign().eq(align) ? null : this.ret.tryGetTextAlign());
				return;
			}
		}

		/// <summary>
		/// Direction follows the shared rule, comparing with eq.
		/// </summary>
		public virtual void joinDirection(RSDirection direction)
		{
			if (this.set.tryGetDirection() == null)
			{
				this.set = this.set.setDirection(direction);
				this.ret = this.ret.setDirection(direction);
			}
			else
			{
				if (this.ret.tryGetDirection() != null)
				{
					RSDirection d = this.ret.tryGetDirection();
					this.ret = this.ret.setDirection(d == null || !d.eq(direction) ? null : d);
				}
			}
		}

		/// <summary>
		/// Transparent matches only transparent; when color1 is transparent, the kind of color2 is
		/// not checked. Two concrete colours are compared by their strings after lower-casing, so
		/// "ABC" and "abc" match. A concrete colour against an unknown kind, or an unknown first
		/// kind, raises the error from Err.errM.
		/// </summary>
		public virtual bool compareColors(Color color1, Color color2)
		{
			bool res;
			if (color1.isTransparent())
			{
				res = color2.isTransparent();
				return res;
			}
   
			if (color1.isColor())
			{
				if (color2.isTransparent())
				{
					res = false;
					return res;
				}
				if (color2.isColor())
				{
					res = com.ms.vjsharp.lang.StringImpl.equals(com.ms.vjsharp.lang.StringImpl.toLowerCase(color1.asColor()), com.ms.vjsharp.lang.StringImpl.toLowerCase(color2.asColor()));
					return res;
				}
				throw ocean.common.Err.errM(color2);
			}
      
			throw ocean.common.Err.errM(color1);
		}

		/// <summary>
		/// A solid or gradient first style never matches a different kind. Solid fills compare
		/// their colours with compareColors. Gradients must match on both end colours, each wrapped
		/// with Color.createColor. An image background is decided by eq alone, whatever style2 is.
		/// An unknown kind raises Err.errM.
		/// </summary>
		public virtual bool compareBackgroundStyles(BackgroundStyle style1, BackgroundStyle style2)
		{
			bool res;
			if (style1.isSolidFill())
			{
				if (style2.isSolidFill())
				{
					res = this.compareColors(style1.asSolidFill(), style2.asSolidFill());
					return res;
				}
				if (style2.isGradientFill())
				{
					res = false;
					return res;
				}
				if (style2.isImageBackground())
				{
					res = false;
					return res;
				}
				throw ocean.common.Err.errM(style2);
			}
			if (style1.isGradientFill())
			{
				if (style2.isSolidFill())
				{
					res = false;
					return res;
				}
				if (style2.isGradientFill())
				{
					Gradient g1 = style1.asGradientFill();
					Gradient g2 = style2.asGradientFill();
					res = this.compareColors(Color.createColor(g1.getColor1()), Color.createColor(g2.getColor1())) && this.compareColors(Color.createColor(g1.getColor2()), Color.createColor(g2.getColor2()));
					return res;
				}
				if (style2.isImageBackground())
				{
					res = false;
					return res;
				}
				throw ocean.common.Err.errM(style2);
			}
			if (style1.isImageBackground())
			{
				res = style1.eq(style2);
				return res;
			}
			throw ocean.common.Err.errM(style1);
		}

		/// <summary>
		/// Uses compareBackgroundStyles rather than eq, so colour strings differing only in case
		/// still count as the same background.
		/// </summary>
		public virtual void joinBackgroundStyle(BackgroundStyle style)
		{
			if (this.set.tryGetBackgroundStyle() == null)
			{
				this.set = this.set.setBackgroundStyle(style);
				this.ret = this.ret.setBackgroundStyle(style);
			}
			else
			{
				BackgroundStyle rretOrNull = this.ret.tryGetBackgroundStyle();
				if (rretOrNull != null)
					this.ret = this.ret.setBackgroundStyle(!this.compareBackgroundStyles(rretOrNull, style) ? null : rretOrNull);
			}
		}

		/// <summary>
		/// Font size is compared with eq, whereas margins use LengthHelper.cmp.
		/// </summary>
		private void joinFontSizeStyle(Length length)
		{
			if (this.set.getFont().tryGetFontSize() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setFontSize(length));
				this.ret = this.ret.setFont(this.ret.getFont().setFontSize(length));
				return;
			}

			if (this.ret.getFont().tryGetFontSize() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setFontSize(
					!this.ret.getFont().tryGetFontSize().eq(length) ? null : this.ret.getFont().tryGetFontSize()));
				return;
			}
		}

		/// <summary>
		/// Density follows the shared rule; the value read first is ignored when this turns out to
		/// be the first call.
		/// </summary>
		private void joinDensityStyle(Length length)
		{
			Length heightStyleRet = this.ret.getFont().tryGetDensity();
			if (this.set.getFont().tryGetDensity() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setDensity(length));
				this.ret = this.ret.setFont(this.ret.getFont().setDensity(length));
				return;
			}
			if (heightStyleRet != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setDensity(
					!heightStyleRet.eq(length) ? null : heightStyleRet));
				return;
			}
		}

		/// <summary>
		/// Compares the unboxed values, so two separate Boolean objects holding the same value
		/// match.
		/// </summary>
		private void joinBoldStyle(java.lang.Boolean bold)
		{
			if (this.set.getFont().tryGetBold() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setBold(bold));
				this.ret = this.ret.setFont(this.ret.getFont().setBold(bold));
				return;
			}

			if (this.ret.getFont().tryGetBold() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setBold(
					this.ret.getFont().tryGetBold().booleanValue() != bold.booleanValue() ? null : this.ret.getFont().tryGetBold()));
				return;
			}
		}

		private void joinItalicStyle(java.lang.Boolean italic)
		{
			if (this.set.getFont().tryGetItalic() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setItalic(italic));
				this.ret = this.ret.setFont(this.ret.getFont().setItalic(italic));
				return;
			}
			if (this.ret.getFont().tryGetItalic() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setItalic(
					this.ret.getFont().tryGetItalic().booleanValue() != italic.booleanValue() ? null : this.ret.getFont().tryGetItalic()));
				return;
			}
		}

		/// <summary>
		/// Whether any name is recorded here decides whether getResult substitutes styleOrNull for
		/// the whole font.
		/// </summary>
		private void joinFontNameStyle(string name)
		{
			if (this.set.getFont().tryGetFontName() == null)
			{
				this.set = this.set.setFont(this.set.getFont().setFontName(name));
				this.ret = this.ret.setFont(this.ret.getFont().setFontName(name));
				return;
			}

			if (this.ret.getFont().tryGetFontName() != null)
			{
				this.ret = this.ret.setFont(this.ret.getFont().setFontName(
					!com.ms.vjsharp.lang.StringImpl.equals(this.ret.getFont().tryGetFontName(), name) ? null : this.ret.getFont().tryGetFontName()));
			}
		}

		/// <summary>
		/// Joins a background colour on its own, by the same rule joinFontStyle uses for it.
		/// </summary>
		public virtual void joinBgColor(Color color)
		{
			this.joinBgColorStyle(color);
		}


		/// <summary>
		/// Joins each side of a paragraph border into the matching side of the border style.
		/// </summary>
		public virtual void joinParBorder(RSParBorder border)
		{
			this.joinTop(border.getTop());
			this.joinRight(border.getRight());
			this.joinLeft(border.getLeft());
			this.joinBottom(border.getBottom());
		}

		/// <summary>
		/// Border sides compare through isLineEquals, so only line style and thickness (by
		/// LengthHelper.cmp) decide a match.
		/// </summary>
		private void joinTop(RSBorderLine line)
		{
			if (this.set.getBorder().tryGetTop() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setTop(line));
				this.ret = this.ret.setBorder(this.ret.getBorder().setTop(line));
				return;
			}
			if (this.ret.getBorder().tryGetTop() != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setTop(
					!this.isLineEquals(this.ret.getBorder().tryGetTop(), line) ? null : this.ret.getBorder().tryGetTop()));
				return;
			}
		}

		private void joinBottom(RSBorderLine line)
		{
			if (this.set.getBorder().tryGetBottom() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setBottom(line));
				this.ret = this.ret.setBorder(this.ret.getBorder().setBottom(line));
				return;
			}
			if (this.ret.getBorder().tryGetBottom() != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setBottom(
					!this.isLineEquals(this.ret.getBorder().tryGetBottom(), line) ? null : this.ret.getBorder().tryGetBottom()));
				return;
			}
		}

		private void joinLeft(RSBorderLine line)
		{
			if (this.set.getBorder().tryGetLeft() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setLeft(line));
				this.ret = this.ret.setBorder(this.ret.getBorder().setLeft(line));
				return;
			}

			if (this.ret.getBorder().tryGetLeft() != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setLeft(
					!this.isLineEquals(this.ret.getBorder().tryGetLeft(), line) ? null : this.ret.getBorder().tryGetLeft()));
				return;
			}
		}


		private void joinRight(RSBorderLine line)
		{
			if (this.set.getBorder().tryGetRight() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setRight(line));
				this.ret = this.ret.setBorder(this.ret.getBorder().setRight(line));
				return;
			}
			if (this.ret.getBorder().tryGetRight() != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setRight(
					!this.isLineEquals(this.ret.getBorder().tryGetRight(), line) ? null : this.ret.getBorder().tryGetRight()));
				return;
			}
		}

		/// <summary>
		/// Horizontal and vertical collect the inner lines of a multi-row or multi-column
		/// selection, apart from its outer edges; only joinTableBorders and the grid helpers feed
		/// them.
		/// </summary>
		private void joinHorizontal(RSBorderLine line)
		{
			if (this.set.getBorder().tryGetHorizontal() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setHorizontal(line));
				this.ret = this.ret.setBorder(this.ret.getBorder().setHorizontal(line));
				return;
			}
			if (this.ret.getBorder().tryGetHorizontal() != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setHorizontal(
					!this.isLineEquals(this.ret.getBorder().tryGetHorizontal(), line) ? null : this.ret.getBorder().tryGetHorizontal()));
				return;
			}
		}

		private void joinVertical(RSBorderLine line)
		{
			if (this.set.getBorder().tryGetVertical() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setVertical(line));
				this.ret = this.ret.setBorder(this.ret.getBorder().setVertical(line));
				return;
			}
			if (this.ret.getBorder().tryGetVertical() != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setVertical(
					!this.isLineEquals(this.ret.getBorder().tryGetVertical(), line) ? null : this.ret.getBorder().tryGetVertical()));
				return;
			}
		}

		/// <summary>
		/// Visits every cell position and, for cells inside the selection, joins the lines along
		/// each cell's edges. horizontal.get(r) is the line above row r, so a cell at row r
		/// spanning rowSpan rows has its bottom line at r + rowSpan; vertical works likewise by
		/// column. Edges on the selection's boundary go to top, bottom, left or right; the rest go
		/// to horizontal or vertical. A line shared by two selected cells is joined twice, which
		/// cannot change the result since it equals itself.
		/// </summary>
		public virtual void joinTableBorders(RSTable table, RSBorderLinesArray horizontal, RSBorderLinesArray vertical, RSTableSelPtrs rect)
		{
			for (int row = 0; row < table.getRows().size(); row++)
			{
				for (int col = 0; col < table.getCols().size(); col++)
				{
					if (SelectionHelper.inSelection(rect, row, col, table))
					{
						RSTableCell cell = TableCellHelper.asCell(table.getRows().get(row).getCells().get(col));
						int columnSpan = cell.getColspan();
						int rowSpan = cell.getRowspan();
						// Example: a selection over rows 2 to 4 and a cell at row 3 with rowSpan
						// 2. Row 3 is past the first row, so horizontal row 3 is an inner line.
						// Since 3 + 2 equals 4 + 1, horizontal row 5 is the bottom.
						for (int h = col; h < col + columnSpan; h++)
						{
							if (row == rect.getBegin().getRow())
								this.joinTop(horizontal.get(row).get(h));
							if (row > rect.getBegin().getRow())
								this.joinHorizontal(horizontal.get(row).get(h));
							if (row + rowSpan == rect.getEnd().getRow() + 1)
								this.joinBottom(horizontal.get(row + rowSpan).get(h));
							if (row + rowSpan < rect.getEnd().getRow() + 1)
								this.joinHorizontal(horizontal.get(row + rowSpan).get(h));
						}
						// The same decisions for columns: vertical.get(w).get(col) is the line
						// left of the cell in row w, and col + columnSpan is the line on its
						// right.
						for (int w = row; w < row + rowSpan; w++)
						{
							if (col == rect.getBegin().getCol())
								this.joinLeft(vertical.get(w).get(col));
							if (col > rect.getBegin().getCol())
								this.joinVertical(vertical.get(w).get(col));
							if (col + columnSpan == rect.getEnd().getCol() + 1)
								this.joinRight(vertical.get(w).get(col + columnSpan));
							if (col + columnSpan < rect.getEnd().getCol() + 1)
								this.joinVertical(vertical.get(w).get(col + columnSpan));
						}
					}
				}
			}
		}

		/// <summary>
		/// Tab positions are never cleared on mismatch. The first array is kept as the first
		/// paragraph's tab positions, with the equal-in-all flag true. The flag turns false the
		/// first time a later array differs per HTabPosHelper.equal, and never turns back.
		/// </summary>
		public virtual void joinHTabPos(RSHTabPosArray arr)
		{
			if (this.set.tryGetHTabPos() == null)
			{
				this.set = this.set.setHTabPos(RSHTabPosStyle.create(arr, true));
				this.ret = this.ret.setHTabPos(RSHTabPosStyle.create(arr, true));
				return;
			}
			if (this.ret.tryGetHTabPos().getEqualInAllPar())
			{
				RSHTabPosArray firstParTabPos = this.ret.tryGetHTabPos().getFirstParTabPos();
				if (!HTabPosHelper.equal(firstParTabPos, arr))
				{
					this.ret = this.ret.setHTabPos(this.ret.tryGetHTabPos().setEqualInAllPar(false));
					return;
				}
			}
		}

		/// <summary>
		/// The border-thickness flag follows the shared rule, comparing plain bool values.
		/// </summary>
		public virtual void joinAddBorderThickness(bool addBThickness)
		{
			java.lang.Boolean tryGetAddBorderThicknessRet = this.ret.getBorder().tryGetAddBorderThickness();
			if (this.set.getBorder().tryGetAddBorderThickness() == null)
			{
				this.set = this.set.setBorder(this.set.getBorder().setAddBorderThickness(new java.lang.Boolean(addBThickness)));
				this.ret = this.ret.setBorder(this.ret.getBorder().setAddBorderThickness(new java.lang.Boolean(addBThickness)));
				return;
			}
			if (tryGetAddBorderThicknessRet != null)
			{
				this.ret = this.ret.setBorder(this.ret.getBorder().setAddBorderThickness(
					tryGetAddBorderThicknessRet.booleanValue() != addBThickness ? null : tryGetAddBorderThicknessRet));
				return;
			}
		}

		/// <summary>
		/// Sections run top to bottom: 1 normal header, 2 page header, 3 detail, 4 page footer, 5
		/// normal footer. Each flag says whether that section is in the selection, and colB to colE
		/// is the inclusive column range. isFirst and isLast pick each section's outer top and
		/// bottom edges. isBetween picks lines between selected sections. Vertical lines come from
		/// each selected section's own vertical borders.
		/// </summary>
		public virtual void joinGridBorders(RSGrid grid, int colB, int colE, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
		{
			if (isHead)
				this.joinVerticalGridBorders(colB, colE, grid.tryGetNormalHeader().getVertBorders());
			if (this.isFirst(1, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinTopGridBorders(colB, colE, grid.tryGetNormalHeader().getHorizBorders());
			// With the header as the last selected section, its bottom edge is the page header's
			// horizontal line when a page header is selected or always present, otherwise the
			// grid's top border.
			if (this.isLast(1, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				if (isPageHead)
					this.joinBottomGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
				else if (grid.tryGetPageHeader() != null && grid.tryGetPageHeader().getAlways())
					this.joinBottomGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
				else
					this.joinBottomGridBorders(colB, colE, grid.getBorder().getTop());
			if (isPageHead && this.isBetween(1.5, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinHorizontalGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
			if (isPageHead)
				this.joinVerticalGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getVertBorders());
			if (this.isFirst(2, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinTopGridBorders(colB, colE, grid.tryGetPageHeader().getHeader().getHorizBorders());
			if (this.isLast(2, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinBottomGridBorders(colB, colE, grid.getBorder().getTop());
			if (isDetail && this.isBetween(2.5, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinHorizontalGridBorders(colB, colE, grid.getBorder().getTop());
			if (isDetail)
				this.joinVerticalGridBorders(colB, colE, grid.getBorder().getVertical());
			if (this.isFirst(3, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinTopGridBorders(colB, colE, grid.getBorder().getTop());
			if (this.isLast(3, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinBottomGridBorders(colB, colE, grid.getBorder().getBottom());
			// Lines between detail rows come from the grid's middle border and are inner lines
			// whenever the detail section is selected.
			if (isDetail)
				this.joinHorizontalGridBorders(colB, colE, grid.getBorder().getMiddle());
			if (isDetail && this.isBetween(3.5, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinHorizontalGridBorders(colB, colE, grid.getBorder().getBottom());
			if (isPageFoot)
				this.joinVerticalGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getVertBorders());
			if (this.isFirst(4, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinTopGridBorders(colB, colE, grid.getBorder().getBottom());
			if (this.isLast(4, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinBottomGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
			if (isPageFoot && this.isBetween(4.5, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinHorizontalGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
			if (isFoot)
				this.joinVerticalGridBorders(colB, colE, grid.tryGetNormalFooter().getVertBorders());
			// Mirrors the header case: the footer's top edge is the page footer's line when one is
			// selected or always present, otherwise the grid's bottom border.
			if (this.isFirst(5, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				if (isPageFoot)
					this.joinTopGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
				else if (grid.tryGetPageFooter() != null && grid.tryGetPageFooter().getAlways())
					this.joinTopGridBorders(colB, colE, grid.tryGetPageFooter().getHeader().getHorizBorders());
				else
					this.joinTopGridBorders(colB, colE, grid.getBorder().getBottom());
			if (this.isLast(5, isHead, isPageHead, isDetail, isPageFoot, isFoot))
				this.joinBottomGridBorders(colB, colE, grid.tryGetNormalFooter().getHorizBorders());
		}

		/// <summary>
		/// d is a half-step naming the boundary between section floor(d) and the next. The result
		/// is true when some section above that boundary and some section below it are both
		/// selected. Example: isBetween(2.5) is true for header plus detail even without the page
		/// header. A whole number or a value outside 1 to 5 raises an internal error.
		/// </summary>
		private bool isBetween(double d, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
		{
			bool res;
			if (1 < d && d < 2)
			{
				res = (isHead && (isPageHead || isDetail || isPageFoot || isFoot));
				return res;
			}
			else if (2 < d && d < 3)
			{
				res = ((isHead || isPageHead) && (isDetail || isPageFoot || isFoot));
				return res;
			}
			else if (3 < d && d < 4)
			{
				res = ((isHead || isPageHead || isDetail) && (isPageFoot || isFoot));
				return res;
			}
			else if (4 < d && d < 5)
			{
				res = ((isHead || isPageHead || isDetail || isPageFoot) && isFoot);
				return res;
			}
			else
				throw ManipErrors.internalError();
		}

		/// <summary>
		/// True when section i is selected and no section above it is, so its top edge is the
		/// selection's top; other values of i raise an internal error.
		/// </summary>
		private bool isFirst(int i, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
		{
			bool res;
			if (i == 1)
			{
				res = (isHead);
				return res;
			}

			if (i == 2)
			{
				res = (!isHead && isPageHead);
				return res;
			}

			if (i == 3)
			{
				res = (!isHead && !isPageHead && isDetail);
				return res;
			}

			if (i == 4)
			{
				res = (!isHead && !isPageHead && !isDetail && isPageFoot);
				return res;
			}

			if (i == 5)
			{
				res = (!isHead && !isPageHead && !isDetail && !isPageFoot && isFoot);
				return res;
			}
			else
				throw ManipErrors.internalError();
		}

		/// <summary>
		/// True when section i is selected and no section below it is. Example: isLast(3) with
		/// detail and page footer selected is false.
		/// </summary>
		private bool isLast(int i, bool isHead, bool isPageHead, bool isDetail, bool isPageFoot, bool isFoot)
		{
			bool res;
			if (i == 1)
			{
				res = (isHead && !isPageHead && !isDetail && !isPageFoot && !isFoot);
				return res;
			}

			if (i == 2)
			{
				res = (isPageHead && !isDetail && !isPageFoot && !isFoot);
				return res;
			}

			if (i == 3)
			{
				res = (isDetail && !isPageFoot && !isFoot);
				return res;
			}

			if (i == 4)
			{
				res = (isPageFoot && !isFoot);
				return res;
			}

			if (i == 5)
			{
				res = (isFoot);
				return res;
			}
			else
				throw ManipErrors.internalError();
		}

	    private void joinTopGridBorders(int colB, int colE, RSBorderLines borders)
		{
			for (int i = colB; i <= colE; i++)
				this.joinTop(borders.get(i));
		}

		private void joinBottomGridBorders(int colB, int colE, RSBorderLines borders)
		{
			for (int i = colB; i <= colE; i++)
				this.joinBottom(borders.get(i));
		}

		private void joinHorizontalGridBorders(int colB, int colE, RSBorderLines borders)
		{
			for (int i = colB; i <= colE; i++)
				this.joinHorizontal(borders.get(i));
		}

		/// <summary>
		/// Example: colB 1 and colE 3 take left from index 1, right from index 4, and inner
		/// verticals from 2 and 3. A single column (colB equal to colE) joins no inner vertical.
		/// </summary>
		private void joinVerticalGridBorders(int colB, int colE, RSBorderLines borders)
		{
			this.joinLeft(borders.get(colB));
			this.joinRight(borders.get(colE + 1));
			for (int i = colB + 1; i < colE + 1; i++)
				this.joinVertical(borders.get(i));
		}

		/// <summary>
		/// A null first argument gives false; otherwise line style must match by eq and thickness
		/// by LengthHelper.cmp.
		/// </summary>
		private bool isLineEquals(RSBorderLine lineOrNull, RSBorderLine line)
		{
			bool res;
			if (lineOrNull != null && lineOrNull.getLineStyle().eq(line.getLineStyle()) && LengthHelper.cmp(lineOrNull.getThickness(), line.getThickness()) == 0)
				res = true;
			else
				res = false;
			return res;
		}

	    /// <summary>
	    /// Cell margins compare as a whole with eq. On a match ret takes the newly passed margin,
	    /// which eq treats as equal to the previous one. A mismatch or an already mixed margin
	    /// leaves null.
	    /// </summary>
	    public virtual void joinCellMargin(RSMargin margin)
		{
			if (this.set.tryGetCellMargin() == null)
			{
				this.set = this.set.setCellMargin(margin);
				this.ret = this.ret.setCellMargin(margin);
				return;
			}
			RSMargin getCellMarginStyleRet = this.ret.tryGetCellMargin();
			if (getCellMarginStyleRet != null && getCellMarginStyleRet.eq(margin))
			{
				this.ret = this.ret.setCellMargin(margin);
				return;
			}
			else
				this.ret = this.ret.setCellMargin(null);
		}

	}
}
