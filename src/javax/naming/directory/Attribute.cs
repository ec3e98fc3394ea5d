/*
 * Placeholder for javax.naming.directory.Attribute. The static constructor throws
 * ClassNotFoundException, and getAll() throws NoSuchMethodError rather than returning the
 * NamingEnumeration placeholder of its values.
 */
namespace javax.naming.directory {
    using System;

    internal class Attribute {
        static Attribute() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.directory.Attribute");
			#pragma warning restore 162
		}
        public static NamingEnumeration getAll()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static javax.naming.NamingEnumeration javax.naming.directory.Attribute.getAll() of Ljavax/naming/directory/Attribute;");
			#pragma warning restore 162
		}
		public Attribute()
        {
        }
    }}
