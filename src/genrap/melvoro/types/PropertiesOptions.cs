/*
 * Represents an immutable two-case value. The none case carries nothing and is served by the
 * shared CONST_NONE instance. The propertiesToShow case wraps a non-null UFPropertyRefArray. The
 * variant field selects the case (0 or 1) and value holds the payload. Callers test with isNone or
 * isPropertiesToShow before calling asPropertiesToShow, which enforces that order.
 */
namespace genrap.melvoro.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PropertiesOptions : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -509009461;
		private int hash;
		/// <summary>
		/// The instance returned by each createNone call; its value field is null.
		/// </summary>
		private readonly static genrap.melvoro.types.PropertiesOptions CONST_NONE = new genrap.melvoro.types.PropertiesOptions(0);
		private readonly int variant;
		private readonly object value;
		
		private PropertiesOptions(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private PropertiesOptions(int variant, object value)
		{
			this.hash = 0;
			// A propertiesToShow payload must be non-null, so createPropertiesToShow with a null
			// argument fails here.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static genrap.melvoro.types.PropertiesOptions createNone()
		{
			return genrap.melvoro.types.PropertiesOptions.CONST_NONE;
		}
		
		public static genrap.melvoro.types.PropertiesOptions createPropertiesToShow(genrap.melvoro.types.UFPropertyRefArray value)
		{
			return new genrap.melvoro.types.PropertiesOptions(1, (object) value);
		}
		
		public virtual bool isNone()
		{
			return this.variant == 0;
		}
		
		public virtual bool isPropertiesToShow()
		{
			return this.variant == 1;
		}
		
		public virtual genrap.melvoro.types.UFPropertyRefArray asPropertiesToShow()
		{
			// Fails through ensure when called on none, so callers must check isPropertiesToShow
			// first.
			schema.runtime.err.SchemaException.ensure(this.isPropertiesToShow());
			return ((genrap.melvoro.types.UFPropertyRefArray) this.value);
		}
		
		/// <summary>
		/// Does nothing for variant 0 or 1 and throws through Err.errM for any other variant.
		/// </summary>
		public virtual void match()
		{
			if (this.isNone())
			{
			}
			else
			{
				if (this.isPropertiesToShow())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		/// <summary>
		/// Like match, but in the propertiesToShow case it also extracts the payload, which is
		/// discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isNone())
			{
			}
			else
			{
				if (this.isPropertiesToShow())
				{
					this.asPropertiesToShow();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		public override string ToString()
		{
			if (this.isNone())
			{
				return "none";
			}
			else
			{
				if (this.isPropertiesToShow())
				{
					return new java.lang.StringBuffer().append("propertiesToShow(").append((object) this.asPropertiesToShow()).append(")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}
		
		public virtual bool eq(genrap.melvoro.types.PropertiesOptions obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((object) this) == ((object) obj))
			{
				return true;
			}
			else
			{
				bool matches;
				if (this.variant == obj.variant)
				{
					// Matches when the variants are the same and the payloads are equal by Equals.
					// Two null payloads, as in the none case, also count as a match.
					matches = this.value == null?obj.value == null:obj.value != null && this.value.Equals(obj.value);
				}
				else
				{
					matches = false;
				}
				if (matches)
				{
				}
				else
				{
					return false;
				}
				return true;
			}
		}
		
		public override bool Equals(object obj)
		{
			return obj is genrap.melvoro.types.PropertiesOptions && this.eq((genrap.melvoro.types.PropertiesOptions) obj);
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Variant seed: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523. The seed is then
				// XORed with the payload's hash, or with TYPE_HASH for none, and cached with zero
				// replaced by TYPE_HASH.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					object valueObject = this.value;
					result ^= ((((valueObject is string)?com.ms.vjsharp.lang.StringImpl.hashCode(((string) valueObject)):com.ms.vjsharp.lang.ObjectImpl.hashCode(valueObject))));
				}
				else
				{
					result ^= genrap.melvoro.types.PropertiesOptions.TYPE_HASH;
				}
				this.hash = (((result == 0))?genrap.melvoro.types.PropertiesOptions.TYPE_HASH:result);
			}
			return this.hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
