/*
 * Placeholder for javax.naming.NamingException, not a real exception type: it derives from no
 * exception class and its static constructor throws ClassNotFoundException. Both getRootCause()
 * and toString() are static methods that throw NoSuchMethodError.
 */
namespace javax.naming {
    using System;

    internal class NamingException {
		static NamingException() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.NamingException");
			#pragma warning restore 162
		}
        public static java.lang.Throwable getRootCause()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static java.lang.Throwable javax.naming.NamingException.getRootCause() of Ljavax/naming/NamingException;");
			#pragma warning restore 162
		}
        /// <summary>
        /// This method is static and lower-case, so it does not override object.ToString and runs
        /// only when called explicitly.
        /// </summary>
        public static string toString()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static java.lang.String javax.naming.NamingException.toString() of Ljavax/naming/NamingException;");
			#pragma warning restore 162
		}
		public NamingException()
        {
        }
    }}
