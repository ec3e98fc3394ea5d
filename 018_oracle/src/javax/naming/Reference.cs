namespace javax.naming {
    using System;

    /// <summary>
    /// Placeholder type. Every member throws, and the static constructor throws
    /// ClassNotFoundException before any of them, so no call reaches its own NoSuchMethodError.
    /// </summary>
    public class Reference {
        static Reference() {
            #pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.Reference");
			#pragma warning restore 162
        }
        public static void add(RefAddr address)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static void javax.naming.Reference.add(javax.naming.RefAddr) of Ljavax/naming/Reference;");
			#pragma warning restore 162
		}
        /// <summary>
        /// Construction fails even if the type initializer were skipped, since this constructor
        /// also throws.
        /// </summary>
        public Reference(string className, string factory, string factoryLocation)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public void javax.naming.Reference(java.lang.String, java.lang.String, java.lang.String) of Ljavax/naming/Reference;");
			#pragma warning restore 162
		}
        public static string getClassName()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static java.lang.String javax.naming.Reference.getClassName() of Ljavax/naming/Reference;");
			#pragma warning restore 162
		}
        public static RefAddr get(string addressType)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static javax.naming.RefAddr javax.naming.Reference.get(java.lang.String) of Ljavax/naming/Reference;");
			#pragma warning restore 162
		}
    }}
