/*
 * Tests whether a tag has an attribute with the condition's name, comparing names without regard
 * to case; when the condition carries a value, the same attribute must also have that value,
 * likewise compared without regard to case.
 */
using System;
using genrap.convertschema;
using genrap.htmlparser.parser.css.intf.types;

namespace genrap.htmlparser.parser.css.helpers
{
	using Err = ocean.common.Err;
	public class AttributeConditionHelper
	{
		public static bool matchTag(AttributeCondition attrCond, Tag tag)
		{
			System.String name = attrCond.getName();
			System.String valueOrNull = attrCond.tryGetValue();
			// For example, a condition type=TEXT matches an attribute TYPE="text", while a null
			// value matches any attribute of that name.
			if (valueOrNull != null)
			{
				for (int index = 0; index < tag.getAttrs().size(); index++)
				{
					if (System.String.Compare(tag.getAttrs().get(index).getName(), name, System.StringComparison.OrdinalIgnoreCase) == 0 && System.String.Compare(tag.getAttrs().get(index).getValue(), valueOrNull, System.StringComparison.OrdinalIgnoreCase) == 0)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				for (int index = 0; index < tag.getAttrs().size(); index++)
				{
					if (System.String.Compare(tag.getAttrs().get(index).getName(), name, System.StringComparison.OrdinalIgnoreCase) == 0)
					{
						return true;
					}
				}
				return false;
			}
		}
	}
}
