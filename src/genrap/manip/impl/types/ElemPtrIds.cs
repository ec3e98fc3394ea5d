/*
 * Holds an immutable pair of a folio flag and a non-null DataPtrIds. create and setIds reject null
 * ids, setFolio and setIds return new instances, and equality compares both fields, with ids
 * compared through DataPtrIds.eq. The hash mixes both fields into TYPE_HASH and is cached in hash
 * on first use.
 */
using System;
using System.Linq;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.types
{
	[J2CsMapping(new System.String[]{"schema/runtime/datatypes/ImmObject"})]
	public class ElemPtrIds:ImmObject
	{
		private const int TYPE_HASH = 1973651833;
		// Zero means not yet computed; GetHashCode stores TYPE_HASH instead of a computed zero.
		private int hash = 0;
		private readonly bool folio;
		private readonly genrap.manip.intf.types.DataPtrIds ids;
		private ElemPtrIds(bool folio, genrap.manip.intf.types.DataPtrIds ids):base()
		{
			this.folio = folio;
			this.ids = ids;
		}

		public static ElemPtrIds create(bool folio, genrap.manip.intf.types.DataPtrIds ids)
		{
            SchemaException.ensure(true);
			SchemaException.ensure(ids != null);
			return new ElemPtrIds(folio, ids);
		}
		
		public virtual System.Boolean getFolio()
		{
			return folio;
		}
		
		public virtual genrap.manip.intf.types.DataPtrIds getIds()
		{
			return ids;
		}

		public virtual ElemPtrIds setFolio(System.Boolean folio)
		{
            SchemaException.ensure(true);
			return new ElemPtrIds(folio, ids);
		}
		
		public virtual ElemPtrIds setIds(genrap.manip.intf.types.DataPtrIds ids)
		{
			SchemaException.ensure(ids != null);
			return new ElemPtrIds(folio, ids);
		}

		public override System.Boolean Equals(Object obj)
		{
            return obj is ElemPtrIds && eq((ElemPtrIds) obj);

		}

		public virtual System.Boolean eq(ElemPtrIds obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// The flag is compared first, so DataPtrIds.eq runs only when the flags agree.
			if (!eqFolio(this, obj) || !eqIds(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqFolio(ElemPtrIds o1, ElemPtrIds o2)
		{
			bool f1 = o1.getFolio();
			bool f2 = o2.getFolio();
			if (f1 != f2)
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqIds(ElemPtrIds o1, ElemPtrIds o2)
		{
			genrap.manip.intf.types.DataPtrIds f1 = o1.getIds();
			genrap.manip.intf.types.DataPtrIds f2 = o2.getIds();
			// Null-safe compare: two nulls match, one null does not, otherwise DataPtrIds.eq
			// decides.
			if (f1 == null?f2 != null:(f2 == null || !f1.eq(f2)))
			{
				return false;
			}
			return true;
		}

		public override System.String ToString()
		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("folio=");
			sb.Append(getFolio());
			sb.Append(", ");
			sb.Append("ids=");
            sb.Append(getIds());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				int h = TYPE_HASH;
				// The two folio constants are bitwise complements (~1607679526 = -1607679527), so
				// false and true XOR in opposite bit patterns.
				h ^= !folio?1607679526:- 1607679527;
				// ids is not checked here because create and setIds check it and setFolio reuses
				// the existing ids.
				h ^= ids.GetHashCode() + 1227378536;
				hash = 0 != h?h:TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
