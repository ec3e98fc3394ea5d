/*
 * Immutable pair of a filter name and a ValueExpr, both required to be non-null by create and by
 * each setter. A setter copies the unchanged field into a new instance, so every instance keeps
 * the checks made when it was built. Equality compares the name with StringImpl.equals and the
 * expression with ValueExpr.eq, and the cached hash mixes both fields.
 */
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.appliers
{
	public class EditFilterEnt : ImmObject
	{
		private const int TYPE_HASH = 1353908041;

		private int hash;

		private readonly string name;

		private readonly ValueExpr filterExpr;

		private EditFilterEnt(string name, ValueExpr filterExpr)
		{
			// Zero means the hash has not been computed yet.
			hash = 0;
			this.name = name;
			this.filterExpr = filterExpr;
		}

		public static EditFilterEnt create(string name, ValueExpr filterExpr)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(filterExpr != null);
			return new EditFilterEnt(name, filterExpr);
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual ValueExpr getFilterExpr()
		{
			return this.filterExpr;
		}

		public virtual EditFilterEnt setName(string name)
		{
			SchemaException.ensure(name != null);
			return new EditFilterEnt(name, this.filterExpr);
		}

		public virtual EditFilterEnt setFilterExpr(ValueExpr filterExpr)
		{
			SchemaException.ensure(filterExpr != null);
			return new EditFilterEnt(this.name, filterExpr);
		}

		public override bool Equals(object obj)
		{
			if (obj is EditFilterEnt && eq((EditFilterEnt)obj))
			{
				return true;
			}
			return false;
		}

		public virtual bool eq(EditFilterEnt obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// The name is compared first; the expression is compared only when the names match.
			if (!eqName(this, obj) || !eqFilterExpr(this, obj))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Two null names count as equal and a null on one side only as unequal; create and the
		/// setters keep names non-null anyway.
		/// </summary>
		private static bool eqName(EditFilterEnt o1, EditFilterEnt o2)
		{
			string text = o1.getName();
			string text2 = o2.getName();
			bool result;
			if (text == null)
			{
				result = ((text2 == null) ? true : false);
			}
			else if (text2 != null && StringImpl.equals(text, (object)text2))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		private static bool eqFilterExpr(EditFilterEnt o1, EditFilterEnt o2)
		{
			ValueExpr valueExpr = o1.getFilterExpr();
			ValueExpr valueExpr2 = o2.getFilterExpr();
			bool result;
			if (valueExpr == null)
			{
				result = ((valueExpr2 == null) ? true : false);
			}
			else if (valueExpr2 != null && valueExpr.eq(valueExpr2))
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
			stringBuffer.append("name=");
			stringBuffer.append(getName());
			stringBuffer.append(", ");
			stringBuffer.append("filterExpr=");
			stringBuffer.append((object)getFilterExpr());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = TYPE_HASH;
				// Each field adds its own offset before the XOR, so two fields with the same hash
				// do not cancel each other out.
				num ^= StringImpl.hashCode(name) + -605825061;
				num ^= filterExpr.GetHashCode() + 647012061;
				// A zero result is replaced by TYPE_HASH, keeping zero reserved as the
				// not-computed marker.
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
