/*
 * Holds an immutable pair of an EnvRef and an EnvIdent, and both must be non-null for create and
 * for the two setters. The setters return new instances, equality compares both fields with their
 * eq methods, and the hash is built from the two fields on first use and then cached.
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

	public class LinkToValueAction : ImmObject
	{
		private const int TYPE_HASH = 52148114;
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;

		private readonly EnvRef reference;
		private readonly EnvIdent ident;

		/// <summary>
		/// Unchecked; reached only from create and the setters, which validate first.
		/// </summary>
		private LinkToValueAction(EnvRef reference, EnvIdent ident)
		{
			hash = 0;
			this.reference = reference;
			this.ident = ident;
		}

		public static LinkToValueAction create(EnvRef reference, EnvIdent ident)
		{
			SchemaException.ensure(reference != null);
			SchemaException.ensure(ident != null);
			return new LinkToValueAction(reference, ident);
		}

		public virtual EnvRef getRef()
		{
			return reference;
		}

		public virtual EnvIdent getIdent()
		{
			return ident;
		}

		/// <summary>
		/// Returns a copy with the ref replaced; the receiver keeps its old value.
		/// </summary>
		public virtual LinkToValueAction setRef(EnvRef reference)
		{
			SchemaException.ensure(reference != null);
			return new LinkToValueAction(reference, ident);
		}

		public virtual LinkToValueAction setIdent(EnvIdent ident)
		{
			SchemaException.ensure(ident != null);
			return new LinkToValueAction(reference, ident);
		}

		public override bool Equals(object obj)
		{
			return obj is LinkToValueAction && eq((LinkToValueAction) obj);
		}

		public virtual bool eq(LinkToValueAction obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Both fields must match; the identity check above skips this work when both sides are
			// the same instance.
			return eqRef(this, obj) && eqIdent(this, obj);
		}

		private static bool eqRef(LinkToValueAction o1, LinkToValueAction o2)
		{
			EnvRef t1 = o1.getRef();
			EnvRef t2 = o2.getRef();
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		private static bool eqIdent(LinkToValueAction o1, LinkToValueAction o2)
		{
			EnvIdent t1 = o1.getIdent();
			EnvIdent t2 = o2.getIdent();
			return t1 == null ? t2 == null : t2 != null && t1.eq(t2);
		}

		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("ref=");
			s.append(getRef());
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
				// Starts from this type's own TYPE_HASH, so instances of different types with
				// matching field hashes begin from different bases.
				h ^= reference.GetHashCode() + 1227387203;
				h ^= ident.GetHashCode() + -1605243232;
				// A computed zero is stored as TYPE_HASH so the zero sentinel keeps meaning not
				// computed.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
