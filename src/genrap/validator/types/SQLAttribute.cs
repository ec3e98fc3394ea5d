/*
 * Describes one column as an immutable value: its attribute name, its type as a string, and
 * whether it is optional. create checks both strings with SchemaException.ensure, and each setter
 * returns a new SQLAttribute with one field replaced. eq compares all three fields, and ToString
 * prints them as {attr=..., type=..., optional=true|false}. GetHashCode caches a combined hash.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.validator.types
{

	public class SQLAttribute : ImmObject
	{
		private const int TYPE_HASH = -1728279410;

		/// <summary>
		/// 0 means the hash is not computed yet.
		/// </summary>
		private int hash;

		private readonly string attr;
		private readonly string type;
		private readonly bool optional;

		private SQLAttribute(String attr, String type, bool optional)
		{
			hash = 0;
			this.attr = attr;
			this.type = type;
			this.optional = optional;
		}

		/// <summary>
		/// attr and type must be non-null. optional is a bool and cannot be null.
		/// </summary>
		public static SQLAttribute create(String attr, String type, bool optional)
		{
			SchemaException.ensure(attr != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new SQLAttribute(attr, type, optional);
		}

		public virtual string getAttr()
		{
			return attr;
		}

		public virtual string getType()
		{
			return type;
		}

		public virtual bool getOptional()
		{
			return optional;
		}

		public virtual SQLAttribute setAttr(string attr)
		{
			SchemaException.ensure(attr != null);
			return new SQLAttribute(attr, type, optional);
		}

		public virtual SQLAttribute setType(string type)
		{
			SchemaException.ensure(type != null);
			return new SQLAttribute(attr, type, optional);
		}

		public virtual SQLAttribute setOptional(bool optional)
		{
			SchemaException.ensure(true);
			return new SQLAttribute(attr, type, optional);
		}

		public override bool Equals(Object obj)
		{
			return (((obj is SQLAttribute) && eq((SQLAttribute)obj)) ? 1 : 0) != 0;
		}

		public virtual bool eq(SQLAttribute obj)
		{
			if (ReferenceEquals(obj, null))
			{
				return false;
			}
			if (object.ReferenceEquals(this,obj))
			{
				return true;
			}
			// The fields are compared in order (name, type, flag), and && stops at the first
			// mismatch.
			return (eqAttr(this, obj) && eqType(this, obj) && eqOptional(this, obj) ? 1 : 0) != 0;
		}

		private static bool eqAttr(SQLAttribute o1, SQLAttribute o2)
		{
			string a = o1.getAttr();
			string b = o2.getAttr();
			return (a == null ? b == null : ((b != null && a.Equals((b))) ? 1 : 0) != 0);
		}

		private static bool eqType(SQLAttribute o1, SQLAttribute o2)
		{
			string a = o1.getType();
			string b = o2.getType();
			return (a == null ? b == null : ((b != null && a.Equals(b)) ? 1 : 0) != 0);
		}

		private static bool eqOptional(SQLAttribute o1, SQLAttribute o2)
		{
			bool a = o1.getOptional();
			bool b = o2.getOptional();
			return (a == b ? 1 : 0) != 0;
		}

		public override String ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("attr=");
			buf.Append(getAttr());
			buf.Append(", ");
			buf.Append("type=");
			buf.Append(getType());
			buf.Append(", ");
			buf.Append("optional=");
			// Prints lower-case true or false.
			buf.Append(getOptional() ? "true" : "false");
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Each string hash is offset by its own constant before the XOR.
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(attr) + -606193855;
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(type) + -605623158;
				// The two constants are bitwise complements (~1578401615 = -1578401616), so
				// flipping optional flips every bit of its contribution.
				code ^= !optional ? 1578401615 : -1578401616;
				// Keeps a computed 0 from being mistaken for an empty cache on the next call.
				hash = (code == 0 ? TYPE_HASH : code);
			}
			return hash;
		}
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}

}
