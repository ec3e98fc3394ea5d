/*
 * Holds one optional row height as an immutable value: create and setHeight each build a fresh
 * instance, and nothing changes it afterwards. eq compares the heights null-aware through
 * RSRowHeight.eq, Equals routes through eq, and GetHashCode computes the hash once and caches it.
 */
namespace genrap.reportschema.document
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSRowsHeight : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private  int       hash          = 0;
		private  const int TYPE_HASH     = -738901631;

		private readonly RSRowHeight height;
		private RSRowsHeight(RSRowHeight height)
		{
			this.height = height;
		}

		public static RSRowsHeight create(RSRowHeight heightOrNull)
		{
			return new RSRowsHeight(heightOrNull);
		}

		public virtual RSRowHeight tryGetHeight()
		{
			return this.height;
		}

		/// <summary>
		/// Returns a new instance instead of changing this one; nothing of the current instance is
		/// kept, since height is its only field.
		/// </summary>
		public virtual RSRowsHeight setHeight(RSRowHeight heightOrNull)
		{
			return new RSRowsHeight(heightOrNull);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSRowsHeight && this.eq((RSRowsHeight)obj);
		}

		public virtual bool eq(RSRowsHeight obj)
		{			
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}

			return eqHeight(this, obj);
		}

		private static bool eqHeight(RSRowsHeight o1, RSRowsHeight o2)
		{
			RSRowHeight v1 = o1.tryGetHeight();
			RSRowHeight v2 = o2.tryGetHeight();
			// Two nulls count as equal; a null against a value never does.
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			} else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}

		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("height=");
			result.append(this.tryGetHeight());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			// A computed zero is replaced by TYPE_HASH so the cache never holds the unset marker,
			// which would force a recompute on every call.
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= height != null ? height.GetHashCode() + 1749473911 : 1749473911;
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
