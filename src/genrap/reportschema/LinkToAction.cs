/*
 * Holds an immutable value made of an EntityRef, an EnvRef, a LinkPath and an EnvIdent, all of
 * which must be non-null. Instances are made only through create, and each set method returns a
 * new instance with one field replaced, leaving the receiver untouched. Equality compares all four
 * fields through their own eq methods, and the hash is computed from the same four fields on first
 * use and then cached.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema
{
	using  genrap.odl.intf.types.datatypes;
	using  genrap.odl.intf.types.expr;
	using  genrap.odl.intf.types.query;
	using  java.lang;
	using  schema.runtime.datatypes;
	using  schema.runtime.err;

	public class LinkToAction : ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -989970741;
		/// <summary>
		/// Cached hash; zero means not yet computed, so GetHashCode fills it on the first call.
		/// </summary>
		private int hash;

		private readonly EntityRef reference;
		private readonly EnvRef envRef;
		private readonly LinkPath linkPath;
		private readonly EnvIdent ident;

		/// <summary>
		/// Performs no null checks itself; create and every setter call SchemaException.ensure on
		/// their arguments before reaching it.
		/// </summary>
		private LinkToAction(EntityRef reference, EnvRef envRef, LinkPath linkPath, EnvIdent ident)
		{
			hash = 0;
			this.reference = reference;
			this.envRef = envRef;
			this.linkPath = linkPath;
			this.ident = ident;
		}

		public static LinkToAction create(EntityRef reference, EnvRef envRef, LinkPath linkPath, EnvIdent ident)
		{
			SchemaException.ensure(reference != null);
			SchemaException.ensure(envRef != null);
			SchemaException.ensure(linkPath != null);
			SchemaException.ensure(ident != null);
			return new LinkToAction(reference, envRef, linkPath, ident);
		}

		public virtual EntityRef getRef()
		{
			return reference;
		}

		public virtual EnvRef getEnvRef()
		{
			return envRef;
		}

		public virtual LinkPath getLinkPath()
		{
			return linkPath;
		}

		public virtual EnvIdent getIdent()
		{
			return ident;
		}

		/// <summary>
		/// Copies the other three fields into a fresh instance, so callers must use the returned
		/// object.
		/// </summary>
		public virtual LinkToAction setRef(EntityRef reference)
		{
			SchemaException.ensure(reference != null);
			return new LinkToAction(reference, envRef, linkPath, ident);
		}

		public virtual LinkToAction setEnvRef(EnvRef envRef)
		{
			SchemaException.ensure(envRef != null);
			return new LinkToAction(reference, envRef, linkPath, ident);
		}

		public virtual LinkToAction setLinkPath(LinkPath linkPath)
		{
			SchemaException.ensure(linkPath != null);
			return new LinkToAction(reference, envRef, linkPath, ident);
		}

		public virtual LinkToAction setIdent(EnvIdent ident)
		{
			SchemaException.ensure(ident != null);
			return new LinkToAction(reference, envRef, linkPath, ident);
		}

		public override bool Equals(object obj)
		{
			return obj is LinkToAction && eq((LinkToAction) obj);
		}

		public virtual bool eq(LinkToAction obj)
		{
			if (obj == null)
				return false;
			// Identity shortcut before the four field comparisons.
			if (this == obj)
				return true;
			return eqRef(this, obj) 
			       && eqEnvRef(this, obj) 
				   && eqLinkPath(this, obj) 
				   && eqIdent(this, obj);
		}

		private static bool eqRef(LinkToAction o1, LinkToAction o2)
		{
			EntityRef t1 = o1.getRef();
			EntityRef t2 = o2.getRef();
			// Two nulls count as equal; otherwise delegates to EntityRef.eq.
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		private static bool eqEnvRef(LinkToAction o1, LinkToAction o2)
		{
			EnvRef t1 = o1.getEnvRef();
			EnvRef t2 = o2.getEnvRef();
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		private static bool eqLinkPath(LinkToAction o1, LinkToAction o2)
		{
			LinkPath t1 = o1.getLinkPath();
			LinkPath t2 = o2.getLinkPath();
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		private static bool eqIdent(LinkToAction o1, LinkToAction o2)
		{
			EnvIdent t1 = o1.getIdent();
			EnvIdent t2 = o2.getIdent();
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		/// <summary>
		/// Produces the form {ref=..., envRef=..., linkPath=..., ident=...} using each field's own
		/// ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("ref=");
			s.append(getRef());
			s.append(", ");
			s.append("envRef=");
			s.append(getEnvRef());
			s.append(", ");
			s.append("linkPath=");
			s.append(getLinkPath());
			s.append(", ");
			s.append("ident=");
			s.append(getIdent());
			s.append("}");
			return s.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each field hash is offset by its own constant before the XOR, so fields with
				// matching hashes are less likely to cancel each other out.
				h ^= reference.GetHashCode() + 1227387203;
				h ^= envRef.GetHashCode() + 1672265142;
				h ^= linkPath.GetHashCode() + -305319793;
				h ^= ident.GetHashCode() + -1605243232;
				// A zero result is replaced with TYPE_HASH so the cache does not read as empty and
				// get recomputed on every call.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
