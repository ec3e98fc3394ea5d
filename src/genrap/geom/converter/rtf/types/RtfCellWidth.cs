/*
 * Holds a cell width as one of two variants: a percentage boxed as a java.lang.Double (variant 0)
 * or an absolute Length (variant 1). The static factory that builds the value decides the variant.
 * The private constructor rejects a null payload, and both readonly fields stay fixed after
 * construction. Callers test the variant with isPercentage or isAbsoluteLength before calling the
 * matching as method, which fails through SchemaException.ensure on the wrong variant. Equality
 * compares the variant and then the payload, and the hash is cached.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;

namespace genrap.geom.converter.rtf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RtfCellWidth : ImmObject
	{
		public static RtfCellWidth createPercentage(double value)
		{
			return new RtfCellWidth(0, new java.lang.Double(value));
		}

		public static RtfCellWidth createAbsoluteLength(genrap.reportschema.@base.Length value)
		{
			return new RtfCellWidth(1, value);
		}

		private const int TYPE_HASH = 468872096;

		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode fills it on first use.
		/// </summary>
		private int hash;

		/// <summary>
		/// A boxed Double for variant 0 and a Length for variant 1; the cast in each as method
		/// depends on this pairing.
		/// </summary>
		private readonly object value;

		private readonly int variant;

		private RtfCellWidth(int variant, object value) : base()
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public virtual bool isPercentage()
		{
			return (variant == 0 ? true : false);
		}

		public virtual double asPercentage()
		{
			SchemaException.ensure(isPercentage());
			return ((java.lang.Double)(value)).doubleValue();
		}

		public virtual bool isAbsoluteLength()
		{
			return (variant == 1 ? true : false);
		}

		public virtual genrap.reportschema.@base.Length asAbsoluteLength()
		{
			SchemaException.ensure(isAbsoluteLength());
			return (genrap.reportschema.@base.Length)value;
		}

		public virtual void match()
		{
			if (isPercentage())
			{
			}
			else if (isAbsoluteLength())
			{
			}
			else
			{
				// Reached only if variant is neither 0 nor 1, which neither factory produces.
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isPercentage())
			{
				this.asPercentage();
			}
			else if (isAbsoluteLength())
			{
				this.asAbsoluteLength();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			if (isPercentage())
			{
				return new System.Text.StringBuilder().Append("percentage(").Append(java.lang.Double.toString(this.asPercentage())).Append(")").ToString();
			}
			if (isAbsoluteLength())
			{
				return new System.Text.StringBuilder().Append("absoluteLength(").Append(((System.Object)(this.asAbsoluteLength()))).Append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(RtfCellWidth obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant != obj.variant)
			{
				return false;
			}
			// Two percentages of 50 built separately are equal, because the boxed Doubles are
			// compared with Equals rather than by reference.
			return (value == null ? obj.value == null : value.Equals(obj.value));
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RtfCellWidth && eq((RtfCellWidth)obj) ? true : false);
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash from the variant: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523,
				// so the two variants start apart before the payload hash is mixed in.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH so the cache never holds the
				// not-yet-computed marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
