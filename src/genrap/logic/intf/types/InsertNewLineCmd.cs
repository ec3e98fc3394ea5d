/*
 * Holds three values (a user id string, an ERSchema and a NewElemStyle) as an immutable value
 * object. Instances are made only by create or by a set method. Each of these validates its
 * arguments with SchemaException.ensure and constructs a new object, so existing instances never
 * change. eq compares userId, schema and style in order. GetHashCode combines those fields once
 * and caches the result in hash.
 */
namespace genrap.logic.intf.types
{
	using System;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertNewLineCmd : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Initial value for the hash mix, and the value stored when the mix yields zero.
		/// </summary>
		private const int TYPE_HASH = 989530751;
		
		/// <summary>
		/// Cached hash. Zero marks it as not yet computed.
		/// </summary>
		private int hash;
		
		public virtual string getUserId()
		{
			return userId;
		}
		
		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}
		
		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return style;
		}
		
		/// <summary>
		/// Returns a fresh command carrying the new userId together with this one's schema and
		/// style. The receiver itself is not modified.
		/// </summary>
		public virtual InsertNewLineCmd setUserId(string userId)
		{
			{
				// global:: is used because the field named schema would otherwise hide the schema
				// namespace here.
				global::schema.runtime.err.SchemaException.ensure(userId != null);
			}
			return new InsertNewLineCmd(userId, this.schema, style);
		}
		
		public virtual InsertNewLineCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(schema != null);
			}
			return new InsertNewLineCmd(userId, schema, style);
		}
		
		public virtual InsertNewLineCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(style != null);
			}
			return new InsertNewLineCmd(userId, this.schema, style);
		}
		
		/// <summary>
		/// The is test fails for null and for unrelated types, so the cast never sees anything but
		/// an InsertNewLineCmd.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is InsertNewLineCmd && eq((InsertNewLineCmd) obj);
		}
		
		public virtual bool eq(InsertNewLineCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuits in the order userId, schema, style, returning false at the first
			// mismatch.
			return eqUserId(this, obj) && eqSchema(this, obj) && eqStyle(this, obj);
		}
		
		private static bool eqUserId(InsertNewLineCmd o1, InsertNewLineCmd o2)
		{
			{
				string p1 = o1.getUserId();
				string p2 = o2.getUserId();
				// Treats two nulls as equal and one null as unequal. Otherwise it defers to
				// StringImpl.equals.
				return (p1 == null)?p2 == null:(p2 == null)?false:com.ms.vjsharp.lang.StringImpl.equals(p1, (System.Object) p2);
			}
		}
		
		private static bool eqSchema(InsertNewLineCmd o1, InsertNewLineCmd o2)
		{
			{
				genrap.odl.intf.types.erschema.ERSchema p1 = o1.getSchema();
				genrap.odl.intf.types.erschema.ERSchema p2 = o2.getSchema();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}
		
		private static bool eqStyle(InsertNewLineCmd o1, InsertNewLineCmd o2)
		{
			{
				genrap.manip.intf.types.NewElemStyle p1 = o1.getStyle();
				genrap.manip.intf.types.NewElemStyle p2 = o2.getStyle();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}

		/// <summary>
		/// Yields text such as {userId=u1, schema=S, style=T}, built from each field's string form.
		/// </summary>
		public  override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("userId=");
			buf.Append(getUserId());
			buf.Append(", ");
			buf.Append("schema=");
			buf.Append(getSchema());
			buf.Append(", ");
			buf.Append("style=");
			buf.Append(getStyle());
			buf.Append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// A distinct constant is added to each field's hash before the XOR. The fields are
				// used unchecked because the only construction paths, create and the set methods,
				// pass only non-null values.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				h = h ^ (style.GetHashCode() + - 1595512223);
				// When the XOR gives 0, TYPE_HASH (989530751) is stored instead, keeping 0
				// reserved for not computed so later calls reuse the cache.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}

		private readonly string userId;
		
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		
		private readonly genrap.manip.intf.types.NewElemStyle style;
		
		/// <summary>
		/// Private, so it runs only through create and the set methods, which check their arguments
		/// before calling.
		/// </summary>
		private InsertNewLineCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
		{
			hash = 0;
			this.userId = userId;
			this.schema = schema;
			this.style = style;
		}
		
		/// <summary>
		/// Validates userId, schema and style with ensure, in that order, before building the
		/// instance.
		/// </summary>
		public static InsertNewLineCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(userId != null);
			}
			{
				global::schema.runtime.err.SchemaException.ensure(schema != null);
			}
			{
				global::schema.runtime.err.SchemaException.ensure(style != null);
			}
			return new InsertNewLineCmd(userId, schema, style);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			{
				// ObjectImpl.clone is called first, and any exception from it ends the copy. The
				// copy returned is shallow, so it shares the fields and the cached hash.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
}
