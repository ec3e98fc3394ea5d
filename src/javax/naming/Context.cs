/*
 * Placeholder for javax.naming.Context. Its static constructor throws ClassNotFoundException, and
 * its static close() throws NoSuchMethodError, so neither the type nor the method does any work.
 */
namespace javax.naming {
    using System;

    public class Context {
        static Context() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.Context");
			#pragma warning restore 162
        }
        public static void close()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static void javax.naming.Context.close() of Ljavax/naming/Context;");
			#pragma warning restore 162
		}
        public Context()
        {
        }
    }}
