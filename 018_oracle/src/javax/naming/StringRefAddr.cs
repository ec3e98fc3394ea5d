namespace javax.naming {
    using System;

    /// <summary>
    /// Placeholder type. First access throws ClassNotFoundException from the static constructor;
    /// the members throw NoSuchMethodError as a second guard.
    /// </summary>
    internal class StringRefAddr {
		static StringRefAddr() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.naming.StringRefAddr");
			#pragma warning restore 162
		}
        public static object getContent()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public static java.lang.Object javax.naming.StringRefAddr.getContent() of Ljavax/naming/StringRefAddr;");
			#pragma warning restore 162
		}
        public StringRefAddr(string addressType, string address)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public void javax.naming.StringRefAddr(java.lang.String, java.lang.String) of Ljavax/naming/StringRefAddr;");
			#pragma warning restore 162
		}
    }}
