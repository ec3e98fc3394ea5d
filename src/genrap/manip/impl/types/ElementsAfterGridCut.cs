/*
 * Holds an immutable result of two optional content elements, cuted and remain, plus a required
 * GridCutMapperInfo. Either element may be null, which is why their getters are tryGet methods and
 * their set methods take null without checks, while create and setMapperInfo reject a null mapper
 * info. Each set method returns a new instance with one field replaced. Equality compares all
 * three fields null-safely through their eq methods, and the hash mixes all three into TYPE_HASH
 * and is cached after first use.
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
	[J2CsMapping(new System.String[] {"schema/runtime/datatypes/ImmObject"})]
	public class ElementsAfterGridCut : ImmObject
	{
		private const int TYPE_HASH = 1588691543;
		// Zero means not yet computed; a mixed zero is stored as TYPE_HASH.
		private int hash = 0;
		private readonly genrap.reportschema.document.RSContentElem cuted;
		private readonly genrap.reportschema.document.RSContentElem remain;
		private readonly GridCutMapperInfo mapperInfo;
		// No checks here, so callers must pass a non-null mapperInfo; create and setMapperInfo
		// check it, and setCuted and setRemain reuse the current instance's.
		private ElementsAfterGridCut(genrap.reportschema.document.RSContentElem cuted, genrap.reportschema.document.RSContentElem remain, GridCutMapperInfo mapperInfo):base()
		{
			this.cuted = cuted;
			this.remain = remain;
			this.mapperInfo = mapperInfo;
		}

		// Both content elements may be null; only mapperInfo is enforced.
		public static ElementsAfterGridCut create(genrap.reportschema.document.RSContentElem cutedOrNull, genrap.reportschema.document.RSContentElem remainOrNull, GridCutMapperInfo mapperInfo)
		{
			SchemaException.ensure(mapperInfo != null);
			return new ElementsAfterGridCut(cutedOrNull, remainOrNull, mapperInfo);
		}

		public virtual genrap.reportschema.document.RSContentElem tryGetCuted()
		{
			return cuted;
		}
		
		public virtual genrap.reportschema.document.RSContentElem tryGetRemain()
		{
			return remain;
		}
		
		public virtual GridCutMapperInfo getMapperInfo()
		{
			return mapperInfo;
		}
		
		// Accepts null, giving an instance with no cut element.
		public virtual ElementsAfterGridCut setCuted(genrap.reportschema.document.RSContentElem cutedOrNull)
		{
			return new ElementsAfterGridCut(cutedOrNull, remain, mapperInfo);
		}
		
		public virtual ElementsAfterGridCut setRemain(genrap.reportschema.document.RSContentElem remainOrNull)
		{
			return new ElementsAfterGridCut(cuted, remainOrNull, mapperInfo);
		}
		
		public virtual ElementsAfterGridCut setMapperInfo(GridCutMapperInfo mapperInfo)
		{
			SchemaException.ensure(mapperInfo != null);
			return new ElementsAfterGridCut(cuted, remain, mapperInfo);
		}

		public override System.Boolean Equals(Object obj)
		{
			return obj is ElementsAfterGridCut && eq((ElementsAfterGridCut) obj);

		}

		public virtual System.Boolean eq(ElementsAfterGridCut obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Fields are compared in order, and the first mismatch ends the check.
			if (!eqCuted(this, obj) || !eqRemain(this, obj) || !eqMapperInfo(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqCuted(ElementsAfterGridCut o1, ElementsAfterGridCut o2)
		{
			genrap.reportschema.document.RSContentElem f1 = o1.tryGetCuted();
			genrap.reportschema.document.RSContentElem f2 = o2.tryGetCuted();
			// Two null elements count as equal, a null and a non-null element do not, otherwise
			// RSContentElem.eq decides.
			if (f1 == null?f2 != null:(f2 == null || !f1.eq(f2)))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqRemain(ElementsAfterGridCut o1, ElementsAfterGridCut o2)
		{
			genrap.reportschema.document.RSContentElem f1 = o1.tryGetRemain();
			genrap.reportschema.document.RSContentElem f2 = o2.tryGetRemain();
			if (f1 == null?f2 != null:(f2 == null || !f1.eq(f2)))
			{
				return false;
			}
			return true;
		}
		
		private static System.Boolean eqMapperInfo(ElementsAfterGridCut o1, ElementsAfterGridCut o2)
		{
			GridCutMapperInfo f1 = o1.getMapperInfo();
			GridCutMapperInfo f2 = o2.getMapperInfo();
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
			sb.Append("cuted=");
			// StringBuilder.Append of a null object appends nothing, so a missing element shows as
			// "cuted=" with no value.
			sb.Append(tryGetCuted());
			sb.Append(", ");
			sb.Append("remain=");
			sb.Append(tryGetRemain());
			sb.Append(", ");
			sb.Append("mapperInfo=");
            sb.Append(getMapperInfo());
			sb.Append("}");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (0 == hash)
			{
				int h = TYPE_HASH;
				// A null element contributes only its constant, the same as an element whose hash
				// is 0; with cuted null this step XORs in -1610263791.
				h ^= cuted != null?cuted.GetHashCode() + - 1610263791:- 1610263791;
				h ^= remain != null?remain.GetHashCode() + 2035878844:2035878844;
				// mapperInfo is used without a null check, relying on the non-null rule kept by
				// create and setMapperInfo.
				h ^= mapperInfo.GetHashCode() + - 27480097;
				hash = 0 != h?h:TYPE_HASH;
			}
			return hash;
		}

        [J2CsMapping(new String[] { "java/lang/CloneNotSupportedException" }, 1)]
        public virtual Object MemberwiseClone()
        {
            // Returns a shallow copy from the base MemberwiseClone, so both copies share the same
            // element and mapper objects.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
