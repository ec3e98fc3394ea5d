/*
 * Maps an optional underline setting to a three-state BoolOption.
 */
using System;
using ocean.common;
using genrap.lang;
using ocean.models;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.renderschema;

using genrap.ui.appLogic.helpers;
using java.lang;
using genrap.ui.framework.types;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Object = System.Object;
using String = System.String;
using Single = System.Single;

namespace genrap.ui.appLogic.helpers
{
	public class UnderlineOptionHelper
	{
		public static BoolOption getOption(Underline underline)
		{
			BoolOption boolOption;
			// A missing underline gives None, and an underline whose isNone() holds gives False.
			// Any other underline gives True, so callers can tell an unset underline from one that
			// is switched off.
			if (underline == null)
			{
				boolOption = BoolOption.createNone();
			}
			else if (underline.isNone())
			{
				boolOption = BoolOption.createFalse();
			}
			else
			{
				boolOption = BoolOption.createTrue();
			}
			return boolOption;
		}
	}
}
