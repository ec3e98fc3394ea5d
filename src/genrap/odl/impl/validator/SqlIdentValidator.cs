/*
 * Accepts an SQL identifier only when it is non-empty and contains no double-quote character.
 */
using com.ms.vjsharp;
using java.lang;
using ocean.common;

namespace genrap.odl.impl.validator
{
    public class SqlIdentValidator
    {
        public static bool isIdentValid(string ident)
        {
            if (ident.Length==0 || StringHelper.indexOf('"', ident) != -1) return false;
            else return true;
        }
    }
}
