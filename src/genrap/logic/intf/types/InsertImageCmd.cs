/*
 * Immutable command value for inserting an image, pairing a user id and an ERSchema with the
 * RSImage to insert and the NewElemStyle for it. create checks all four arguments against null
 * with SchemaException.ensure. setUserId, setSchema, setImage and setStyle each return a new
 * instance that differs in that one field. eq compares the fields in order, the user id by string
 * content and the rest by their own eq, while GetHashCode derives a cached value from the same
 * four fields.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertImageCmd : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -538490920;

		/// <summary>
		/// Holds the computed hash, with 0 meaning none has been computed yet.
		/// </summary>
		private int hash;
	
		private readonly string userId;

		private readonly genrap.odl.intf.types.erschema.ERSchema schema;

		private readonly genrap.reportschema.@base.RSImage image;

		private readonly genrap.manip.intf.types.NewElemStyle style;

		/// <summary>
		/// Private, so every instance passes through the null checks in create or a setter first.
		/// </summary>
		private InsertImageCmd(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.@base.RSImage image, genrap.manip.intf.types.NewElemStyle style)
		{
			this.hash = 0;
			this.userId=userId;
			this.schema=schema;
			this.image=image;
			this.style=style;
		}

		public static InsertImageCmd create(string userId, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.@base.RSImage image, genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(userId != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(image != null);
			SchemaException.ensure(style != null);
			return new InsertImageCmd(userId, schema, image, style);
		}

		public virtual string getUserId()
		{
			return userId;
		}

		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}

		public virtual genrap.reportschema.@base.RSImage getImage()
		{
			return image;
		}

		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return style;
		}

		public virtual InsertImageCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			return new InsertImageCmd(userId, this.schema, image, style);
		}

		public virtual InsertImageCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new InsertImageCmd(userId, schema, image, style);
		}

		/// <summary>
		/// A null image is refused before the copy is built; the copy keeps the other three fields
		/// and has its hash reset to 0.
		/// </summary>
		public virtual InsertImageCmd setImage(genrap.reportschema.@base.RSImage image)
		{
			SchemaException.ensure(image != null);
			return new InsertImageCmd(userId, this.schema, image, style);
		}

		public virtual InsertImageCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new InsertImageCmd(userId, this.schema, image, style);
		}

		public override bool Equals(object obj)
		{
			return (obj is InsertImageCmd && eq((InsertImageCmd)obj));
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true; after that the four field
		/// comparisons run in declaration order and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(InsertImageCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqUserId(this, obj) && eqSchema(this, obj) && eqImage(this, obj) && eqStyle(this, obj);
		}
		
		private static bool eqUserId(InsertImageCmd o1, InsertImageCmd o2)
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
		
		private static bool eqSchema(InsertImageCmd o1, InsertImageCmd o2)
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
		
		/// <summary>
		/// Two null images match and a lone null does not; otherwise RSImage.eq decides.
		/// </summary>
		private static bool eqImage(InsertImageCmd o1, InsertImageCmd o2)
		{
			var a = o1.getImage();
			var b = o2.getImage();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : a.eq(b);
			}
		}
		
		private static bool eqStyle(InsertImageCmd o1, InsertImageCmd o2)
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
		/// Non-string fields are cast to object so append(Object) writes their own string form,
		/// giving {userId=..., schema=..., image=..., style=...}.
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
			buf.append("image=");
			buf.append((object)getImage());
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
				int h = TYPE_HASH;
				h = h ^ (StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				// Relies on image being non-null, which create and setImage enforce.
				h = h ^ (image.GetHashCode() + -1604979189);
				h = h ^ (style.GetHashCode() + -1595512223);
				// If the XOR chain yields 0, TYPE_HASH (-538490920) is stored, so the cache test
				// against 0 does not force a recompute on every call.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy that shares the image, schema and style
			// references and the cached hash.
			return base.MemberwiseClone();
		}
	}
}
