/*
 * Represents one of six file-related failure kinds as a tagged value. An integer variant picks the
 * kind, and the access-denied and writing-error kinds also carry a non-null String payload. Kinds
 * without a payload are shared singletons returned by their create methods, while the two payload
 * kinds build a new object on each call. Callers test the kind with the isX methods and read the
 * payload with the asX methods, which fail unless the kind matches. eq, ToString and the cached
 * hash all work from variant and payload.
 */
using java.lang;
namespace genrap.pdfgenerator.errors
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PDFError : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 17113002;
		private int hash;
		/// <summary>
		/// Variants 0, 1, 2 and 4 have fixed singletons; 3 and 5 are the kinds that carry a string.
		/// </summary>
		private static readonly PDFError CONST_FILEEXISTISDIR = new PDFError(0);
		private static readonly PDFError CONST_FILEEXISTCANNOTREAD = new PDFError(1);
		private static readonly PDFError CONST_FILEEXISTCANNOTWRITE = new PDFError(2);
		private static readonly PDFError CONST_FILENEWCANNOTCREATE = new PDFError(4);
		private readonly int variant;
		private readonly System.Object value;
		
		private PDFError(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Only this constructor takes a payload, and it rejects null, so variants 3 and 5 always
		/// have a value.
		/// </summary>
		private PDFError(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PDFError createFileExistIsDir()
		{
			return CONST_FILEEXISTISDIR;
		}
		
		public static PDFError createFileExistCannotRead()
		{
			return CONST_FILEEXISTCANNOTREAD;
		}
		
		public static PDFError createFileExistCannotWrite()
		{
			return CONST_FILEEXISTCANNOTWRITE;
		}
		
		public static PDFError createFileAccessDenied(System.String value)
		{
			return new PDFError(3, value);
		}
		
		public static PDFError createFileNewCannotCreate()
		{
			return CONST_FILENEWCANNOTCREATE;
		}
		
		public static PDFError createFileWritingError(System.String value)
		{
			return new PDFError(5, value);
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
		
		/// <summary>
		/// Checked accessor: on any other kind the ensure fails instead of returning a meaningless
		/// payload.
		/// </summary>
		public virtual System.String asFileAccessDenied()
		{
			schema.runtime.err.SchemaException.ensure(isFileAccessDenied());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		}
		
		public virtual bool isFileNewCannotCreate()
		{
			return variant == 4;
		}
		
		public virtual bool isFileWritingError()
		{
			return variant == 5;
		}
		
		public virtual System.String asFileWritingError()
		{
			schema.runtime.err.SchemaException.ensure(isFileWritingError());
			return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
		}
		
		/// <summary>
		/// Confirms the value is one of the six known kinds. The constructors are private and only
		/// variants 0 to 5 are created, so the final throw is reached only for a variant outside
		/// that set.
		/// </summary>
		public virtual void  match()
		{
			if (this.isFileExistIsDir())
			{
				return ;
			}
			if (this.isFileExistCannotRead())
			{
				return ;
			}
			if (this.isFileExistCannotWrite())
			{
				return ;
			}
			if (this.isFileAccessDenied())
			{
				return ;
			}
			if (this.isFileNewCannotCreate())
			{
				return ;
			}
			if (this.isFileWritingError())
			{
				return ;
			}
			throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Works like match, but for the two payload kinds it also reads the payload through asX
		/// and discards the result.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (this.isFileExistIsDir())
			{
				return ;
			}
			if (this.isFileExistCannotRead())
			{
				return ;
			}
			if (this.isFileExistCannotWrite())
			{
				return ;
			}
			if (this.isFileAccessDenied())
			{
				this.asFileAccessDenied();
			}
			else if (this.isFileNewCannotCreate())
			{
				return ;
			}
			else if (this.isFileWritingError())
			{
				this.asFileWritingError();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Payload kinds print as name(payload); an access-denied error for x prints
		/// fileAccessDenied(x).
		/// </summary>
		public  override System.String ToString()
		{
			if (this.isFileExistIsDir())
			{
				return "fileExistIsDir";
			}
			if (this.isFileExistCannotRead())
			{
				return "fileExistCannotRead";
			}
			if (this.isFileExistCannotWrite())
			{
				return "fileExistCannotWrite";
			}
			if (this.isFileAccessDenied())
			{
				return new System.Text.StringBuilder().Append("fileAccessDenied(").Append(this.asFileAccessDenied()).Append(")").ToString();
			}
			if (this.isFileNewCannotCreate())
			{
				return "fileNewCannotCreate";
			}
			if (this.isFileWritingError())
			{
				return new System.Text.StringBuilder().Append("fileWritingError(").Append(this.asFileWritingError()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(PDFError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal when the kind is the same and the payloads are equal or both absent. So two
			// separate createFileAccessDenied calls with equal strings are eq, though they are
			// different objects.
			if (this.variant == obj.variant)
			{
				if (this.value == null?obj.value == null:obj.value != null && this.value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is PDFError && this.eq((PDFError) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant: 0*(0-79)+1601 = 1601 for variant 0, and
				// 3*(-76)+1601 = 1373 for variant 3. It then XORs in the payload's hash, or
				// TYPE_HASH for kinds without a payload. A zero result becomes TYPE_HASH, so 0
				// keeps meaning "not cached".
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public  virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
