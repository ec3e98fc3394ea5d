/*
 * Pairs a string key with an RSImage value as one unchangeable entry, which Resources stores under
 * that key. create and both setters refuse nulls, and each setter returns a new Resource with one
 * field replaced. Equality compares the key as text and the value through RSImage.eq. The hash is
 * computed on first use and cached in hash.
 */
namespace genrap.convertschema
{
	using System;
	using System.Text;
	using genrap.reportschema.@base;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	/// <summary> ***
	/// Genrap Report Schema 
	/// </summary>
	/// <seealso cref="genrap.convertschema.Resources">
	/// </seealso>
	public class Resource : ImmObject
	{

		private const int TYPE_HASH = - 276420562;
		private int hash;

		// fields
		private readonly System.String key;
		private readonly RSImage value;

		/// <summary>
		/// Does no null checks itself; create and the setters do them before calling it.
		/// </summary>
		private Resource(System.String key, RSImage value)
		{
			hash = 0;
			this.key = key;
			this.value = value;
		}

		public static Resource create(System.String key, RSImage value)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(value != null);
			return new Resource(key, value);
		}

		public virtual System.String getKey()
		{
			return key;
		}

		public virtual RSImage getValue()
		{
			return value;
		}

		public virtual Resource setKey(System.String key)
		{
			SchemaException.ensure(key != null);
			return new Resource(key, value);
		}

		public virtual Resource setValue(RSImage value)
		{
			SchemaException.ensure(value != null);
			return new Resource(key, value);
		}

		override public bool Equals(System.Object obj)
		{
			return (obj is Resource) && eq((Resource) obj);
		}

		public virtual bool eq(Resource obj)
		{
			return (obj != null) && ((this == obj) || (Resource.eqKey(this, obj) && Resource.eqValue(this, obj)));
		}

		private static bool eqKey(Resource o1, Resource o2)
		{
			System.String f1 = o1.getKey();
			System.String f2 = o2.getKey();
			return f1 == null?f2 == null:(f2 != null && f1.Equals(f2));
		}

		private static bool eqValue(Resource o1, Resource o2)
		{
			RSImage f1 = o1.getValue();
			RSImage f2 = o2.getValue();
			return f1 == null?f2 == null:(f2 != null && f1.eq(f2));
		}

		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("key=");
			buf.Append(getKey());
			buf.Append(", ");
			buf.Append("value=");
			buf.Append(getValue());
			buf.Append("}");
			return buf.ToString();
		}

		override public int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// Each field's hash gets its own offset before the XOR, so the same hash in the
				// key or in the value position gives different results.
				result ^= key.GetHashCode() + 1227380495;
				result ^= value.GetHashCode() + - 1593319903;
				// Zero marks the cache as empty, so a zero result is stored as TYPE_HASH.
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		virtual public System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
	}
}
