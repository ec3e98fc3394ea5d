/*
 * Turns an HTML img tag into a simplified HTML node. It reads the align, src, height and width
 * attributes, then lets the enclosing text context adjust the alignment. It looks the src up in
 * the given resources and, only when found, wraps the image (resized to any parsed pixel
 * dimensions) in one text element. An unknown source yields SimplifiedHTMLNode.EMPTY.
 */
using System;
using genrap.convertschema;
using genrap.geom.clipboard.html.importHtml.types;
using genrap.geom.clipboard.html.importHtml.to_simplifiedhtml.types;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ocean.common;

namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
	public class ImageTagWalker
	{
		public static genrap.geom.clipboard.html.importHtml.types.SimplifiedHTMLNode walkImageTag(Tag tag, Context context, Resources resources)
		{
			SimplifiedHTMLTextStyle style = TagWalkerUtils.newStyle();
			SimplifiedHTMLNode node = SimplifiedHTMLNode.EMPTY;
			System.String src = "";
			java.lang.Integer hor = null;
			java.lang.Integer ver = null;
			for (Int32 i = 0; i < tag.getAttrs().size(); i++)
			{
				Attr attr = tag.getAttrs().get(i);
				System.String name = /* toLowerCase */attr.getName().ToLower();
				// Only the align branch uses this lowercased value; src, height and width re-read
				// the raw attribute value, so their case is kept.
				System.String value = /* toLowerCase */attr.getValue().ToLower();
				
				if (/* toLowerCase */name.ToLower().Equals("align"))
				{
					/* setAlign */style = style.setAlign(getImageAlign(value));
				}
				else if (/* toLowerCase */name.ToLower().Equals("src"))
				{
					src = getImageSrc(/* getValue */attr.getValue());
				}
				else if (/* toLowerCase */name.ToLower().Equals("height"))
				{
					System.String temp = /* getValue */attr.getValue();
					// A null result from tryGetImageHeightWidth leaves the vertical size unset, so
					// the image keeps its own size for that axis.
					ver = tryGetImageHeightWidth(temp);
				}
				else if (/* toLowerCase */name.ToLower().Equals("width"))
				{
					System.String temp = /* getValue */attr.getValue();
					hor = tryGetImageHeightWidth(temp);
				}
			}
			// Runs after the attribute loop, so alignment from the text context is applied on top
			// of any align attribute.
			TextContext text_context = context.tryGetTextStyle();
			if (text_context != null)
			{
				style = TextTagWalker.setAlignToText(style, text_context);
			}
			// When src has no matching resource, nothing is added and the returned node stays
			// empty.
			Resource res = resources.tryGet(src);
			if (res != null)
			{
				RSImage image = res.getValue();
				if (hor != null)
				{
					image = image.setHorizontalSize(LengthHelper.createPx(hor.intValue()));
				}
				if (ver != null)
				{
					image = image.setVerticalSize(LengthHelper.createPx(ver.intValue()));
				}
				SimplifiedHTMLTextElems text_elem = SimplifiedHTMLTextElems.EMPTY;
				text_elem = text_elem.add(SimplifiedHTMLTextElem.createImage(image));
				SimplifiedHTMLElem elem = SimplifiedHTMLElem.createText(SimplifiedHTMLText.create(style, text_elem));
				node = node.add(elem);
			}
			return node;
		}
		
		private static java.lang.Integer tryGetImageHeightWidth(System.String value)
		{
			if (value.Length > 2)
			{
				// Only an uppercase "PX" suffix is stripped: "120PX" becomes "120", while "PX"
				// alone (length 2) is passed on unchanged.
				System.String substr = value.Substring(value.Length - 2, (value.Length) - (value.Length - 2));
				if (substr.Equals("PX"))
				{
					
					value = value.Substring(0, value.Length - 2);
				}
			}
			return ocean.common.IntegerHelper.tryParse(value);
		}
		
		private static System.String getImageSrc(System.String value)
		{
			return value;
		}
		
		private static genrap.reportschema.document.RSTextAlign getImageAlign(System.String value)
		{
			genrap.reportschema.document.RSTextAlign align;
			if (value.Equals("left"))
			{
				align = RSTextAlign.createLeft();
			}
			else if (value.Equals("right"))
			{
				align = RSTextAlign.createRight();
			}
			else if (value.Equals("center"))
			{
				align = RSTextAlign.createCenter();
			}
			else
			{
				// Any unrecognised or missing align value falls back to left.
				align = RSTextAlign.createLeft();
			}
			return align;
		}
	}
}
