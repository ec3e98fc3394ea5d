/*
 * Immutable value holding the inputs of a command that inserts a constant date: a date string, a
 * user id, a NewElemStyle and an ERSchema. Instances come only from create, which guards every
 * argument against null. Each set method returns a fresh copy with one field replaced instead of
 * changing this one. Equality compares the four fields in order, strings by content and the other
 * two through their own eq, while GetHashCode folds the same four fields into a value cached in
 * the hash field.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertConstDateCmd : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 386741058;

		/// <summary>
		/// Cached hash code, where 0 means not yet computed; it is the only field that changes
		/// after construction.
		/// </summary>
		private int hash;
	
		private readonly string date;

		private readonly string userId;

		private readonly genrap.manip.intf.types.NewElemStyle style;

		private readonly genrap.odl.intf.types.erschema.ERSchema schema;

		/// <summary>
		/// Private, so the null guards in create and the set methods cannot be bypassed; date and
		/// userId are both strings, so swapping them here still compiles.
		/// </summary>
		private InsertConstDateCmd(string date, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			this.hash = 0;
			this.date=date;
			this.userId=userId;
			this.style=style;
			this.schema=schema;
		}

		public static InsertConstDateCmd create(string date, string userId, genrap.manip.intf.types.NewElemStyle style, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			SchemaException.ensure(date != null);
			SchemaException.ensure(userId != null);
			SchemaException.ensure(style != null);
			SchemaException.ensure(schema != null);
			return new InsertConstDateCmd(date, userId, style, schema);
		}

		public virtual string getDate()
		{
			return date;
		}

		public virtual string getUserId()
		{
			return userId;
		}

		public virtual genrap.manip.intf.types.NewElemStyle getStyle()
		{
			return style;
		}

		public virtual genrap.odl.intf.types.erschema.ERSchema getSchema()
		{
			return this.schema;
		}

		/// <summary>
		/// Returns a new command with only the date changed; the new instance starts with hash 0,
		/// so its hash is computed afresh.
		/// </summary>
		public virtual InsertConstDateCmd setDate(string date)
		{
			SchemaException.ensure(date != null);
			return new InsertConstDateCmd(date, userId, style, this.schema);
		}

		public virtual InsertConstDateCmd setUserId(string userId)
		{
			SchemaException.ensure(userId != null);
			return new InsertConstDateCmd(date, userId, style, this.schema);
		}

		public virtual InsertConstDateCmd setStyle(genrap.manip.intf.types.NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new InsertConstDateCmd(date, userId, style, this.schema);
		}

		public virtual InsertConstDateCmd setSchema(genrap.odl.intf.types.erschema.ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new InsertConstDateCmd(date, userId, style, schema);
		}

		public override bool Equals(object obj)
		{
			return (obj is InsertConstDateCmd && eq((InsertConstDateCmd)obj));
		}

		/// <summary>
		/// Checks for null, then reference identity as a shortcut, then the fields in the order
		/// date, userId, style, schema, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(InsertConstDateCmd obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqDate(this, obj) && eqUserId(this, obj) && eqStyle(this, obj) && eqSchema(this, obj);
		}
		
		/// <summary>
		/// Two nulls count as equal and a null against a non-null as unequal; otherwise the strings
		/// are compared by content through StringImpl.equals.
		/// </summary>
		private static bool eqDate(InsertConstDateCmd o1, InsertConstDateCmd o2)
		{
			var a = o1.getDate();
			var b = o2.getDate();
			if (a == null)
			{
				return b == null ? true : false;
			}
			else
			{
				return b == null ? false : StringImpl.equals(a, b);
			}
		}
		
		private static bool eqUserId(InsertConstDateCmd o1, InsertConstDateCmd o2)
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
		
		private static bool eqStyle(InsertConstDateCmd o1, InsertConstDateCmd o2)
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
		
		private static bool eqSchema(InsertConstDateCmd o1, InsertConstDateCmd o2)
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
		/// Produces text such as {date=D, userId=U, style=..., schema=...}; style and schema are
		/// cast to object so the append(Object) overload renders them.
		/// </summary>
		public override string ToString() {
			var buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("date=");
			buf.append(getDate());
			buf.append(", ");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("style=");
			buf.append((object)getStyle());
			buf.append(", ");
			buf.append("schema=");
			buf.append((object)getSchema());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each field's hash is added to a field-specific offset and XORed in; the offsets
				// for userId, style and schema are the same in the other command types here.
				int h = TYPE_HASH;
				h = h ^ (StringImpl.hashCode(date) + -606122754);
				h = h ^ (StringImpl.hashCode(userId) + 2134472598);
				h = h ^ (style.GetHashCode() + -1595512223);
				h = h ^ (this.schema.GetHashCode() + 2062515953);
				// If the XOR chain gives 0, TYPE_HASH is stored instead, so the 0 sentinel keeps
				// meaning "not computed" and the work is not redone on each call.
				this.hash = (h == 0 ? TYPE_HASH : h);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// base.MemberwiseClone makes a shallow copy, so the copy shares the field references
			// and the cached hash.
			return base.MemberwiseClone();
		}
	}
}
