/*
 * ColPctOrMin is an immutable tagged value with three variants held in variant. Variant 0 carries
 * a ColPct (computed), 1 carries a ColWidth (minimum), and 2 carries nothing (none). Callers build
 * it only through the three create methods and test the variant with isComputed, isMinimum or
 * isNone. They then read the payload with the matching as method, which checks the variant before
 * casting. Equality and hashing combine the variant with the payload.
 */
using genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using java.io;
using java.lang;
using java.util;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.columns.optimalsum.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColPctOrMin : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 645464718;

		private int hash;

		/// <summary>
		/// The none variant is a single shared instance, so createNone never allocates and two none
		/// values are equal by reference.
		/// </summary>
		private static readonly ColPctOrMin CONST_NONE = new ColPctOrMin(2);

		private readonly int variant;

		private readonly object value;

		private ColPctOrMin(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Every payload-bearing variant must have a non-null value; only the one-argument
		/// constructor, used for none, leaves value null.
		/// </summary>
		private ColPctOrMin(int variant, object value)
		{
			this.hash = 0;
			int num;
			if (value == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			this.variant = variant;
			this.value = value;
		}

		public static ColPctOrMin createComputed(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct value)
		{
			return new ColPctOrMin(0, value);
		}

		public static ColPctOrMin createMinimum(genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth value)
		{
			return new ColPctOrMin(1, value);
		}

		public static ColPctOrMin createNone()
		{
			return ColPctOrMin.CONST_NONE;
		}

		public virtual bool isComputed()
		{
			int num;
			if (this.variant != 0)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		/// <summary>
		/// Calling this on a minimum or none value fails the ensure check instead of returning a
		/// wrongly cast object.
		/// </summary>
		public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct asComputed()
		{
			SchemaException.ensure(this.isComputed());
			return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColPct)this.value;
		}

		public virtual bool isMinimum()
		{
			return this.variant == 1;
		}

		public virtual genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth asMinimum()
		{
			SchemaException.ensure(this.isMinimum());
			return (genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth)this.value;
		}

		public virtual bool isNone()
		{
			return this.variant == 2;
		}

		/// <summary>
		/// Throws through Err.errM only when variant lies outside 0 to 2; matchUnpack below also
		/// reads the payload through the checked accessor.
		/// </summary>
		public virtual void match()
		{
			if (!this.isComputed() && !this.isMinimum() && !this.isNone())
			{
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (this.isComputed())
			{
				this.asComputed();
			}
			else if (this.isMinimum())
			{
				this.asMinimum();
			}
			else if (!this.isNone())
			{
				throw Err.errM(this);
			}
		}

		public override string ToString()
		{
			if (this.isComputed())
			{
				return new java.lang.StringBuffer().append("computed(").append(this.asComputed()).append(")")
					.ToString();
			}
			if (this.isMinimum())
			{
				return new java.lang.StringBuffer().append("minimum(").append(this.asMinimum()).append(")")
					.ToString();
			}
			if (this.isNone())
			{
				return "none";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(ColPctOrMin obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Differing variants are unequal even if their payloads would compare equal; payloads
			// of the same variant are compared with Equals.
			if (this.variant != obj.variant)
			{
				return false;
			}
			int num;
			if (this.value == null)
			{
				if (obj.value != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (obj.value == null || !this.value.Equals(obj.value))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is ColPctOrMin) || !this.eq((ColPctOrMin)obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Seeds the hash from the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and
				// 2 gives 2*(2-79)+1601 = 1447.
				int num = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int num2 = num;
					object obj = this.value;
					// Strings are hashed with StringImpl.hashCode and other payloads with
					// ObjectImpl.hashCode, then XORed into the seed; a zero result is replaced so
					// the cache stays filled.
					num = num2 ^ ((!(obj is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj));
				}
				else
				{
					num ^= 645464718;
				}
				this.hash = ((num != 0) ? num : 645464718);
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
