/*
 * Placeholder for javax.naming.directory.InitialDirContext. The static constructor throws
 * ClassNotFoundException, and its Hashtable environment constructor throws NoSuchMethodError, so
 * no usable instance comes out of it.
 */
namespace javax.naming.directory {
    using System;

    internal class InitialDirContext {
		static InitialDirContext() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.directory.InitialDirContext");
			#pragma warning restore 162
        }
        public InitialDirContext(java.util.Hashtable environment)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public void javax.naming.directory.InitialDirContext(java.util.Hashtable) of Ljavax/naming/directory/InitialDirContext;");
			#pragma warning restore 162
		}
    }}
