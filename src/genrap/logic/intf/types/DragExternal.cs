/*
 * Describes an external drag as an immutable value: an optional report place plus canDrop and
 * realExternal flags. The place may be null; it is read through tryGetPlace and set through
 * setPlace without a check. Setters return new objects, eq compares all three fields, and the hash
 * is cached after it is first computed.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.selAndPtrs;

namespace genrap.logic.intf.types
{
	public class DragExternal : ImmObject
	{
		private const int TYPE_HASH = 666359103;
		private int hash;
		private readonly RSPlace place;
		private readonly bool canDrop;
		private readonly bool realExternal;

		private DragExternal (RSPlace place, bool canDrop, bool realExternal)
		{
			this.hash = 0;
			this.place = place;
			this.canDrop = canDrop;
			this.realExternal = realExternal;
		}

		public static DragExternal create(RSPlace placeOrNull, bool canDrop, bool realExternal)
		{
			SchemaException.ensure(canDrop ? true : true);
			SchemaException.ensure(realExternal ? true : true);

			// A null place is stored as is, and the flag checks pass for either value.
			return new DragExternal(placeOrNull, canDrop, realExternal);
		}

		public virtual RSPlace tryGetPlace ()
		{
			return place;
		}

		public virtual bool getCanDrop ()
		{
			return canDrop;
		}

		public virtual bool getRealExternal ()
		{
			return realExternal;
		}

		public virtual DragExternal setPlace (RSPlace placeOrNull)
		{
			return new DragExternal(placeOrNull, canDrop, realExternal);
		}

		public virtual DragExternal setCanDrop (bool canDrop)
		{
			SchemaException.ensure(canDrop ? true : true);

			return new DragExternal(place, canDrop, realExternal);
		}

		public virtual DragExternal setRealExternal (bool realExternal)
		{
			SchemaException.ensure(realExternal ? true : true);

			return new DragExternal(place, canDrop, realExternal);
		}

		public override bool Equals(object obj)
		{
			return obj is DragExternal && eq((DragExternal)obj);
		}

		public virtual bool eq(DragExternal obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			return eqPlace(this, obj) && eqCanDrop(this, obj) && eqRealExternal(this, obj);
		}

		private static bool eqPlace(DragExternal o1, DragExternal o2)
		{
			RSPlace tmp1 = o1.tryGetPlace();
			RSPlace tmp2 = o2.tryGetPlace();

			// Two null places are equal, and a null against a non-null place is not; only two
			// non-null places reach RSPlace.eq.
			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqCanDrop(DragExternal o1, DragExternal o2)
		{
			bool tmp1 = o1.getCanDrop();
			bool tmp2 = o2.getCanDrop();

			return (tmp1 == tmp2);
		}

		private static bool eqRealExternal(DragExternal o1, DragExternal o2)
		{
			bool tmp1 = o1.getRealExternal();
			bool tmp2 = o2.getRealExternal();

			return (tmp1 == tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			sb.append("{");
			sb.append("place=");
			// A null place appears in the output as the text null, per StringBuffer.append.
			sb.append((object)tryGetPlace());
			sb.append(", ");
			sb.append("canDrop=");
			sb.append(getCanDrop());
			sb.append(", ");
			sb.append("realExternal=");
			sb.append(getRealExternal());
			sb.append("}");

			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				// With no place, only the offset constant is XORed in, so every null-place value
				// hashes the same way, matching eqPlace, which treats two nulls as equal.
				h ^= (place != null) ? place.GetHashCode() + -1598544457 : -1598544457;
				// Each flag adds one of a complementary pair of constants, chosen by its state.
				h ^= (!canDrop) ? 1854366832 : -1854366833;
				h ^= (!realExternal) ? -1019392218 : 1019392217;

				hash = (h == 0) ? TYPE_HASH : h;
			}

			return hash;
		}
	}
}
