/*
 * Holds an immutable action record made of an EntityRef, an entity name string and a LinkPath
 * substitution path. Both create and each setter pass every new field value to
 * SchemaException.ensure as a non-null condition. The setters copy the unchanged fields into a
 * fresh object. Equality compares the three fields with their own eq or Equals methods, and the
 * hash is worked out once and cached.
 */
namespace genrap
{ 
namespace reportschema
{ 
using schema.runtime.datatypes;
using java.lang;
using ocean.common;
using java.io;
using schema.runtime.err;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AddOptParamAction : ImmObject
{
	private const int TYPE_HASH = -1345890479;

	/// <summary>
	/// 0 means the hash has not been computed; GetHashCode writes it.
	/// </summary>
	private int hash;

	private readonly genrap.odl.intf.types.expr.EntityRef @ref;

	private readonly string entity;

	private readonly genrap.odl.intf.types.expr.LinkPath substPath;

	private AddOptParamAction(genrap.odl.intf.types.expr.EntityRef @ref, string entity, genrap.odl.intf.types.expr.LinkPath substPath)
	{
		this.hash = 0;
		this.@ref = @ref;
		this.entity = entity;
		this.substPath = substPath;
	}

	public static AddOptParamAction create(genrap.odl.intf.types.expr.EntityRef @ref, string entity, genrap.odl.intf.types.expr.LinkPath substPath)
	{
		SchemaException.ensure(@ref != null);
		SchemaException.ensure(entity != null);
		SchemaException.ensure(substPath != null);
		return new genrap.reportschema.AddOptParamAction(@ref, entity, substPath);
	}

	public virtual genrap.odl.intf.types.expr.EntityRef getRef()
	{
		return this.@ref;
	}

	public virtual string getEntity()
	{
		return this.entity;
	}

	public virtual genrap.odl.intf.types.expr.LinkPath getSubstPath()
	{
		return this.substPath;
	}

	/// <summary>
	/// Replaces only the reference; entity and substPath are carried over from this object.
	/// </summary>
	public virtual AddOptParamAction setRef(genrap.odl.intf.types.expr.EntityRef @ref)
	{
		SchemaException.ensure(@ref != null);
		return new genrap.reportschema.AddOptParamAction(@ref, this.entity, this.substPath);
	}

	public virtual AddOptParamAction setEntity(string entity)
	{
		SchemaException.ensure(entity != null);
		return new genrap.reportschema.AddOptParamAction(this.@ref, entity, this.substPath);
	}

	public virtual AddOptParamAction setSubstPath(genrap.odl.intf.types.expr.LinkPath substPath)
	{
		SchemaException.ensure(substPath != null);
		return new genrap.reportschema.AddOptParamAction(this.@ref, this.entity, substPath);
	}

	public override bool Equals(object obj)
	{
		return obj is AddOptParamAction && this.eq((AddOptParamAction)obj);
	}

	public virtual bool eq(AddOptParamAction obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// The comparisons run ref, entity, substPath in that order and stop at the first mismatch.
		return genrap.reportschema.AddOptParamAction.eqRef(this, obj) && genrap.reportschema.AddOptParamAction.eqEntity(this, obj) && genrap.reportschema.AddOptParamAction.eqSubstPath(this, obj);
	}

	private static bool eqRef(AddOptParamAction o1, AddOptParamAction o2)
	{
		genrap.odl.intf.types.expr.EntityRef @ref = o1.getRef();
		genrap.odl.intf.types.expr.EntityRef ref2 = o2.getRef();
		// Uses EntityRef.eq rather than Equals when both sides are present; a null on either side
		// reduces to a reference comparison.
		return (@ref == null || ref2 == null) ? (@ref == ref2) : @ref.eq(ref2);
	}

	private static bool eqEntity(AddOptParamAction o1, AddOptParamAction o2)
	{
		string entity = o1.getEntity();
		string entity2 = o2.getEntity();
		// String comparison is by content, so two actions with equal entity text held in different
		// string instances are equal.
		return (entity == null || entity2 == null) ? (entity == entity2) : entity.Equals(entity2);
	}

	private static bool eqSubstPath(AddOptParamAction o1, AddOptParamAction o2)
	{
		genrap.odl.intf.types.expr.LinkPath substPath = o1.getSubstPath();
		genrap.odl.intf.types.expr.LinkPath substPath2 = o2.getSubstPath();
		return (substPath == null || substPath2 == null) ? (substPath == substPath2) : substPath.eq(substPath2);
	}

	public override string ToString()
	{
		StringBuffer stringBuffer = new StringBuffer();
		stringBuffer.append("{");
		stringBuffer.append("ref=");
		stringBuffer.append(this.getRef());
		stringBuffer.append(", ");
		stringBuffer.append("entity=");
		stringBuffer.append(this.getEntity());
		stringBuffer.append(", ");
		stringBuffer.append("substPath=");
		stringBuffer.append(this.getSubstPath());
		stringBuffer.append("}");
		return stringBuffer.ToString();
	}

	/// <summary>
	/// XORs each field's hash, plus a fixed offset, into TYPE_HASH: the entity uses the string hash
	/// routine and the two other fields use their own GetHashCode. A zero result is replaced by
	/// TYPE_HASH so the cache marker stays distinct.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int num = -1345890479;
			num ^= this.@ref.GetHashCode() + 1227387203;
			num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.entity) + 1672228147;
			num ^= this.substPath.GetHashCode() + 1293242646;
			this.hash = ((num != 0) ? num : -1345890479);
		}
		return this.hash;
	}


	/// <summary>
	/// Returns the shallow copy from base.MemberwiseClone, which shares the same ref, entity and
	/// substPath objects.
	/// </summary>
	public virtual object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
}
