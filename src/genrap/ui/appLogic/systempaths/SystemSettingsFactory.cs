using genrap.ui.appLogic.intf;
using ocean.common;

namespace genrap.ui.appLogic.systempaths
{
    /// <summary>
    /// Builds the settings retriever used by the UI and hides the concrete SystemSettingsRetriever
    /// behind SystemSettingsRetrieverIntf.
    /// </summary>
    public class SystemSettingsFactory
    {
        /// <summary>
        /// Each call creates a new retriever and a new adapter, so callers share no state between
        /// calls.
        /// </summary>
        public static SystemSettingsRetrieverIntf create()
        {
            var retriever = new SystemSettingsRetriever();
            SystemSettingsRetrieverIntf ret = new SystemSettingsRetrieverAdapter(retriever);
            return ret;
        }

        /// <summary>
        /// Passes every call straight to the wrapped retriever with no caching or conversion, so
        /// values are whatever the retriever returns at call time.
        /// </summary>
        public class SystemSettingsRetrieverAdapter : SystemSettingsRetrieverIntf
        {
            /// <summary>
            /// Set once in the constructor. A null here is not checked and would fail on the first
            /// getter call.
            /// </summary>
            public readonly SystemSettingsRetriever retriever;

            public virtual string getUserDataDir()
            {
                var retus = retriever.getUserDataDir();
                return retus;
            }

            /// <summary>
            /// The "try" prefix is kept from the retriever, so callers should be ready for no fonts
            /// folder being found.
            /// </summary>
            public virtual string tryGetSystemFontsDir()
            {
                var retus = retriever.tryGetSystemFontsDir();
                return retus;
            }

            public virtual string getNumberSeparatorSymbol()
            {
                var retus = retriever.getNumberSeparatorSymbol();
                return retus;
            }

            public virtual int getNumberDigitsAfterPoint()
            {
                var retus = retriever.getNumberDigitsAfterPoint();
                return retus;
            }

            public virtual int getNumberDigitsInGroup()
            {
                var retus = retriever.getNumberDigitsInGroup();
                return retus;
            }

            public virtual string getCurrencySeparatorSymbol()
            {
                var retus = retriever.getCurrencySeparatorSymbol();
                return retus;
            }

            public virtual int getCurrencyDigitsAfterPoint()
            {
                var retus = retriever.getCurrencyDigitsAfterPoint();
                return retus;
            }

            public virtual int getCurrencyDigitsInGroup()
            {
                var retus = retriever.getCurrencyDigitsInGroup();
                return retus;
            }

            public virtual string getCurrencySymbol()
            {
                var retus = retriever.getCurrencySymbol();
                return retus;
            }

            public virtual string getPercentSeparatorSymbol()
            {
                var retus = retriever.getPercentSeparatorSymbol();
                return retus;
            }

            public virtual int getPercentDigitsAfterPoint()
            {
                var retus = retriever.getPercentDigitsAfterPoint();
                return retus;
            }

            public virtual int getPercentDigitsInGroup()
            {
                var retus = retriever.getPercentDigitsInGroup();
                return retus;
            }

            /// <summary>
            /// Group separators are separate from the decimal separators above. Number, currency
            /// and percent each have their own pair, so one must not be reused for another.
            /// </summary>
            public virtual string getNumberGroupSeparatorSymbol()
            {
                var retus = retriever.getNumberGroupSeparatorSymbol();
                return retus;
            }

            public virtual string getCurrencyGroupSeparatorSymbol()
            {
                var retus = retriever.getCurrencyGroupSeparatorSymbol();
                return retus;
            }

            public virtual string getPercentGroupSeparatorSymbol()
            {
                var retus = retriever.getPercentGroupSeparatorSymbol();
                return retus;
            }

            public SystemSettingsRetrieverAdapter(SystemSettingsRetriever retriever)
            {
                this.retriever = retriever;
            }
        }
    }
}
