namespace genrap.ui.appLogic.helpers {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.ui.compLib.types;
    using ocean.common;
    using ocean.models;
    using genrap.ui.compLib.@base;
    
    
    public class FilterHelper {
        
        public FilterHelper() {
        }
        
        public static ListFilter getToStringFilter() {
            return new ToStringListFilter();
        }
        
        public static Filter getToDoubleStringFilter() {
            return new ToDoubleStringFilter();
        }
        
        [InnerAttribute()]
        [JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
        [JavaFlags(32)]
        public class ToStringListFilter : ListFilter {
            
            public ToStringListFilter() {
            }
            
            /// <summary>
            /// A null object, or one whose ToString yields null, becomes a ListItem with an empty
            /// label, so callers always get an item back. The other three ListItem.create arguments
            /// are always null.
            /// </summary>
            public ListItem convert(object oOrNull) {
                if (oOrNull != null) {
                    string xOrNull = oOrNull.ToString();
                    if (xOrNull != null) {
                        return ListItem.create(xOrNull, null, null, null);
                    }
                }
                return ListItem.create("", null, null, null);
            }
        }
        
        [InnerAttribute()]
        [JavaInterfaces("1;ocean/models/Filter;")]
        [JavaFlags(32)]
        public class ToDoubleStringFilter : Filter {
            
            public ToDoubleStringFilter() {
            }
            
            /// <summary>
            /// A null input gives an empty string rather than null. For example, 3.5 becomes "3,5".
            /// </summary>
            public object filter(object o) {
                if (o == null) {
                    return "";
                }
                else {
                    return StringImpl.replace(o.ToString(), '.', ',');
                }
            }
        }
    }
}
