/*
 * Immutable pair of a RenderCaretState and a validity flag. create and setRcs check the render
 * state for null, and each setter returns a new instance with one field changed and the other
 * copied. Equality checks both fields, comparing the render state through its eq method, and the
 * hash is computed once and then cached.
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
	public class CaretState : ImmObject
	{
		private const int TYPE_HASH = 150733550;

		/// <summary>
		/// Computed hash value.
		/// 
		/// <li> 0 value means not evaluated (default value)
		/// </summary>
		/// <seealso cref="GetHashCode()">
		/// </seealso>
		private System.Int32 hash;

	    private readonly RenderCaretState rcs;
	    private readonly bool isValid;


		/* private */
		private CaretState(RenderCaretState rcs, bool isValid) : base()
		{
			this.hash = 0;
			this.rcs = rcs;
			this.isValid = isValid;
		}
		
		public static CaretState create(RenderCaretState rcs, bool isValid)
		{
			SchemaException.ensure(rcs != null);
			SchemaException.ensure(true);
			return new CaretState(rcs, isValid);
		}
		
		public virtual RenderCaretState getRcs()
		{
			return this.rcs;
		}
		
		public virtual System.Boolean getIsValid()
		{
			return this.isValid;
		}

		/// <summary>
		/// Leaves this instance unchanged; the flag is carried over into the returned copy.
		/// </summary>
		public virtual CaretState setRcs(RenderCaretState rcs)
		{
			SchemaException.ensure(rcs != null);
			return new CaretState(rcs, this.isValid);
		}
		
		public virtual CaretState setIsValid(bool isValid)
		{
			SchemaException.ensure(true);
			return new CaretState(this.rcs, isValid);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is CaretState && eq((CaretState) obj);
		}
		
		public virtual System.Boolean eq(CaretState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuits, so the validity flags are compared only when the render states
			// match.
			return eqRcs(this, obj) && eqIsValid(this, obj);
		}
		
		private static System.Boolean eqRcs(CaretState o1, CaretState o2)
		{
			RenderCaretState o1_f = o1.getRcs();
			RenderCaretState o2_f = o2.getRcs();
			return ((o1_f == null?o2_f == null:(o2_f != null && o1_f.eq(o2_f))));
		}
		
		private static System.Boolean eqIsValid(CaretState o1, CaretState o2)
		{
			bool o1_f = o1.getIsValid();
			bool o2_f = o2.getIsValid();
			return (o1_f == o2_f);
		}
		
		/// <summary>
		/// The text form is {rcs=..., isValid=...}, using the render state's own text and the flag
		/// as StringBuffer appends it.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("rcs=");
			buf.append(getRcs());
			buf.append(", ");
			buf.append("isValid=");
			buf.append(getIsValid());
			buf.append("}");
			return buf.ToString();
		}
		
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 hash;
				hash = TYPE_HASH;
				// Each field's hash is offset by its own constant before the XOR; the flag adds
				// one of two fixed values, depending on whether it is true or false.
				hash ^= this.rcs.GetHashCode() + 1227387154;
				hash ^= this.isValid?- 330293854:330293853;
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
