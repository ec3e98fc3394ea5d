// Schema runtime: an immutable block of bytes (images, blobs).
using System;
using schema.runtime.err;

namespace schema.runtime.datatypes
{
	/// <summary>
	/// Immutable bytes, kept as the signed bytes of the J# code. create copies the array it is given;
	/// get hands out the stored array itself, which callers must not change.
	/// </summary>
	public class SchemaBinary : ImmObject
	{
		public static readonly SchemaBinary ZERO = new SchemaBinary(new sbyte[0]);

		private const int TYPE_HASH = 1889223512;
		private int hash = 0;
		private readonly sbyte[] data;

		private SchemaBinary(sbyte[] data)
		{
			this.data = data;
		}

		public static SchemaBinary create(sbyte[] data)
		{
			SchemaException.ensure(data != null);
			return new SchemaBinary((sbyte[]) data.Clone());
		}

		public virtual sbyte[] get()
		{
			return data;
		}

		public virtual int getLength()
		{
			return data.Length;
		}

		/// <summary>
		/// Equality that first compares the cached hashes, so unequal blobs are usually told apart
		/// without looking at the bytes.
		/// </summary>
		public virtual bool hashEq(SchemaBinary obj)
		{
			return obj != null && ((object) this == (object) obj || GetHashCode() == obj.GetHashCode() && eq(obj));
		}

		public virtual bool eq(SchemaBinary obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			if (data.Length != obj.data.Length)
				return false;
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i] != obj.data[i])
					return false;
			}
			return true;
		}

		public override bool Equals(object obj)
		{
			return obj is SchemaBinary && eq((SchemaBinary) obj);
		}

		/// <summary>
		/// Java's Arrays.hashCode over the bytes, cached; 0 is kept as the "not computed" marker.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = 1;
				for (int i = 0; i < data.Length; i++)
					h = 31 * h + data[i];
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		public override string ToString()
		{
			return "binary(" + data.Length + " bytes)";
		}
	}
}
