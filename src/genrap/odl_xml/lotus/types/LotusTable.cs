/*
 * Immutable table description made of a name and a LotusCols column set, both required non-null by
 * create and by each setter. The setters return new instances, so only the lazily cached hash ever
 * changes. Equality compares the name as a string and the columns through LotusCols.eq.
 * LotusTables stores these keyed by name.
 */
using genrap.odl_xml.lotus.intf.types;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.types
{
	public class LotusTable
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -674907265;

		private int hash;

		private readonly string name;

		private readonly LotusCols columns;

		private LotusTable(string name, LotusCols columns)
		{
			hash = 0;
			this.name = name;
			this.columns = columns;
		}

		public static LotusTable create(string name, LotusCols columns)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(columns != null);
			return new LotusTable(name, columns);
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual LotusCols getColumns()
		{
			return columns;
		}

		/// <summary>
		/// The copy carries the new name. A LotusTables holding the original still files it under
		/// the old name until the copy is put in.
		/// </summary>
		public virtual LotusTable setName(string name)
		{
			SchemaException.ensure(name != null);
			return new LotusTable(name, columns);
		}

		public virtual LotusTable setColumns(LotusCols columns)
		{
			SchemaException.ensure(columns != null);
			return new LotusTable(name, columns);
		}

		public override bool Equals(object obj)
		{
			return obj is LotusTable && eq((LotusTable)obj);
		}

		public virtual bool eq(LotusTable obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// The name is checked first; the columns are compared only when the names match.
			return (eqName(this, obj) && eqColumns(this, obj));
		}

		private static bool eqName(LotusTable o1, LotusTable o2)
		{
			string k1 = o1.getName();
			string k2 = o2.getName();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.Equals(k2);
			}
		}

		private static bool eqColumns(LotusTable o1, LotusTable o2)
		{
			LotusCols k1 = o1.getColumns();
			LotusCols k2 = o2.getColumns();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.eq(k2);
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("columns=");
			sb.append((object)getColumns());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Name and columns each get their own offset before being XORed into TYPE_HASH.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
				h = h ^ (this.columns.GetHashCode() + -1453950835);
				// A result of zero is swapped for TYPE_HASH so the cache is not recomputed on
				// every call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Shallow copy through base.MemberwiseClone, sharing the name string and the LotusCols
		/// object.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
