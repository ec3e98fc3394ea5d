/*
 * Placeholder for javax.naming.directory.DirContext. The static constructor throws
 * ClassNotFoundException. Both getAttributes overloads, the one taking a name alone and the one
 * taking a name plus a list of attribute ids, throw NoSuchMethodError instead of returning the
 * Attributes placeholder, so no lookup ever happens.
 */
namespace javax.naming.directory {
    using System;

    internal class DirContext {
        static DirContext() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.directory.DirContext");
			#pragma warning restore 162
        }
        public static Attributes getAttributes(string name)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static javax.naming.directory.Attributes javax.naming.directory.DirContext.getAttributes(java.lang.String) of Ljavax/naming/directory/DirContext;");
			#pragma warning restore 162
		}
        public static Attributes getAttributes(string name, string[] attributeIds)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static javax.naming.directory.Attributes javax.naming.directory.DirContext.getAttributes(java.lang.String, java.lang.String[]) of Ljavax/naming/directory/DirContext;");
			#pragma warning restore 162
		}
		public DirContext()
        {
        }
    }}
