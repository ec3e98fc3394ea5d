/*
 * Holds an immutable pair of an integer index and a boolean flag, with value equality and a cached
 * hash. Instances come only from create or from setIdx and setCheckNull, which build a fresh entry
 * and leave the receiver unchanged. Equals narrows the type and hands off to eq, which compares
 * both fields. GetHashCode mixes the same two fields, so equal entries hash alike.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	using genrap.odl_sql.sql.types;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;

	using Class = java.lang.Class;
	using IllegalAccessException = java.lang.IllegalAccessException;
	using IllegalArgumentException = java.lang.IllegalArgumentException;
	using PrintWriter = java.io.PrintWriter;
	using StringBuffer = java.lang.StringBuffer;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaModifiers = com.ms.vjsharp.cor.JavaModifiers;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IndexPosMapEntry : ImmObject
	{
		private const int TYPE_HASH = -107128104;
		/// <summary>
		/// Lazily filled hash cache where 0 means not yet computed, which is why GetHashCode never
		/// stores 0.
		/// </summary>
		private  int hash;
		private readonly int idx;
		private readonly bool checkNull;
		/// <summary>
		/// Private, so every instance passes through create or a setter; the hash cache starts at 0
		/// here.
		/// </summary>
		private IndexPosMapEntry(int idx, bool checkNull)
		{
			this.hash = 0;
			this.idx = idx;
			this.checkNull = checkNull;
		}
		
		public static IndexPosMapEntry create(int idx, bool checkNull)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new IndexPosMapEntry(idx, checkNull);
		}
		
		public virtual int getIdx()
		{
			return this.idx;
		}
		
		public virtual bool getCheckNull()
		{
			return this.checkNull;
		}
		
		/// <summary>
		/// Returns a copy with the new index and the current flag; the receiver keeps its old
		/// index.
		/// </summary>
		public virtual IndexPosMapEntry setIdx(int idx)
		{
			SchemaException.ensure(true);
			return new IndexPosMapEntry(idx, this.checkNull);
		}
		
		public virtual IndexPosMapEntry setCheckNull(bool checkNull)
		{
			SchemaException.ensure(true);
			return new IndexPosMapEntry(this.idx, checkNull);
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			if (!(obj is IndexPosMapEntry) || !this.eq((IndexPosMapEntry)obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true before any field is read; otherwise
		/// both idx and checkNull must match.
		/// </summary>
		public virtual bool eq(IndexPosMapEntry obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int @__ret;
			if (!IndexPosMapEntry.eqIdx(this, obj) || !IndexPosMapEntry.eqCheckNull(this, obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		static private bool eqIdx(IndexPosMapEntry o1, IndexPosMapEntry o2)
		{
			int x1 = o1.getIdx();
			int x2 = o2.getIdx();
			return (x1 == x2 ? 1 : 0) != 0;
		}
		
		static private bool eqCheckNull(IndexPosMapEntry o1, IndexPosMapEntry o2)
		{
			bool x1 = o1.getCheckNull();
			bool x2 = o2.getCheckNull();
			return (x1 == x2 ? 1 : 0) != 0;
		}
		
		/// <summary>
		/// Produces text such as {idx=4, checkNull=true} for index 4 with the flag set.
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("idx=");
			sb.append(this.getIdx());
			sb.append(", ");
			sb.append("checkNull=");
			sb.append(this.getCheckNull());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			// Computed once from idx and checkNull and then reused; both fields are readonly, so
			// the cached value cannot go stale.
			if (this.hash == 0)
			{
				int x = IndexPosMapEntry.TYPE_HASH;
				x ^= this.idx + 1227378541;
				x ^= !this.checkNull ? -1162137440 : 1162137439;
				// A mix that comes out as 0 is replaced by TYPE_HASH, so the cache test above
				// still sees a computed value on the next call.
				this.hash = (x != 0 ? x : IndexPosMapEntry.TYPE_HASH);
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			// Returns a shallow copy from base.MemberwiseClone; the attribute above declares
			// Java's CloneNotSupportedException for this method.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
