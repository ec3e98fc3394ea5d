/*
 * Holds an immutable command made of a user id, an ERSchema, a UFSchema and a NewElemStyle, with
 * value equality and a cached hash. Instances are built only by create or by a set method. Each of
 * those checks its argument with SchemaException.ensure and then builds a fresh object through the
 * private constructor, so a handed-out reference never changes. eq compares all four fields, using
 * eq on the schema and style types. GetHashCode mixes the same four fields and stores the result
 * in hash on first use.
 */
#region Imports

using System;
using System.Text;
using schema.runtime.datatypes;
using genrap.ufn.intf.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;

#endregion

namespace genrap.logic.intf.types {

public class ExpandAggregationCmd : ImmObject
{
	/// <summary>
	/// Seed for the hash mix, and also the value stored when the mix comes out as zero.
	/// </summary>
	private const int TYPE_HASH = 973842514;

	/// <summary>
	/// Zero means not yet computed. Recomputing gives the same value because every field
	/// GetHashCode reads is readonly.
	/// </summary>
	private int hash = 0;

	private readonly /*final*/ string userId;

	public static ExpandAggregationCmd create(/*final*/ string userId, /*final*/ ERSchema eRSchema, /*final*/ UFSchema ufs, /*final*/ NewElemStyle style)
	{
		schema.runtime.err.SchemaException.ensure(userId != null);
		schema.runtime.err.SchemaException.ensure(eRSchema != null);
		schema.runtime.err.SchemaException.ensure(ufs != null);
		schema.runtime.err.SchemaException.ensure(style != null);
		return new ExpandAggregationCmd(userId, eRSchema, ufs, style);
	}

	public virtual string getUserId()
	{
		return userId;
	}

	public virtual ERSchema getERSchema()
	{
		return eRSchema;
	}

	public virtual UFSchema getUfs()
	{
		return ufs;
	}

	public virtual NewElemStyle getStyle()
	{
		return style;
	}

	/// <summary>
	/// Each set method returns a new command with one field replaced and the rest carried over,
	/// leaving the receiver as it was.
	/// </summary>
	public virtual ExpandAggregationCmd setUserId(/*final*/ string userId)
	{
		schema.runtime.err.SchemaException.ensure(userId != null);
		return new ExpandAggregationCmd(userId, eRSchema, ufs, style);
	}

	public virtual ExpandAggregationCmd setERSchema(/*final*/ ERSchema eRSchema)
	{
		schema.runtime.err.SchemaException.ensure(eRSchema != null);
		return new ExpandAggregationCmd(userId, eRSchema, ufs, style);
	}

	public virtual ExpandAggregationCmd setUfs(/*final*/ UFSchema ufs)
	{
		schema.runtime.err.SchemaException.ensure(ufs != null);
		return new ExpandAggregationCmd(userId, eRSchema, ufs, style);
	}

	public virtual ExpandAggregationCmd setStyle(/*final*/ NewElemStyle style)
	{
		schema.runtime.err.SchemaException.ensure(style != null);
		return new ExpandAggregationCmd(userId, eRSchema, ufs, style);
	}

	public override bool Equals(object obj)
	{
		return ((obj is ExpandAggregationCmd) && this.eq((ExpandAggregationCmd) obj) );
	}

	public virtual bool eq(/*final*/ ExpandAggregationCmd obj)
	{
		if (obj == null)
		{
			return false;
		}
		// The same reference returns true before any per-field comparison runs.
		if ((object)this == (object)obj)
		{
			return true;
		}
		return (eqUserId(this, obj) && 
	    eqERSchema(this, obj) && 
	    eqUfs(this, obj) && 
	    eqStyle(this, obj));
	}

	private static bool eqUserId(/*final*/ ExpandAggregationCmd o1, /*final*/ ExpandAggregationCmd o2)
	{
		string x1 = o1.getUserId(), x2 = o2.getUserId();

		// Two null ids count as equal; otherwise ordinal string Equals decides.
		return ((x1==null)?(x2==null):(x2!=null&&x1.Equals(x2)));
	}

	private static bool eqERSchema(/*final*/ ExpandAggregationCmd o1, /*final*/ ExpandAggregationCmd o2)
	{
		ERSchema x1 = o1.getERSchema(), x2 = o2.getERSchema();

		return ((x1==null)?(x2==null):(x2!=null&&x1.eq(x2)));
	}

	private static bool eqUfs(/*final*/ ExpandAggregationCmd o1, /*final*/ ExpandAggregationCmd o2)
	{
		UFSchema x1 = o1.getUfs(), x2 = o2.getUfs();

		return ((x1==null)?(x2==null):(x2!=null&&x1.eq(x2)));
	}

	private static bool eqStyle(/*final*/ ExpandAggregationCmd o1, /*final*/ ExpandAggregationCmd o2)
	{
		NewElemStyle x1 = o1.getStyle(), x2 = o2.getStyle();

		return ((x1==null)?(x2==null):(x2!=null&&x1.eq(x2)));
	}

	public override string ToString()
	{

		/*final*/ System.Text.StringBuilder s = new System.Text.StringBuilder();
		s.Append("{");
		s.Append("userId=");
		s.Append(getUserId());
		s.Append(", ");
		s.Append("eRSchema=");
		s.Append(getERSchema());
		s.Append(", ");
		s.Append("ufs=");
		s.Append(getUfs());
		s.Append(", ");
		s.Append("style=");
		s.Append(getStyle());
		s.Append("}");
		return s.ToString();
	}

	public override int GetHashCode()
	{
		if (hash == 0)
		{
			/*final*/ int h = TYPE_HASH;
			// The string id goes through StringImpl.hashCode while the other fields use their own
			// GetHashCode, and each term adds a fixed offset before the XOR.
			h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);

			h = h ^ (eRSchema.GetHashCode() + 662504926);

			h = h ^ (ufs.GetHashCode() + 1227390130);

			h = h ^ (style.GetHashCode() + -1595512223);

			// Zero is the not-computed marker, so a mix that lands on zero is replaced by
			// TYPE_HASH. The next call then finds a non-zero hash and returns it without
			// recomputing.
			hash = (h != 0 ? h : TYPE_HASH);
		}
		return hash;
	}

	private readonly /*final*/ ERSchema eRSchema;

	private readonly /*final*/ UFSchema ufs;

	private readonly /*final*/ NewElemStyle style;

	private ExpandAggregationCmd(string userId, ERSchema eRSchema, UFSchema ufs, NewElemStyle style)
	{
		this.userId = userId;
		this.eRSchema = eRSchema;
		this.ufs = ufs;
		this.style = style;
	}
}
}
