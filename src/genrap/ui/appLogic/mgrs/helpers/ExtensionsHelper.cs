/*
 * Copies each string of a StringArray, in order, into a new Extensions value, keeping the value
 * that each add call returns.
 */
using System;
using C = com.ms.vjsharp.lang.VerifierFix;
using R= java.lang.RuntimeException;
using Arr = com.ms.vjsharp.lang.ArrayStable;

namespace genrap.ui.appLogic.mgrs.helpers
{
	/// <remarks> Funkcje pomocnicze dla wizarda. </remarks>
	public class ExtensionsHelper
	{
		public static genrap.ui.compLib.types.Extensions convert(genrap.ui.appLogic.images.types.StringArray ext)
		{
			genrap.ui.compLib.types.Extensions ret = new genrap.ui.compLib.types.Extensions();
			for (int i = 0; i < ext.size(); ++i)
				ret = ret.add(ext.get(i));
			return ret;
		}

	}
}
