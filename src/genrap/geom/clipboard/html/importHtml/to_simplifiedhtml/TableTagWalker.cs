/*
 * Turns a parsed HTML TABLE or lone TR tag into a simplified-HTML node holding one table element
 * made of a table style, column groups and rows of cells. walkTable is the public entry: it
 * resolves the table style, then getTableRows visits TR, TBODY, THEAD and TFOOT children, and each
 * row is built from its TD and TH tags, whose content goes to TextTagWalker. Every level resolves
 * its style in the same order: start from a mostly empty style, apply the lowercased HTML
 * attributes, pass the result to a CSS helper, then fill any property still null from the
 * enclosing level. Text styling travels down inside the Context's TableContext, into which
 * walkTextStyleInTableTag merges each visited tag's style. The code always keeps the value
 * returned by set... and add calls, and any new step must do the same.
 */
using System;

/**
 * Walk table into simplified html
 *
 */
namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	/// <summary>
	/// Holds only static helpers and no state; walkTable is the one public method and everything
	/// else is reached from it.
	/// </summary>
	public class TableTagWalker
	{
		public TableTagWalker()
		{
		}
		/// <summary>
		/// Resolves the style of the outermost TABLE tag. Attributes are folded in order through
		/// setTableStyle, so a property given twice takes the later value; TableCSSHelper then
		/// receives that result; last, mapTableStyle fills whatever is still null from the
		/// TableContext in c. Example with no CSS: border=2 inside a context whose table style is
		/// centered gives a 2pt border and centered alignment.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle getTableStyle(genrap.convertschema.Tag tag, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context c, genrap.convertschema.Resources resources)
		{
			genrap.convertschema.Attrs attrs = tag.getAttrs();
			int attrLength = attrs.size();
			// Only the background starts set; the other slots start null so the inheritance step
			// can tell which properties this tag left open.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle.create(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, null, null, null);
			for (int i = 0; i < attrLength; i++)
			{
				// Names and values are lowercased first, so BGCOLOR="Red" is handled as bgcolor
				// with value red; setTableStyle compares against lowercase literals only.
				vTableStyle = setTableStyle(vTableStyle, com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getName()), com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getValue()));
			}
			// CSS runs after the attribute pass and is handed its result.
			vTableStyle = TableCSSHelper.setTableCSS(vTableStyle, tag, resources);
            // Inheritance runs last and touches only null properties, so nothing set by attributes
            // or CSS is overwritten.
            vTableStyle = mapTableStyle(vTableStyle, c);
			return vTableStyle;
		}

        /// <summary>
        /// Same pipeline as the Context overload, but gaps are filled from the enclosing style vs.
        /// It is used for TR, TBODY, THEAD and TFOOT, so a TR inside a TBODY inherits from the
        /// TBODY's resolved style, which already inherited from the TABLE.
        /// </summary>
        private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle getTableStyle(genrap.convertschema.Tag tag, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vs, genrap.convertschema.Resources resources)
        {
            genrap.convertschema.Attrs attrs = tag.getAttrs();
            int attrLength = attrs.size();
            genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle.create(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, null, null, null);
            for (int i = 0; i < attrLength; i++)
            {
                vTableStyle = setTableStyle(vTableStyle, com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getName()), com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getValue()));
            }
            vTableStyle = TableCSSHelper.setTableCSS(vTableStyle, tag, resources);
            vTableStyle = mapTableStyle(vTableStyle, vs);
            return vTableStyle;
        }

		/// <summary>
		/// Fills null properties of vTableStyle from the parent style vs. Background counts as
		/// missing only when no concrete background is set, and then the parent's whole background
		/// style replaces the own one. Width is never copied, so a child level keeps a null width
		/// unless its own attribute or CSS sets one.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle mapTableStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vs)
        {
            if (vTableStyle.getBgStyle().tryGetBackground() == null)
            {
                vTableStyle = vTableStyle.setBgStyle(vs.getBgStyle());
            }
            if (vTableStyle.tryGetBorder() == null)
            {
                vTableStyle = vTableStyle.setBorder(vs.tryGetBorder());
            }
            if (vTableStyle.tryGetHAlign() == null)
            {
                vTableStyle = vTableStyle.setHAlign(vs.tryGetHAlign());
            }
            if (vTableStyle.tryGetIndent() == null)
            {
                vTableStyle = vTableStyle.setIndent(vs.tryGetIndent());
            }
            // A border the tag defined itself may still lack color, style or width; those parts
            // are filled one at a time from the parent border. Example: the parent border is 1pt
            // wide and the child only has bordercolor=red, so the child ends with a red, 1pt
            // border.
            genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle vBorderStyle = vTableStyle.tryGetBorder();
            if (vBorderStyle != null)
            {
                genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetBorder = vs.tryGetBorder();
                if (tryGetBorder != null)
                {
                    if (vBorderStyle.tryGetColor() == null)
                    {
                        vBorderStyle = vBorderStyle.setColor(tryGetBorder.tryGetColor());
                    }
                    if (vBorderStyle.tryGetStyle() == null)
                    {
                        vBorderStyle = vBorderStyle.setStyle(tryGetBorder.tryGetStyle());
                    }
                    if (vBorderStyle.tryGetWidth() == null)
                    {
                        vBorderStyle = vBorderStyle.setWidth(tryGetBorder.tryGetWidth());
                    }
                    // Written back only when the parent has a border; otherwise the tag's own
                    // partial border is kept unchanged.
                    vTableStyle = vTableStyle.setBorder(vBorderStyle);
                }
            }
            return vTableStyle;
        }

		/// <summary>
		/// Context version of the inheritance step, with the same rules and the context's
		/// TableContext as parent. If the context has no TableContext, the style comes back
		/// unchanged. From walkTable this never happens, because walkTextStyleInTableTag has just
		/// set one.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle mapTableStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context c)
		{
			genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext tableStyle = c.tryGetTableStyle();
			if (tableStyle != null)
			{
				if (vTableStyle.getBgStyle().tryGetBackground() == null)
				{
					vTableStyle = vTableStyle.setBgStyle(tableStyle.getBgStyle());
				}
				if (vTableStyle.tryGetBorder() == null)
				{
					vTableStyle = vTableStyle.setBorder(tableStyle.tryGetBorder());
				}
				if (vTableStyle.tryGetHAlign() == null)
				{
					vTableStyle = vTableStyle.setHAlign(tableStyle.tryGetHAlign());
				}
				if (vTableStyle.tryGetIndent() == null)
				{
					vTableStyle = vTableStyle.setIndent(tableStyle.tryGetIndent());
				}
				genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle vBorderStyle = vTableStyle.tryGetBorder();
				if (vBorderStyle != null)
				{
					genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetBorder = tableStyle.tryGetBorder();
					if (tryGetBorder != null)
					{
						if (vBorderStyle.tryGetColor() == null)
						{
							vBorderStyle = vBorderStyle.setColor(tryGetBorder.tryGetColor());
						}
						if (vBorderStyle.tryGetStyle() == null)
						{
							vBorderStyle = vBorderStyle.setStyle(tryGetBorder.tryGetStyle());
						}
						if (vBorderStyle.tryGetWidth() == null)
						{
							vBorderStyle = vBorderStyle.setWidth(tryGetBorder.tryGetWidth());
						}
						vTableStyle = vTableStyle.setBorder(vBorderStyle);
					}
				}
			}
			return vTableStyle;
		}

		/// <summary>
		/// Applies one lowercased attribute to a table-level style and returns the result. Names
		/// other than align, bgcolor, bordercolor, border and width leave the style as it was.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle setTableStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, string name, string value)
		{
			// Edits build on the current border, so bordercolor and border combine across separate
			// calls. A fresh empty border is used only when none exists yet.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle borderstyle = vTableStyle.tryGetBorder();
			if (borderstyle == null)
				borderstyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null);
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "align"))
			{
				genrap.reportschema.document.RSHAlign alignvs;
				// Only left, right and center are recognised. Any other value falls back to left,
				// not to null.
				if (com.ms.vjsharp.lang.StringImpl.equals(value, "left"))
					alignvs = genrap.reportschema.document.RSHAlign.createLeft();
				else if ((com.ms.vjsharp.lang.StringImpl.equals(value, "right")))
					alignvs = genrap.reportschema.document.RSHAlign.createRight();
				else
					alignvs = com.ms.vjsharp.lang.StringImpl.equals(value, "center") ? genrap.reportschema.document.RSHAlign.createCenter() : genrap.reportschema.document.RSHAlign.createLeft();
				vTableStyle = vTableStyle.setHAlign(alignvs);
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "bgcolor"))
			{
				genrap.geom.clipboard.html.importHtml.types.Background bg = genrap.geom.clipboard.html.importHtml.types.Background.createBgColor(SimplifiedHTMLUtils.strToColor(value));
				vTableStyle = vTableStyle.setBgStyle(vTableStyle.getBgStyle().setBackground(bg));
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "bordercolor"))
			{
				borderstyle = borderstyle.setColor(SimplifiedHTMLUtils.strToColor(value));
				vTableStyle = vTableStyle.setBorder(borderstyle);
			}
			// A numeric value becomes a width in points on the existing border (border=3 gives
			// 3pt). A value that does not parse clears the whole border, which discards a color
			// set by an earlier bordercolor; a bordercolor that comes after it starts again from
			// an empty border.
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "border"))
			{
				java.lang.Integer number = tryGetNumber(value);
				if (number == null)
				{
					vTableStyle = vTableStyle.setBorder(null);
				}
				else
				{
					borderstyle = borderstyle.setWidth(genrap.reportschema.@base.LengthHelper.createPt(number.intValue()));
					vTableStyle = vTableStyle.setBorder(borderstyle);
				}
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "width"))
			{
				// Whatever TableTagHelper.tryGetWidth returns, null included, replaces any earlier
				// width.
				vTableStyle = vTableStyle.setWidth(TableTagHelper.tryGetWidth(value));
			}
			return vTableStyle;
		}

		/// <summary>
		/// Builds a cell style from a TD or TH tag's attributes alone. It starts from a default
		/// background and a border set whose four sides are empty but non-null styles, then folds
		/// each lowercased attribute through setTableCellStyle in order. CSS and row-level
		/// fallbacks are added later by getTableSimplifiedHTMLTableRowsTDTHStyle.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle getTdThStyle(genrap.convertschema.Tag tag)
		{
			genrap.convertschema.Attrs attrs = tag.getAttrs();
			int attrLength = attrs.size();
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle vTdStyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle.create(null, null, null, genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null)), null, null);
			for (int i = 0; i < attrLength; i++)
			{
				vTdStyle = setTableCellStyle(vTdStyle, com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getName()), com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getValue()));
			}
			return vTdStyle;
		}

		/// <summary>
		/// Reads only the height attribute into a row style and ignores every other attribute. It
		/// is called for the TR and again for each of its cells, so a cell's height can raise the
		/// row height through updateTRStyle.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle getTrStyle(genrap.convertschema.Tag tag)
		{
			genrap.convertschema.Attrs attrs = tag.getAttrs();
			int attrLength = attrs.size();
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle vTrStyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle.create(null);
			for (int i = 0; i < attrLength; i++)
			{
				vTrStyle = setTableRowStyle(vTrStyle, com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getName()), com.ms.vjsharp.lang.StringImpl.toLowerCase(attrs.get(i).getValue()));
			}
			return vTrStyle;
		}

		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle setTableRowStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle trStyle, string name, string value)
		{
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "height"))
			{
				// Height is parsed with the same helper as width.
				trStyle = trStyle.setHeight(TableTagHelper.tryGetWidth(value));
			}
			return trStyle;
		}

		/// <summary>
		/// Applies one lowercased attribute to a cell style. The recognised names are align,
		/// valign, bgcolor, bordercolor, width, direction, colspan and rowspan; anything else
		/// returns the style unchanged.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle setTableCellStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle vTdStyle, string name, string value)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borders = vTdStyle.tryGetBorder();
            // A fresh empty side style is made on every call, so bordercolor never builds on
            // widths or styles already on the cell's sides.
            genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle borderstyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null);

			// A missing border set becomes four references to that empty side style.
			if (borders == null) borders = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(borderstyle, borderstyle, borderstyle, borderstyle);
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "align"))
			{
				genrap.reportschema.document.RSHAlign align_vs;
				if (com.ms.vjsharp.lang.StringImpl.equals(value, "left"))
					align_vs = genrap.reportschema.document.RSHAlign.createLeft();
				else if ((com.ms.vjsharp.lang.StringImpl.equals(value, "right")))
					align_vs = genrap.reportschema.document.RSHAlign.createRight();
				else
					align_vs = com.ms.vjsharp.lang.StringImpl.equals(value, "center") ? genrap.reportschema.document.RSHAlign.createCenter() : genrap.reportschema.document.RSHAlign.createLeft();
				vTdStyle = vTdStyle.setHAlign(align_vs);
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "valign"))
			{
				genrap.reportschema.document.RSVAlign align_vs;
				// Only top and middle are recognised; every other value, baseline included,
				// becomes bottom. align, by contrast, falls back to left.
				if ((com.ms.vjsharp.lang.StringImpl.equals(value, "top")))
					align_vs = genrap.reportschema.document.RSVAlign.createTop();
				else if ((com.ms.vjsharp.lang.StringImpl.equals(value, "middle")))
					align_vs = genrap.reportschema.document.RSVAlign.createMiddle();
				else
					align_vs = genrap.reportschema.document.RSVAlign.createBottom();
				vTdStyle = vTdStyle.setVAlign(align_vs);
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "bgcolor"))
			{
				genrap.geom.clipboard.html.importHtml.types.Background bg = genrap.geom.clipboard.html.importHtml.types.Background.createBgColor(SimplifiedHTMLUtils.strToColor(value));
				vTdStyle = vTdStyle.setBgStyle(vTdStyle.getBgStyle().setBackground(bg));
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "bordercolor"))
			{
                // The colored side style replaces all four sides outright, so each side ends up
                // with the color and nothing else. Example: bordercolor=blue yields four sides
                // that carry only blue.
                borderstyle = borderstyle.setColor(SimplifiedHTMLUtils.strToColor(value));
				borders = borders.setBottom(borderstyle);
				borders = borders.setLeft(borderstyle);
				borders = borders.setRight(borderstyle);
				borders = borders.setTop(borderstyle);
				vTdStyle = vTdStyle.setBorder(borders);
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "width"))
			{
				vTdStyle = vTdStyle.setWidth(TableTagHelper.tryGetWidth(value));
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "direction"))
			{
				// Only the value righttoleft selects right-to-left. Any other value sets
				// left-to-right explicitly rather than leaving direction null.
				genrap.reportschema.document.RSDirection direction = genrap.reportschema.document.RSDirection.createLeftToRight();
				if (com.ms.vjsharp.lang.StringImpl.equals(value, "righttoleft"))
					direction = genrap.reportschema.document.RSDirection.createRightToLeft();
				vTdStyle = vTdStyle.setDirection(direction);
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "colspan"))
			{
				// colspan and rowspan store tryGetNumber's result as it comes back; unlike the
				// table border branch, a null is stored with no default.
				vTdStyle = vTdStyle.setColspan(tryGetNumber(value));
			}
			if (com.ms.vjsharp.lang.StringImpl.equals(name, "rowspan"))
			{
				vTdStyle = vTdStyle.setRowspan(tryGetNumber(value));
			}
			return vTdStyle;
		}

		/// <summary>
		/// Routes every numeric attribute through IntegerHelper.tryParse so they parse alike. The
		/// border branch of setTableStyle treats a null result as unparseable.
		/// </summary>
		private static java.lang.Integer tryGetNumber(string number)
		{
			return ocean.common.IntegerHelper.tryParse(number);
		}

		/// <summary>
		/// Collects rows from a TABLE's children, or from the single TR that walkTable wraps. Bare
		/// TR rows and TBODY rows are appended to the body in source order, while THEAD and TFOOT
		/// rows are held apart and placed first and last. Example: children TFOOT (1 row), TR,
		/// THEAD (1 row), TBODY (2 rows) give the head row, the TR, the two TBODY rows, then the
		/// foot row. A later THEAD or TFOOT replaces an earlier one instead of adding to it.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getTableRows(genrap.convertschema.NodeArray children, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows rs1 = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows.EMPTY;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows tfoot = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows.EMPTY;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows trhead = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows.EMPTY;
			for (int i = 0; i < children.size(); i++)
			{
				genrap.convertschema.Node node = (genrap.convertschema.Node)children.get(i);
				if (node.isRemark())
				{
					node.asRemark();
				}
				else if (node.isText())
				{
					node.asText();
				}
				else if (node.isTag())
				{
					// context is reassigned, so this tag's text style is merged into the
					// TableContext used by this tag and by every later sibling too.
					context = walkTextStyleInTableTag(node.asTag(), context, resources);
					// Names are compared upper-cased, so tr and TR match alike. Other tags, such
					// as COLGROUP, add no rows here.
					if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(node.asTag().getName()).Equals("TR")))
					{
						rs1 = getTableRowsTR(vTableStyle, context, rs1, node.asTag(), resources);
					}
                    else if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(node.asTag().getName()).Equals("TBODY")))
					{
						rs1 = getTableRowsTBODY(vTableStyle, context, rs1, node.asTag(), resources);
					}
					else if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(node.asTag().getName()).Equals("TFOOT")))
					{
						tfoot = getTableRowsTFOOT(vTableStyle, context, node.asTag(), resources);
					}
					else if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(node.asTag().getName()).Equals("THEAD")))
					{
						trhead = getTableRowsTHEAD(vTableStyle, context, node.asTag(), resources);
					}
				}
				else
					throw ocean.common.Err.errM(node);
			}
			// The head goes in front only when THEAD produced at least one row.
			if (trhead.size() > 0)
			{
				trhead = trhead.concat(rs1);
				rs1 = trhead;
			}
			if (tfoot.size() > 0)
				rs1 = rs1.concat(tfoot);
			return rs1;
		}


		/// <summary>
		/// Resolves the TR's own style with vTableStyle as parent and builds the row with it. That
		/// row-level style is what the cells fall back to for width and border in mapTdThStyle.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getTableRowsTR(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows rs1, genrap.convertschema.Tag r, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style = getTableStyle(r, vTableStyle, resources);
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRow c1 = getTableSimplifiedHTMLTableRows(r, style, context, resources);
			rs1 = rs1.add(c1);
			return rs1;
		}

		/// <summary>
		/// THEAD and TFOOT resolve their own style with the table style as parent, then read their
		/// children through getTableSimplifiedHTMLTableRowsTBody, which keeps only TR children.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getTableRowsTHEAD(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.convertschema.Tag r, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows head;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style = getTableStyle(r, vTableStyle, resources);
			head = getTableSimplifiedHTMLTableRowsTBody(r.getChildren(), style, context, resources);
			return head;
		}

		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getTableRowsTFOOT(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.convertschema.Tag r, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows foot;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style = getTableStyle(r, vTableStyle, resources);
			foot = getTableSimplifiedHTMLTableRowsTBody(r.getChildren(), style, context, resources);
			return foot;
		}

		/// <summary>
		/// Unlike THEAD and TFOOT, TBODY rows are appended to the running body, so rows from
		/// several TBODY sections all survive, in order.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getTableRowsTBODY(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows rs1, genrap.convertschema.Tag r, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style = getTableStyle(r, vTableStyle, resources);
			rs1 = rs1.concat(getTableSimplifiedHTMLTableRowsTBody(r.getChildren(), style, context, resources));
			return rs1;
		}

		/// <summary>
		/// Gathers rows from the children of a TBODY, THEAD or TFOOT. Only TR tags yield rows, each
		/// with vs as its parent style, and nested row groups are not looked into. As in
		/// getTableRows, context is reassigned for each tag, so text styles from earlier siblings
		/// carry into later ones.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows getTableSimplifiedHTMLTableRowsTBody(genrap.convertschema.NodeArray children, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vs, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows rows = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows.EMPTY;
			for (int i = 0; i < children.size(); i++)
			{
				genrap.convertschema.Node node = (genrap.convertschema.Node)children.get(i);
				if (node.isRemark())
				{
					node.asRemark();
				}
				else if (node.isText())
				{
					node.asText();
				}
				else if (node.isTag())
				{
					context = walkTextStyleInTableTag(node.asTag(), context, resources);
                    if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(node.asTag().getName()).Equals("TR")))
					{
						rows = getTableRowsTR(vs, context, rows, node.asTag(), resources);
					}
				}
				else
					throw ocean.common.Err.errM(node);
			}
			return rows;
		}

		/// <summary>
		/// Builds one row from a TR tag. The row style comes from the TR's height attribute and
		/// CSS, and each TD or TH child may raise that height. Each cell style comes from the
		/// cell's attributes and CSS, with gaps filled from the row-level vTableStyle. The cell's
		/// content comes from TextTagWalker.walk under a context carrying the cell's background,
		/// alignment and the inherited text style. Tags other than TD and TH add no cell.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRow getTableSimplifiedHTMLTableRows(genrap.convertschema.Tag tag, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.convertschema.Resources resources)
		{
			genrap.convertschema.NodeArray children = tag.getChildren();
			genrap.convertschema.Tag tnode;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle.create(null, null, null, genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null)), null, null);
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode hs = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCells tds = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCells.EMPTY;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCell td = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCell.create(null, null, false);

			//Styles for TR tag
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle styleTr = getTrStyle(tag);
            // The attribute height and the CSS result are merged by updateTRStyle, which keeps the
            // larger of the two heights.
            styleTr = updateTRStyle(styleTr, TrCSSHelper.setTrCSS(styleTr, tag));

			for (int i = 0; i < children.size(); i++)
			{
				genrap.convertschema.Node node = (genrap.convertschema.Node)children.get(i);
                if (node.isRemark())
                {
                    continue;
                }
                if (node.isText())
                {
                    continue;
                }
                if (node.isTag())
                {
                    // Each cell gets its own context derived from the row's context. The result is
                    // not written back to context, so one cell's styles do not leak into its
                    // siblings, unlike the sibling handling in getTableRows.
                    genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context childrenContext = walkTextStyleInTableTag(node.asTag(), context, resources);
                    tnode = node.asTag();
                    if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(tnode.getName()).Equals("TD")) || (com.ms.vjsharp.lang.StringImpl.toUpperCase(tnode.getName()).Equals("TH")))
                    {
                        styleTd = getTableSimplifiedHTMLTableRowsTDTHStyle(vTableStyle, tnode, resources);
                        // The cell's height attribute and CSS feed the row style. Example: TR
                        // height=20 with a TD height=30 leaves the row at 30, taking the larger
                        // length as LengthHelper.cmp orders them.
                        styleTr = getTableSimplifiedHTMLTableRowTRStyle(styleTr, tnode);

                        // The TableContext passed to the cell replaces the one inherited from the
                        // row. It is built from the cell's background, alignment and width, the
                        // row-level border and a zero length, plus the inherited table text style
                        // with its border and margin removed by tryGetTextStyle.
                        childrenContext = childrenContext.setTableStyle(genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext.create(styleTd.getBgStyle(), styleTd.tryGetHAlign(), genrap.reportschema.@base.LengthHelper.createZero(), vTableStyle.tryGetBorder(), styleTd.tryGetWidth(), tryGetTextStyle(childrenContext)));
                        // The text context also takes the cell's alignment, so the content
                        // inherits it. A null cell alignment keeps whatever alignment the text
                        // context already had.
                        childrenContext = childrenContext.setTextStyle(mapRSHAlign(childrenContext.tryGetTextStyle(), styleTd.tryGetHAlign()));


                        if ((com.ms.vjsharp.lang.StringImpl.toUpperCase(tnode.getName()).Equals("TH")))
                        {
                            // TH cells are then forced to centered, bold text, which overrides the
                            // alignment just applied.
                            childrenContext = setContextForTH(childrenContext);
                        }

                        hs = TextTagWalker.walk(tnode.getChildren(), childrenContext, resources);
                        // The same td variable is reused for every cell, but its style and content
                        // are both overwritten before each add, so neither is carried over from
                        // the previous cell.
                        td = td.setStyle(styleTd);
                        td = td.setContent(hs);
                        tds = tds.add(td);
                    }			 
                }
                else
                {
                    throw ocean.common.Err.errM(node);
                }
			}
			// A TR with no TD or TH children still yields a row, with an empty cell list.
			return genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRow.create(tds, styleTr);
		}

		/// <summary>
		/// Prepares a TH cell's context. The text context's alignment becomes center, and a text
		/// context is created if none exists. The TableContext's text style is replaced by a fresh
		/// TagWalkerUtils.newStyle with only bold set, and a TableContext with a default background
		/// is created if there was none.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context setContextForTH(genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
        {
            genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext tc = context.tryGetTextStyle();
            if (tc == null)
            {
                tc = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, null, 0, genrap.reportschema.document.RSHAlign.createCenter(), null);
            }
            else
            {
                tc = tc.setHalign(genrap.reportschema.document.RSHAlign.createCenter());
            }

            context = context.setTextStyle(tc);
            genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext tableStyle = context.tryGetTableStyle();
            genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle tableStyleTextStyle = TagWalkerUtils.newStyle()
                                                                                .setBold(java.lang.Boolean.TRUE);
            if (tableStyle == null)
            {
                tableStyle = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext.create(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, null, null, null, tableStyleTextStyle);
            }
            else
            {
                tableStyle = tableStyle.setTextStyle(tableStyleTextStyle);
            }

            context = context.setTableStyle(tableStyle);
            return context;
        }

		/// <summary>
		/// Sets the alignment on a text context. With no context, a new one is created holding just
		/// the alignment, even when that alignment is null. With an existing context, a null
		/// alignment leaves it unchanged.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext mapRSHAlign(genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext contextOrNull, genrap.reportschema.document.RSHAlign alignOrNull)
        {
            if (contextOrNull == null)
            {
                contextOrNull = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext.create(null, null, null, null, 0, alignOrNull, null);
            }
            else
            {
                if (alignOrNull != null)
                {
                    contextOrNull = contextOrNull.setHalign(alignOrNull);
                }
            }
            return contextOrNull;
        }

		/// <summary>
		/// Cell style pipeline: attributes first, then TdCSSHelper on that result, then
		/// mapTdThStyle fills width and border sides from the row-level style.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle getTableSimplifiedHTMLTableRowsTDTHStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle, genrap.convertschema.Tag childrenTag, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd = getTdThStyle(childrenTag);
			styleTd = TdCSSHelper.setTdThCSS(styleTd, childrenTag, resources);
			styleTd = mapTdThStyle(styleTd, vTableStyle);
			return styleTd;
		}

		/// <summary>
		/// Reads a cell tag's height the same way a TR's height is read and merges it into the row
		/// style, keeping the larger height.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle getTableSimplifiedHTMLTableRowTRStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle styleTr, genrap.convertschema.Tag childrenTag)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle styleTr1 = getTrStyle(childrenTag);
            styleTr = updateTRStyle(styleTr, TrCSSHelper.setTrCSS(styleTr1, childrenTag));
			return styleTr;
		}

        /// <summary>
        /// Merges row heights by keeping the larger one, and reads nothing but height from
        /// styleFrom. A null height in styleFrom changes nothing; a null height in styleTo takes
        /// styleFrom's. Example: to=20 and from=30 give 30, while to=30 and from=20 stay at 30.
        /// </summary>
        private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle updateTRStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle styleTo, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRowStyle styleFrom)  
        {
            genrap.reportschema.@base.Length trHeightFrom = styleFrom.tryGetHeight();
            if (trHeightFrom != null)
            {
                genrap.reportschema.@base.Length trHeightTo = styleTo.tryGetHeight();
                if (trHeightTo != null)
                {
                    if (genrap.reportschema.@base.LengthHelper.cmp(trHeightTo, trHeightFrom) < 0)
                    {
                        styleTo = styleTo.setHeight(trHeightFrom);
                    }
                }
                else
                {
                    styleTo = styleTo.setHeight(trHeightFrom);
                }
            }
            return styleTo;
        }

		/// <summary>
		/// A cell without its own width takes the row-level width. mapTableStyle never inherits
		/// width, so that is the TR's own width attribute or CSS, or null, and not the TABLE's
		/// width.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle mapTdThStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle)
		{
			if (styleTd.tryGetWidth() == null)
			{
				styleTd = styleTd.setWidth(vTableStyle.tryGetWidth());
			}
			styleTd = mapTdBorderStyle(styleTd, vTableStyle);
			return styleTd;
		}

		/// <summary>
		/// option selects how tag is read: as a whole TABLE; as a single TR wrapped into a one-node
		/// list; or as a TD, which yields a table with no rows and no column groups. Any other
		/// option throws. The returned node holds exactly one table element.
		/// </summary>
		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode walkTable(genrap.convertschema.Tag tag, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context c, genrap.convertschema.Resources resources, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableBegin option)
		{
			// Default style that serves as parent in the TR case. Its border is an empty border
			// style, so a TR with no border attribute inherits that empty border rather than null.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle style = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle.create(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, null, genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle.create(null, null, null), null);
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode hs = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode.EMPTY;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows rows = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableRows.EMPTY;
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroups group = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroups.EMPTY;
			// The table tag's own style is merged into the context first, which ensures the
			// context holds a TableContext before getTableStyle looks for one.
			c = walkTextStyleInTableTag(tag, c, resources);
			if ((option.isTable()))
			{
				style = getTableStyle(tag, c, resources);
				rows = getTableRows(tag.getChildren(), style, c, resources);
				// Column groups are read from the same children as the rows, in a separate pass.
				group = getTableColGroups(tag.getChildren());
			}
			else if (option.isTr())
			{
				genrap.convertschema.NodeArray children;
				genrap.convertschema.Node node;
				children = genrap.convertschema.NodeArray.EMPTY;
				// The TR is wrapped so getTableRows can treat it as a table child; its TR branch
				// then resolves the row's style against the default style.
				node = genrap.convertschema.Node.createTag(tag);
				children = children.add(node);
				rows = getTableRows(children, style, c, resources);
			}
			else if (option.isTd())
			{
			}
			else
				throw ocean.common.Err.errM(option);
			hs = hs.add(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLElem.createTable(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTable.create(style, group, rows)));
			return hs;
		}

		/// <summary>
		/// Collects column groups from a table's direct children, matching COLGROUP without regard
		/// to case. COL tags placed directly under the table are not collected, only those inside a
		/// COLGROUP. Remarks, text and other tags are skipped, and any other kind of node throws.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroups getTableColGroups(genrap.convertschema.NodeArray children)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroups groups = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroups.EMPTY;
			for (int i = 0; i < children.size(); i++)
			{
				genrap.convertschema.Node node = (genrap.convertschema.Node)children.get(i);
				if (node.isRemark())
				{
					continue;
				}
				if (node.isText())
				{
					continue;
				}
				if (node.isTag())
				{
                    if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(node.asTag().getName(), "COLGROUP")))
					{
						groups = groups.add(getTableColGroup(node.asTag()));
					}
				}
				else
					throw ocean.common.Err.errM(node);
				continue;
			}
			return groups;
		}

		/// <summary>
		/// Reads width and span from a COLGROUP. span defaults to 1 and keeps its current value
		/// whenever TableTagHelper.tryGetSpan returns null; a span that parses to 3 gives 3.
		/// Attribute names are matched without regard to case and values are not lowercased, unlike
		/// the table and cell attribute passes.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroup getTableColGroup(genrap.convertschema.Tag tag)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColStyle colStyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColStyle.create(null, null, null, null);
			int span = 1;
			for (int attr = 0; attr < tag.getAttrs().size(); attr++)
			{
				genrap.convertschema.Attr vAttr = tag.getAttrs().get(attr);
                if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(vAttr.getName(), "width"))
				{
					colStyle = colStyle.setWidth(TableTagHelper.tryGetWidth(vAttr.getValue()));
				}
				else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(vAttr.getName(), "SPAN"))
				{
					java.lang.Integer span1 = TableTagHelper.tryGetSpan(vAttr.getValue());
					if (span1 != null)
					{
						span = span1.intValue();
					}
				}
			}
			// Nested COL tags are read into the group alongside the group's own style and span.
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLCols cols = getTableCols(tag.getChildren());
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroup group = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColGroup.create(colStyle, span, cols);

			return group;
		}

		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLCols getTableCols(genrap.convertschema.NodeArray children)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLCols cols = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLCols.EMPTY;
			for (int i = 0; i < children.size(); i++)
			{
				genrap.convertschema.Node node = (genrap.convertschema.Node)children.get(i);
				if (node.isRemark())
				{
					continue;
				}
				if (node.isText())
				{
					continue;
				}
				if (node.isTag())
				{
                    if ((com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(node.asTag().getName(), "COL")))
					{
						cols = cols.add(getTableCol(node.asTag()));
					}
				}
				else
					throw ocean.common.Err.errM(node);
				continue;
			}
			return cols;
		}

     /// <summary>
     /// Applies getTableColGroup's width and span rules to a single COL tag; its children are not
     /// read.
     /// </summary>
     private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLCol getTableCol(genrap.convertschema.Tag tag)
     {
      genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColStyle colStyle = genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLColStyle.create(null, null, null, null);
      int span = 1;
      for (int attr = 0; attr < tag.getAttrs().size(); attr++)
      {
       genrap.convertschema.Attr vAttr = tag.getAttrs().get(attr);
       
       if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(vAttr.getName(), "width"))
       {
        colStyle = colStyle.setWidth(TableTagHelper.tryGetWidth(vAttr.getValue()));
       }
       else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(vAttr.getName(), "SPAN"))
       {
        java.lang.Integer span1 = TableTagHelper.tryGetSpan(vAttr.getValue());
        if (span1 != null)
        {
         span = span1.intValue();
        }
       }
      }
      
      return genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLCol.create(colStyle, span);
     }
     
		/// <summary>
		/// Fills each null side of the cell's border set with the row-level border, or builds all
		/// four sides from it when the cell has no border set at all. getTdThStyle starts every
		/// side as an empty, non-null style, so a side inherits here only if it is null after the
		/// CSS step. A null row-level border leaves such sides null.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle mapTdBorderStyle(genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableCellStyle styleTd, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTableStyle vTableStyle)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSS borders = styleTd.tryGetBorder();
			if (borders != null)
			{
				genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottom = borders.tryGetBottom();
				if (bottom == null)
				{
					borders = borders.setBottom(vTableStyle.tryGetBorder());
				}
				genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle left = borders.tryGetLeft();
				if (left == null)
				{
					borders = borders.setLeft(vTableStyle.tryGetBorder());
				}
				genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle right = borders.tryGetRight();
				if (right == null)
				{
					borders = borders.setRight(vTableStyle.tryGetBorder());
				}
				genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle top = borders.tryGetTop();
				if (top == null)
				{
					borders = borders.setTop(vTableStyle.tryGetBorder());
				}
			}
			else
			{
				borders = genrap.geom.clipboard.html.importHtml.types.SimplifiedTableBorderCSS.create(vTableStyle.tryGetBorder(), vTableStyle.tryGetBorder(), vTableStyle.tryGetBorder(), vTableStyle.tryGetBorder());
			}
			styleTd = styleTd.setBorder(borders);
			return styleTd;
		}

		/// <summary>
		/// Returns the TableContext's text style with border and margin cleared, or null when there
		/// is no TableContext or it has no text style. The cell-building step uses it so the border
		/// and margin of the enclosing table text style are not carried into the cell's
		/// TableContext.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle tryGetTextStyle(genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
		{
			genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext tableStyle = context.tryGetTableStyle();
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result;
			if (tableStyle != null)
			{
				genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle tryGetTextStyle = tableStyle.tryGetTextStyle();
				if (tryGetTextStyle != null)
				{
					tryGetTextStyle = tryGetTextStyle.setBorder(null);

					tryGetTextStyle = tryGetTextStyle.setMargin(null);
				}
				result = tryGetTextStyle;
			}
			else
				result = null;
			return result;
		}

		/// <summary>
		/// Computes the text style declared by a tag's style through TextStyleWalker, starting from
		/// an empty style under the current context, then merges it into the context's
		/// TableContext. Each TABLE, TR, TBODY, THEAD, TFOOT, TD and TH visited passes through
		/// here, which is how enclosing text styles reach the cell content.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context walkTextStyleInTableTag(genrap.convertschema.Tag tag, genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context c, genrap.convertschema.Resources resources)
		{
			genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle s = TextStyleWalker.walkTagStyle(tag.getStyle(), c, TagWalkerUtils.newStyle(), resources, false);
			c = insertStyleToContext(c, s);
			return c;
		}

		/// <summary>
		/// Merges style into the TableContext's text style with TagWalkerUtils.mapStyle, starting
		/// from an empty style when there is none. Without a TableContext, a new one is created
		/// with a default background, the given style and null for everything else. Either way, the
		/// returned context always holds a TableContext.
		/// </summary>
		private static genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context insertStyleToContext(genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.Context context, genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle style)
		{
			genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext ttext = context.tryGetTableStyle();
			if (ttext != null)
			{
				genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle tryGetTextStyle = ttext.tryGetTextStyle();
				if (tryGetTextStyle == null)
				{
					tryGetTextStyle = TagWalkerUtils.newStyle();
				}
				ttext = ttext.setTextStyle(TagWalkerUtils.mapStyle(tryGetTextStyle, style));
			}
			else
			{
				ttext = genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types.TableContext.create(genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, null, null, null, style);
			}
			context = context.setTableStyle(ttext);
			return context;
		}
	}
}
