/*
 * Holds an option that is either none (tag 0) or a UFSPropertySelDict of properties to show (tag
 * 1). None is one shared instance with a null payload. propertiesToShow builds a new object whose
 * dictionary must not be null. Callers test with isNone or isPropertiesToShow before calling
 * asPropertiesToShow, which checks the tag. Equality compares tag and payload, and the hash is
 * computed on first use and then cached.
 */
namespace genrap.ufscomp.types
{
	using System;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSPropertiesOptions : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1035445719;
		/// <summary>
		/// Caches the hash, with zero meaning it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Used only for the payload-free none variant, so value stays null.
		/// </summary>
		private UFSPropertiesOptions(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private UFSPropertiesOptions(int variant, System.Object value)
		{
			this.hash = 0;
			// Rejects a null dictionary, so a propertiesToShow value always carries one.
			schema.runtime.err.SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}

		private static readonly UFSPropertiesOptions CONST_NONE = new UFSPropertiesOptions(0);
		public static UFSPropertiesOptions createNone()
		{
			return CONST_NONE;
		}
		/// <summary>
		/// Allocates a new instance on each call, so compare results with eq or Equals, not by
		/// reference.
		/// </summary>
		public static UFSPropertiesOptions createPropertiesToShow(UFSPropertySelDict value)
		{
			return new UFSPropertiesOptions(1, value);
		}
		public virtual bool isNone()
		{
			return (variant == 0);
		}
		public virtual bool isPropertiesToShow()
		{
			return (variant == 1);
		}
		public virtual UFSPropertySelDict asPropertiesToShow()
		{
			// Calling this on none fails this check instead of returning null.
			schema.runtime.err.SchemaException.ensure(isPropertiesToShow());
			return (UFSPropertySelDict) value;
		}
		
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isPropertiesToShow())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isPropertiesToShow())
			{
				// The call re-checks the tag through the accessor, and its result is not kept.
				this.asPropertiesToShow();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isPropertiesToShow())
			{
				// Embeds the dictionary's own ToString, for example propertiesToShow([{key=a}]).
				return new System.Text.StringBuilder().Append("propertiesToShow(").Append(this.asPropertiesToShow()).Append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(UFSPropertiesOptions obj)
		{
			if (obj == null)
				return false;
			if (((System.Object) this) == ((System.Object) obj))
				return true;
			// Payloads are compared with Equals, so two separately built options holding equal
			// dictionaries are equal. The null arm is taken only by the none variant.
			if (variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value)))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is UFSPropertiesOptions && this.eq((UFSPropertiesOptions) obj));
		}
		
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// For none this is 0*(-79)+1601 = 1601, which is then XORed with TYPE_HASH. For
				// propertiesToShow it is 1*(-78)+1601 = 1523, which is XORed with the dictionary's
				// hash.
				int h = variant * (variant-79) + 1601;
				if (value != null)
				{
					h ^= (value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed value of zero is stored as TYPE_HASH, so a zero in the cache field
				// keeps meaning "not computed".
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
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
