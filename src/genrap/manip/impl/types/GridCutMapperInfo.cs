/*
 * Immutable record of two flags, cutedElemToTable and remainElemToTable, plus a non-null
 * ConvertInfo. create and setInfo reject a null info, while the flags accept either value; each
 * set method returns a new instance. Equality compares the two flags and then info through
 * ConvertInfo.eq. GetHashCode combines all three and caches the result.
 */
using System;
namespace genrap.manip.impl.types
{
	using genrap.manip.impl.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	using StringBuffer = java.lang.StringBuffer;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridCutMapperInfo : ImmObject
	{
		private const int TYPE_HASH = 1104439467;
		private int hash;
		private readonly bool cutedElemToTable;
		private readonly bool remainElemToTable;
		private readonly ConvertInfo info;
		/// <summary>
		/// The non-null info guaranteed here is what GetHashCode relies on when it calls
		/// info.GetHashCode.
		/// </summary>
		public static GridCutMapperInfo create(bool cutedElemToTable, bool remainElemToTable, ConvertInfo info)
		{
			SchemaException.ensure(info != null);
			return new GridCutMapperInfo(cutedElemToTable, remainElemToTable, info);
		}
		public virtual bool getCutedElemToTable()
		{
			return cutedElemToTable;
		}
		public virtual bool getRemainElemToTable()
		{
			return remainElemToTable;
		}
		public virtual ConvertInfo getInfo()
		{
			return info;
		}
		/// <summary>
		/// Sets one flag in a new instance; info is passed to the copy by reference, not
		/// duplicated.
		/// </summary>
		public virtual GridCutMapperInfo setCutedElemToTable(System.Boolean cutedElemToTable)
		{
			return new GridCutMapperInfo(cutedElemToTable, this.remainElemToTable, this.info);
		}
		public virtual GridCutMapperInfo setRemainElemToTable(System.Boolean remainElemToTable)
		{
			return new GridCutMapperInfo(this.cutedElemToTable, remainElemToTable, this.info);
		}
		public virtual GridCutMapperInfo setInfo(ConvertInfo info)
		{
			SchemaException.ensure(info != null);
			return new GridCutMapperInfo(this.cutedElemToTable, this.remainElemToTable, info);
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is GridCutMapperInfo && eq((GridCutMapperInfo) obj);
		}
		public virtual System.Boolean eq(GridCutMapperInfo obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// The flag comparisons run first, so ConvertInfo.eq is called only when both flags
			// match.
			return eqCutedElemToTable(this, obj) && eqRemainElemToTable(this, obj) && eqInfo(this, obj);
		}
		private static System.Boolean eqCutedElemToTable(GridCutMapperInfo o1, GridCutMapperInfo o2)
		{
			System.Boolean v1 = o1.getCutedElemToTable();
			System.Boolean v2 = o2.getCutedElemToTable();
			return v1 == v2;
		}
		private static System.Boolean eqRemainElemToTable(GridCutMapperInfo o1, GridCutMapperInfo o2)
		{
			System.Boolean v1 = o1.getRemainElemToTable();
			System.Boolean v2 = o2.getRemainElemToTable();
			return v1 == v2;
		}
		private static System.Boolean eqInfo(GridCutMapperInfo o1, GridCutMapperInfo o2)
		{
			ConvertInfo v1 = o1.getInfo();
			ConvertInfo v2 = o2.getInfo();
			// Null on either side is handled, although a stored info is never null after create or
			// setInfo.
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		private GridCutMapperInfo(System.Boolean cutedElemToTable, System.Boolean remainElemToTable, ConvertInfo info)
		{
			this.cutedElemToTable = cutedElemToTable;
			this.remainElemToTable = remainElemToTable;
			this.info = info;
		}
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("cutedElemToTable=");
			buf.append(getCutedElemToTable());
			buf.append(", ");
			buf.append("remainElemToTable=");
			buf.append(getRemainElemToTable());
			buf.append(", ");
			buf.append("info=");
			// info is rendered by its own string conversion inside the braces.
			buf.append(getInfo());
			buf.append("}");
			return buf.ToString();
		}
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				// Each flag XORs in one of a complementary constant pair, for example ~1098432588
				// = -1098432589, so the two settings of a flag give results that are bitwise
				// complements of each other.
				h ^= !cutedElemToTable?1098432588:- 1098432589;
				h ^= !remainElemToTable?1244004823:- 1244004824;
				h ^= info.GetHashCode() + - 605961730;
				// A computed zero is replaced by TYPE_HASH because zero in hash means not yet
				// computed.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
