/*
 * Pairs a string identifier with an RSQueryVarRef. create and each setter require both to be
 * non-null, and every setter returns a new VarRef with one field replaced. Equality compares the
 * identifier by string equality and the query by its eq method. The hash mixes the hashes of both
 * fields with fixed offsets and is cached after its first computation.
 */
namespace genrap.reportschema.document
{
	using System;
	using genrap.odl.intf.types.query;
	using genrap.reportschema.document;
	using schema.runtime.err;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VarRef : schema.runtime.datatypes.ImmObject
	{

    private const int TYPE_HASH = -1739800564;
    /// <summary>
    /// Cached hash, 0 meaning not yet computed; both fields are readonly, so they do not change
    /// under it.
    /// </summary>
    private int hash;
    private readonly String ident;
    private readonly genrap.odl.intf.types.query.RSQueryVarRef query;

		/// <summary>
		/// Performs no null checks itself; create and the setters do them before calling here.
		/// </summary>
		private VarRef(String ident, genrap.odl.intf.types.query.RSQueryVarRef query)
		{
			this.hash = 0;
			this.ident = ident;
			this.query = query;
		}

		public static genrap.reportschema.document.VarRef create(String ident, genrap.odl.intf.types.query.RSQueryVarRef query)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			schema.runtime.err.SchemaException.ensure(query != null);
			return new genrap.reportschema.document.VarRef(ident, query);
		}

		public virtual String getIdent()
		{
			return this.ident;
		}

		public virtual genrap.odl.intf.types.query.RSQueryVarRef getQuery()
		{
			return this.query;
		}

		public virtual genrap.reportschema.document.VarRef setIdent(String ident)
		{
			schema.runtime.err.SchemaException.ensure(ident != null);
			// Keeps this instance's query and swaps only the identifier.
			return new genrap.reportschema.document.VarRef(ident, this.query);
		}

		public virtual genrap.reportschema.document.VarRef setQuery(genrap.odl.intf.types.query.RSQueryVarRef query)
		{
			schema.runtime.err.SchemaException.ensure(query != null);
			return new genrap.reportschema.document.VarRef(this.ident, query);
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.document.VarRef) && eq( (genrap.reportschema.document.VarRef) obj));
		}

		public virtual bool eq(genrap.reportschema.document.VarRef obj)
		{
			if (obj==null)
			{
				return false;
			}
			if ((Object)this==obj)
			{
				return true;
			}
			// Short-circuits, so the queries are compared only after the identifiers match.
			return eqIdent(this, obj) && eqQuery(this, obj);
		}

		private static bool eqIdent(genrap.reportschema.document.VarRef o1, genrap.reportschema.document.VarRef o2)
		{
			String v1 = o1.getIdent();
			String v2 = o2.getIdent();
			// Ordinal string equality, so identifiers that differ only in case are different.
			return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);
		}

		private static bool eqQuery(genrap.reportschema.document.VarRef o1, genrap.reportschema.document.VarRef o2)
		{
			genrap.odl.intf.types.query.RSQueryVarRef v1 = o1.getQuery();
			genrap.odl.intf.types.query.RSQueryVarRef v2 = o2.getQuery();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}

		public override String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append( "{");
			buf.append( "ident=");
			buf.append( getIdent());
			buf.append( ", ");
			buf.append( "query=");
			buf.append( (Object)getQuery());
			buf.append( "}");
			// Yields the form {ident=x, query=q}, with q produced by the query's own ToString.
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from the type constant and XORs in each field's hash plus its own offset;
				// the additions wrap on overflow in C#'s default unchecked context.
				int h = ( -1739800564);
				h = h^( StringImpl.hashCode(this.ident)+ -1605243232);
				h = h^( query.GetHashCode()+ -1597348488);
				// Zero marks "not computed", so a zero result is replaced by the type constant to
				// keep the cache effective.
				this.hash = (h != 0)?h:-1739800564;
			}
			return this.hash;
		}




		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}		
	}
}
