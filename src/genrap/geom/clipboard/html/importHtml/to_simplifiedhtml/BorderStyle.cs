// The CSS border properties of a text tag, turned into a paragraph border.
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.helpers;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	public class BorderStyle
	{
		/// <summary>
		/// "border" sets all four sides, "border-top" and the like one side. Each value list is
		/// read as a shorthand (width, line style, colour) by TdCSSHelper.setTdCSSBorderCell. A
		/// side the style has no border for yet starts as no line.
		/// </summary>
		public static SimplifiedHTMLTextStyle borderProperty(Context context, string name, PropertyValues values, SimplifiedHTMLTextStyle result)
		{
			if (name.Equals("border") || name.Equals("border-top") || name.Equals("border-right") || name.Equals("border-bottom") || name.Equals("border-left"))
			{
				RSBorderLine line = toBorderLine(TdCSSHelper.setTdCSSBorderCell(values, SimplifiedTableBorderCSSStyle.create(null, null, null)));
				RSParBorder border = result.tryGetBorder();
				if (border == null)
				{
					border = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
				}
				if (name.Equals("border") || name.Equals("border-top"))
				{
					border = border.setTop(line);
				}
				if (name.Equals("border") || name.Equals("border-right"))
				{
					border = border.setRight(line);
				}
				if (name.Equals("border") || name.Equals("border-bottom"))
				{
					border = border.setBottom(line);
				}
				if (name.Equals("border") || name.Equals("border-left"))
				{
					border = border.setLeft(line);
				}
				result = result.setBorder(border);
			}
			return result;
		}

		private static readonly RSBorderLine NO_LINE = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), ColorResources.BLACK);

		/// <summary>
		/// Missing parts take the CSS defaults: no line, a thin (1 pt) width, black.
		/// </summary>
		private static RSBorderLine toBorderLine(SimplifiedTableBorderCSSStyle css)
		{
			LineStyle style = css.tryGetStyle() != null ? css.tryGetStyle() : LineStyle.createNone();
			Length width = css.tryGetWidth() != null ? css.tryGetWidth() : LengthHelper.createPt(1);
			Color color = css.tryGetColor() != null ? css.tryGetColor() : ColorResources.BLACK;
			return RSBorderLine.create(style, width, color);
		}
	}
}
