/*
 * Pairs a paragraph position number with a ParLineElemPtr to form one immutable pointer value.
 * create and setElemPos require the element pointer to be non-null, while the integer position
 * accepts any value. The setters return new instances, and equality and the cached hash combine
 * both parts.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema
{
	using  java.lang;
	using  schema.runtime.datatypes;
	using  schema.runtime.err;

	public class ParLinePtr : ImmObject
	{
		private const int TYPE_HASH = 887820953;
		/// <summary>
		/// Zero means the hash is not yet computed.
		/// </summary>
		private int hash;

		private readonly int parPos;
		private readonly ParLineElemPtr elemPos;

		/// <summary>
		/// Unchecked; reached only after create or a setter has validated its input.
		/// </summary>
		private ParLinePtr(int parPos, ParLineElemPtr elemPos)
		{
			hash = 0;
			this.parPos = parPos;
			this.elemPos = elemPos;
		}

		public static ParLinePtr create(int parPos, ParLineElemPtr elemPos)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(elemPos != null);
			return new ParLinePtr(parPos, elemPos);
		}

		public virtual int getParPos()
		{
			return parPos;
		}

		public virtual ParLineElemPtr getElemPos()
		{
			return elemPos;
		}

		public virtual ParLinePtr setParPos(int parPos)
		{
			SchemaException.ensure(true);
			return new ParLinePtr(parPos, elemPos);
		}

		public virtual ParLinePtr setElemPos(ParLineElemPtr elemPos)
		{
			SchemaException.ensure(elemPos != null);
			return new ParLinePtr(parPos, elemPos);
		}

		public override bool Equals(object obj)
		{
			return obj is ParLinePtr && eq((ParLinePtr) obj);
		}

		public virtual bool eq(ParLinePtr obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Positions are compared as plain ints and the element pointers through
			// ParLineElemPtr.eq, which also compares the tag.
			return eqParPos(this, obj) && eqElemPos(this, obj);
		}

		private static bool eqParPos(ParLinePtr o1, ParLinePtr o2)
		{
			int t1 = o1.getParPos();
			int t2 = o2.getParPos();
			return t1 == t2;
		}

		private static bool eqElemPos(ParLinePtr o1, ParLinePtr o2)
		{
			ParLineElemPtr t1 = o1.getElemPos();
			ParLineElemPtr t2 = o2.getElemPos();
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("parPos=");
			s.append(getParPos());
			s.append(", ");
			s.append("elemPos=");
			s.append(getElemPos());
			s.append("}");
			return s.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The int position enters the hash directly, offset by a constant; the addition
				// wraps on overflow in the default unchecked context.
				h ^= parPos + 1975059267;
				h ^= elemPos.GetHashCode() + 228438261;
				// Zero is mapped to TYPE_HASH so the cache check above does not recompute the hash
				// each time.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
