using java.lang;
#pragma warning disable 108
#pragma warning disable 162
namespace genrap.logic.intf.types {
	using System;
	/// <remarks>
	/// * <em>
	/// * GENERATED FILE. Do NOT change it manually, use ocean sources instead
	/// * Source: identObj.txt
	/// * Project name: $Name$
	/// * Project archive: $Archive$
	/// * Project revision: $Revision$
	/// * This file can be opened and readed by: OCEAN 2.x, OCEAN 3.x, OCEAN 4.x
	/// </em>
	/// *
	/// * <p>
	/// *  The public constructor of the class GridDetailsAccessibleExprs.
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.ODL.Intf.Types.Query.EnvIdent ident
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.ODL.Intf.Types.Query.EntityRefOption ref
	/// </p>
	/// *
	/// * <p>
	/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackItemAccessibleExprs exprs
	/// </p>
	/// </remarks>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridDetailsAccessibleExprs
		: schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the hash and replaces a computed zero, so zero can keep meaning "not cached".
		/// </summary>
		private const int TYPE_HASH = -263254164;
		
		private int hash;
		
		private readonly genrap.odl.intf.types.query.EnvIdent ident;
		
		private readonly genrap.odl.intf.types.query.EntityRefOption @ref;
		
		private readonly StackItemAccessibleExprs exprs;
		/// <summary>
		/// Private and unchecked; the non-null rule for all three fields is enforced by create and
		/// the set methods.
		/// </summary>
		GridDetailsAccessibleExprs(genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.intf.types.query.EntityRefOption @ref, StackItemAccessibleExprs exprs)
		{
			hash = 0;
			this.ident = ident;
			this.@ref = @ref;
			this.exprs = exprs;
		}
		/// <summary>
		/// * <p>
		/// *  This method creates a new data object  GridDetailsAccessibleExprs.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.ODL.Intf.Types.Query.EnvIdent ident
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.ODL.Intf.Types.Query.EntityRefOption ref
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackItemAccessibleExprs exprs
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridDetailsAccessibleExprs
		/// </p>
		/// </summary>
		public static GridDetailsAccessibleExprs create(genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.intf.types.query.EntityRefOption @ref, StackItemAccessibleExprs exprs)
		{
			// All three parts are required here; for example an absent ref is still a non-null
			// EntityRefOption.
			schema.runtime.err.SchemaException.ensure(ident != null);
			schema.runtime.err.SchemaException.ensure(@ref != null);
			schema.runtime.err.SchemaException.ensure(exprs != null);
			return new GridDetailsAccessibleExprs(ident, @ref, exprs);
		}
		/// <summary>
		/// * <p>
		/// * This method returns the value of the component ident of the current object.
		/// </p>
		/// *
		/// * <p>
		/// *  return Dalnerix.Genrap.ODL.Intf.Types.Query.EnvIdent
		/// </p>
		/// </summary>
		public virtual genrap.odl.intf.types.query.EnvIdent getIdent()
		{
			return ident;
		}
		/// <summary>
		/// * <p>
		/// * This method returns the value of the component ref of the current object.
		/// </p>
		/// *
		/// * <p>
		/// *  return Dalnerix.Genrap.ODL.Intf.Types.Query.EntityRefOption
		/// </p>
		/// </summary>
		public virtual genrap.odl.intf.types.query.EntityRefOption getRef()
		{
			return @ref;
		}
		/// <summary>
		/// * <p>
		/// * This method returns the value of the component exprs of the current object.
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.StackItemAccessibleExprs
		/// </p>
		/// </summary>
		public virtual StackItemAccessibleExprs getExprs()
		{
			return exprs;
		}
		/// <summary>
		/// * <p>
		/// * This method creates a copy of the current object containing a new value of the ident component.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.ODL.Intf.Types.Query.EnvIdent ident
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridDetailsAccessibleExprs
		/// </p>
		/// </summary>
		public virtual GridDetailsAccessibleExprs setIdent(genrap.odl.intf.types.query.EnvIdent ident)
		{
			// Each set method checks its argument again, because the constructor does not check
			// anything.
			schema.runtime.err.SchemaException.ensure(ident != null);
			return new GridDetailsAccessibleExprs(ident, @ref, exprs);
		}
		/// <summary>
		/// * <p>
		/// * This method creates a copy of the current object containing a new value of the ref component.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.ODL.Intf.Types.Query.EntityRefOption ref
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridDetailsAccessibleExprs
		/// </p>
		/// </summary>
		public virtual GridDetailsAccessibleExprs setRef(genrap.odl.intf.types.query.EntityRefOption @ref)
		{
			schema.runtime.err.SchemaException.ensure(@ref != null);
			return new GridDetailsAccessibleExprs(ident, @ref, exprs);
		}
		/// <summary>
		/// * <p>
		/// * This method creates a copy of the current object containing a new value of the exprs component.
		/// </p>
		/// *
		/// * <p>
		/// *  param Dalnerix.Genrap.Odl.Intf.Types.StackItemAccessibleExprs exprs
		/// </p>
		/// *
		/// * <p>
		/// *  return genrap.logic.intf.types.GridDetailsAccessibleExprs
		/// </p>
		/// </summary>
		public virtual GridDetailsAccessibleExprs setExprs(StackItemAccessibleExprs exprs)
		{
			schema.runtime.err.SchemaException.ensure(exprs != null);
			return new GridDetailsAccessibleExprs(ident, @ref, exprs);
		}
		/// <summary>
		/// * <p>
		/// *  Does the given object equal to the current object?
		/// </p>
		/// *
		/// * <p>
		/// *  param java.lang.Object - the given object
		/// </p>
		/// *
		/// * <p>
		/// *  return boolean - 'true' if yes, 'false' otherwise
		/// </p>
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (((obj is GridDetailsAccessibleExprs)) && eq((GridDetailsAccessibleExprs)obj)) ? true : false;
		}
		/// <summary>
		/// * <p>
		/// *  The equality testing.
		/// </p>
		/// </summary>
		public virtual bool eq(GridDetailsAccessibleExprs obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Each part is compared with eq, so equality is by value for all three fields.
			return eqIdent(this, obj) && eqRef(this, obj) && eqExprs(this, obj);
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field ident.
		/// </p>
		/// </summary>
		private static bool eqIdent(GridDetailsAccessibleExprs o1, GridDetailsAccessibleExprs o2)
		{
			genrap.odl.intf.types.query.EnvIdent v1 = o1.getIdent();
			genrap.odl.intf.types.query.EnvIdent v2 = o2.getIdent();
			// The null branches cannot be reached for instances built through create, which
			// rejects nulls, but they keep the compare total.
			return v1 == null ? v2 == null : (((schema.runtime.datatypes.ImmObject) v2) != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field ref.
		/// </p>
		/// </summary>
		private static bool eqRef(GridDetailsAccessibleExprs o1, GridDetailsAccessibleExprs o2)
		{
			genrap.odl.intf.types.query.EntityRefOption v1 = o1.getRef();
			genrap.odl.intf.types.query.EntityRefOption v2 = o2.getRef();
			return v1 == null ? v2 == null : (((schema.runtime.datatypes.ImmObject) v2) != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Internal testing for the field exprs.
		/// </p>
		/// </summary>
		private static bool eqExprs(GridDetailsAccessibleExprs o1, GridDetailsAccessibleExprs o2)
		{
			StackItemAccessibleExprs v1 = o1.getExprs();
			StackItemAccessibleExprs v2 = o2.getExprs();
			return v1 == null ? v2 == null : (((schema.runtime.datatypes.ImmObject) v2) != null && v1.eq(v2));
		}
		/// <summary>
		/// * <p>
		/// *  Returns a readable representation of the object.
		/// </p>
		/// *
		/// * <p>
		/// *  return java.lang.String
		/// </p>
		/// </summary>
		public override System.String ToString()
		{
			// Produces text such as {ident=..., ref=..., exprs=...} from each part's own ToString.
			StringBuffer sbStr = new StringBuffer();
			sbStr.append("{");
			sbStr.append("ident=");
			sbStr.append((object)getIdent());
			sbStr.append(", ");
			sbStr.append("ref=");
			sbStr.append((object)getRef());
			sbStr.append(", ");
			sbStr.append("exprs=");
			sbStr.append((object)getExprs());
			sbStr.append("}");
			return sbStr.ToString();
		}
		/// <summary>
		/// * <p>
		/// *  Returns a hash code value for the object.
		/// </p>
		/// *
		/// * <p>
		/// *  return int - a hash code value for this object
		/// </p>
		/// </summary>
		public override int GetHashCode()
		{
			
			if ((hash == 0))
			{
				int hash_FIELD = TYPE_HASH;
				
				// Each part gets its own offset constant before the XOR, so equal hashes in
				// different fields do not cancel out.
				hash_FIELD ^= ((schema.runtime.datatypes.ImmObject) ident).GetHashCode() + -1605243232;
				
				hash_FIELD ^= ((schema.runtime.datatypes.ImmObject) @ref).GetHashCode() + 1227387203;
				
				hash_FIELD ^= ((schema.runtime.datatypes.ImmObject) exprs).GetHashCode() + -1608330802;
				
				// A zero result is mapped to TYPE_HASH so that the lazy cache flag stays valid.
				if (hash_FIELD != 0)
					hash = hash_FIELD;
				else
					hash = TYPE_HASH;
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags((1 | 4 | 32768 | 4194304))]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Called for the runtime's clone checks before the shallow copy; the copy shares its
			// parts and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
