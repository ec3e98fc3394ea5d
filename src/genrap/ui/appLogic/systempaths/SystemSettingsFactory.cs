/*
 * Builds the application's system settings source and exposes it through the
 * SystemSettingsRetrieverIntf interface. create makes a SystemSettingsRetriever and wraps it in
 * SystemSettingsRetrieverAdapter, whose methods each pass the call straight to that retriever and
 * return its result unchanged. The settings cover the user data directory, the system fonts
 * directory and the separator, digit-count, grouping and symbol settings for numbers, currency and
 * percentages. The adapter keeps no state of its own beyond the wrapped retriever.
 */
using genrap.ui.appLogic.intf;
using ocean.common;

namespace genrap.ui.appLogic.systempaths
{
    public class SystemSettingsFactory
    {
        /// <summary>
        /// Each call makes a new retriever and a new adapter, and nothing is cached, so callers
        /// that need one shared instance must keep the returned object themselves.
        /// </summary>
        public static SystemSettingsRetrieverIntf create()
        {
            var retriever = new SystemSettingsRetriever();
            return new SystemSettingsRetrieverAdapter(retriever);
        }

        /// <summary>
        /// Lets the concrete retriever be used where the interface is expected, without the
        /// retriever itself implementing it.
        /// </summary>
        public class SystemSettingsRetrieverAdapter : SystemSettingsRetrieverIntf
        {
            /// <summary>
            /// Set once in the constructor and never replaced, so every getter on one adapter reads
            /// from the same retriever.
            /// </summary>
            public readonly SystemSettingsRetriever retriever;

            /// <summary>
            /// Every getter is virtual, so a subclass can override single settings and still
            /// inherit forwarding for the rest.
            /// </summary>
            public virtual string getUserDataDir()
            {
                return retriever.getUserDataDir();
            }

            public virtual string tryGetSystemFontsDir()
            {
                return retriever.tryGetSystemFontsDir();
            }

            public virtual string getNumberSeparatorSymbol()
            {
                return retriever.getNumberSeparatorSymbol();
            }

            public virtual int getNumberDigitsAfterPoint()
            {
                return retriever.getNumberDigitsAfterPoint();
            }

            public virtual int getNumberDigitsInGroup()
            {
                return retriever.getNumberDigitsInGroup();
            }

            public virtual string getCurrencySeparatorSymbol()
            {
                return retriever.getCurrencySeparatorSymbol();
            }

            public virtual int getCurrencyDigitsAfterPoint()
            {
                return retriever.getCurrencyDigitsAfterPoint();
            }

            public virtual int getCurrencyDigitsInGroup()
            {
                return retriever.getCurrencyDigitsInGroup();
            }

            public virtual string getCurrencySymbol()
            {
                return retriever.getCurrencySymbol();
            }

            public virtual string getPercentSeparatorSymbol()
            {
                return retriever.getPercentSeparatorSymbol();
            }

            public virtual int getPercentDigitsAfterPoint()
            {
                return retriever.getPercentDigitsAfterPoint();
            }

            public virtual int getPercentDigitsInGroup()
            {
                return retriever.getPercentDigitsInGroup();
            }

            public virtual string getNumberGroupSeparatorSymbol()
            {
                return retriever.getNumberGroupSeparatorSymbol();
            }

            public virtual string getCurrencyGroupSeparatorSymbol()
            {
                return retriever.getCurrencyGroupSeparatorSymbol();
            }

            public virtual string getPercentGroupSeparatorSymbol()
            {
                return retriever.getPercentGroupSeparatorSymbol();
            }

            /// <summary>
            /// The argument is stored without a null check, so a null retriever only fails, with a
            /// NullReferenceException, on the first getter call.
            /// </summary>
            public SystemSettingsRetrieverAdapter(SystemSettingsRetriever retriever)
            {
                this.retriever = retriever;
            }
        }
    }
}
