/*
 * Holds an immutable record of an Int32 ref, an EntityRef and an EnvIdent. create demands a
 * non-null entityRef and ident but accepts any ref. Each setter builds a new record with one field
 * swapped and the other two copied, leaving the original intact. eq requires all three fields to
 * match: the integer by ==, and the references through their own eq. GetHashCode folds the three
 * fields into one value that is cached after the first call.
 */
using System;
using System.Text;
using ocean.common;
using schema.runtime.datatypes;
namespace genrap.reportschema {
	public class IterGroupAction : ImmObject {
		private Int32 hash;
		/// <summary>
		/// The @ prefix is needed because ref is a C# keyword; the prefix is not part of the
		/// identifier.
		/// </summary>
		private readonly Int32 @ref;
		private readonly genrap.odl.intf.types.expr.EntityRef entityRef;
		private readonly genrap.odl.intf.types.query.EnvIdent ident;
		/// <summary>
		/// Stores the arguments without checks; callers reach it only through create and the
		/// setters.
		/// </summary>
		private IterGroupAction(Int32 @ref, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.query.EnvIdent ident) {
			hash = 0; this.@ref = @ref; this.entityRef = entityRef; this.ident = ident;
		}
		public static IterGroupAction create(Int32 @ref, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.query.EnvIdent ident) {
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(entityRef != null);
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new IterGroupAction(@ref, entityRef, ident);
		}
		public virtual Int32 getRef() 		{
			return this.@ref;
		}
		public virtual genrap.odl.intf.types.expr.EntityRef getEntityRef() 		{
			return this.entityRef;
		}
		public virtual genrap.odl.intf.types.query.EnvIdent getIdent() 		{
			return this.ident;
		}
		public virtual IterGroupAction setRef(Int32 @ref) {
			schema.runtime.err.SchemaException.ensure(true);
			return new IterGroupAction(@ref, this.entityRef, this.ident);
		}
		public virtual IterGroupAction setEntityRef(genrap.odl.intf.types.expr.EntityRef entityRef) {
			schema.runtime.err.SchemaException.ensure(entityRef != null);
			return new IterGroupAction(this.@ref, entityRef, this.ident);
		}
		public virtual IterGroupAction setIdent(genrap.odl.intf.types.query.EnvIdent ident) {
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new IterGroupAction(this.@ref, this.entityRef, ident);
		}
		public override Boolean Equals(Object obj) {
			return ((obj is IterGroupAction) &&this.eq((IterGroupAction)obj));
		}
		/// <summary>
		/// Fields are tested in the order ref, entityRef, ident, and &amp;&amp; stops at the first
		/// mismatch.
		/// </summary>
		public virtual Boolean eq(IterGroupAction obj) {			if (obj == null)
              return false;
			if (this==obj)
			    return true;
			if ((IterGroupAction.eqRef(this, obj) && IterGroupAction.eqEntityRef(this, obj) && IterGroupAction.eqIdent(this, obj)))
			    return true;
			return false;
		}
		private static Boolean eqRef(IterGroupAction o1, IterGroupAction o2) {
			Int32 v1 = o1.getRef();
			Int32 v2 = o2.getRef();
			return v1==v2;
		}
		private static Boolean eqEntityRef(IterGroupAction o1, IterGroupAction o2) {
			genrap.odl.intf.types.expr.EntityRef v1 = o1.getEntityRef();
			genrap.odl.intf.types.expr.EntityRef v2 = o2.getEntityRef();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		/// <summary>
		/// A pair of nulls would count as equal, yet create and setIdent forbid null, so
		/// EnvIdent.eq is what decides.
		/// </summary>
		private static Boolean eqIdent(IterGroupAction o1, IterGroupAction o2) {
			genrap.odl.intf.types.query.EnvIdent v1 = o1.getIdent();
			genrap.odl.intf.types.query.EnvIdent v2 = o2.getIdent();
			{
				if (v1 == null) {
					if (! (v2 == null))
						return false;
				} else if (! v1.eq(v2))
					return false;}
			return true;
		}
		/// <summary>
		/// Renders all three fields in declaration order, for example {ref=4, entityRef=...,
		/// ident=...}.
		/// </summary>
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("ref=");
			sb.Append(this.getRef());
			sb.Append(", ");
			sb.Append("entityRef=");
			sb.Append(this.getEntityRef());
			sb.Append(", ");
			sb.Append("ident=");
			sb.Append(this.getIdent());
			sb.Append("}");
			return sb.ToString();
		}
		private static readonly Int32 TYPE_HASH = -270283971;
		/// <summary>
		/// Each field term (ref plus 1227387203, the entityRef hash plus 23143008, the ident hash
		/// minus 1605243232) is XORed into TYPE_HASH, with overflow wrapping under unchecked. If
		/// everything cancels to 0, TYPE_HASH is stored instead, because 0 marks an empty cache.
		/// </summary>
		public override Int32 GetHashCode() {if (hash == 0) {Int32 h = TYPE_HASH;
					unchecked {h ^=this.@ref +1227387203;
						h ^=this.entityRef.GetHashCode() +23143008;
						h ^=this.ident.GetHashCode() -1605243232;}
					hash = h != 0 ? h : TYPE_HASH;}
			return hash;
		}
		public new virtual Object MemberwiseClone() {com.ms.vjsharp.lang.ObjectImpl.clone(this); return base.MemberwiseClone();}
	}
}
