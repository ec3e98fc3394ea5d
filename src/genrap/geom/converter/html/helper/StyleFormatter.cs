/*
 * Collects distinct sets of CSS parameters into a list of style definitions and names each one by
 * its list index, so tags with identical parameters share one generated class. addCSSParams
 * registers a tag name against a parameter set on the instance's list. getStyleTagDefs then turns
 * each name into a selector such as p.GR2, and the static addStyleClass puts the matching class
 * name, such as GR2, on a tag. A parameter set keeps its index because entries are only appended
 * or replaced in place.
 */
using System;
using genrap.geom.converter.html.types;
using ocean.common;

namespace genrap.geom.converter.html.helper
{
	public class StyleFormatter
	{
		private StyleTagDefs styleDefs;
	
		private const String genrapClassSign = "GR";
	
		private static String addGenrapClassSign(String @string, int id)
		{
			return @string + "." + genrapClassSign + id;
		}

		
		public StyleFormatter()
		{
			styleDefs = StyleTagDefs.EMPTY;
		}
	
		public static HTMLTag addStyleClass(HTMLTag tag, String name, CSSParams values, StyleTagDefs styleDefs)
		{
			Err.ensure(String.CompareOrdinal(name.ToLower(), Resources.STYLE) == 0);
			return HTMLTagHelper.addTextParam(tag, Resources.CLASS, evalClassSigns(tag, values, styleDefs));
		}
	
		private static String evalClassSigns(HTMLTag tag, CSSParams values, StyleTagDefs styleDefs)
		{
			int sign = getCSSParams(tag.getName(), values, styleDefs);
			return makeGenrapClassSign(sign);
		}
	
		private static int getCSSParams(String name, CSSParams value, StyleTagDefs styleDefs)
		{
			int i;
			for(i = 0; i < styleDefs.size(); i++)
			{
				StyleTagDef std = styleDefs.get(i);
				if(value.eq(std.getCssParams()))
				{
					Names names = std.getNames();
					if(!exists(name, names))
						names = names.add(name);
					return i;
				}
			}
			return i;
		}
	
		private static String makeGenrapClassSign(int id)
		{
			return genrapClassSign + id;
		}
	
		/// <summary>
		/// Returns the index of the first entry whose parameters equal value, adding name to its
		/// names if absent. With no match, i ends at size(), which is exactly the index the
		/// appended entry receives, for example 3 for a list of three.
		/// </summary>
		public virtual Int32 addCSSParams(String name, CSSParams value)
		{
			int i;
			for(i = 0; i < styleDefs.size(); i++)
			{
				StyleTagDef std = styleDefs.get(i);
				if(value.eq(std.getCssParams()))
				{
					Names names = std.getNames();
					if(!exists(name, names))
					{
						names = names.add(name);
						styleDefs = styleDefs.put(i, std.setNames(names));
					}
					return i;
				}
			}
			styleDefs = styleDefs.add(StyleTagDef.create(Names.EMPTY.add(name), value));
			return i;
		}
	
		public virtual StyleTagDefs getStyleTagDefs()
		{
			StyleTagDefs temp = styleDefs;
			int i;
			for(i = 0; i < styleDefs.size(); i++)
			{
				temp = temp.put(i, temp.get(i).setNames(addGenrapClassSign(temp.get(i).getNames(), i)));
			}
			return temp;
		}
	
		private static Names addGenrapClassSign(Names names, int id)
		{
			int i;
			for(i = 0; i < names.size(); names = names.put(i, addGenrapClassSign(names.get(i), id)), i++);
			return names;
		}
	
		private static Boolean exists(String name, Names names)
		{
			int i;
			for(i = 0; i < names.size(); i++)
				if(String.CompareOrdinal(name, names.get(i)) == 0)
					return true;
			return false;
		}
	}
}
