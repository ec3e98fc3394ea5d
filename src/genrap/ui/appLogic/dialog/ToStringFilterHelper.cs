/*
 * Supplies ToStringFilter implementations that turn objects into display strings and ListItems:
 * one uses plain ToString, one also replaces '.' with ',', and one delegates to a caller's Filter.
 * The two built-in filters map null to an empty string and send other values through getString,
 * which passes the ToString result to Err.errN.
 */
using com.ms.vjsharp.lang;
using genrap.ui.compLib.types;
using ocean.common;
using ocean.models;
namespace genrap.ui.appLogic.dialog
{
public class ToStringFilterHelper
{
    
    private static string  getString(object o)
    {
        string result = o.ToString();
        // The ToString result is handed to Err.errN before it is returned.
        Err.errN(result);
        return result;
    }
    
    public static ToStringFilter getFromAny()
    {
        return new AnyToStringFilter();
    }
    
    public static ToStringFilter getFromDouble()
    {
        return new DoubleToStringFilter();
    }
    
    public static ToStringFilter getFilter(Filter filter)
    {
        return new FilterToStringFilter(filter);
    }
    
    public ToStringFilterHelper()
    {
    }
    
    public class AnyToStringFilter : genrap.ui.appLogic.dialog.ToStringFilter
    {
        
        public virtual string makeString(object oOrNull)
        {
            string ret;
            if (oOrNull == null)
            {
                ret = "";
            }
            else
            {
                ret = ToStringFilterHelper.getString(oOrNull);
            }
            return ret;
        }
        
        public virtual ListItem convert(object o)
        {
            // Only the text is filled in; the other three ListItem arguments are null.
            return ListItem.create(makeString(o), null, null, null);
        }
    }
    
    public class DoubleToStringFilter : genrap.ui.appLogic.dialog.ToStringFilter
    {
        
        public virtual string makeString(object oOrNull)
        {
            string ret;
            if (oOrNull == null)
            {
                ret = "";
            }
            else
            {
                // A value whose string is "3.5" becomes "3,5"; every '.' is replaced, not only the
                // first.
                ret = StringImpl.replace(ToStringFilterHelper.getString(oOrNull), '.', ',');
            }
            return ret;
        }
        
        public virtual ListItem convert(object o)
        {
            return ListItem.create(makeString(o), null, null, null);
        }
    }
    
    public class FilterToStringFilter : genrap.ui.appLogic.dialog.ToStringFilter
    {
        public readonly Filter filter;
        
        
        /// <summary>
        /// Null is not handled here; it goes straight to filter, and the result is cast to string.
        /// </summary>
        public virtual string makeString(object o)
        {
            return (string)filter.filter(o);
        }
        
        public virtual ListItem convert(object o)
        {
            return ListItem.create((string)filter.filter(o), null, null, null);
        }
        
        public FilterToStringFilter(Filter filter)
        {
            this.filter = filter;
        }
    }
}
}
