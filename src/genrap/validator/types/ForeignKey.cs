/*
 * Represents a named foreign key on a table as an immutable value, pairing a source Unique
 * attribute set with a destination Unique attribute set. create and the four setters check their
 * argument for null with SchemaException.ensure and return a new ForeignKey, leaving the receiver
 * unchanged. eq compares table and name with string Equals and compares both attribute sets with
 * Unique.eq. GetHashCode combines the same four fields and caches the result.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.validator.types
{
	public class ForeignKey : ImmObject
	{
		private const int TYPE_HASH = -270016245;

		/// <summary>
		/// Cached hash, where 0 stands for not computed.
		/// </summary>
		private int hash;

		private readonly string table;
		private readonly string name;
		private readonly Unique srcAttributes;
		private readonly Unique destAttributes;

		private ForeignKey(String table, String name, Unique srcAttributes, Unique destAttributes)
		{
			hash = 0;
			this.table = table;
			this.name = name;
			this.srcAttributes = srcAttributes;
			this.destAttributes = destAttributes;
		}

		/// <summary>
		/// All four arguments must be non-null, because the private constructor does no checks of
		/// its own.
		/// </summary>
		public static ForeignKey create(String table, String name, Unique srcAttributes, Unique destAttributes)
		{
			SchemaException.ensure(table != null);
			SchemaException.ensure(name != null);
			SchemaException.ensure(srcAttributes != null);
			SchemaException.ensure(destAttributes != null);
			return new ForeignKey(table, name, srcAttributes, destAttributes);
		}

		public virtual string getTable()
		{
			return table;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual Unique getSrcAttributes()
		{
			return srcAttributes;
		}

		public virtual Unique getDestAttributes()
		{
			return destAttributes;
		}

		/// <summary>
		/// Each setter replaces one field and copies the other three from this instance.
		/// </summary>
		public virtual ForeignKey setTable(string table)
		{
			SchemaException.ensure(table != null);
			return new ForeignKey(table, name, srcAttributes, destAttributes);
		}

		public virtual ForeignKey setName(string name)
		{
			SchemaException.ensure(name != null);
			return new ForeignKey(table, name, srcAttributes, destAttributes);
		}

		public virtual ForeignKey setSrcAttributes(Unique srcAttributes)
		{
			SchemaException.ensure(srcAttributes != null);
			return new ForeignKey(table, name, srcAttributes, destAttributes);
		}

		public virtual ForeignKey setDestAttributes(Unique destAttributes)
		{
			SchemaException.ensure(destAttributes != null);
			return new ForeignKey(table, name, srcAttributes, destAttributes);
		}

		public override bool Equals(Object obj)
		{
			return (((obj is ForeignKey) && eq((ForeignKey)obj)) ? 1 : 0) != 0;
		}

		public virtual bool eq(ForeignKey obj)
		{
			if (ReferenceEquals(obj,null))
			{
				return false;
			}
			if (ReferenceEquals(this,obj))
			{
				return true;
			}
			// The two string fields are compared before the two Unique fields, and && stops at the
			// first difference.
			return (eqTable(this, obj) && eqName(this, obj) && eqSrcAttributes(this, obj) && eqDestAttributes(this, obj) ? 1 : 0) != 0;
		}

		private static bool eqTable(ForeignKey o1, ForeignKey o2)
		{
			string a = o1.getTable();
			string b = o2.getTable();
			// String Equals is an ordinal, case-sensitive comparison, so table names that differ
			// only in case count as different.
			return (a == null ? b == null : ((b != null && a.Equals(b)) ? 1 : 0) != 0);
		}

		private static bool eqName(ForeignKey o1, ForeignKey o2)
		{
			string a = o1.getName();
			string b = o2.getName();
			return (a == null ? b == null : ((b != null && a.Equals(b)) ? 1 : 0) != 0);
		}

		private static bool eqSrcAttributes(ForeignKey o1, ForeignKey o2)
		{
			Unique a = o1.getSrcAttributes();
			Unique b = o2.getSrcAttributes();
			return (a == null ? b == null : ((b != null && a.eq(b)) ? 1 : 0) != 0);
		}

		private static bool eqDestAttributes(ForeignKey o1, ForeignKey o2)
		{
			Unique a = o1.getDestAttributes();
			Unique b = o2.getDestAttributes();
			return (a == null ? b == null : ((b != null && a.eq(b)) ? 1 : 0) != 0);
		}

		/// <summary>
		/// The output looks like {table=T, name=N, srcAttributes=..., destAttributes=...}, where
		/// the Unique parts use their own ToString form.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("table=");
			buf.Append(getTable());
			buf.Append(", ");
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("srcAttributes=");
			buf.Append(getSrcAttributes());
			buf.Append(", ");
			buf.Append("destAttributes=");
			buf.Append(getDestAttributes());
			buf.Append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				// Strings are hashed with StringImpl.hashCode. Each field's hash is offset by its
				// own constant before the XOR.
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(table) + -1595176834;
				code ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
				code ^= srcAttributes.GetHashCode() + 79942411;
				code ^= destAttributes.GetHashCode() + 1809455849;
				// Storing TYPE_HASH in place of 0 keeps the cache from looking empty after it has
				// been filled.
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
