/*
 * Placeholder for javax.naming.directory.Attributes. The static constructor throws
 * ClassNotFoundException, and getAll() throws NoSuchMethodError rather than returning a
 * NamingEnumeration of the attributes it would hold.
 */
namespace javax.naming.directory {
    using System;

    internal class Attributes {
        static Attributes() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.directory.Attributes");
			#pragma warning restore 162
        }
        public static NamingEnumeration getAll()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static javax.naming.NamingEnumeration javax.naming.directory.Attributes.getAll() of Ljavax/naming/directory/Attributes;");
			#pragma warning restore 162
		}
		public Attributes()
        {
        }
    }}
