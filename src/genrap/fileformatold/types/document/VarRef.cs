/*
 * Immutable record that pairs an identifier string with an RSQueryVarRef, plus the schema runtime
 * support to build it and read it field by field. Instances come only from create, which rejects
 * null for either field, and the set methods return new copies instead of changing this one.
 * Constr is a staged builder: its FieldConstr hands out one sub-constructor per field in fixed
 * order, identifier then query, and finalizes each one when the next is requested. The done and
 * dispose calls then yield the VarRef, and FieldTraverser reads the same two fields back by index
 * 0 and 1.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using schema;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using genrap.fileformatold.types.query;

namespace genrap.fileformatold.types.document
{



public class VarRef : ImmObject
{
	public static readonly Schema SCHEMA = new Schema(typeof(VarRef));
	public const System.String TYPE_NAME = "VarRef";
	private const int TYPE_HASH = -1739800564;
	/// <summary>
	/// Cached hash code. Zero means it has not been computed yet, and GetHashCode fills it on first
	/// use.
	/// </summary>
	private int hash;
	private readonly System.String /* > schema.types.String */ ident;
	private readonly RSQueryVarRef query;
	private VarRef(System.String /* > schema.types.String */ ident, RSQueryVarRef query)
	{
		this.hash = 0;
		this.ident = ident;
		this.query = query;
	}
	public static VarRef create(System.String /* > schema.types.String */ ident, RSQueryVarRef query)
	{
		// Both fields are required, so null for either one raises a SchemaException before
		// anything is built.
		SchemaException.ensure(ident != null);
		SchemaException.ensure(query != null);
		return new VarRef(ident, query);
	}
	public virtual System.String /* > schema.types.String */ getIdent()
	{
		return this.ident;
	}
	public virtual RSQueryVarRef getQuery()
	{
		return this.query;
	}
	public virtual VarRef setIdent(System.String /* > schema.types.String */ ident)
	{
		SchemaException.ensure(ident != null);
		return new VarRef(ident, this.query);
	}
	public virtual VarRef setQuery(RSQueryVarRef query)
	{
		SchemaException.ensure(query != null);
		return new VarRef(ident, query);
	}
	public override bool Equals(System.Object obj)
	{
		return obj is VarRef && eq((VarRef) obj);
	}
	public virtual bool eq(VarRef obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (this == obj)
		{
			return true;
		}
		// A reference match returns early. Otherwise both fields must match: the identifier by
		// string content and the query by its own eq.
		return eqIdent(this, obj) && eqQuery(this, obj);
	}
	private static bool eqIdent(VarRef o1, VarRef o2)
	{
		System.String /* > schema.types.String */ f1 = o1.getIdent();
		System.String /* > schema.types.String */ f2 = o2.getIdent();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !StringImpl.equals(f1, f2))
		{
			return false;
		}
		return true;
	}
	private static bool eqQuery(VarRef o1, VarRef o2)
	{
		RSQueryVarRef f1 = o1.getQuery();
		RSQueryVarRef f2 = o2.getQuery();
		if (f1 == null)
		{
			if (f2 != null)
			{
				return false;
			}
		}
		else if (f2 == null 
		         || !f1.eq(f2))
		{
			return false;
		}
		return true;
	}
	public override System.String /* > schema.types.String */ ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("{");
		sb.append("ident=");
		sb.append(getIdent());
		sb.append(", ");
		sb.append("query=");
		sb.append((System.Object) getQuery());
		sb.append("}");
		return sb.ToString();
	}
	public override int GetHashCode()
	{
		// Zero is also the not-computed marker, so a computed value of 0 is stored as TYPE_HASH.
		// For example, if the XOR chain yields 0, this call and every later one return TYPE_HASH
		// without recomputing.
		if (this.hash == 0)
		{
			int h = TYPE_HASH;
			h ^= StringImpl.hashCode(this.ident) + -1605243232;
			h ^= query.GetHashCode() + -1597348488;
			this.hash = h != 0 
			            ? h 
			            : TYPE_HASH;
		}
		return this.hash;
	}
	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser(new VarRef.FieldTraverser(this));
	}
	public static VarRef.Constr constructor()
	{
		return new VarRef.Constr();
	}
