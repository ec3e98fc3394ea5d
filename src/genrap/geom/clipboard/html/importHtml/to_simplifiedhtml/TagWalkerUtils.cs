/*
 * Holds the helpers that turn imported HTML into simplified HTML. They cover style inheritance,
 * font name and relative font size handling, context updates for font size and tables, and tag
 * classification. map walks the children of a node. It merges the parent style into each text
 * element through mapStyle, and hands tables to mapStyleInTable, which calls map again for each
 * cell with a reduced parent style. When par is set, the first spacing and indent found among the
 * merged text styles are then spread to every text element by setToAll. Every setter result is
 * reassigned, so styles, nodes and contexts are treated as values returned from each setter.
 */
using System;
using com.ms.vjsharp;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	
	public class TagWalkerUtils
	{
		/// <summary>
		/// Base style with every property null except a default background style; both newStyle and
		/// getStyle start from it.
		/// </summary>
		static readonly SimplifiedHTMLTextStyle NEW_STYLE = SimplifiedHTMLTextStyle.create(null, null, null, null, genrap.geom.clipboard.html.importHtml.helpers.BackgroundsHelper.createDefaultSimplifiedHTMLBackgroundStyle(), null, null, null, null, null, null, null, null, null, null, null, null);
		
		/// <summary>
		/// Takes the characters before the first comma and capitalises the first one, e.g. "verdana
		/// ,serif" gives "verdana " then "verdana" then "Verdana"; a string with no comma is used
		/// whole.
		/// </summary>
		public static string selectFontName(string fontList)
		{
			string retu = "";
			
			int i = 0;
			bool stop = false;
			while (i < fontList.Length && (stop == false))
			{
				char ch = fontList[i];
				if (ch != ',')
					retu += ch;
				else
					stop = true;
				i++;
			}
			
			// Only one trailing space is removed, and leading spaces are kept, so " arial" stays "
			// arial" because upper-casing a space changes nothing.
			if (retu.Length > 0 && retu[retu.Length - 1] == ' ')
				retu = retu.Substring(0, (retu.Length - 1) - (0));
			retu = changeFirstLetter(retu);
			return retu;
		}
		
		/// <summary>
		/// Upper-cases only the first character and leaves the rest as is; an empty string is
		/// returned unchanged.
		/// </summary>
		static string changeFirstLetter(string fontName)
		{
			if (fontName.Length > 0)
			{
				//set capital
				string w = fontName.Substring(0, (1) - (0)).ToUpper();
				string s = fontName.Substring(1);
				fontName = w + s;
			}
			return fontName;
		}
		
		/// <summary>
		/// Returns the same shared instance on every call.
		/// </summary>
		public static SimplifiedHTMLTextStyle newStyle()
		{
			return NEW_STYLE;
		}
		
		/// <summary>
		/// Passes only font name and direction from the outer style into table cells; bold, colour,
		/// margins and the other properties of the surrounding text are not inherited inside a
		/// table.
		/// </summary>
		static SimplifiedHTMLTextStyle getStyle(SimplifiedHTMLTextStyle style)
		{
			SimplifiedHTMLTextStyle retu = NEW_STYLE;
			retu = retu.setFontName(style.tryGetFontName());
			retu = retu.setDirection(style.tryGetDirection());
			return retu;
		}
		
		/// <summary>
		/// Rebuilds the table row by row, mapping each cell that has content and writing the cell
		/// back into its row and the row back into the rows; cells with null content are left
		/// untouched.
		/// </summary>
		static SimplifiedHTMLElem mapStyleInTable(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTable table, bool par)
		{
			SimplifiedHTMLTableRows rows = table.getCells();
			for (int k = 0; k < rows.size(); k++)
			{
				SimplifiedHTMLTableRow row = rows.get(k);
				for (int i = 0; i < row.getCells().size(); i++)
				{
					SimplifiedHTMLTableCell cell = row.getCells().get(i);
					if (cell.tryGetContent() != null)
					{
						cell = cell.setContent(map(getStyle(parentStyle), cell.tryGetContent(), par));
						// The returned row must be reassigned, otherwise the mapped cell content
						// would be lost when the row is put back at index k.
						row = row.setCells(row.getCells().put(i, cell));
					}
				}
				rows = rows.put(k, row);
			}
			return SimplifiedHTMLElem.createTable(table.setCells(rows));
		}
		
		/// <summary>
		/// Each text child gets the parent style merged into its own style, each table is handed to
		/// mapStyleInTable, and any other element kind raises an error.
		/// </summary>
		public static SimplifiedHTMLNode map(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLNode arrayOfChildren, bool par)
		{
			genrap.reportschema.document.RSLineSpacing lineSpacingOrNull = null;
			genrap.reportschema.document.RSTextIndent indentOrNull = null;
			bool lsOrNull = false;
			bool inOrNull = false;
			for (int i = 0; i < arrayOfChildren.size(); i++)
			{
				SimplifiedHTMLElem elem = arrayOfChildren.get(i);
				if (elem.isTable())
				{
					SimplifiedHTMLTable table = elem.asTable();
					elem = mapStyleInTable(parentStyle, table, par);
					arrayOfChildren = arrayOfChildren.put(i, elem);
				}
				else if (elem.isText())
				{
					SimplifiedHTMLTextStyle eTextStyle = elem.asText().getStyle();
					eTextStyle = mapStyle(parentStyle, eTextStyle);
					// The flag keeps the first non-null spacing found; later elements cannot
					// replace it. For text children with spacing null, S and T, every text element
					// ends up with S.
					if (lsOrNull == false)
					{
						if (par)
						{
							lineSpacingOrNull = eTextStyle.tryGetSpacing();
							if (lineSpacingOrNull != null)
							{
								lsOrNull = true;
							}
						}
					}
					// Indent is tracked independently of spacing, so the spacing and the indent
					// may come from different elements.
					if (inOrNull == false)
					{
						if (par)
						{
							indentOrNull = eTextStyle.tryGetIndent();
							if (indentOrNull != null)
							{
								inOrNull = true;
							}
						}
					}
					arrayOfChildren = arrayOfChildren.put(i, SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(eTextStyle, elem.asText().getTextElems())));
				}
				else
				{
					// Only table and text elements are supported here; anything else is reported
					// as an error through Err.errM.
					throw ocean.common.Err.errM(elem);
				}
			}
			// Applied after the loop so that text elements visited before the value was found also
			// receive it.
			arrayOfChildren = setToAll(arrayOfChildren, lineSpacingOrNull, indentOrNull, par);
			return arrayOfChildren;
		}
		
		/// <summary>
		/// Does nothing unless par is set and at least one of the two values is non-null; tables
		/// are skipped, and a null value leaves that property of each element as it was.
		/// </summary>
		static SimplifiedHTMLNode setToAll(SimplifiedHTMLNode array, genrap.reportschema.document.RSLineSpacing lineSpacingOrNull, genrap.reportschema.document.RSTextIndent indentOrNull, bool par)
		{
			if (par)
			{
				if ((lineSpacingOrNull != null) || (indentOrNull != null))
				{
					for (int i = 0; i < array.size(); i++)
					{
						SimplifiedHTMLElem elem = array.get(i);
						if (elem.isTable())
						{
							continue;
						}
						if (elem.isText())
						{
							SimplifiedHTMLText textElem = elem.asText();
							textElem = setLineSpacingToAll(lineSpacingOrNull, textElem);
							textElem = setIndentToAll(indentOrNull, textElem);
							array = array.put(i, SimplifiedHTMLElem.createText(textElem));
						}
						else
						{
							throw ocean.common.Err.errM(elem);
						}
					}
				}
			}
			return array;
		}
		
		static SimplifiedHTMLText setIndentToAll(genrap.reportschema.document.RSTextIndent indentOrNull, SimplifiedHTMLText textElem)
		{
			if (indentOrNull != null)
			{
				textElem = textElem.setStyle(textElem.getStyle().setIndent(indentOrNull));
			}
			return textElem;
		}
		
		static SimplifiedHTMLText setLineSpacingToAll(genrap.reportschema.document.RSLineSpacing lineSpacingOrNull, SimplifiedHTMLText textElem)
		{
			if (lineSpacingOrNull != null)
			{
				textElem = textElem.setStyle(textElem.getStyle().setSpacing(lineSpacingOrNull));
			}
			return textElem;
		}
		
		/// <summary>
		/// The child keeps its own values and the parent fills only the gaps, with two differences:
		/// spacing and indent always take the parent's value when it has one, and margins are
		/// merged side by side.
		/// </summary>
		public static SimplifiedHTMLTextStyle mapStyle(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			childStyle = checkFirstPart(parentStyle, childStyle);
			childStyle = checkSecondPart(parentStyle, childStyle);
			childStyle = checkThirdPart(parentStyle, childStyle);
			childStyle = checkFourthPart(parentStyle, childStyle);
			return childStyle;
		}
		
		/// <summary>
		/// Density, shade and border are inherited only when the child has none.
		/// </summary>
		static SimplifiedHTMLTextStyle checkFourthPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			if ((childStyle.tryGetDensity() == null) && (parentStyle.tryGetDensity() != null))
			{
				childStyle = childStyle.setDensity(parentStyle.tryGetDensity());
			}
			if ((childStyle.tryGetShade() == null) && (parentStyle.tryGetShade() != null))
			{
				childStyle = childStyle.setShade(parentStyle.tryGetShade());
			}
			if ((childStyle.tryGetBorder() == null) && (parentStyle.tryGetBorder() != null))
			{
				childStyle = childStyle.setBorder(parentStyle.tryGetBorder());
			}
			// Unlike the other properties, the parent's spacing and indent replace the child's
			// even when the child already has a value.
			if (parentStyle.tryGetSpacing() != null)
			{
				childStyle = childStyle.setSpacing(parentStyle.tryGetSpacing());
			}
			if (parentStyle.tryGetIndent() != null)
			{
				childStyle = childStyle.setIndent(parentStyle.tryGetIndent());
			}
			return childStyle;
		}
		
		static SimplifiedHTMLTextStyle checkThirdPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			if ((childStyle.tryGetFontName() == null) && (parentStyle.tryGetFontName() != null))
			{
				childStyle = childStyle.setFontName(parentStyle.tryGetFontName());
			}
			if ((childStyle.tryGetFontSize() == null) && (parentStyle.tryGetFontSize() != null))
			{
				childStyle = childStyle.setFontSize(parentStyle.tryGetFontSize());
			}
			//margin
			childStyle = checkMargin(parentStyle, childStyle);
			//backGround
			if ((childStyle.getBgStyle().tryGetBackground() == null) && (parentStyle.getBgStyle().tryGetBackground() != null))
			{
				childStyle = childStyle.setBgStyle(parentStyle.getBgStyle());
			}
			return childStyle;
		}
		
		/// <summary>
		/// If the child has no margin it takes the parent's whole margin; if both have one, missing
		/// sides are filled from the parent; if the parent has none, the child is unchanged.
		/// </summary>
		static SimplifiedHTMLTextStyle checkMargin(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			SimplifiedHTMLMargin pMargin = parentStyle.tryGetMargin();
			SimplifiedHTMLMargin cMargin = childStyle.tryGetMargin();
			if (cMargin == null)
			{
				if (pMargin != null)
				{
					childStyle = childStyle.setMargin(pMargin);
				}
			}
			else
			{
				if (pMargin != null)
				{
					childStyle = childStyle.setMargin(mapMargin(pMargin, cMargin));
				}
			}
			return childStyle;
		}
		
		/// <summary>
		/// Sub/superscript, underline, direction and alignment are inherited only where the child
		/// leaves them null.
		/// </summary>
		static SimplifiedHTMLTextStyle checkSecondPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			if ((childStyle.tryGetSubSup() == null) && (parentStyle.tryGetSubSup() != null))
			{
				childStyle = childStyle.setSubSup(parentStyle.tryGetSubSup());
			}
			if ((childStyle.tryGetUnderline() == null) && (parentStyle.tryGetUnderline() != null))
			{
				childStyle = childStyle.setUnderline(parentStyle.tryGetUnderline());
			}
			if ((childStyle.tryGetDirection() == null) && (parentStyle.tryGetDirection() != null))
			{
				childStyle = childStyle.setDirection(parentStyle.tryGetDirection());
			}
			if ((childStyle.tryGetAlign() == null) && (parentStyle.tryGetAlign() != null))
			{
				childStyle = childStyle.setAlign(parentStyle.tryGetAlign());
			}
			return childStyle;
		}
		
		/// <summary>
		/// Bold, italic, colour and strike are inherited only where the child leaves them null.
		/// </summary>
		static SimplifiedHTMLTextStyle checkFirstPart(SimplifiedHTMLTextStyle parentStyle, SimplifiedHTMLTextStyle childStyle)
		{
			if ((childStyle.tryGetBold() == null) && (parentStyle.tryGetBold() != null))
			{
				childStyle = childStyle.setBold(parentStyle.tryGetBold());
			}
			if ((childStyle.tryGetItalic() == null) && (parentStyle.tryGetItalic() != null))
			{
				childStyle = childStyle.setItalic(parentStyle.tryGetItalic());
			}
			if ((childStyle.tryGetColor() == null) && (parentStyle.tryGetColor() != null))
			{
				childStyle = childStyle.setColor(parentStyle.tryGetColor());
			}
			if ((childStyle.tryGetStrike() == null) && (parentStyle.tryGetStrike() != null))
			{
				childStyle = childStyle.setStrike(parentStyle.tryGetStrike());
			}
			return childStyle;
		}
		
		/// <summary>
		/// Fills each null side of the child from the parent. A child with only a left side and a
		/// parent with all four sides keeps its left side and takes the parent's top, right and
		/// bottom.
		/// </summary>
		static SimplifiedHTMLMargin mapMargin(SimplifiedHTMLMargin parent, SimplifiedHTMLMargin child)
		{
			if ((child.tryGetBottom() == null) && (parent.tryGetBottom() != null))
			{
				child = child.setBottom(parent.tryGetBottom());
			}
			if ((child.tryGetLeft() == null) && (parent.tryGetLeft() != null))
			{
				child = child.setLeft(parent.tryGetLeft());
			}
			if ((child.tryGetRight() == null) && (parent.tryGetRight() != null))
			{
				child = child.setRight(parent.tryGetRight());
			}
			if ((child.tryGetTop() == null) && (parent.tryGetTop() != null))
			{
				child = child.setTop(parent.tryGetTop());
			}
			return child;
		}
		
		/// <param name="size">e.g. '3', '+2', '-1'</param>
		public static int countFontSize(string size, Context context)
		{
			// ok is never changed, so the later comparisons with ok only test whether the sign
			// flag was set. Without a context size, a value parsed after stripping its first
			// character, e.g. 2, gives 3 + 2 = 5. A negative parsed value, e.g. -1, gives 3 - 1 =
			// 2, and a plain value, e.g. 4, stays 4. With a context size of 3, a missing value
			// gives 3, -1 gives 2, a stripped 2 gives 5 and a plain 4 gives 4. Unparsable input
			// with no context size gives 0.
			bool ok = true;
			SimplifiedHTMLFontSize se = StrToInt(size, ok);
			int bar = 0;
			java.lang.Integer tryGetFontSize = context.tryGetFontSize();
			java.lang.Integer size_ = se.tryGetSize();
			if (tryGetFontSize == null)
			{
				if (size_ != null)
				{
					if (se.getSign() == ok)
					{
						bar = size_.intValue() + 3;
					}
					else if (size_.intValue() < 0)
					{
						bar = 3 + size_.intValue();
					}
					else
					{
						bar = size_.intValue();
					}
				}
			}
			else
			{
				if (size_ == null)
				{
					bar = tryGetFontSize.intValue();
				}
				else if (size_.intValue() < 0)
				{
					bar = tryGetFontSize.intValue() + size_.intValue();
				}
				else if (se.getSign() == ok)
				{
					bar = tryGetFontSize.intValue() + size_.intValue();
				}
				else
				{
					bar = size_.intValue();
				}
			}
			// The result is clamped to the range -7 to 7 after either path.
			if (bar > 7)
			{
				bar = 7;
			}
			else if (bar < -7)
			{
				bar = -7;
			}
			return bar;
		}
		
		/// <summary>
		/// Parses the whole string first. If that fails and the string is longer than one
		/// character, it drops the first character, whatever it is, and parses the rest once. The
		/// recursive call passes false, so no second character is stripped. A success on that path
		/// sets the sign flag, e.g. "x2" gives size 2 with sign set, while "ab3" and "x" give no
		/// size.
		/// </summary>
		static SimplifiedHTMLFontSize StrToInt(string size, bool ok)
		{
			bool result = true;
			SimplifiedHTMLFontSize fsize = SimplifiedHTMLFontSize.create(null, false);
			java.lang.Integer bar = ocean.common.IntegerHelper.tryParse(size);
			if (bar != null)
			{
				fsize = fsize.setSize(bar);
			}
			else
			{
				// Resets to the same empty value built before the parse, with no size and the sign
				// flag unset.
				fsize = SimplifiedHTMLFontSize.create(null, false);
				if (((size.Length > 1) && (ok == result)))
				{
					size = size.Substring(1);
					fsize = StrToInt(size, false);
					if (fsize.tryGetSize() != null)
					{
						fsize = fsize.setSign(true);
					}
				}
			}
			return fsize;
		}
		
		/// <summary>
		/// Only a style with a font size changes the context. The size is converted with
		/// LengthToFontSize and stored in the context's text style, replacing an existing value
		/// only when it differs.
		/// </summary>
		public static Context updateContext(SimplifiedHTMLTextStyle style, Context context)
		{
			genrap.reportschema.@base.Length fontSize_ = style.tryGetFontSize();
			if (fontSize_ != null)
			{
				TextContext textStyle = context.tryGetTextStyle();
				int fontSize = SimplifiedHTMLUtils.LengthToFontSize(fontSize_);
				if (textStyle != null)
				{
					java.lang.Integer fonSize = textStyle.tryGetFonSize();
					if (fonSize != null)
					{
						if (fontSize != fonSize.intValue())
						{
							textStyle = textStyle.setFonSize(new java.lang.Integer(fontSize));
							context = context.setTextStyle(textStyle);
						}
					}
					else
					{
						textStyle = textStyle.setFonSize(new java.lang.Integer(fontSize));
						context = context.setTextStyle(textStyle);
					}
				}
				else
				{
					// With no text style yet, a new one is created that carries only the font
					// size, with the other arguments null or 0.
					context = context.setTextStyle(TextContext.create(null, new java.lang.Integer(fontSize), null, null, 0, null, null));
				}
			}
			return context;
		}
		
		/// <summary>
		/// Names are compared case-sensitively against upper-case literals, so "div" returns false;
		/// a null name also returns false.
		/// </summary>
		public static bool isBlockLevelTag(string name)
		{
			bool res;
			if (isSpacingTag(name) || ("DIV".Equals(name)) || isListTag(name) || isDefinitionTag(name))
			{
				res = true;
			}
			else
			{
				res = false;
			}
			return res;
		}
		
		/// <summary>
		/// Covers definition list tags only.
		/// </summary>
		public static bool isDefinitionTag(string name)
		{
			bool res;
			if (("DL".Equals(name)) || ("DT".Equals(name)) || ("DD".Equals(name)))
			{
				res = true;
			}
			else
			{
				res = false;
			}
			return res;
		}
		
		/// <summary>
		/// Paragraph, heading levels one to six and blockquote count as spacing tags.
		/// </summary>
		public static bool isSpacingTag(string name)
		{
			bool res;
			if (("P".Equals(name)) || ("H1".Equals(name)) || ("H2".Equals(name)) || ("H3".Equals(name)) || ("H4".Equals(name)) || ("H5".Equals(name)) || ("H6".Equals(name)) || ("BLOCKQUOTE".Equals(name)))
			{
				res = true;
			}
			else
			{
				res = false;
			}
			return res;
		}
		
		/// <summary>
		/// Only ordered and unordered list containers count; list items are handled in
		/// isNewLineTag.
		/// </summary>
		public static bool isListTag(string name)
		{
			bool res;
			if (("OL".Equals(name)) || ("UL".Equals(name)))
			{
				res = true;
			}
			else
			{
				res = false;
			}
			return res;
		}
		
		/// <summary>
		/// Every block-level tag plus list items and line breaks starts a new line.
		/// </summary>
		public static bool isNewLineTag(string name)
		{
			bool res;
			if (isBlockLevelTag(name) || ("LI".Equals(name)) || ("BR".Equals(name)))
			{
				res = true;
			}
			else
			{
				res = false;
			}
			return res;
		}
		
		/// <summary>
		/// Sets the table flag when a TABLE tag opens; other tag names leave the context unchanged.
		/// </summary>
		public static Context setTableContext(string name, Context context)
		{
			if ("TABLE".Equals(name))
			{
				context = context.setTable(true);
			}
			return context;
		}
		
		/// <summary>
		/// Clears the table flag on the TABLE end tag, pairing with setTableContext.
		/// </summary>
		public static Context setEndTableContext(string name, Context context)
		{
			if ("TABLE".Equals(name))
			{
				context = context.setTable(false);
			}
			return context;
		}
	}
}
