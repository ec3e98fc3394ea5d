/*
 * Marker characters of the user-query syntax: parameter braces, double quote, apostrophe and the
 * filter placeholder.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.queryprocessor
{
    public class UserQueryTokenConsts
    {
        public const char LBRACE = '{';
        public const char RBRACE = '}';
        public const char QUOT = '\"';
        public const char APOS = '\'';
        public const char WHERE = '$';
    }
}
