/*
 * Wraps one string that may be null as an immutable value, with null-aware equality and a cached
 * hash. create and setValue both return a fresh entry, and setValue ignores the receiver's value
 * entirely. eq and GetHashCode look only at the string. Entries holding equal strings compare and
 * hash alike, and so do entries that both hold null.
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
	public class IndexSearchEntry : ImmObject
	{
		private const int TYPE_HASH = 542009240;
		private  int hash;
		/// <summary>
		/// May be null; tryGetValue returns it unchanged.
		/// </summary>
		private readonly String value;
		private IndexSearchEntry(String value)
		{
			this.hash = 0;
			this.value = value;
		}
		
		public static IndexSearchEntry create(String valueOrNull)
		{
			return new IndexSearchEntry(valueOrNull);
		}
		
		public virtual String tryGetValue()
		{
			return this.value;
		}
		
		public virtual IndexSearchEntry setValue(String valueOrNull)
		{
			return new IndexSearchEntry(valueOrNull);
		}
		
		public override bool Equals(Object obj)
		{
			int @__ret;
			if (!(obj is IndexSearchEntry) || !this.eq((IndexSearchEntry)obj))
			{
				@__ret = 0;
			}
			else
			{
				@__ret = 1;
			}
			return @__ret != 0;
		}
		
		public virtual bool eq(IndexSearchEntry obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return IndexSearchEntry.eqValue(this, obj);
		}
		
		/// <summary>
		/// Two nulls count as equal and null against a string as unequal; two strings are compared
		/// with StringImpl.equals, by content.
		/// </summary>
		static private bool eqValue(IndexSearchEntry o1, IndexSearchEntry o2)
		{
			String x1 = o1.tryGetValue();
			String x2 = o2.tryGetValue();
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
			else if (x2 == null || !StringImpl.equals(x1, x2))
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
			sb.append("value=");
			// StringBuffer appends a null value as the text null, giving {value=null}.
			sb.append(this.tryGetValue());
			sb.append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int x = IndexSearchEntry.TYPE_HASH;
				// A null value contributes only the added constant, so every null-valued entry
				// gets the same hash. A string adds its StringImpl hash to that constant.
				x ^= this.value != null ? StringImpl.hashCode(this.value) + -1593319903 : -1593319903;
				// A zero mix falls back to TYPE_HASH, so the hash == 0 test keeps meaning not yet
				// computed.
				this.hash = (x != 0 ? x : IndexSearchEntry.TYPE_HASH);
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
