/*
 * Immutable value pairing a view name with an entity reference string, both required non-null by
 * create and by each setter. The setters never change the instance; they return a new one through
 * the private constructor. After construction the only field that changes is the cached hash.
 * Equality compares both strings by value, and the hash is computed once and then reused.
 */
using schema.runtime.err;

namespace genrap.odl_xml.lotus.types
{
	public class LotusEntityName
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 889442301;

		/// <summary>
		/// Lazily filled hash cache; zero means not yet computed, so GetHashCode never stores zero.
		/// </summary>
		private int hash;

		private readonly string viewName;

		private readonly string entRef;

		private LotusEntityName(string viewName, string entRef)
		{
			hash = 0;
			this.viewName = viewName;
			this.entRef = entRef;
		}

		public static LotusEntityName create(string viewName, string entRef)
		{
			SchemaException.ensure(viewName != null);
			SchemaException.ensure(entRef != null);
			return new LotusEntityName(viewName, entRef);
		}

		public virtual string getViewName()
		{
			return viewName;
		}

		public virtual string getEntRef()
		{
			return entRef;
		}

		/// <summary>
		/// Returns a copy with the new view name. A LotusEntityNames that holds the original keeps
		/// it under the old view name, so the copy has to be put again.
		/// </summary>
		public virtual LotusEntityName setViewName(string viewName)
		{
			SchemaException.ensure(viewName != null);
			return new LotusEntityName(viewName, entRef);
		}

		public virtual LotusEntityName setEntRef(string entRef)
		{
			SchemaException.ensure(entRef != null);
			return new LotusEntityName(viewName, entRef);
		}

		public override bool Equals(object obj)
		{
			return obj is LotusEntityName && eq((LotusEntityName)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise both viewName and entRef
		/// must match by string equality.
		/// </summary>
		public virtual bool eq(LotusEntityName obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return (eqViewName(this, obj) && eqEntRef(this, obj));
		}

		private static bool eqViewName(LotusEntityName o1, LotusEntityName o2)
		{
			string k1 = o1.getViewName();
			string k2 = o2.getViewName();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.Equals(k2);
			}
		}

		private static bool eqEntRef(LotusEntityName o1, LotusEntityName o2)
		{
			string k1 = o1.getEntRef();
			string k2 = o2.getEntRef();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.Equals(k2);
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("viewName=");
			sb.append(getViewName());
			sb.append(", ");
			sb.append("entRef=");
			sb.append(getEntRef());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each string hash gets its own offset before the XOR, so equal viewName and
				// entRef values do not cancel to the bare TYPE_HASH.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.viewName) + -303725536);
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entRef) + 1672205560);
				// A mix of exactly zero is replaced by TYPE_HASH so the zero sentinel keeps
				// meaning "not computed".
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Returns base.MemberwiseClone after the ObjectImpl.clone call. That is a shallow copy
		/// sharing both strings and the current hash cache value.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
