/*
 * Holds an immutable pairing of a parameter name and an entity reference. create and both setters
 * reject null, and each setter returns a fresh instance while the receiver stays unchanged.
 * Equality and hashing go by value: the name compares as text and the entity through its own eq.
 * InitReportEntityParams keys each entry by getName, so the name decides which entry a put
 * replaces.
 */
namespace genrap.reportschema.document
{
	/// <summary>
	/// Immutable named reference to an entity; the name also serves as its key in
	/// InitReportEntityParams.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitReportEntityParam : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 34468166;
		/// <summary>
		/// Zero means not yet computed; GetHashCode fills it on first use, and every instance
		/// starts at zero.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly genrap.odl.intf.types.expr.EntityRef entity;
		private InitReportEntityParam(string name, genrap.odl.intf.types.expr.EntityRef entity)
		{
			hash = 0;
			this.name = name;
			this.entity = entity;
		}
		/// <summary>
		/// Both name and entity are required; null for either fails ensure.
		/// </summary>
		public static InitReportEntityParam create(string name, genrap.odl.intf.types.expr.EntityRef entity)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new InitReportEntityParam(name, entity);
		}
		public virtual string getName()
		{
			return name;
		}
		public virtual genrap.odl.intf.types.expr.EntityRef getEntity()
		{
			return entity;
		}
		/// <summary>
		/// A renamed copy is not moved inside any InitReportEntityParams already holding the old
		/// one; it must be put again to be stored under the new key.
		/// </summary>
		public virtual InitReportEntityParam setName(string name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new InitReportEntityParam(name, entity);
		}
		public virtual InitReportEntityParam setEntity(genrap.odl.intf.types.expr.EntityRef entity)
		{
			schema.runtime.err.SchemaException.ensure(entity != null);
			return new InitReportEntityParam(name, entity);
		}
		public override bool Equals(object obj)
		{
			// The as test filters out null and other types before the cast, so eq only ever sees
			// an InitReportEntityParam.
			if ((object)(obj as InitReportEntityParam) != null && eq((InitReportEntityParam)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		/// <summary>
		/// Name compares by string value and the entity by its own eq; both must match.
		/// </summary>
		public virtual bool eq(InitReportEntityParam obj)
		{
			if (null == obj)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			if (eqName(this, obj) && eqEntity(this, obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		private static bool eqName(InitReportEntityParam o1, InitReportEntityParam o2)
		{
			string a = o1.getName();
			string b = o2.getName();
			// The null branches cannot be reached through create, but they keep the comparison
			// total: two null names count as equal.
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.Equals(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			// Reached only when both names are null.
			return true;
		}
		private static bool eqEntity(InitReportEntityParam o1, InitReportEntityParam o2)
		{
			genrap.odl.intf.types.expr.EntityRef a = o1.getEntity();
			genrap.odl.intf.types.expr.EntityRef b = o2.getEntity();
			if (a == null)
			{
				if (b != null)
				{
                    return false;
				}
			}
			else if (b == null || !a.eq(b))
			{
                return false;
			}
			else
			{
                return true;
			}
			return true;
		}
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			// Produces text like {name=x, entity=...}, where the entity part uses its own
			// ToString.
			sb.append(getName());
			sb.append(", ");
			sb.append("entity=");
			sb.append((object)getEntity());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Computed once and cached. A zero result becomes TYPE_HASH because zero means "not
		/// cached".
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each part gets its own fixed offset before the XOR, so the name and entity
				// hashes are not mixed in the same way.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				// Relies on entity being non-null, which create and setEntity guarantee.
				h ^= entity.GetHashCode() + 1672228147;
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// A shallow copy shares the immutable name and entity references, so the copied cached
			// hash stays correct.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
