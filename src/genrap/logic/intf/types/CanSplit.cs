/*
 * Two-variant value that says whether something can split. Variant 0 (no) carries nothing and is a
 * single shared instance, while variant 1 (yes) carries a SplitInfo. Callers test with isNo or
 * isYes and read the payload with asYes, which checks the variant first. Equality compares the
 * variant and the payload, and the hash is computed lazily and cached in a field.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using ocean.common;
using schema.runtime.types;

namespace genrap.logic.intf.types
{
	public class CanSplit : ImmObject
	{
		private const int TYPE_HASH = - 72978102;

		/// <summary>
		/// Computed hash value.
		/// 
		/// <li> 0 value means not evaluated (default value)
		/// </summary>
		/// <seealso cref="GetHashCode()">
		/// </seealso>
		private System.Int32 hash;

	    private readonly int variant;
	    private readonly System.Object value;
	    /// <summary>
	    /// The one no instance, returned by every createNo call.
	    /// </summary>
	    private static readonly CanSplit CONST_NO = new CanSplit(0);


		/* private */
		private CanSplit(System.Int32 variant) : base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/* private */
		private CanSplit(System.Int32 variant, System.Object value) : base()
		{
			this.hash = 0;
			// Only the payload constructor checks for null, and every yes value is built through
			// it.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static CanSplit createNo()
		{
			return CONST_NO;
		}
		
		public static CanSplit createYes(SplitInfo value)
		{
			return new CanSplit(1, value);
		}

		/// <summary>
		/// Shortcut that builds the SplitInfo from the two span counts and wraps it as yes.
		/// </summary>
		public static CanSplit mkYes(int rowspan, int colspan)
		{
			return createYes(SplitInfo.create(rowspan, colspan));
		}
		
		public virtual System.Boolean isNo()
		{
			return this.variant == 0;
		}
		
		public virtual System.Boolean isYes()
		{
			return this.variant == 1;
		}
		
		public virtual SplitInfo asYes()
		{
			SchemaException.ensure(isYes());
			return (SplitInfo) this.value;
		}
		
		public virtual void  match()
		{
			if (isNo())
			{
			}
			else if (isYes())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but for yes it also calls asYes, so the variant check on the payload runs;
		/// the result is discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNo())
			{
			}
			else if (isYes())
			{
				asYes();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isNo())
			{
				return "no";
			}
			else if (isYes())
			{
				return "yes" + "(" + asYes() + ")";
			}
			else
			{
				// doesn't happen
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual System.Boolean eq(CanSplit obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Compares payloads with Equals on the stored object; a null payload matches only
			// another null payload.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is CanSplit && eq((CanSplit) obj);
		}
		
		public override System.Int32 GetHashCode()
		{
			// Zero also serves as the not-yet-computed mark, which is why a computed zero is
			// swapped for TYPE_HASH below.
			if (this.hash == 0)
			{
				System.Int32 hash;
				// The variant term is 1601 for no and 1*(1-79)+1601 = 1523 for yes; no then XORs
				// in TYPE_HASH, while yes XORs in the hash of the payload.
				hash = this.variant*(this.variant - 79) + 1601;
				if (this.value != null)
				{
					hash ^= this.value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value):ObjectImpl.hashCode(this.value);
				}
				else
				{
					hash ^= TYPE_HASH;
				}
				//  make sure that non-zero value is computed
				this.hash = hash != 0?hash:TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
