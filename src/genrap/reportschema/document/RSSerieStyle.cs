/*
 * Immutable chart series style made of a required RSChartSerieColor and two flags, isAlpha and
 * hasDesc. create and setColor reject a null color through SchemaException.ensure, and each setter
 * copies the other two fields into a new instance. eq requires all three fields to match, checking
 * color first, and GetHashCode folds all three into a value that is cached after the first call.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using System;
	using ocean.common;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSerieStyle : schema.runtime.datatypes.ImmObject
	{
		private  int       hash          = 0;
		private  const int TYPE_HASH     = 364008118;

		/// <summary>
		/// Never null, since the constructor is private and every path into it checks the color.
		/// </summary>
		private readonly RSChartSerieColor color;
		private readonly bool isAlpha;
		private readonly bool hasDesc;
		private RSSerieStyle(RSChartSerieColor color, bool isAlpha, bool hasDesc)
		{
			this.color = color;
			this.isAlpha = isAlpha;
			this.hasDesc = hasDesc;
		}

		public static RSSerieStyle create(RSChartSerieColor color, bool isAlpha, bool hasDesc)
		{
			SchemaException.ensure(color != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new RSSerieStyle(color, isAlpha, hasDesc);
		}

		public virtual RSChartSerieColor getColor()
		{
			return this.color;
		}

		public virtual bool getIsAlpha()
		{
			return this.isAlpha;
		}

		public virtual bool getHasDesc()
		{
			return this.hasDesc;
		}

		public virtual RSSerieStyle setColor(RSChartSerieColor color)
		{
			SchemaException.ensure(color != null);
			return new RSSerieStyle(color, this.isAlpha, this.hasDesc);
		}

		public virtual RSSerieStyle setIsAlpha(bool isAlpha)
		{
			SchemaException.ensure(true);
			return new RSSerieStyle(this.color, isAlpha, this.hasDesc);
		}

		public virtual RSSerieStyle setHasDesc(bool hasDesc)
		{
			SchemaException.ensure(true);
			return new RSSerieStyle(this.color, this.isAlpha, hasDesc);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSSerieStyle && this.eq((RSSerieStyle)obj);
		}

		public virtual bool eq(RSSerieStyle obj)
		{			
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}

			return eqColor(this, obj) && eqIsAlpha(this, obj) && eqHasDesc(this, obj);
		}

		private static bool eqColor(RSSerieStyle o1, RSSerieStyle o2)
		{
			RSChartSerieColor v1 = o1.getColor();
			RSChartSerieColor v2 = o2.getColor();
			if (v1 == null) {
				if (v2 != null) {
					return false;
				}
			} else if (v2 == null || !v1.eq(v2)) {
				return false;
			}
			return true;
		}

		private static bool eqIsAlpha(RSSerieStyle o1, RSSerieStyle o2)
		{
			bool v1 = o1.getIsAlpha();
			bool v2 = o2.getIsAlpha();
			return v1 == v2;
		}

		private static bool eqHasDesc(RSSerieStyle o1, RSSerieStyle o2)
		{
			bool v1 = o1.getHasDesc();
			bool v2 = o2.getHasDesc();
			return v1 == v2;
		}

		public override String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("color=");
			result.append(this.getColor());
			result.append(", ");
			result.append("isAlpha=");
			// The flags append as true or false, giving output such as "{color=..., isAlpha=true,
			// hasDesc=false}".
			result.append(this.getIsAlpha());
			result.append(", ");
			result.append("hasDesc=");
			result.append(this.getHasDesc());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0) {
				int result = TYPE_HASH;
				// color is dereferenced directly because the checks in create and setColor keep it
				// non-null.
				result ^= color.GetHashCode() + -1610449901;
				// Each flag's two constants are bitwise complements of each other, so flipping a
				// flag flips every bit of its contribution to the hash.
				result ^= !isAlpha ? 349356283 : -349356284;
				result ^= !hasDesc ? 1707210500 : -1707210501;
				// A computed zero is replaced by TYPE_HASH because zero marks the cache as empty.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Returns a shallow copy from System.Object.MemberwiseClone, so the copy shares the same
		/// color object and keeps the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
