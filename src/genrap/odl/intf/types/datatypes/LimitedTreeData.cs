/*
 * Immutable pair of a TreeData and a TreeDataLimits. create and both setters require each part to
 * be non-null. setData and setLimits return a new pair with one side replaced. Equality compares
 * both sides through their own eq methods. The hash mixes the two parts' hash codes once and
 * caches the result.
 */
namespace genrap.odl.intf.types.datatypes
{
    using schema.runtime.err;
	using schema.runtime.datatypes;
	using java.lang;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LimitedTreeData : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 545918978;
		private int hash;
		private readonly TreeData data;
		private readonly TreeDataLimits limits;
		/// <summary>
		/// Does no null check itself. create and the setters check before calling it, and
		/// GetHashCode depends on that when it calls data.GetHashCode() and limits.GetHashCode().
		/// </summary>
		private LimitedTreeData(TreeData data, TreeDataLimits limits)
		{
			hash = 0;
			this.data = data;
			this.limits = limits;
		}
		
		public static LimitedTreeData create(TreeData data, TreeDataLimits limits)
		{
			{
				schema.runtime.err.SchemaException.ensure(data != null);
			}
			{
				schema.runtime.err.SchemaException.ensure(limits != null);
			}
			return new LimitedTreeData(data, limits);
		}
		
		public virtual TreeData getData()
		{
			return data;
		}
		
		public virtual TreeDataLimits getLimits()
		{
			return limits;
		}
		
		public virtual LimitedTreeData setData(TreeData data)
		{
			{
				schema.runtime.err.SchemaException.ensure(data != null);
			}
			return new LimitedTreeData(data, limits);
		}
		
		public virtual LimitedTreeData setLimits(TreeDataLimits limits)
		{
			{
				schema.runtime.err.SchemaException.ensure(limits != null);
			}
			return new LimitedTreeData(data, limits);
		}
		
		public override bool Equals(object obj)
		{
			return obj is LimitedTreeData && eq((LimitedTreeData) obj);
		}
		
		public virtual bool eq(LimitedTreeData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqData(this, obj) && eqLimits(this, obj);
		}
		
		/// <summary>
		/// Delegates to TreeData.eq. The null test on s1 keeps the comparison from dereferencing a
		/// missing part. eqLimits does the same for TreeDataLimits.
		/// </summary>
		private static bool eqData(LimitedTreeData o1, LimitedTreeData o2)
		{
			TreeData s1 = o1.getData();
			TreeData s2 = o2.getData();
			return ((s1 == null)?(s2 == null):(s1.eq(s2)));
		}
		
		private static bool eqLimits(LimitedTreeData o1, LimitedTreeData o2)
		{
			TreeDataLimits s1 = o1.getLimits();
			TreeDataLimits s2 = o2.getLimits();
			return ((s1 == null)?(s2 == null):(s1.eq(s2)));
		}
		
		/// <summary>
		/// Prints {data=..., limits=...} using each part's own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("data=");
			buffer.append((object)this.getData());
			buffer.append(", ");
			buffer.append("limits=");
			buffer.append((object)this.getLimits());
			buffer.append("}");
			return buffer.ToString();
		}
		
		/// <summary>
		/// XORs TYPE_HASH with each part's hash plus an offset per part, so the same two parts
		/// always give the same hash. A zero result is stored as TYPE_HASH to keep 0 as the
		/// not-yet-computed mark.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= data.GetHashCode() + - 606122758;
				h ^= limits.GetHashCode() + 1867806056;
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
