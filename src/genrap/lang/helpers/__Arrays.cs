// The Java cast of a dictionary value to String.
namespace genrap.lang.helpers
{
    public class __Arrays
    {
        /// <summary>
        /// The value as a string, as Java's (String) cast: null stays null, any other kind of value
        /// throws ClassCastException.
        /// </summary>
        public static string castToString(object value)
        {
            if (value == null || value is string)
            {
                return (string)value;
            }
            throw new java.lang.ClassCastException(value.GetType().FullName);
        }
    }
}
