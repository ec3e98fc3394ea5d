/*
 * Holds three values (a user id string, an ERSchema and a NewElemStyle) as an immutable value
 * object. create and each set method check their arguments with SchemaException.ensure and then
 * make a new instance through the private constructor, leaving the original as it was. eq compares
 * userId, schema and style in order. GetHashCode mixes those fields into a hash that is cached in
 * hash after the first call.
 */
namespace genrap.logic.intf.types
{
	using System;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertPageBrCmd : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seed for the hash mix, and the substitute stored when the mix equals zero. A negative
		/// seed is fine, since the value is only combined with XOR and addition.
		/// </summary>
		private const int TYPE_HASH = - 1075632446;
		
		/// <summary>
		/// Cached hash. Zero stands for not yet computed.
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
		/// Returns a new command with the given userId and this command's schema and style. The
		/// original is unchanged.
		/// </summary>
		public virtual InsertPageBrCmd setUserId(string userId)
		{
			{
				// global:: is required because the field named schema hides the schema namespace
				// within this class.
				global::schema.runtime.err.SchemaException.ensure(userId != null);
			}
			return new InsertPageBrCmd(userId, this.schema, style);
		}
		
		public virtual InsertPageBrCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(schema != null);
			}
			return new InsertPageBrCmd(userId, schema, style);
		}
		
		public virtual InsertPageBrCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			{
				global::schema.runtime.err.SchemaException.ensure(style != null);
			}
			return new InsertPageBrCmd(userId, this.schema, style);
		}
		
		/// <summary>
		/// The is test excludes null and other types, so eq only receives an InsertPageBrCmd.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			return obj is InsertPageBrCmd && eq((InsertPageBrCmd) obj);
		}
		
		public virtual bool eq(InsertPageBrCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Compares userId, schema and style in that order, returning false as soon as one
			// differs.
			return eqUserId(this, obj) && eqSchema(this, obj) && eqStyle(this, obj);
		}
		
		private static bool eqUserId(InsertPageBrCmd o1, InsertPageBrCmd o2)
		{
			{
				string p1 = o1.getUserId();
				string p2 = o2.getUserId();
				// Null equals only null. Otherwise the comparison is StringImpl.equals.
				return (p1 == null)?p2 == null:(p2 == null)?false:com.ms.vjsharp.lang.StringImpl.equals(p1, (System.Object) p2);
			}
		}
		
		private static bool eqSchema(InsertPageBrCmd o1, InsertPageBrCmd o2)
		{
			{
				genrap.odl.intf.types.erschema.ERSchema p1 = o1.getSchema();
				genrap.odl.intf.types.erschema.ERSchema p2 = o2.getSchema();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}
		
		private static bool eqStyle(InsertPageBrCmd o1, InsertPageBrCmd o2)
		{
			{
				genrap.manip.intf.types.NewElemStyle p1 = o1.getStyle();
				genrap.manip.intf.types.NewElemStyle p2 = o2.getStyle();
				return (p1 == null)?p2 == null:(p2 == null)?false:p1.eq(p2);
			}
		}

		/// <summary>
		/// Gives text such as {userId=u1, schema=S, style=T}, taken from each field's string form.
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
				// Each field's hash is shifted by its own constant before the XOR. No null checks
				// are made, since create and the set methods pass only non-null values.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				h = h ^ (style.GetHashCode() + - 1595512223);
				// A zero result is replaced with TYPE_HASH (-1075632446), so zero keeps its
				// not-computed meaning and the cached value is reused.
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}

		private readonly string userId;
		
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		
		private readonly genrap.manip.intf.types.NewElemStyle style;
		
		/// <summary>
		/// Private, so only create and the set methods call it, and they check their arguments
		/// first.
		/// </summary>
		private InsertPageBrCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
		{
			hash = 0;
			this.userId = userId;
			this.schema = schema;
			this.style = style;
		}
		
		/// <summary>
		/// Runs ensure on userId, schema and style in order before constructing.
		/// </summary>
		public static InsertPageBrCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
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
			return new InsertPageBrCmd(userId, schema, style);
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			{
				// ObjectImpl.clone runs first, and an exception from it aborts the copy. The
				// returned shallow copy shares the field objects and the cached hash.
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
	}
}
