/*
 * Optional caret position: variant 0 (none) is one shared instance with no payload, and variant 1
 * (caret) holds a genrap.renderschema.CaretCoord. Consumers branch on isNone or isCaret and get
 * the coordinate with asCaret, which checks the variant first. Equality, the text form and the
 * cached hash use the variant and, for caret, the coordinate.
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
	public class CaretOption : ImmObject
	{
		private const int TYPE_HASH = 260117944;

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
	    /// Returned by every createNone call, so all none values share one reference and compare
	    /// equal through the identity check in eq.
	    /// </summary>
	    private static readonly CaretOption CONST_NONE = new CaretOption(0);


		/* private */
		private CaretOption(System.Int32 variant) : base()
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/* private */
		private CaretOption(System.Int32 variant, System.Object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static CaretOption createNone()
		{
			return CONST_NONE;
		}
		
		public static CaretOption createCaret(genrap.renderschema.CaretCoord value)
		{
			return new CaretOption(1, value);
		}
		
		public virtual System.Boolean isNone()
		{
			return this.variant == 0;
		}
		
		public virtual System.Boolean isCaret()
		{
			return this.variant == 1;
		}
		
		public virtual genrap.renderschema.CaretCoord asCaret()
		{
			SchemaException.ensure(isCaret());
			return (genrap.renderschema.CaretCoord) this.value;
		}
		
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isCaret())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but for caret it also calls asCaret, repeating the variant check; the
		/// coordinate is discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isCaret())
			{
				asCaret();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		/// <summary>
		/// Gives none, or caret(...) wrapping the coordinate's own text.
		/// </summary>
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isCaret())
			{
				return "caret" + "(" + asCaret() + ")";
			}
			else
			{
				// doesn't happen
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual System.Boolean eq(CaretOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is CaretOption && eq((CaretOption) obj);
		}
		
		public override System.Int32 GetHashCode()
		{
			// Zero marks a hash that has not been computed; the first call stores the result, and
			// a computed zero is replaced by TYPE_HASH so the mark is never stored.
			if (this.hash == 0)
			{
				System.Int32 hash;
				// None hashes as 1601 XOR TYPE_HASH; caret hashes as 1523 XOR the coordinate's
				// hash, where 1523 comes from 1*(1-79)+1601.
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
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
