/*
 * Extends a GapDetectionDesc with two display strings, a gap title and a gap range title, as one
 * immutable record. create and all three setters reject null parts, and each setter builds a new
 * instance that keeps the other two parts. Equality uses GapDetectionDesc.eq and compares both
 * titles by string content through StringImpl.equals. The hash combines the nested hash with both
 * title hashes once and then caches the result.
 */
using System;
using java.lang;

namespace genrap.manip.intf.types
{
	/*package*/ using System;

	/*package*/ /*public*/ /*final*/ /*class*/ public class GapDetectionDescExt : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 264353183;
		/*private*/ /*transient*/ private int hash;
		/// <summary>
		/// Nested description; its own equality and hash are reused here.
		/// </summary>
		private readonly GapDetectionDesc gapDetectionDesc;
		/// <summary>
		/// Non-null, but an empty string is allowed because only null is checked.
		/// </summary>
		private readonly System.String gapTitle;
		private readonly System.String gapRangeTitle;
		private GapDetectionDescExt(GapDetectionDesc gapDetectionDesc, System.String gapTitle, System.String gapRangeTitle)
		{
			hash = 0;
			this.gapDetectionDesc = gapDetectionDesc;
			this.gapTitle = gapTitle;
			this.gapRangeTitle = gapRangeTitle;
		}
		public static GapDetectionDescExt create(GapDetectionDesc gapDetectionDesc, System.String gapTitle, System.String gapRangeTitle)
		{
			schema.runtime.err.SchemaException.ensure(gapDetectionDesc != null);
			schema.runtime.err.SchemaException.ensure(gapTitle != null);
			schema.runtime.err.SchemaException.ensure(gapRangeTitle != null);
			return new GapDetectionDescExt(gapDetectionDesc, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionDesc getGapDetectionDesc()
		{
			return gapDetectionDesc;
		}
		public virtual System.String getGapTitle()
		{
			return gapTitle;
		}
		public virtual System.String getGapRangeTitle()
		{
			return gapRangeTitle;
		}
		public virtual GapDetectionDescExt setGapDetectionDesc(GapDetectionDesc gapDetectionDesc)
		{
			schema.runtime.err.SchemaException.ensure(gapDetectionDesc != null);
			return new GapDetectionDescExt(gapDetectionDesc, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionDescExt setGapTitle(System.String gapTitle)
		{
			schema.runtime.err.SchemaException.ensure(gapTitle != null);
			return new GapDetectionDescExt(gapDetectionDesc, gapTitle, gapRangeTitle);
		}
		public virtual GapDetectionDescExt setGapRangeTitle(System.String gapRangeTitle)
		{
			schema.runtime.err.SchemaException.ensure(gapRangeTitle != null);
			return new GapDetectionDescExt(gapDetectionDesc, gapTitle, gapRangeTitle);
		}
		public  override bool Equals(System.Object obj)
		{
			return obj is GapDetectionDescExt && eq((GapDetectionDescExt) obj);
		}
		public virtual bool eq(GapDetectionDescExt obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Checks the nested description first and then the titles; the first mismatch ends the
			// comparison.
			return eqGapDetectionDesc(this, obj) && eqGapTitle(this, obj) && eqGapRangeTitle(this, obj);
		}
		/*private*/ /*static*/ private static bool eqGapDetectionDesc(GapDetectionDescExt o1, GapDetectionDescExt o2)
		{
			GapDetectionDesc v1 = o1.getGapDetectionDesc();
			GapDetectionDesc v2 = o2.getGapDetectionDesc();
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		/*private*/ /*static*/ private static bool eqGapTitle(GapDetectionDescExt o1, GapDetectionDescExt o2)
		{
			System.String v1 = o1.getGapTitle();
			System.String v2 = o2.getGapTitle();
			// Compares content, not references, so two titles built separately with the same text
			// compare equal.
			return v1 == null?v2 == null:(v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		/*private*/ /*static*/ private static bool eqGapRangeTitle(GapDetectionDescExt o1, GapDetectionDescExt o2)
		{
			System.String v1 = o1.getGapRangeTitle();
			System.String v2 = o2.getGapRangeTitle();
			return v1 == null?v2 == null:(v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer buf;
			buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("gapDetectionDesc=");
			buf.append((System.Object) getGapDetectionDesc());
			buf.append(", ");
			buf.append("gapTitle=");
			buf.append(getGapTitle());
			buf.append(", ");
			buf.append("gapRangeTitle=");
			buf.append(getGapRangeTitle());
			buf.append("}");
			return buf.ToString();
		}
		public  override int GetHashCode()
		{
			// Computed on the first call and kept in hash. The nested GapDetectionDesc caches its
			// own hash too, so this stays cheap.
			if (hash == 0)
			{
				int hc;
				hc = TYPE_HASH;
				hc ^= gapDetectionDesc.GetHashCode() + - 1344322352;
				// StringImpl.hashCode gives a content-based string hash, which matches the content
				// comparison in eqGapTitle.
				hc ^= com.ms.vjsharp.lang.StringImpl.hashCode(gapTitle) + 1097248370;
				hc ^= com.ms.vjsharp.lang.StringImpl.hashCode(gapRangeTitle) + 1584606017;
				// A zero result is stored as TYPE_HASH so that the cache field's 0 still means
				// "not yet computed".
				hash = (hc != 0)?hc:TYPE_HASH;
			}
			return hash;
		}
		/*protected*/ public virtual System.Object MemberwiseClone()
		{
			// Returns the shallow copy from the base MemberwiseClone after calling the runtime
			// clone helper on this object.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
		    return base.MemberwiseClone();
		}
	}
}
