/*
 * Holds shared integer codes for statement kinds and character forms.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace oracle.jdbc
{
	
	public class Const
	{
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		public Const()
		{
		}
		public const int PLAIN_STMT = 0;
		public const int PREP_STMT = 1;
		public const int CALL_STMT = 2;
		
		/// <summary>
		/// CHAR is 1 and NCHAR is 2, so zero matches neither.
		/// </summary>
		public const short NCHAR = 2;
		public const short CHAR = 1;
	}
}
