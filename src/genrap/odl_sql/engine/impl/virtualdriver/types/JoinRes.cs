/*
 * Bundles an ExtSqlRowsetElem with a ColsChangeMap into an immutable result value. create and the
 * two setters refuse null through SchemaException.ensure and return a new instance, leaving the
 * receiver as it was. eq compares the rowset first and then the column map, each with its own eq
 * method. Equals wraps eq with a type test, and GetHashCode combines the two fields' hashes once
 * and caches the result.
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
	public class JoinRes : ImmObject
	{
		private const int TYPE_HASH = 233960182;
		/// <summary>
		/// Cached hash, left at 0 until GetHashCode first runs.
		/// </summary>
		private  int hash;
		private readonly ExtSqlRowsetElem rowset;
		private readonly ColsChangeMap colsChangeMap;
		/// <summary>
		/// Private, so every instance has gone through the null checks of create or a setter.
		/// </summary>
		private JoinRes(ExtSqlRowsetElem rowset, ColsChangeMap colsChangeMap)
		{
			this.hash = 0;
			this.rowset = rowset;
			this.colsChangeMap = colsChangeMap;
		}
		
		/// <summary>
		/// Checks rowset before colsChangeMap; both must be non-null.
		/// </summary>
		public static JoinRes create(ExtSqlRowsetElem rowset, ColsChangeMap colsChangeMap)
		{
			int @__ret;
			if (rowset == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			int @__ret0;
			if (colsChangeMap == null)
			{
				@__ret0 = 0;
			}
			else
			{
				@__ret0 = 1;
			}
			SchemaException.ensure(@__ret0 != 0);
			return new JoinRes(rowset, colsChangeMap);
		}
		
		public virtual ExtSqlRowsetElem getRowset()
		{
			return this.rowset;
		}
		
		public virtual ColsChangeMap getColsChangeMap()
		{
			return this.colsChangeMap;
		}
		
		/// <summary>
		/// Returns a new result with the replaced rowset and the same column map.
		/// </summary>
		public virtual JoinRes setRowset(ExtSqlRowsetElem rowset)
		{
			int @__ret;
			if (rowset == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			return new JoinRes(rowset, this.colsChangeMap);
		}
		
		/// <summary>
		/// Returns a new result with the replaced map and the same rowset.
		/// </summary>
		public virtual JoinRes setColsChangeMap(ColsChangeMap colsChangeMap)
		{
			int @__ret;
			if (colsChangeMap == null)
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			SchemaException.ensure(@__ret != 0);
			return new JoinRes(this.rowset, colsChangeMap);
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			if (!(obj is JoinRes) || !this.eq((JoinRes)obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public virtual bool eq(JoinRes obj)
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
			// The map is compared only when the rowsets match, because the second check is skipped
			// once the first fails.
			if (!JoinRes.eqRowset(this, obj) || !JoinRes.eqColsChangeMap(this, obj))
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
		/// Null on both sides is equal and null on one side is unequal; otherwise
		/// ExtSqlRowsetElem.eq decides.
		/// </summary>
		static private bool eqRowset(JoinRes o1, JoinRes o2)
		{
			ExtSqlRowsetElem x1 = o1.getRowset();
			ExtSqlRowsetElem x2 = o2.getRowset();
			int @__ret;
			if (x1 == null)
			{
				if (x2 != null)
				{
					@__ret = 0;
				}
				else
				{
					@__ret = 1;
				}
			}
			else if (x2 == null || !x1.eq(x2))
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
		/// Same rule as eqRowset, decided by ColsChangeMap.eq.
		/// </summary>
		static private bool eqColsChangeMap(JoinRes o1, JoinRes o2)
		{
			ColsChangeMap x1 = o1.getColsChangeMap();
			ColsChangeMap x2 = o2.getColsChangeMap();
			int @__ret;
			if (x1 == null)
			{
				if (x2 != null)
				{
					@__ret = 0;
				}
				else
				{
					@__ret = 1;
				}
			}
			else if (x2 == null || !x1.eq(x2))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("rowset=");
			sb.append(this.getRowset());
			sb.append(", ");
			sb.append("colsChangeMap=");
			sb.append(this.getColsChangeMap());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = JoinRes.TYPE_HASH;
				// Both fields are hashed without null tests, which relies on create and the
				// setters having refused null.
				x ^= this.rowset.GetHashCode() + 2045429144;
				x ^= this.colsChangeMap.GetHashCode() + 1035365001;
				// Zero is replaced by TYPE_HASH so the cache test above keeps treating 0 as not
				// computed.
				this.hash = (x != 0 ? x : JoinRes.TYPE_HASH);
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