public class Constr
	{
		/// <summary>
		/// Index of the next field to hand out: 0 before the identifier, 1 before the query, 2 once
		/// both have been handed out.
		/// </summary>
		private int next;
		private bool isDone;
		private SimpleConstr identConstrOrNull;
		private RSQueryVarRef.Constr queryConstrOrNull;
		private System.String /* > schema.types.String */ identVal;
		private RSQueryVarRef queryVal;
		public Constr()
		{
			this.next = 0;
			this.isDone = false;
			this.identConstrOrNull = null;
			this.queryConstrOrNull = null;
		}
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr(new VarRef.Constr.FieldConstr(this));
		}
		/// <summary>
		/// Valid only after FieldConstr.done has finalized the last field. create then checks again
		/// that both values are non-null.
		/// </summary>
		public virtual VarRef dispose()
		{
			SchemaException.ensure(this.isDone);
			return VarRef.create(this.identVal, this.queryVal);
		}
		public override System.String /* > schema.types.String */ ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	public class FieldConstr : StructConstr
	{
		private Constr constr;
		public FieldConstr(Constr constr)
		{
			this.constr = constr;
		}
		/// <summary>
		/// Finalizes the field handed out by the previous nextFieldConstr call (index next - 1),
		/// copies its built value into the Constr and clears the sub-constructor. At next 0 nothing
		/// has been handed out yet, so case -1 does nothing.
		/// </summary>
		private void disposePrevious()
		{
			switch (this.constr.next - 1)
			{
				case -1:
					break;
				
				case 0:
					SchemaException.ensure(this.constr.identConstrOrNull != null);
					this.constr.identVal = this.constr.identConstrOrNull.dispose().asString();
					this.constr.identConstrOrNull = null;
					break;
				
				case 1:
					SchemaException.ensure(this.constr.queryConstrOrNull != null);
					this.constr.queryVal = this.constr.queryConstrOrNull.dispose();
					this.constr.queryConstrOrNull = null;
					break;
				
				default:
					throw SchemaException.err();
			}
		}
		public virtual UntypedConstr nextFieldConstr()
		{
			this.disposePrevious();
			// The post-increment lets the switch see the current index while next advances. The
			// first call returns the identifier constructor and sets next to 1. The second
			// finalizes the identifier, returns the query constructor and sets next to 2. A third
			// call throws.
			switch (this.constr.next++)
			{
				case 0:
					return new UntypedConstr(this.constr.identConstrOrNull = SimpleConstr.create());
				
				case 1:
					return (this.constr.queryConstrOrNull = RSQueryVarRef.constructor()).asUntyped();
				
				default:
					throw SchemaException.err();
			}
		}
		public virtual void skipNextOptField()
		{
			this.disposePrevious();
			// Neither field is optional, so every index falls to the default and throws, after the
			// previous field has been finalized.
			switch (this.constr.next++)
			{
				
				default:
					throw SchemaException.err();
			}
		}
		public virtual void skipNextDefField()
		{
			throw SchemaException.err();
		}
		public virtual void done()
		{
			SchemaException.ensure(!this.constr.isDone);
			// Requires both fields to have been requested. The final disposePrevious stores the
			// query value, which no later nextFieldConstr call finalizes.
			SchemaException.ensure(this.constr.next == 2);
			this.disposePrevious();
			this.constr.isDone = true;
		}
		public override System.String /* > schema.types.String */ ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
	}
public class FieldTraverser : StructTraverser
	{
		private VarRef owner;
		public FieldTraverser(VarRef owner)
		{
			this.owner = owner;
		}
		public virtual SchemaTraverser tryGetField(int fieldIndex)
		{
			// Index 0 wraps the identifier as a simple string value, and index 1 delegates to the
			// query's own traverser. Any other index throws.
			switch (fieldIndex)
			{
				case 0:
					return new SchemaTraverser(SimpleVal.createString(this.owner.getIdent()));
				
				case 1:
					return this.owner.getQuery().traverser();
			}
			throw SchemaException.err();
		}
		public virtual bool isDefault(int fieldIndex)
		{
			return false;
		}
		public override System.String /* > schema.types.String */ ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
}
