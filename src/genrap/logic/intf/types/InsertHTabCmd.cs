/*
 * Immutable command value for inserting an HTab, carrying a user id, an ERSchema and a
 * NewElemStyle. Construction goes through create, which guards each argument against null, and the
 * set methods produce modified copies instead of changing state. eq compares the three fields in
 * order, and GetHashCode caches a mix of the same three fields.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertHTabCmd : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -202987788;

		/// <summary>
		/// Cached hash code, which stays 0 until GetHashCode first runs.
		/// </summary>
		private int hash;
	
		private readonly string userId;

		private readonly genrap.odl.intf.types.erschema.ERSchema schema;

		private readonly genrap.manip.intf.types.NewElemStyle style;

		private InsertHTabCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
		{
			this.hash = 0;
			this.userId=userId;
			this.schema=schema;
			this.style=style;
		}

		public static InsertHTabCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(style != null);
			return new InsertHTabCmd(userId, schema, style);
		}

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

		public virtual InsertHTabCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			return new InsertHTabCmd(userId, this.schema, style);
		}

		/// <summary>
		/// Returns a copy with the schema replaced; this instance and its cached hash are left as
		/// they were.
		/// </summary>
		public virtual InsertHTabCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new InsertHTabCmd(userId, schema, style);
		}

		public virtual InsertHTabCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new InsertHTabCmd(userId, this.schema, style);
		}

		public override bool Equals(object obj)
		{
			return (obj is InsertHTabCmd && eq((InsertHTabCmd)obj));
		}

		/// <summary>
		/// Identity short-circuits to true; otherwise user id, schema and style must all match,
		/// checked in that order.
		/// </summary>
		public virtual bool eq(InsertHTabCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqUserId(this, obj) && eqSchema(this, obj) && eqStyle(this, obj);
		}
		
		private static bool eqUserId(InsertHTabCmd o1, InsertHTabCmd o2)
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
		/// Two null schemas are equal and a single null is not; ERSchema.eq settles the rest.
		/// </summary>
		private static bool eqSchema(InsertHTabCmd o1, InsertHTabCmd o2)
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
		
		private static bool eqStyle(InsertHTabCmd o1, InsertHTabCmd o2)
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
		/// For user id u1 the text starts {userId=u1, schema= and continues with the schema's and
		/// the style's own string forms.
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
			buf.append("style=");
			buf.append((object)getStyle());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field's hash plus its offset is XORed into TYPE_HASH; the schema and style
				// calls rely on the non-null guards in create and the setters.
				int h = TYPE_HASH;
				h = h ^ (StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				h = h ^ (style.GetHashCode() + -1595512223);
				// A 0 result is swapped for TYPE_HASH, so the cache test against 0 still works.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
