/*
 * Holds either a VVirtualGraphicUnit or a RowGraphicUnit as an immutable two-variant value with no
 * empty case. Each instance is built fresh by createVirtual or createRow, or by mkVirtual and
 * mkRow, which first wrap an int in the payload type. The as methods guard access by tag. eq,
 * ToString and the cached hash code combine the tag with the payload.
 */
using System;
using java.lang;
using genrap.ui.brireRelmpLib.types;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

#region Imports

using java.awt;
using com.ms.vjsharp.lang;

#endregion

namespace genrap.ui.framework.types 
{
	public class VGraphicUnit : ImmObject
	{
		#region Hash

		private const int TYPE_HASH = -2137947562;
		private int hash;

		#endregion

		#region Variants

		private readonly int variant;
		private readonly Object value;

		/// <summary>
		/// Both variants carry a payload, and this check rejects null. Every instance therefore
		/// holds a non-null value of the type its tag names.
		/// </summary>
		private VGraphicUnit(int variant, Object value) 
		{
			this.hash = 0;
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}
		public static VGraphicUnit createVirtual(VVirtualGraphicUnit value)
		{
			return new VGraphicUnit(0, value);
		}
		public static VGraphicUnit createRow(RowGraphicUnit value)
		{
			return new VGraphicUnit(1, value);
		}
		public static VGraphicUnit mkVirtual(int value)
		{
			return createVirtual(VVirtualGraphicUnit.create(value));
		}
		public static VGraphicUnit mkRow(int numRows)
		{
			return createRow(RowGraphicUnit.create(numRows));
		}

		#endregion

		#region isVariant
		
		public virtual bool isVirtual()
		{
			return variant == 0;
		}
		public virtual bool isRow()
		{
			return variant == 1;
		}

		#endregion

		#region asVariant

		/// <summary>
		/// Fails through SchemaException.ensure unless the tag is 0; asRow likewise requires tag 1.
		/// </summary>
		public virtual VVirtualGraphicUnit asVirtual()
		{
			SchemaException.ensure(isVirtual());
			return (VVirtualGraphicUnit)value;
		}

		public virtual RowGraphicUnit asRow()
		{
			SchemaException.ensure(isRow());
			return (RowGraphicUnit)value;
		}

		#endregion

		#region match

		public virtual void match()
		{
			if(isVirtual()) { }
			else if(isRow()) { }
			else throw Err.errM(this);
		}
		/// <summary>
		/// Reads the payload through the matching as method, so that method's tag check runs as
		/// well.
		/// </summary>
		public virtual void matchUnpack()
		{
			if(isVirtual()) { asVirtual(); }
			else if(isRow()) { asRow(); }
			else throw Err.errM(this);
		}
		#endregion

		#region toString

		public override System.String ToString()
		{
			// For example, mkRow(3) prints as "row({numRows=3})" and mkVirtual(5) prints as
			// "virtual({value=5})".
			if(isVirtual()) { return "virtual"+"("+asVirtual()+")"; }
			if(isRow()) { return "row"+"("+asRow()+")"; }
			throw SchemaException.err();
		}

		#endregion

		#region eq

		public virtual bool eq(VGraphicUnit obj)
		{
			if(obj == null) { return false; }
			if(this == obj) { return true; }
			// Different tags are never equal, even if the payloads compare equal. With the same
			// tag, the result comes from the payload's Equals.
			return variant == obj.variant &&
				   (value == null
				   	? obj.value == null
				   	: obj.value != null
				   	  && value.Equals(obj.value));
		}
		public override bool Equals(Object obj)
		{
			return obj is VGraphicUnit
				   && eq((VGraphicUnit)obj);
		}

		#endregion

		#region hashCode

		public override int GetHashCode()
		{
			// The seed is 1601 for virtual and 1523 for row, XORed with the payload's hash. A 0
			// result becomes TYPE_HASH, since 0 marks the cache as empty.
			if(hash == 0) {
				hash = variant * (variant-79) + 1601;
				if(value != null) {
					hash ^= value is string
							? StringImpl.hashCode((string)value)
							: ObjectImpl.hashCode(value);
				} else {
					hash ^= TYPE_HASH;
				}
				if(hash==0) { hash = TYPE_HASH; }
			}
			return hash;
		}

		#endregion

		#region Clone

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		#endregion
	}
}
