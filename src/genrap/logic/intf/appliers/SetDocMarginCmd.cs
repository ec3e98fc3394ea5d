/*
 * Pairs a MarginSide with a Length as an immutable value. create and both setters reject null for
 * either part and return new instances, copying the untouched part from the current one. eq
 * requires both side and value to match by their own eq methods, checked in that order.
 * GetHashCode mixes both parts into a result that is cached in the hash field on the first call.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using genrap.logic.intf.types;
	using genrap.reportschema.@base;

	public class SetDocMarginCmd : ImmObject
	{
	
		private const int TYPE_HASH = -1645298762;

		/// <summary>
		/// hashCode jest liczony lazy, gdy wynosi 0
		/// jest to przepisane na TYPE_HASH
		/// </summary>
		private int hash;

		private readonly MarginSide side;

		private readonly Length value;

		/// <summary>
		/// Only reached through create, setSide or setValue, which null-check their arguments
		/// before calling.
		/// </summary>
		private SetDocMarginCmd(MarginSide side, Length value)
		{
			this.hash = 0;
			this.side = side;
			this.value = value;
		}

		public static SetDocMarginCmd create(MarginSide side, Length value)
		{
			SchemaException.ensure((side != null));
			SchemaException.ensure((value != null));
			return new SetDocMarginCmd(side, value);
		}

		public virtual MarginSide getSide()
		{
			return side;
		}

		public virtual Length getValue()
		{
			return value;
		}

		/// <summary>
		/// Leaves this instance unchanged. The result keeps this instance's value and starts with
		/// an empty hash cache.
		/// </summary>
		public virtual SetDocMarginCmd setSide(MarginSide side)
		{
			SchemaException.ensure((side != null));
			return new SetDocMarginCmd(side, value);
		}

		public virtual SetDocMarginCmd setValue(Length value)
		{
			SchemaException.ensure((value != null));
			return new SetDocMarginCmd(side, value);
		}

		public override bool Equals(object obj)
		{
			return (obj is SetDocMarginCmd && eq((SetDocMarginCmd)obj));
		}

		public virtual bool eq(SetDocMarginCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Reference equality returns early before any field comparison. eqValue runs only when
			// the sides already match.
			return (eqSide(this, obj) && eqValue(this, obj));
		}

		private static bool eqSide(SetDocMarginCmd o1, SetDocMarginCmd o2)
		{
			MarginSide v1 = o1.getSide();
			MarginSide v2 = o2.getSide();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		private static bool eqValue(SetDocMarginCmd o1, SetDocMarginCmd o2)
		{
			Length v1 = o1.getValue();
			Length v2 = o2.getValue();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)));
		}

		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("side=");
			buf.append((object)getSide());
			buf.append(", ");
			buf.append("value=");
			buf.append((object)getValue());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = TYPE_HASH;
				// Because + binds tighter than ^, each step XORs in (field hash + constant). The
				// two fields are offset by different constants before mixing.
				v = v ^ side.GetHashCode() + -605668697;
				v = v ^ value.GetHashCode() + -1593319903;
				// Zero is reserved for an empty cache, so a computed 0 is replaced by TYPE_HASH.
				this.hash = (v != 0 ? v : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Public shallow copy that hides object.MemberwiseClone. The clone shares the side and
		/// value references and keeps the cached hash.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
