/*
 * Immutable pair of a path string and a description, both required to be non-null. create and the
 * set methods check their argument and return a new entry, leaving the receiver as it was.
 * Equality compares both strings with String.Equals, and the hash is computed on first use and
 * then cached.
 */
namespace genrap.config.ui.types
{
	
	
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;

	/// <summary>!classdoc!
	/// <p>schema type HistoryEntry</p>
	/// </summary>
	public class HistoryEntry : System.Object, ImmObject
	{
		
		private const int TYPE_HASH = -1821948834;
		
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String path;
		
		private readonly System.String desc;
		
		private HistoryEntry(System.String path, System.String desc)
		{
			this.hash = 0;
			this.path = path;
			this.desc = desc;
		}
		
		public static HistoryEntry create(System.String path, System.String desc)
		{
			SchemaException.ensure(path != null);
			SchemaException.ensure(desc != null);
			return new HistoryEntry(path, desc);
		}
		
		public virtual System.String getPath()
		{
			return this.path;
		}
		
		public virtual System.String getDesc()
		{
			return this.desc;
		}
		
		public virtual HistoryEntry setPath(System.String path)
		{
			SchemaException.ensure(path != null);
			return new HistoryEntry(path, this.desc);
		}
		
		public virtual HistoryEntry setDesc(System.String desc)
		{
			SchemaException.ensure(desc != null);
			return new HistoryEntry(this.path, desc);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is HistoryEntry && eq((HistoryEntry) obj);
		}
		
		/// <param name="obj"> != null</param>
		public virtual System.Boolean eq(HistoryEntry obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (System.Object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// The path is compared first; the description is checked only when the paths match.
			return eqPath(this, obj) && eqDesc(this, obj);
		}
		
		private static System.Boolean eqPath(HistoryEntry o1, HistoryEntry o2)
		{
			System.String x1 = o1.getPath();
			System.String x2 = o2.getPath();
			// String.Equals here is ordinal and case-sensitive, so paths that differ only in case
			// count as different.
			return x1 == null?x2 == null:x2 != null && x1.Equals(x2);
		}
		
		private static System.Boolean eqDesc(HistoryEntry o1, HistoryEntry o2)
		{
			System.String x1 = o1.getDesc();
			System.String x2 = o2.getDesc();
			return x1 == null?x2 == null:x2 != null && x1.Equals(x2);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("path=");
			buf.Append(getPath());
			buf.Append(", ");
			buf.Append("desc=");
			buf.Append(getDesc());
			buf.Append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = HistoryEntry.TYPE_HASH;
				// Each string hash is offset by its constant before the XOR, because + binds
				// tighter than ^.
				h = h ^ this.path.GetHashCode() + -605765259;
				h = h ^ this.desc.GetHashCode() + -606118943;
				// A result of 0 is replaced by the type constant so that the cache check treats it
				// as filled.
				this.hash = h == 0?HistoryEntry.TYPE_HASH:h;
			}
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			throw new System.NotSupportedException();
		}
	}
}
