/*
 * Reports the outcome of a font check as one of two cases. Ok is a shared singleton with no
 * payload; wrong carries a PDFFontDescs list as a non-null payload. The variant integer picks the
 * case, isOk and isWrong test it, and asWrong returns the list only when the case is wrong. eq,
 * ToString and the cached hash code all read variant and payload.
 */
using java.lang;
namespace genrap.pdfgenerator.errors
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PDFFontsCheckRes : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1377590506;
		private int hash;
		private static readonly PDFFontsCheckRes CONST_OK = new PDFFontsCheckRes(0);
		private readonly int variant;
		private readonly System.Object value;
		
		private PDFFontsCheckRes(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Called only by createWrong, so a wrong result always has a non-null list.
		/// </summary>
		private PDFFontsCheckRes(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PDFFontsCheckRes createOk()
		{
			return CONST_OK;
		}
		
		public static PDFFontsCheckRes createWrong(PDFFontDescs value)
		{
			return new PDFFontsCheckRes(1, value);
		}
		
		public virtual bool isOk()
		{
			return variant == 0;
		}
		
		public virtual bool isWrong()
		{
			return variant == 1;
		}
		
		public virtual PDFFontDescs asWrong()
		{
			schema.runtime.err.SchemaException.ensure(isWrong());
			return (PDFFontDescs) value;
		}
		
		public virtual void  match()
		{
			if (this.isOk())
			{
				return ;
			}
			if (this.isWrong())
			{
				return ;
			}
			// Reachable only for a variant other than 0 or 1, which the private constructors and
			// the two create methods never produce.
			throw ocean.common.Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (this.isOk())
			{
				return ;
			}
			else if (this.isWrong())
			{
				this.asWrong();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public  override System.String ToString()
		{
			if (this.isOk())
			{
				return "ok";
			}
			if (this.isWrong())
			{
				// Prints wrong(...) around the list's own bracketed form, for example wrong([])
				// for an empty list.
				return new System.Text.StringBuilder().Append("wrong(").Append(this.asWrong()).Append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(PDFFontsCheckRes obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.variant == obj.variant)
			{
				// Payloads are compared with Equals, so two wrong results with equal lists are eq.
				if (this.value == null?obj.value == null:obj.value != null && this.value.Equals(obj.value))
				{
					return true;
				}
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is PDFFontsCheckRes && this.eq((PDFFontsCheckRes) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant: 1601 for ok and 1*(1-79)+1601 = 1523 for wrong.
				// It then XORs in TYPE_HASH for ok, or a hash of the list for wrong. A zero result
				// is replaced by TYPE_HASH, so the cache stays marked as computed.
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
