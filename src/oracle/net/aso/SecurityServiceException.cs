/*
 * An IOException that carries one integer code, set at construction; GetErrorCode returns it, and
 * getMessage returns its decimal text, so code 102 gives the message "102".
 */
using rtc=com.ms.vjsharp.lang;
using System.IO;
using com.ms.vjsharp.cor;
namespace oracle.net.aso{
	public class SecurityServiceException : java.io.IOException
	{
		public const int ErrorCode102 = 102;
		
		public const int ErrorCode104 = 104;
		
		[JavaFlags(24)]
		internal const int InternalCode300 = 300;
		
		public const int ErrorCode103 = 103;
		
		public const int ErrorCode100 = 100;
		
		public const int ErrorCode105 = 105;
		
		public const int ErrorCode101 = 101;
		
		[JavaFlags(24)]
		internal const int InternalCode100 = 100;
		
		public const int ErrorCode106 = 106;
		
		private int errorCode;
		
		public SecurityServiceException(int errorCode)
		{
			this.errorCode = errorCode;
		}
		
		public virtual int GetErrorCode()
		{
			return this.errorCode;
		}
		
		public override string getMessage()
		{
			return java.lang.Integer.toString(this.errorCode);
		}
	}
}
