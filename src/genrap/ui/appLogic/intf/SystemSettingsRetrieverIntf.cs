/*
 * Declares access to the user data and system fonts directories and to number, currency and
 * percent formatting settings. Each of the three formats has its own separator symbol, digits
 * after the point, digits per group and group separator symbol. Only currency adds a symbol, for
 * fifteen methods in all.
 */
using System;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SystemSettingsRetrieverIntf
	{
		System.String getUserDataDir();
		System.String tryGetSystemFontsDir();
		System.String getNumberSeparatorSymbol();
		int getNumberDigitsAfterPoint();
		int getNumberDigitsInGroup();
		System.String getCurrencySeparatorSymbol();
		int getCurrencyDigitsAfterPoint();
		int getCurrencyDigitsInGroup();
		System.String getCurrencySymbol();
		System.String getPercentSeparatorSymbol();
		int getPercentDigitsAfterPoint();
		int getPercentDigitsInGroup();
		System.String getNumberGroupSeparatorSymbol();
		System.String getCurrencyGroupSeparatorSymbol();
		System.String getPercentGroupSeparatorSymbol();
	}
}
