/*
 * Immutable record of column metadata (EntityCols), row data (ArrData) and a boolean moreData
 * flag. metadata and tableData must be non-null at create and in their setters, while the flag
 * takes any value. Every setter returns a new TableData built from the other two fields plus the
 * new one. Equality compares all three parts, and the hash mixes all three and caches the result
 * in hash. TablesData keeps these in an ordered list.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl_xml.lotus.intf.types;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.types
{
	public class TableData
		: schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 14952568;

		private int hash;

		private readonly EntityCols metadata;

		private readonly ArrData tableData;

		/// <summary>
		/// Plain flag with no validation; it takes part in both eq and GetHashCode, so two records
		/// differing only here are unequal.
		/// </summary>
		private readonly bool moreData;

		private TableData(EntityCols metadata, ArrData tableData, bool moreData)
		{
			hash = 0;
			this.metadata = metadata;
			this.tableData = tableData;
			this.moreData = moreData;
		}

		public static TableData create(EntityCols metadata, ArrData tableData, bool moreData)
		{
			SchemaException.ensure(metadata != null);
			SchemaException.ensure(tableData != null);
			SchemaException.ensure(true);
			return new TableData(metadata, tableData, moreData);
		}

		public virtual EntityCols getMetadata()
		{
			return metadata;
		}

		public virtual ArrData getTableData()
		{
			return tableData;
		}

		public virtual bool getMoreData()
		{
			return moreData;
		}

		public virtual TableData setMetadata(EntityCols metadata)
		{
			SchemaException.ensure(metadata != null);
			return new TableData(metadata, tableData, moreData);
		}

		public virtual TableData setTableData(ArrData tableData)
		{
			SchemaException.ensure(tableData != null);
			return new TableData(metadata, tableData, moreData);
		}

		/// <summary>
		/// Always builds a new instance, even when the flag value is unchanged.
		/// </summary>
		public virtual TableData setMoreData(bool moreData)
		{
			SchemaException.ensure(true);
			return new TableData(metadata, tableData, moreData);
		}

		public override bool Equals(object obj)
		{
			return obj is TableData && eq((TableData)obj);
		}

		public virtual bool eq(TableData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// The parts are checked in this order and stop at the first mismatch, so ArrData.eq
			// runs only after the metadata matches.
			return (eqMetadata(this, obj) && eqTableData(this, obj) && eqMoreData(this, obj));
		}

		private static bool eqMetadata(TableData o1, TableData o2)
		{
			EntityCols k1 = o1.getMetadata();
			EntityCols k2 = o2.getMetadata();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.eq(k2);
			}
		}

		private static bool eqTableData(TableData o1, TableData o2)
		{
			ArrData k1 = o1.getTableData();
			ArrData k2 = o2.getTableData();
			if (k1 == null)
			{
				return k2 == null;
			}
			else
			{
				return k2 != null && k1.eq(k2);
			}
		}

		private static bool eqMoreData(TableData o1, TableData o2)
		{
			bool k1 = o1.getMoreData();
			bool k2 = o2.getMoreData();
			return k1 == k2;
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("metadata=");
			sb.append((object)getMetadata());
			sb.append(", ");
			sb.append("tableData=");
			sb.append((object)getTableData());
			sb.append(", ");
			sb.append("moreData=");
			sb.append(getMoreData());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (this.metadata.GetHashCode() + -1949388673);
				h = h ^ (this.tableData.GetHashCode() + -1225294520);
				// The two constants are bitwise complements (~1718803984 is -1718803985), so true
				// and false flip every bit of this term relative to each other.
				h = h ^ (this.moreData ? -1718803985 : 1718803984);
				// A zero mix is replaced by TYPE_HASH to keep zero as the "not computed" marker.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}

		/// <summary>
		/// Shallow copy through base.MemberwiseClone, sharing the EntityCols and ArrData objects.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
