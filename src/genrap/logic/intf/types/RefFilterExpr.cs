/*
 * Pairs a non-null string id with a non-null DataType in an immutable object. create and both set
 * methods enforce the null checks and return new instances instead of changing the receiver.
 * Equality compares the id as a string and then the type through its own eq. The hash is mixed
 * from both fields and cached after the first computation.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RefFilterExpr : ImmObject
{
	private const int TYPE_HASH = -597236128;
	private int hash;

	private readonly String id;


	private readonly DataType type;


	private RefFilterExpr(String id, DataType type)
	{
	   hash = 0;
		this.id = id;

		this.type = type;
	}


	/// <summary>
	/// Both arguments are checked before construction, so every instance holds non-null fields.
	/// </summary>
	public static RefFilterExpr create(String id, DataType type)
	{
		SchemaException.ensure(id != null);
		SchemaException.ensure(type != null);
		return new RefFilterExpr(id, type);
	}


	public virtual String getId()
	{
		return id;
	}

	public virtual DataType getType()
	{
		return type;
	}


	/// <summary>
	/// A new object is returned with the same type reference; the receiver keeps its old id.
	/// </summary>
	public virtual RefFilterExpr setId(String id)
	{
		SchemaException.ensure(id != null);
		return new RefFilterExpr(id, type);
	}

	public virtual RefFilterExpr setType(DataType type)
	{
		SchemaException.ensure(type != null);
		return new RefFilterExpr(id, type);
	}


	public override bool Equals(Object obj)
	{
		return obj is RefFilterExpr && eq((RefFilterExpr)obj);
	}

	public virtual bool eq(RefFilterExpr obj)
	{
		if (obj == null)
			return false;

		if (this == obj)
			return true;

		// The id is checked first, so DataType.eq runs only when the ids already match.
		return eqId(this, obj) && eqType(this, obj);
	}

	private static bool eqId(RefFilterExpr o1, RefFilterExpr o2)
	{
		String _1 = o1.getId();
		String _2 = o2.getId();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !StringImpl.equals(_1, _2))
			return false;
		return true;
	}

	private static bool eqType(RefFilterExpr o1, RefFilterExpr o2)
	{
		DataType _1 = o1.getType();
		DataType _2 = o2.getType();
		if (_1 == null)
		{
			if (_2 != null)
				return false;
		}
		else if (_2 == null || !_1.eq(_2))
			return false;
		return true;
	}


	public override String ToString()
	{
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");
		sb.append("id=");
		sb.append(getId());
		sb.append(", ");
		sb.append("type=");
		sb.append(getType());
		sb.append("}");
		return sb.ToString();
	}


	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int _1 = TYPE_HASH;
			// Each field's hash gets its own offset before XOR; the id is hashed through
			// StringImpl.hashCode and the type through its GetHashCode.
			_1 ^= StringImpl.hashCode(id) + -1345880469;

			_1 ^= type.GetHashCode() + -605623158;

			// A zero result is cached as TYPE_HASH so the "not computed" marker stays unambiguous.
			hash = _1 != 0 ? _1 : TYPE_HASH;
		}
		return hash;
	}

	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(0x408005)]
	public virtual Object MemberwiseClone()
	{
		// Runs the runtime clone check, then returns a shallow copy that includes the cached hash.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}


}
