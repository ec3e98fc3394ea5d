/*
 * Holds three values (a user id string, an ERSchema and a NewElemStyle) as an immutable value
 * object. create and each set method check their arguments with SchemaException.ensure and then
 * build a new instance through the private constructor, leaving the receiver unchanged. eq
 * compares userId, schema and style in that order. GetHashCode mixes the same three fields into a
 * hash that is computed once and kept in hash.
 */
namespace genrap.logic.intf.types
{
	using System;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertNbspCmd : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Starting value for GetHashCode, and the fallback stored when the mixed result is zero.
		/// </summary>
		private const int TYPE_HASH = 1244915568;
		
		/// <summary>
		/// Cached hash, where zero means it has not been computed yet.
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
		/// Produces a new instance with userId replaced and schema and style copied. This object
		/// stays as it was.
		/// </summary>
		public virtual InsertNbspCmd setUserId(string userId)
		{
			{
				// global:: is needed because the field named schema hides the schema namespace
				// inside this class.
				global::schema.runtime.err.SchemaException.ensure(userId != null);
			}
			return new InsertNbspCmd(userId, this.schema, style);
		}
		
		public virtual InsertNbspCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(schema != null);
			}
			return new InsertNbspCmd(userId, schema, style);
		}
		
		public virtual InsertNbspCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(style != null);
			}
			return new InsertNbspCmd(userId, this.schema, style);
		}
		
		/// <summary>
		/// A null obj or a different type fails the is test, so eq receives only an InsertNbspCmd.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is InsertNbspCmd && eq((InsertNbspCmd) obj);
		}
		
		public virtual bool eq(InsertNbspCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first unequal field, checking userId, then schema, then style.
			return eqUserId(this, obj) && eqSchema(this, obj) && eqStyle(this, obj);
		}
		
		private static bool eqUserId(InsertNbspCmd o1, InsertNbspCmd o2)
		{
			{
				string p1 = o1.getUserId();
				string p2 = o2.getUserId();
				// Null matches only null. Non-null strings are compared with StringImpl.equals.
				return (p1 == null)?p2 == null:(p2 == null)?false:com.ms.vjsharp.lang.StringImpl.equals(p1, (System.Object) p2);
			}
		}
		
		private static bool eqSchema(InsertNbspCmd o1, InsertNbspCmd o2)
		{
			{
				genrap.odl.intf.types.erschema.ERSchema p1 = o1.getSchema();
				genrap.odl.intf.types.erschema.ERSchema p2 = o2.getSchema();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}
		
		private static bool eqStyle(InsertNbspCmd o1, InsertNbspCmd o2)
		{
			{
				genrap.manip.intf.types.NewElemStyle p1 = o1.getStyle();
				genrap.manip.intf.types.NewElemStyle p2 = o2.getStyle();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}

		/// <summary>
		/// Produces text such as {userId=u1, schema=S, style=T}, using each field's own string
		/// form.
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
				// Each field's hash is offset by its own constant before the XOR. The fields are
				// not null-checked, because create and the set methods pass only non-null values.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				h = h ^ (style.GetHashCode() + - 1595512223);
				// An XOR result of 0 is replaced by TYPE_HASH (1244915568), so the cache never
				// holds 0 and the hash is not recomputed on later calls.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}

		private readonly string userId;
		
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		
		private readonly genrap.manip.intf.types.NewElemStyle style;
		
		/// <summary>
		/// Private, so only create and the set methods reach it, and both check their arguments
		/// before calling.
		/// </summary>
		private InsertNbspCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
		{
			hash = 0;
			this.userId = userId;
			this.schema = schema;
			this.style = style;
		}
		
		public static InsertNbspCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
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
			return new InsertNbspCmd(userId, schema, style);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			{
				// ObjectImpl.clone runs before the copy, so an exception from it stops cloning.
				// The returned shallow copy shares the field objects and the cached hash.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
}
