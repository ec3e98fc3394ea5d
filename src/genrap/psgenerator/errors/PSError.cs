/*
 * Enumerates six error kinds as a closed set of shared instances, one for each variant number from
 * 0 to 5. Each create method returns its singleton, each is method compares the variant number,
 * and ToString maps each variant to a fixed name. There is no payload and no cached hash, so
 * equality and hashing depend only on the variant. match succeeds for the six known kinds and
 * throws for anything else.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace genrap.psgenerator.errors
{
	public class PSError : ImmObject
	{
		private const int TYPE_HASH = 429302213;

		/// <summary>
		/// The constructor is private, so these six fields are the only instances the class
		/// creates. Variant numbers 0 to 5 follow the declaration order of the create and is
		/// methods.
		/// </summary>
		private static readonly PSError CONST_FILEEXISTISDIR = new PSError(0);
		private static readonly PSError CONST_FILEEXISTCANNOTREAD = new PSError(1);
		private static readonly PSError CONST_FILEEXISTCANNOTWRITE = new PSError(2);
		private static readonly PSError CONST_FILEACCESSDENIED = new PSError(3);
		private static readonly PSError CONST_FILENEWCANNOTCREATE = new PSError(4);
		private static readonly PSError CONST_DISPOSED = new PSError(5);
		
		private readonly int variant;
		private PSError(int variant)
		{
			this.variant = variant;
		}

		public static PSError createFileExistIsDir()
		{
			return CONST_FILEEXISTISDIR;
		}
		public static PSError createFileExistCannotRead()
		{
			return CONST_FILEEXISTCANNOTREAD;
		}
		public static PSError createFileExistCannotWrite()
		{
			return CONST_FILEEXISTCANNOTWRITE;
		}
		public static PSError createFileAccessDenied()
		{
			return CONST_FILEACCESSDENIED;
		}
		public static PSError createFileNewCannotCreate()
		{
			return CONST_FILENEWCANNOTCREATE;
		}
		public static PSError createDisposed()
		{
			return CONST_DISPOSED;
		}
			
		/// <summary>
		/// Does nothing for any of the six known variants. For any other value it throws the error
		/// built by ocean.common.Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isFileExistIsDir()) {
			} else
			if (isFileExistCannotRead()) {
			} else
			if (isFileExistCannotWrite()) {
			} else
			if (isFileAccessDenied()) {
			} else
			if (isFileNewCannotCreate()) {
			} else
			if (isDisposed()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual bool isFileExistIsDir()
		{
			return variant == 0;
		}
		public virtual bool isFileExistCannotRead()
		{
			return variant == 1;
		}
		public virtual bool isFileExistCannotWrite()
		{
			return variant == 2;
		}
		public virtual bool isFileAccessDenied()
		{
			return variant == 3;
		}
		public virtual bool isFileNewCannotCreate()
		{
			return variant == 4;
		}
		public virtual bool isDisposed()
		{
			return variant == 5;
		}

		public override String ToString()
		{
			if (isFileExistIsDir())
				return "fileExistIsDir";
			if (isFileExistCannotRead())
				return "fileExistCannotRead";
			if (isFileExistCannotWrite())
				return "fileExistCannotWrite";
			if (isFileAccessDenied())
				return "fileAccessDenied";
			if (isFileNewCannotCreate())
				return "fileNewCannotCreate";
			if (isDisposed())
				return "disposed";
			// Reached only for a variant outside 0 to 5, which the private constructor and the six
			// factories never produce.
			throw SchemaException.err();
		}

		public virtual bool eq(PSError obj)
		{
			if (obj == null)
				return false;
			// Only the variant number is compared, so a MemberwiseClone copy equals its singleton.
			return variant == obj.variant;
		}
			
		public override bool Equals(System.Object obj)
		{
			return (obj is PSError && eq((PSError)obj));
		}

		public override int GetHashCode()
		{
			// Binary + binds tighter than ^, so this computes (variant*(variant-79)+1601) XOR
			// TYPE_HASH. For variant 5 the left side is 5*(-74)+1601 = 1231. This is the same
			// formula PSGradientType uses for its payload-free variants, but with a different
			// TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The helper's return value is ignored. The result is a shallow copy carrying the same
			// variant, which eq treats as equal to the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
