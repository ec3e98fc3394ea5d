/*
 * Placeholder for javax.naming.NamingEnumeration. The static constructor throws
 * ClassNotFoundException, and next() throws NoSuchMethodError instead of returning an element, so
 * the type gives no working enumeration.
 */
namespace javax.naming {
    using System;

    internal class NamingEnumeration {
		static NamingEnumeration() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.NamingEnumeration");
			#pragma warning restore 162
		}
        public static object next()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static java.lang.Object javax.naming.NamingEnumeration.next() of Ljavax/naming/NamingEnumeration;");
			#pragma warning restore 162
		}
		public NamingEnumeration()
        {
        }
    }}
