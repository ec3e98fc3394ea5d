/*
 * Holds one non-null name string and is immutable: create and setName both check for null and
 * return a fresh instance. Equality compares the names ordinally. The hash is computed lazily from
 * a character-by-character string hash and cached.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.types
{
	/// <remarks>
	/// Schema product: variantName{name:String}
	/// </remarks>
	public class VariantName : ImmObject
	{
		private static readonly int TYPE_HASH = 66444432;
		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash = 0;

		private readonly String name;

		private VariantName(String name)
		{
			this.name = name;
		}

		public static VariantName create(String name)
		{
			SchemaException.ensure(name != null);
			return new VariantName(name);
		}

		public virtual String getName()
		{
			return name;
		}

		/// <summary>
		/// Returns a new VariantName; the receiver keeps its old name.
		/// </summary>
		public virtual VariantName setName(String name)
		{
			SchemaException.ensure(name != null);
			return new VariantName(name);
		}

		public override bool Equals(Object obj)
		{
			return obj is VariantName
				&& eq((VariantName) obj);
		}

		public virtual bool eq(VariantName obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqName(this, obj);
		}

		/// <summary>
		/// Tolerates null names, counting two nulls as equal, although create and setName never let
		/// one through.
		/// </summary>
		private static bool eqName(VariantName o1, VariantName o2)
		{
			String name1 = o1.getName();
			String name2 = o2.getName();
			if (name1 == null)
				return name2 == null;
			return name2 != null && name1.Equals(name2);
		}

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("name="); sb.Append(getName());
			sb.Append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashTemp = TYPE_HASH;
				hashTemp ^= javaStringHash(name) + -605825061;
				// A computed 0 is replaced by TYPE_HASH, so the cache is never mistaken for empty
				// on the next call.
				hash = hashTemp != 0 ? hashTemp : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Depends only on the characters, with int overflow wrapping in the default unchecked
		/// context; e.g. "ab" gives 31*97 + 98 = 3105.
		/// </summary>
		private static int javaStringHash(String s)
		{
			int h = 0;
			for(int i = 0; i < s.Length; i++)
				h = 31 * h + s[i];
			return h;
		}
	}
}
