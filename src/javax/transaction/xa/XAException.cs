namespace javax.transaction.xa {
    using System;

    /// <summary>
    /// Error raised by an XA resource; errorCode holds the XA code (XA_* or XAER_*).
    /// </summary>
    public class XAException : java.lang.Exception {
        public const int XA_OK = 0;
        public const int XA_RDONLY = 3;
        public const int XAER_ASYNC = -2;
        public const int XAER_RMERR = -3;
        public const int XAER_NOTA = -4;
        public const int XAER_INVAL = -5;
        public const int XAER_PROTO = -6;
        public const int XAER_RMFAIL = -7;
        public const int XAER_DUPID = -8;
        public const int XAER_OUTSIDE = -9;
        public int errorCode;
        public XAException(int errorCode)
		{
			this.errorCode = errorCode;
		}
        public XAException()
		{
		}
        public XAException(string message) : base(message)
		{
		}
	}}
