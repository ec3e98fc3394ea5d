/*
 * Immutable command pairing a user id with an ERSchema, compared by value and hashed lazily.
 * create and both set methods check their argument with SchemaException.ensure and then build a
 * new instance. eq compares the id by string equality and the schema with ERSchema.eq, and
 * GetHashCode caches a non-zero XOR mix of both fields.
 */
#region Imports

using System;
using System.Text;
using schema.runtime.datatypes;
using genrap.odl.intf.types.erschema;

#endregion

namespace genrap.logic.intf.types {

public class ExpandInnerCmd : ImmObject
{
	private const int TYPE_HASH = 1954080734;
	private int hash = 0;
	private readonly /*final*/ string userId;
	public static ExpandInnerCmd create(/*final*/ string userId, /*final*/ ERSchema schema)
	{
		// global:: is needed here because the parameter and field named schema hide the schema
		// namespace inside this class.
		global::schema.runtime.err.SchemaException.ensure(userId != null);
		global::schema.runtime.err.SchemaException.ensure(schema != null);
		return new ExpandInnerCmd(userId, schema);
	}

	public virtual string getUserId()
	{
		return userId;
	}

	public virtual ERSchema getSchema()
	{
		return this.schema;
	}

	/// <summary>
	/// Returns a copy with the new id and the current schema; this instance keeps its old id.
	/// </summary>
	public virtual ExpandInnerCmd setUserId(/*final*/ string userId)
	{
		global::schema.runtime.err.SchemaException.ensure(userId != null);
		return new ExpandInnerCmd(userId, this.schema);
	}

	public virtual ExpandInnerCmd setSchema(/*final*/ ERSchema schema)
	{
		global::schema.runtime.err.SchemaException.ensure(schema != null);
		return new ExpandInnerCmd(userId, schema);
	}

	public override bool Equals(object obj)
	{
		return ((obj is ExpandInnerCmd) && this.eq((ExpandInnerCmd) obj) );
	}

	public virtual bool eq(/*final*/ ExpandInnerCmd obj)
	{
		if (obj == null)
		{
			return false;
		}
		// The same reference skips the field comparisons.
		if ((object)this == (object)obj)
		{
			return true;
		}
		return (eqUserId(this, obj) && 
	    eqSchema(this, obj));
	}

	private static bool eqUserId(/*final*/ ExpandInnerCmd o1, /*final*/ ExpandInnerCmd o2)
	{
		string x1 = o1.getUserId(), x2 = o2.getUserId();

		return ((x1==null)?(x2==null):(x2!=null&&x1.Equals(x2)));
	}

	private static bool eqSchema(/*final*/ ExpandInnerCmd o1, /*final*/ ExpandInnerCmd o2)
	{
		ERSchema x1 = o1.getSchema(), x2 = o2.getSchema();

		return ((x1==null)?(x2==null):(x2!=null&&x1.eq(x2)));
	}

	public override string ToString()
	{
		/*final*/ StringBuilder s = new StringBuilder();
		s.Append("{");
		s.Append("userId=");
		s.Append(getUserId());
		s.Append(", ");
		s.Append("schema=");
		s.Append(getSchema());
		s.Append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			/*final*/ int h = TYPE_HASH;
			h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
			// This uses the same offsets and userId term as ExpandOuterCmd, so for equal fields
			// the two types differ in hash only through TYPE_HASH.
			h = h ^ (this.schema.GetHashCode() + 2062515953);
			// A zero mix is replaced by TYPE_HASH, because zero marks the cache as empty.
			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}

	private readonly /*final*/ ERSchema schema;
	private ExpandInnerCmd(string userId, ERSchema schema)
	{
		this.userId = userId;
		this.schema = schema;
	}

}
}
