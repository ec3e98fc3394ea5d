/*
 * Immutable command carrying a user id and an ERSchema, with the same shape as ExpandInnerCmd but
 * a distinct type. It is built through create or a set method, each of which checks its argument
 * with SchemaException.ensure before calling the private constructor. Equality is field by field,
 * using ERSchema.eq for the schema, and the hash is computed once and kept in hash.
 */
#region Imports

using System;
using System.Text;
using schema.runtime.datatypes;
using genrap.odl.intf.types.erschema;

#endregion

namespace genrap.logic.intf.types {

public class ExpandOuterCmd : ImmObject
{
	private const int TYPE_HASH = 1615374233;
	private int hash = 0;
	private readonly /*final*/ string userId;
	public static ExpandOuterCmd create(/*final*/ string userId, /*final*/ ERSchema schema)
	{
		// The global:: prefix reaches the schema namespace past the schema parameter and field
		// that shadow it.
		global::schema.runtime.err.SchemaException.ensure(userId != null);
		global::schema.runtime.err.SchemaException.ensure(schema != null);
		return new ExpandOuterCmd(userId, schema);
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
	/// The set methods never modify this object; they return a new command with one field swapped.
	/// </summary>
	public virtual ExpandOuterCmd setUserId(/*final*/ string userId)
	{
		global::schema.runtime.err.SchemaException.ensure(userId != null);
		return new ExpandOuterCmd(userId, this.schema);
	}

	public virtual ExpandOuterCmd setSchema(/*final*/ ERSchema schema)
	{
		global::schema.runtime.err.SchemaException.ensure(schema != null);
		return new ExpandOuterCmd(userId, schema);
	}

	public override bool Equals(object obj)
	{
		// An ExpandInnerCmd with the same id and schema is still unequal, because the type test
		// fails before eq runs.
		return ((obj is ExpandOuterCmd) && this.eq((ExpandOuterCmd) obj) );
	}

	public virtual bool eq(/*final*/ ExpandOuterCmd obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((object)this == (object)obj)
		{
			return true;
		}
		return (eqUserId(this, obj) && 
	    eqSchema(this, obj));
	}

	private static bool eqUserId(/*final*/ ExpandOuterCmd o1, /*final*/ ExpandOuterCmd o2)
	{
		string x1 = o1.getUserId(), x2 = o2.getUserId();

		return ((x1==null)?(x2==null):(x2!=null&&x1.Equals(x2)));
	}

	private static bool eqSchema(/*final*/ ExpandOuterCmd o1, /*final*/ ExpandOuterCmd o2)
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
			// The offsets match ExpandInnerCmd's, so only TYPE_HASH separates the two hashes for
			// identical fields.
			h = h ^ (this.schema.GetHashCode() + 2062515953);
			// Zero is kept free as the empty-cache marker by substituting TYPE_HASH.
			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}

	private readonly /*final*/ ERSchema schema;
	private ExpandOuterCmd(string userId, ERSchema schema)
	{
		this.userId = userId;
		this.schema = schema;
	}
}
}
