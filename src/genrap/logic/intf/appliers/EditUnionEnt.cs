/*
 * Immutable wrapper around one UnionEnt, created through create or setUnionEnt, both of which
 * refuse a null value. Equality defers to UnionEnt.eq after checks for null and identity, and the
 * hash is derived from the UnionEnt hash once and then kept in a field.
 */
using genrap.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.appliers
{
	public class EditUnionEnt : ImmObject
	{
		private const int TYPE_HASH = -1887006746;

		private int hash;

		private readonly UnionEnt unionEnt;

		private EditUnionEnt(UnionEnt unionEnt)
		{
			hash = 0;
			this.unionEnt = unionEnt;
		}

		public static EditUnionEnt create(UnionEnt unionEnt)
		{
			SchemaException.ensure(unionEnt?.GetType() != null);
			return new EditUnionEnt(unionEnt);
		}

		public virtual UnionEnt getUnionEnt()
		{
			return this.unionEnt;
		}

		/// <summary>
		/// Builds a fresh instance from the argument alone; this instance is left unchanged.
		/// </summary>
		public virtual EditUnionEnt setUnionEnt(UnionEnt unionEnt)
		{
			SchemaException.ensure(unionEnt?.GetType() != null);
			return new EditUnionEnt(unionEnt);
		}

		public override bool Equals(object obj)
		{
			if (obj is EditUnionEnt && eq((EditUnionEnt)obj))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null argument is unequal, and the same reference is equal without comparing any
		/// fields.
		/// </summary>
		public virtual bool eq(EditUnionEnt obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			return eqUnionEnt(this, obj);
		}

		private static bool eqUnionEnt(EditUnionEnt o1, EditUnionEnt o2)
		{
			UnionEnt unionEnt = o1.getUnionEnt();
			UnionEnt unionEnt2 = o2.getUnionEnt();
			bool result;
			if (unionEnt == null)
			{
				result = ((unionEnt2 == null) ? true : false);
			}
			else if (unionEnt2 != null && unionEnt.eq(unionEnt2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("unionEnt=");
			stringBuffer.append((object)getUnionEnt());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				num ^= unionEnt.GetHashCode() + -1795929876;
				// A zero result becomes TYPE_HASH, because a zero in hash means not yet computed.
				if (num != 0)
				{
					hash = num;
				}
				else
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}
	}
}
