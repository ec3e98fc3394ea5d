/*
 * Two-variant value that describes a caret action: variant 0 wraps a SimpleCaretMove and variant 1
 * wraps a SelectCaretMove. Both variants need a payload, are created only through createMove or
 * createSelect, and are read back through asMove or asSelect, which check the variant first.
 * ToString, equality and the lazily cached hash combine the variant with the payload.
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
	public class CaretMove : ImmObject
	{
		private const int TYPE_HASH = 1805794772;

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


		/* private */
		private CaretMove(System.Int32 variant, System.Object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static CaretMove createMove(SimpleCaretMove value)
		{
			return new CaretMove(0, value);
		}
		
		public static CaretMove createSelect(SelectCaretMove value)
		{
			return new CaretMove(1, value);
		}
		
		public virtual System.Boolean isMove()
		{
			return this.variant == 0;
		}
		
		public virtual SimpleCaretMove asMove()
		{
			SchemaException.ensure(isMove());
			return (SimpleCaretMove) this.value;
		}
		
		public virtual System.Boolean isSelect()
		{
			return this.variant == 1;
		}
		
		public virtual SelectCaretMove asSelect()
		{
			SchemaException.ensure(isSelect());
			return (SelectCaretMove) this.value;
		}
		
		public virtual void  match()
		{
			if (isMove())
			{
			}
			else if (isSelect())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Calls the accessor that matches the variant, which repeats the variant check; the
		/// returned payload is discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isMove())
			{
				asMove();
			}
			else if (isSelect())
			{
				asSelect();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isMove())
			{
				// Renders as move(...) or select(...), with the payload's own text inside the
				// parentheses.
				return "move" + "(" + asMove() + ")";
			}
			else if (isSelect())
			{
				return "select" + "(" + asSelect() + ")";
			}
			else
			{
				// doesn't happen
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual System.Boolean eq(CaretMove obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Two values are equal only when the variants match and the payloads, compared with
			// Equals, agree; a move and a select are never equal.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value))))
			{
				return true;
			}
			return false;
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is CaretMove && eq((CaretMove) obj);
		}
		
		public override System.Int32 GetHashCode()
		{
			// A zero field means the hash has not been computed yet; the first call fills it in,
			// and later calls return the stored value.
			if (this.hash == 0)
			{
				System.Int32 hash;
				// The variant term is 1601 for move and 1*(1-79)+1601 = 1523 for select; it is
				// then XORed with the hash of the payload, with strings going through
				// StringImpl.hashCode.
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
