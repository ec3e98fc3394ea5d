/*
 * Represents a grid row position that is either a pos variant carrying a non-null GridRowLinePtr
 * or the valueless last variant. The last variant is one shared instance returned by createLast,
 * while createPos builds a new object each time. Callers test with isPos or isLast, and must call
 * asPos only after isPos, because asPos otherwise fails through SchemaException.ensure.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using ocean.common;
using genrap.reportschema;

namespace genrap.geom.layout.types
{
	public class GridRowItemPos : ImmObject
	{
		const int TYPE_HASH = -532165875 /*Genrap.Schema.genrap.geom.layout.types.GridRowItemPos*/;
		private int hash = 0;

		// variants:

		const int POS = 0;
		const int LAST = 1;

		static readonly GridRowItemPos CONST_LAST = new GridRowItemPos(LAST);
		
		// instance:
		
		private readonly int variant;
		private readonly Object value;
		
		/**** Constructors ****/
		
		private GridRowItemPos(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		
		private GridRowItemPos(int variant, Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/**** Factory methods ****/
		
		public static GridRowItemPos createPos(GridRowLinePtr value)
		{
			return new GridRowItemPos(POS, value);
		}
		
		public static GridRowItemPos createLast()
		{
			return CONST_LAST;
		}
		
		/**** Match methods ****/
		
		public virtual bool isPos()
		{
			return (variant == POS);
		}
		
		public virtual GridRowLinePtr asPos()
		{
			SchemaException.ensure(isPos());
			return ((GridRowLinePtr) value);
		}
		
		public virtual bool isLast()
		{
			return (variant == LAST);
		}
		
		
		/// <summary>
		/// match and matchUnpack check that the variant is one of the two known ones and throw
		/// Err.errM for anything else; matchUnpack also calls asPos for the pos variant.
		/// </summary>
		public virtual void match()
		{
			if (isPos());
			else if (isLast());
			else throw Err.errM(this);
		}
		
		public virtual void matchUnpack()
		{
			if (isPos())
				asPos();
			else if (isLast());
			else throw Err.errM(this);
		}
		
		public override string ToString()
		{
			if (isPos()) {
				return ("pos(" + asPos() + ")");
			}
			else if (isLast()) {
				return ("last");
			}
			else throw SchemaException.err();
		}

		
		/**** Equals ****/
		
		public virtual bool eq(GridRowItemPos obj)
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return (variant == obj.variant) && (value == null ? obj.value == null : value.Equals(obj.value));
		}
		
		public override bool Equals(object obj)
		{
			return (obj is GridRowItemPos) && eq((GridRowItemPos) obj);
		}
		
	 	public override int GetHashCode()
		{
			if (hash == 0) {
				// The variant seed is 1601 for pos (0 * -79 + 1601) and 1523 for last (1 * -78 +
				// 1601). It is then XORed with the pointer's hash, or with TYPE_HASH when there is
				// no value.
				int result = variant * (variant - 79) + 1601;
				if (value != null) {
				result = result ^ (value.GetHashCode());
				} else {
				result = result ^ TYPE_HASH;
				}
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
	}
	
}
