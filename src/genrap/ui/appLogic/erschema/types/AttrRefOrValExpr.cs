/*
 * Two immutable value types and a list: AttrRefOrValExpr is a two-variant value holding either an
 * AttrRef (variant 0) or an ExprWithName (variant 1). EntityAttr bundles an AttrRef, a DataType
 * and a name string, and EntityAttrArray is an ordered list of EntityAttr backed by an
 * ObjectArray. Both AttrRefOrValExpr variants carry a payload checked against null, and EntityAttr
 * checks all three parts in create and in each setter. Equals does a type test and then calls a
 * typed eq method, and the variant and record types cache their hash on the first GetHashCode
 * call.
 */
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;
using Implements = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.ui.appLogic.erschema.types
{
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrRefOrValExpr: ImmObject
	{
		private int hash;
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// This is the only constructor, so every instance has a payload passed through the null
		/// check, with variant 0 or 1 as chosen by the two factories.
		/// </summary>
		private AttrRefOrValExpr(int variant, object value) : base()
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		const int TYPE_HASH = -1962434895;
		/// Factory method: construct = variant
		public static AttrRefOrValExpr createAttr(AttrRef value)
		{
			return (new AttrRefOrValExpr(0, value));
		}
		/// Factory method: construct = variant
		public static AttrRefOrValExpr createExpr(ExprWithName value)
		{
			return (new AttrRefOrValExpr(1, value));
		}
		public virtual bool isAttr()
		{
			return (variant == 0);
		}
		/// <summary>
		/// asAttr and asExpr check the variant through SchemaException.ensure, so test with isAttr
		/// or isExpr before unpacking.
		/// </summary>
		public virtual AttrRef asAttr()
		{
			SchemaException.ensure(isAttr());
			return (((AttrRef) value));
		}
		public virtual bool isExpr()
		{
			return (variant == 1);
		}
		public virtual ExprWithName asExpr()
		{
			SchemaException.ensure(isExpr());
			return (((ExprWithName) value));
		}
		public virtual void match()
		{
			if (isAttr())
			{
			}
			else if (isExpr())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		/// <summary>
		/// Binds the payload of whichever variant is set. Any variant other than 0 or 1 reaches
		/// Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isAttr())
			{
				AttrRef attr = asAttr();
			}
			else if (isExpr())
			{
				ExprWithName expr = asExpr();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		/// Debug string
		public override string ToString()
		{
			// Renders attr(...) or expr(...) around the payload's own ToString.
			if (isAttr())
			{
				return ((new System.Text.StringBuilder().Append("attr(").Append((asAttr())).Append(")").ToString()));
			}
			else if (isExpr())
			{
				return ((new System.Text.StringBuilder().Append("expr(").Append((asExpr())).Append(")").ToString()));
			}
			else
			{
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Equal only when the variants match and the payloads are Equals. Object Equals on the
		/// payload decides here, not AttrRef.eq.
		/// </summary>
		public virtual bool eq(AttrRefOrValExpr obj)
		{
			if (obj == null)
			{
				return ((false));
			}
			if (((object) this) == ((object) obj))
			{
				return ((true));
			}
			if (variant == obj.variant)
			{
				if (value == null)
				{
					if (obj.value != null)
					{
						return ((false));
					}
				}
				else if (obj.value == null || !value.Equals(obj.value))
				{
					return ((false));
				}
				return ((true));
			}
			return ((false));
		}
		/// Standard method: redefined, CAST then call specific method
		public override bool Equals(object obj)
		{
			return (obj is AttrRefOrValExpr && eq(((AttrRefOrValExpr) obj))?1: (0)) != 0;
		}
		/// Standard method: precalculated hash (computed on demand)
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seed is 1601 for attr and 1523 for expr, from variant*(variant-79)+1601, and the
				// payload's hash is XORed in. A result of 0 is replaced by TYPE_HASH because 0
				// marks the cache as empty.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					{
						object o = value;
						h ^= ((int) (o is string ? ((string) o).GetHashCode() : o.GetHashCode()));
					}
				}
				else
				{
					h ^= AttrRefOrValExpr.TYPE_HASH;
				}
				hash = h != 0 ? h: AttrRefOrValExpr.TYPE_HASH;
			}
			return ((int) hash);
		}
	}
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttr: ImmObject
	{
		/// <summary>
		/// Cached hash. The value 0 means "not yet computed".
		/// </summary>
		private int hash;
		private readonly AttrRef @ref;
		private readonly DataType type;
		private readonly string name;
		private EntityAttr(AttrRef @ref, DataType type, string name) : base()
		{
			hash = 0;
			this.@ref = @ref;
			this.type = type;
			this.name = name;
		}
		const int TYPE_HASH = 509895828;
		/// Factory method: create new object
		public static EntityAttr create(AttrRef @ref, DataType type, string name)
		{
			SchemaException.ensure(@ref != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(name != null);
			return (new EntityAttr(@ref, type, name));
		}
		public virtual AttrRef getRef()
		{
			return (@ref);
		}
		public virtual DataType getType()
		{
			return (type);
		}
		public virtual string getName()
		{
			return (name);
		}
		/// <summary>
		/// Returns a new EntityAttr with only ref replaced. The copy starts with hash 0 and
		/// recomputes it.
		/// </summary>
		public virtual EntityAttr setRef(AttrRef @ref)
		{
			SchemaException.ensure(@ref != null);
			return (new EntityAttr(@ref, type, name));
		}
		public virtual EntityAttr setType(DataType type)
		{
			SchemaException.ensure(type != null);
			return (new EntityAttr(@ref, type, name));
		}
		public virtual EntityAttr setName(string name)
		{
			SchemaException.ensure(name != null);
			return (new EntityAttr(@ref, type, name));
		}
		public override bool Equals(object obj)
		{
			return (obj is EntityAttr && eq(((EntityAttr) obj))?1: (0)) != 0;
		}
		public virtual bool eq(EntityAttr obj)
		{
			if (obj == null)
			{
				return ((false));
			}
			if (((object) this) == ((object) obj))
			{
				return ((true));
			}
			// Compares ref with AttrRef.eq, type with DataType.eq and name with String.Equals,
			// stopping at the first mismatch.
			return eqRef(this, obj) && eqType(this, obj) && eqName(this, obj);
		}
		/// <summary>
		/// Null-tolerant: two nulls count as equal, a single null as unequal.
		/// </summary>
		private static bool eqRef(EntityAttr o1, EntityAttr o2)
		{
			AttrRef u1 = o1.getRef();
			AttrRef u2 = o2.getRef();
			if (u1 == null)
			{
				if (u2 != null)
				{
					return ((false));
				}
			}
			else if (u2 == null || u1.eq(u2) == false)
			{
				return ((false));
			}
			return ((true));
		}
		private static bool eqType(EntityAttr o1, EntityAttr o2)
		{
			DataType u1 = o1.getType();
			DataType u2 = o2.getType();
			if (u1 == null)
			{
				if (u2 != null)
				{
					return ((false));
				}
			}
			else if (u2 == null || u1.eq(u2) == false)
			{
				return ((false));
			}
			return ((true));
		}
		private static bool eqName(EntityAttr o1, EntityAttr o2)
		{
			string u1 = o1.getName();
			string u2 = o2.getName();
			if (u1 == null)
			{
				if (u2 != null)
				{
					return ((false));
				}
			}
			else if (u2 == null || global::System.String.Equals(u1, u2) == false)
			{
				return ((false));
			}
			return ((true));
		}
		/// <summary>
		/// Prints {ref=..., type=..., name=...} using each part's ToString.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("ref=");
			sb.Append((getRef()));
			sb.Append(", ");
			sb.Append("type=");
			sb.Append((getType()));
			sb.Append(", ");
			sb.Append("name=");
			sb.Append((getName()));
			sb.Append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Each part's hash is shifted by its own constant before the XOR. The name offset is the
		/// same one Parameter uses for its name field.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = EntityAttr.TYPE_HASH;
				h ^= ((int) @ref.GetHashCode() + 1227387203);
				h ^= ((int) type.GetHashCode() + -605623158);
				h ^= ((int) name.GetHashCode() + -605825061);
				// Zero would leave the cache looking empty, so TYPE_HASH is stored in its place.
				hash = h != 0 ? h: EntityAttr.TYPE_HASH;
			}
			return ((int) hash);
		}
	}
	[Implements("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrArray: ImmObject
	{
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, the same backing content as the public
		/// constructor.
		/// </summary>
		public static readonly EntityAttrArray EMPTY = new EntityAttrArray();
		private readonly ObjectArray arr;
		private EntityAttrArray(ObjectArray arr) : base()
		{
			this.arr = arr;
		}
		public EntityAttrArray() : this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Equality rests entirely on ObjectArray.Equals of the backing arrays.
		/// </summary>
		public virtual bool eq(EntityAttrArray obj)
		{
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return (obj is EntityAttrArray && eq(((EntityAttrArray) obj))?1: (0)) != 0;
		}
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// add, put and insert each require a non-null element before delegating to ObjectArray.
		/// </summary>
		public virtual EntityAttrArray add(EntityAttr elem)
		{
			SchemaException.ensure(elem != null);
			return (new EntityAttrArray(arr.add(elem)));
		}
		public virtual EntityAttrArray put(int i, EntityAttr elem)
		{
			SchemaException.ensure(elem != null);
			return (new EntityAttrArray(arr.put(i, elem)));
		}
		public virtual EntityAttrArray insert(int pos, EntityAttr elem)
		{
			SchemaException.ensure(elem != null);
			return (new EntityAttrArray(arr.insert(pos, elem)));
		}
		public virtual EntityAttrArray remove(int index)
		{
			return (new EntityAttrArray(arr.remove(index)));
		}
		public virtual EntityAttrArray move(int oldpos, int newpos)
		{
			return (new EntityAttrArray(arr.move(oldpos, newpos)));
		}
		/// <summary>
		/// Adds obj's elements in index order after this list's elements, so [x] concat [y, z]
		/// gives [x, y, z]. With an empty obj, this itself is returned.
		/// </summary>
		public virtual EntityAttrArray concat(EntityAttrArray obj)
		{
			EntityAttrArray res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return ((res));
		}
		public virtual EntityAttr get(int ix)
		{
			EntityAttr elem = ((EntityAttr) arr.get(ix));
			return (elem);
		}
		public virtual int find(EntityAttr elem)
		{
			return ((int) arr.find(elem));
		}
		/// <summary>
		/// Comma-separated element strings in brackets, with no trailing separator. An empty list
		/// prints as [].
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.Append((get(i)));
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		/// <summary>
		/// Hashes the backing ObjectArray, in line with eq.
		/// </summary>
		public override int GetHashCode()
		{
			return ((int) arr.GetHashCode());
		}
	}
}
