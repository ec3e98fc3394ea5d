/*
 * Holds an immutable pairing of a relationship reference with a RelNames value. Instances are
 * built through create, which checks both parts for null, and changed only through set methods
 * that return new instances. Equality compares both parts with their eq methods, and the hash is
 * computed once and cached.
 */
namespace genrap.ufn.intf.types
{
	public class UFRelName : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1182427891;
		/// <summary>
		/// 0 marks the hash as not yet computed.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.expr.RelRef rel;
		private readonly RelNames name;

		/// <summary>
		/// Private, so the null checks in create and the set methods cannot be skipped.
		/// </summary>
		private UFRelName(genrap.odl.intf.types.expr.RelRef rel, RelNames name)
		{
			this.hash = 0;
			this.rel = rel;
			this.name = name;
		}

		public static UFRelName create(genrap.odl.intf.types.expr.RelRef rel, RelNames name)
		{
			schema.runtime.err.SchemaException.ensure(rel != null);
			schema.runtime.err.SchemaException.ensure(name != null);
			return new UFRelName(rel, name);
		}

		public virtual genrap.odl.intf.types.expr.RelRef getRel()
		{
			return this.rel;
		}

		public virtual RelNames getName()
		{
			return this.name;
		}

		public virtual UFRelName setRel(genrap.odl.intf.types.expr.RelRef rel)
		{
			schema.runtime.err.SchemaException.ensure(rel != null);
			return new UFRelName(rel, this.name);
		}

		public virtual UFRelName setName(RelNames name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new UFRelName(this.rel, name);
		}

		public override bool Equals(object obj)
		{
			// A null, or an object that is not a UFRelName, fails the is test and yields false
			// without calling eq.
			return obj is genrap.ufn.intf.types.UFRelName && this.eq((genrap.ufn.intf.types.UFRelName)obj);
		}

		public virtual bool eq(genrap.ufn.intf.types.UFRelName obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			return eqRel(this, obj) && eqName(this, obj);
		}

		private static bool eqRel(genrap.ufn.intf.types.UFRelName o1, genrap.ufn.intf.types.UFRelName o2)
		{
			var fld1 = o1.getRel();
			var fld2 = o2.getRel();
			// Null matches only null; otherwise the RelRef's own eq decides.
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		private static bool eqName(genrap.ufn.intf.types.UFRelName o1, genrap.ufn.intf.types.UFRelName o2)
		{
			var fld1 = o1.getName();
			var fld2 = o2.getName();
			// Null matches only null; otherwise RelNames.eq decides.
			return fld1 == null ? fld2 == null : fld2 != null && fld1.eq(fld2);
		}

		public override string ToString()
		{
			// Output reads {rel=..., name=...}.
			var res = new java.lang.StringBuffer();
			res.append("{");
			res.append("rel=");
			res.append((object)this.getRel());
			res.append(", ");
			res.append("name=");
			res.append((object)this.getName());
			res.append("}");
			return res.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = TYPE_HASH;
				x ^= rel.GetHashCode() + 1227387209;
				x ^= name.GetHashCode() + -605825061;
				// A zero result is replaced by TYPE_HASH so the cache check above does not take it
				// as missing and recompute it on every call.
				hash = x != 0 ? x : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
