/*
 * Immutable command value for inserting an expression, holding a user id, an ERSchema, the
 * expression text, the id for the new expression, a NewElemStyle and a UFNames. create and each
 * set method guard their inputs against null. Every set method returns a new instance built from
 * the current fields with one replaced. Equality runs six field comparisons in declaration order,
 * strings by content and the other types through their own eq, and GetHashCode mixes the same six
 * fields into a cached value.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertExprCmd : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1021558292;

		/// <summary>
		/// Lazily filled hash code; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
	
		private readonly string userId;

		private readonly genrap.odl.intf.types.erschema.ERSchema schema;

		private readonly string expr;

		private readonly string newExprId;

		private readonly genrap.manip.intf.types.NewElemStyle style;

		private readonly genrap.ufn.intf.types.UFNames ufn;

		/// <summary>
		/// expr and newExprId are consecutive string parameters, so swapping them compiles
		/// silently; callers of create must keep this order.
		/// </summary>
		private InsertExprCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string expr, string newExprId, genrap.manip.intf.types.NewElemStyle style, genrap.ufn.intf.types.UFNames ufn)
		{
			this.hash = 0;
			this.userId=userId;
			this.schema=schema;
			this.expr=expr;
			this.newExprId=newExprId;
			this.style=style;
			this.ufn=ufn;
		}

		public static InsertExprCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, string expr, string newExprId, genrap.manip.intf.types.NewElemStyle style, genrap.ufn.intf.types.UFNames ufn)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(expr != null);
			SchemaException.ensure(newExprId != null);
			SchemaException.ensure(style != null);
			SchemaException.ensure(ufn != null);
			return new InsertExprCmd(userId, schema, expr, newExprId, style, ufn);
		}

		public virtual string getUserId()
		{
			return userId;
		}

		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}

		public virtual string getExpr()
		{
			return expr;
		}

		public virtual string getNewExprId()
		{
			return newExprId;
		}

		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return style;
		}

		public virtual genrap.ufn.intf.types.UFNames getUfn()
		{
			return this.ufn;
		}

		/// <summary>
		/// Each setter passes every other field through unchanged; the new object's hash starts at
		/// 0 and is recomputed on first use.
		/// </summary>
		public virtual InsertExprCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			return new InsertExprCmd(userId, this.schema, expr, newExprId, style, this.ufn);
		}

		public virtual InsertExprCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new InsertExprCmd(userId, schema, expr, newExprId, style, this.ufn);
		}

		public virtual InsertExprCmd setExpr(string expr)
		{
			SchemaException.ensure(expr != null);
			return new InsertExprCmd(userId, this.schema, expr, newExprId, style, this.ufn);
		}

		public virtual InsertExprCmd setNewExprId(string newExprId)
		{
			SchemaException.ensure(newExprId != null);
			return new InsertExprCmd(userId, this.schema, expr, newExprId, style, this.ufn);
		}

		public virtual InsertExprCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new InsertExprCmd(userId, this.schema, expr, newExprId, style, this.ufn);
		}

		public virtual InsertExprCmd setUfn(genrap.ufn.intf.types.UFNames ufn)
		{
			SchemaException.ensure(ufn != null);
			return new InsertExprCmd(userId, this.schema, expr, newExprId, style, ufn);
		}

		public override bool Equals(object obj)
		{
			return (obj is InsertExprCmd && eq((InsertExprCmd)obj));
		}

		/// <summary>
		/// Null gives false and the same reference gives true before any field is compared; the
		/// &amp;&amp; chain stops at the first differing field.
		/// </summary>
		public virtual bool eq(InsertExprCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqUserId(this, obj) && eqSchema(this, obj) && eqExpr(this, obj) && eqNewExprId(this, obj) && eqStyle(this, obj) && eqUfn(this, obj);
		}
		
		private static bool eqUserId(InsertExprCmd o1, InsertExprCmd o2)
		{
			var a = o1.getUserId();
			var b = o2.getUserId();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : StringImpl.equals(a, b);
			}
		}
		
		/// <summary>
		/// Two null schemas match and a single null does not; otherwise ERSchema.eq decides.
		/// </summary>
		private static bool eqSchema(InsertExprCmd o1, InsertExprCmd o2)
		{
			var a = o1.getSchema();
			var b = o2.getSchema();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : a.eq(b);
			}
		}
		
		private static bool eqExpr(InsertExprCmd o1, InsertExprCmd o2)
		{
			var a = o1.getExpr();
			var b = o2.getExpr();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : StringImpl.equals(a, b);
			}
		}
		
		private static bool eqNewExprId(InsertExprCmd o1, InsertExprCmd o2)
		{
			var a = o1.getNewExprId();
			var b = o2.getNewExprId();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : StringImpl.equals(a, b);
			}
		}
		
		private static bool eqStyle(InsertExprCmd o1, InsertExprCmd o2)
		{
			var a = o1.getStyle();
			var b = o2.getStyle();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : a.eq(b);
			}
		}
		
		/// <summary>
		/// Same null rule, with UFNames.eq deciding when both are present.
		/// </summary>
		private static bool eqUfn(InsertExprCmd o1, InsertExprCmd o2)
		{
			var a = o1.getUfn();
			var b = o2.getUfn();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : a.eq(b);
			}
		}

		/// <summary>
		/// Output has the form {userId=..., schema=..., expr=..., newExprId=..., style=...,
		/// ufn=...}; the object casts select append(Object) for the non-string fields.
		/// </summary>
		public override string ToString() {
			var buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("schema=");
			buf.append((object)getSchema());
			buf.append(", ");
			buf.append("expr=");
			buf.append(getExpr());
			buf.append(", ");
			buf.append("newExprId=");
			buf.append(getNewExprId());
			buf.append(", ");
			buf.append("style=");
			buf.append((object)getStyle());
			buf.append(", ");
			buf.append("ufn=");
			buf.append((object)getUfn());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (StringImpl.hashCode(userId) + 2134472598);
				// The schema, style and ufn calls dereference those fields directly, which holds
				// because create and the setters refuse null for them.
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				h = h ^ (StringImpl.hashCode(expr) + -606070971);
				h = h ^ (StringImpl.hashCode(newExprId) + -229151648);
				h = h ^ (style.GetHashCode() + -1595512223);
				h = h ^ (this.ufn.GetHashCode() + 1227390125);
				// A chain that XORs to 0 stores TYPE_HASH instead, keeping 0 free as the
				// not-computed marker.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone gives a shallow copy that shares all six field references and
			// the cached hash.
			return base.MemberwiseClone();
		}
	}
}
