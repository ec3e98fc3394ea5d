// The main walker from HTML nodes to the simplified tree (text runs, paragraph breaks, tables, images).
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	public class TextTagWalker
	{
		/// <summary>
		/// Walks sibling nodes in order. Text becomes text runs, tags are walked by kind. A
		/// block-level tag starts a new paragraph, and so does the first content after it.
		/// Remarks are skipped.
		/// </summary>
		public static SimplifiedHTMLNode walk(NodeArray children, Context context, Resources resources)
		{
			// node collects the walked parts in order. needBreak records whether the last
			// non-empty part came from a block-level tag, so the content after a block also starts
			// a new paragraph.
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			bool needBreak = false;
			for (int i = 0; i < children.size(); i++)
			{
				Node child = children.get(i);
				SimplifiedHTMLNode part;
				bool block = false;
				if (child.isRemark())
				{
					continue;
				}
				else if (child.isText())
				{
					part = walkText(child.asText(), context);
				}
				else if (child.isTag())
				{
					string name = child.asTag().getName().ToUpper();
					// Besides isBlockLevelTag, LI, HR, PRE and CENTER also count as block here.
					// They decide where paragraph breaks go.
					block = TagWalkerUtils.isBlockLevelTag(name) || name.Equals("LI") || name.Equals("HR") || name.Equals("PRE") || name.Equals("CENTER");
					part = walkTag(child.asTag(), name, context, resources);
				}
				else
				{
					// A node that is neither remark, text nor tag is not expected, so it raises an
					// error.
					throw ocean.common.Err.errM(child);
				}
				if (part.size() == 0)
				{
					continue;
				}
				// A break goes in only after earlier content, and only when the part starts with a
				// text element. The break takes that text's style. Example: in "<p>a</p>b" the P
				// part comes first, so it gets no break and sets needBreak. Then "b" gets a break
				// inserted before it. A part that starts with a table or image gets none.
				if ((needBreak || block) && node.size() > 0 && part.get(0).isText())
				{
					part = part.insert(0, parBreak(part.get(0).asText().getStyle()));
				}
				node = node.concat(part);
				needBreak = block;
			}
			return node;
		}

		/// <summary>
		/// The context's horizontal alignment fills the style's alignment when the style has none.
		/// </summary>
		public static SimplifiedHTMLTextStyle setAlignToText(SimplifiedHTMLTextStyle style, TextContext context)
		{
			// A halign that is neither center nor right gives left alignment. Alignment the style
			// already has is kept, so the text's own alignment wins over the context's.
			RSHAlign halign = context.tryGetHalign();
			if (style.tryGetAlign() == null && halign != null)
			{
				if (halign.isCenter())
				{
					style = style.setAlign(RSTextAlign.createCenter());
				}
				else if (halign.isRight())
				{
					style = style.setAlign(RSTextAlign.createRight());
				}
				else
				{
					style = style.setAlign(RSTextAlign.createLeft());
				}
			}
			return style;
		}

		private static SimplifiedHTMLElem parBreak(SimplifiedHTMLTextStyle style)
		{
			// This builds a one-element text holding only a paragraph-break element. walk inserts
			// it at the front of a part.
			return SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(style, SimplifiedHTMLTextElems.EMPTY.add(SimplifiedHTMLTextElem.createParBreak())));
		}

		/// <summary>
		/// Entities are decoded; each "&amp;nbsp;" left in the text becomes a non-breaking space
		/// element and tabs become tab elements. Inside a table cell the cell's text style is the
		/// base, and the text context adds bold and alignment.
		/// </summary>
		private static SimplifiedHTMLNode walkText(string text, Context context)
		{
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			// An empty string after correction returns an empty node, and walk then skips it.
			string s = HTMLEntityConverter.correctText(text);
			if (s.Length == 0)
			{
				return node;
			}
			SimplifiedHTMLTextElems elems = SimplifiedHTMLTextElems.EMPTY;
			// caption gathers plain characters. It is flushed as a caption element before each
			// nbsp or tab and at the end. Example: "a&nbsp;\tb" gives caption "a", nbsp, tab,
			// caption "b".
			string caption = "";
			int i = 0;
			while (i < s.Length)
			{
				if (s[i] == '&' && String.CompareOrdinal(s, i, "&nbsp;", 0, 6) == 0)
				{
					elems = addCaption(elems, caption);
					caption = "";
					elems = elems.add(SimplifiedHTMLTextElem.createNbsp());
					i += 6;
				}
				else if (s[i] == '\t')
				{
					elems = addCaption(elems, caption);
					caption = "";
					elems = elems.add(SimplifiedHTMLTextElem.createTab());
					i++;
				}
				else
				{
					caption += s[i];
					i++;
				}
			}
			elems = addCaption(elems, caption);
			// The order of steps sets the priority. The table's text style is mapped first. The
			// context's bold is used only if that left bold unset, and alignment is filled last.
			SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			TableContext table = context.tryGetTableStyle();
			if (table != null && table.tryGetTextStyle() != null)
			{
				style = TagWalkerUtils.mapStyle(table.tryGetTextStyle(), style);
			}
			TextContext tc = context.tryGetTextStyle();
			if (tc != null)
			{
				if (style.tryGetBold() == null && tc.tryGetBold() != null)
				{
					style = style.setBold(tc.tryGetBold());
				}
				style = setAlignToText(style, tc);
			}
			node = node.add(SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(style, elems)));
			return node;
		}

		private static SimplifiedHTMLTextElems addCaption(SimplifiedHTMLTextElems elems, string caption)
		{
			// Empty captions are dropped, so adjacent nbsp or tab elements get no empty caption
			// between them.
			if (caption.Length > 0)
			{
				elems = elems.add(SimplifiedHTMLTextElem.createCaption(caption));
			}
			return elems;
		}

		private static SimplifiedHTMLNode walkTag(Tag tag, string name, Context context, Resources resources)
		{
			SimplifiedHTMLNode node;
			// These tags give an empty node, so none of their content reaches the output.
			if (name.Equals("HEAD") || name.Equals("TITLE") || name.Equals("STYLE") || name.Equals("SCRIPT") || name.Equals("META") || name.Equals("LINK") || name.Equals("XML"))
			{
				node = SimplifiedHTMLNode.EMPTY;
			}
			else if (name.Equals("TABLE"))
			{
				// TABLE gets a table context built by setTableContext. TR, TD and TH only set the
				// table flag on the existing context.
				node = TableTagWalker.walkTable(tag, TagWalkerUtils.setTableContext(name, context), resources, TableBegin.createTable());
			}
			else if (name.Equals("TR"))
			{
				node = TableTagWalker.walkTable(tag, context.setTable(true), resources, TableBegin.createTr());
			}
			else if (name.Equals("TD") || name.Equals("TH"))
			{
				node = TableTagWalker.walkTable(tag, context.setTable(true), resources, TableBegin.createTd());
			}
			else if (name.Equals("IMG"))
			{
				node = ImageTagWalker.walkImageTag(tag, context, resources);
			}
			else if (name.Equals("BR"))
			{
				SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
				// BR gives a soft paragraph break with a fresh style, not a full paragraph break.
				node = SimplifiedHTMLNode.EMPTY.add(SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(style, SimplifiedHTMLTextElems.EMPTY.add(SimplifiedHTMLTextElem.createSoftParBreak()))));
			}
			else if (name.Equals("HR"))
			{
				node = TextTagWalkerRest.walkHRTag(tag, context);
			}
			else if (name.Equals("OPTION"))
			{
				node = TextTagWalkerRest.walkOptionTag(tag, context, resources);
			}
			else if (name.Equals("PRE"))
			{
				node = TextTagWalkerRest.walkPreTag(tag, context, resources);
			}
			else if (name.Equals("BLOCKQUOTE"))
			{
				node = TextTagWalkerRest.walkBlockquoteTag(tag, context, resources);
			}
			else
			{
				node = walkStyledTag(tag, name, context, resources);
			}
			return node;
		}

		/// <summary>
		/// Any other tag: its own formatting (b, i, u, font, h1...) and attributes give a style,
		/// the inline CSS is applied over it, and the children inherit what they do not set.
		/// </summary>
		private static SimplifiedHTMLNode walkStyledTag(Tag tag, string name, Context context, Resources resources)
		{
			// The steps run in order, each over the last: the tag's preset first, then its
			// attributes, then the inline CSS. The context is updated from the result.
			SimplifiedHTMLTextStyle style = tagStyle(name, TagWalkerUtils.newStyle());
			for (int i = 0; i < tag.getAttrs().size(); i++)
			{
				Attr attr = tag.getAttrs().get(i);
				string attrName = attr.getName().ToLower();
				string value = attr.getValue();
				if (attrName.Equals("align"))
				{
					// The value is lowercased here, and alignAttr ignores unknown values.
					style = alignAttr(value.ToLower(), style);
				}
				else if (attrName.Equals("dir"))
				{
					// Any dir value other than rtl or ltr leaves the direction unset.
					if (value.ToLower().Equals("rtl"))
					{
						style = style.setDirection(RSDirection.createRightToLeft());
					}
					else if (value.ToLower().Equals("ltr"))
					{
						style = style.setDirection(RSDirection.createLeftToRight());
					}
				}
				else if (name.Equals("FONT") && attrName.Equals("face"))
				{
					style = style.setFontName(TagWalkerUtils.selectFontName(value));
				}
				else if (name.Equals("FONT") && attrName.Equals("size"))
				{
					int size = TagWalkerUtils.countFontSize(value.Trim(), context);
					// A size that is not positive is ignored. Otherwise the context's font size
					// also changes, so walkTagStyle and the children see the new size.
					if (size > 0)
					{
						style = style.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(size));
						context = context.setFontSize(new java.lang.Integer(size));
					}
				}
				else if (name.Equals("FONT") && attrName.Equals("color"))
				{
					Color color = SimplifiedHTMLUtils.tryStrToColor(value);
					// A color string that does not parse leaves the color unset.
					if (color != null)
					{
						style = style.setColor(color);
					}
				}
			}
			style = TextStyleWalker.walkTagStyle(tag.getStyle(), context, style, resources);
			context = TagWalkerUtils.updateContext(style, context);
			// A non-justify alignment is also stored as the context's halign. Children whose text
			// has no alignment of its own then receive it through setAlignToText. Justify is not
			// passed on this way.
			if (style.tryGetAlign() != null && !style.tryGetAlign().isJustify())
			{
				RSHAlign halign = style.tryGetAlign().isCenter() ? RSHAlign.createCenter() : (style.tryGetAlign().isRight() ? RSHAlign.createRight() : RSHAlign.createLeft());
				TextContext tc = context.tryGetTextStyle();
				// With no text context yet, a new one is made that carries only the halign.
				tc = tc == null ? TextContext.create(null, null, null, null, 0, halign, null) : tc.setHalign(halign);
				context = context.setTextStyle(tc);
			}
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			// A tag with no children yields an empty node, whatever its style.
			if (tag.getChildren().size() > 0)
			{
				node = walk(tag.getChildren(), context, resources);
				// The tag's style is applied to the walked children, with a flag telling whether
				// the tag is block-level.
				node = TagWalkerUtils.map(style, node, TagWalkerUtils.isBlockLevelTag(name));
			}
			return node;
		}

		private static SimplifiedHTMLTextStyle alignAttr(string value, SimplifiedHTMLTextStyle style)
		{
			// "middle" is treated as center. Any value not listed leaves the style unchanged.
			if (value.Equals("center") || value.Equals("middle"))
			{
				style = style.setAlign(RSTextAlign.createCenter());
			}
			else if (value.Equals("right"))
			{
				style = style.setAlign(RSTextAlign.createRight());
			}
			else if (value.Equals("justify"))
			{
				style = style.setAlign(RSTextAlign.createJustify());
			}
			else if (value.Equals("left"))
			{
				style = style.setAlign(RSTextAlign.createLeft());
			}
			return style;
		}

		/// <summary>
		/// Presets of the formatting tags; headings are bold and take HTML sizes 6 (H1) down to 1
		/// (H6).
		/// </summary>
		private static SimplifiedHTMLTextStyle tagStyle(string name, SimplifiedHTMLTextStyle style)
		{
			// Only the first matching branch applies, so each name sets at most one preset.
			if (name.Equals("B") || name.Equals("STRONG") || name.Equals("TH"))
			{
				style = style.setBold(java.lang.Boolean.TRUE);
			}
			else if (name.Equals("I") || name.Equals("EM") || name.Equals("CITE") || name.Equals("VAR") || name.Equals("DFN") || name.Equals("ADDRESS"))
			{
				style = style.setItalic(java.lang.Boolean.TRUE);
			}
			else if (name.Equals("U") || name.Equals("INS"))
			{
				style = style.setUnderline(Underline.createSingle());
			}
			else if (name.Equals("S") || name.Equals("STRIKE") || name.Equals("DEL"))
			{
				style = style.setStrike(Strike.createSingle());
			}
			else if (name.Equals("SUB"))
			{
				style = style.setSubSup(SubSup.createSub());
			}
			else if (name.Equals("SUP"))
			{
				style = style.setSubSup(SubSup.createSup());
			}
			else if (name.Equals("CENTER"))
			{
				style = style.setAlign(RSTextAlign.createCenter());
			}
			else if (name.Equals("CODE") || name.Equals("TT") || name.Equals("KBD") || name.Equals("SAMP"))
			{
				style = style.setFontName("Courier New");
			}
			else if (name.Length == 2 && name[0] == 'H' && name[1] >= '1' && name[1] <= '6')
			{
				style = style.setBold(java.lang.Boolean.TRUE);
				// The digit after H sets the size as 7 minus the digit. Example: "H3" gives 7 - 3
				// = 4.
				style = style.setFontSize(SimplifiedHTMLUtils.htmlFontSizeToLength(7 - (name[1] - '0')));
			}
			return style;
		}
	}
}
