namespace javax.transaction.xa {
    using System;

    /// <summary>
    /// Placeholder type. Both constructors throw NoSuchMethodError, and the static constructor
    /// throws ClassNotFoundException before either runs, so no instance can exist.
    /// </summary>
    public class XAException {
        static XAException() {
			#pragma warning disable 162
			throw new java.lang.ClassNotFoundException("You cann't use Dummy Type : javax.transaction.xa.XAException");
			#pragma warning restore 162
        }
        public XAException(int errorCode)
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public void javax.transaction.xa.XAException(int) of Ljavax/transaction/xa/XAException;");
			#pragma warning restore 162
		}
        public XAException()
		{
			#pragma warning disable 162
			throw new java.lang.NoSuchMethodError("You cann't use Dummy public void javax.transaction.xa.XAException() of Ljavax/transaction/xa/XAException;");
			#pragma warning restore 162
		}
	}}
