/*
 * Models an immutable optional value with two variants: variant 0 is none and is served from one
 * shared instance, and variant 1 carries a non-null ImmObject. Callers test isNone or isValue
 * before calling asValue, because asValue requires the value variant. Equality and hashing both
 * combine the variant number with the carried value.
 */
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace genrap.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImmOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1785040514;
	
		private int hash;
	
		// Pre-computed constant variant instance for 'none':
		private static readonly genrap.ui.framework.types.ImmOption CONST_NONE = new ImmOption(0);
	
		private readonly int variant;
		private readonly System.Object value;
		private ImmOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private ImmOption(int variant, System.Object value)
		{
			hash = 0;
			// createValue goes through this constructor, so a null value is refused rather than
			// stored as a value variant.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static genrap.ui.framework.types.ImmOption createNone()
		{
			return CONST_NONE;
		}
		public static genrap.ui.framework.types.ImmOption createValue(schema.runtime.datatypes.ImmObject value)
		{
			return new genrap.ui.framework.types.ImmOption(1, ((System.Object) value));
		}
		public virtual bool isNone()
		{
			return (variant == 0)?true:false;
		}
		public virtual bool isValue()
		{
			return (variant == 1)?true:false;
		}
	
		/// <summary>
		/// Calling this on the none variant is refused by the ensure check rather than returning
		/// null.
		/// </summary>
		public virtual schema.runtime.datatypes.ImmObject asValue()
		{
			schema.runtime.err.SchemaException.ensure(isValue());
			return ((schema.runtime.datatypes.ImmObject) value);
		}
	
		public virtual void match()
		{
			if (isNone())
				return ;
			if (isValue())
				return ;
			throw ocean.common.Err.errM(this);  // 'missing case'
		}
	
		public virtual void matchUnpack()
		{
			if (isNone())
				return ;
			else if (isValue())
				asValue();
			else
				throw ocean.common.Err.errM(this); // 'missing case'
		}
		public override System.String ToString()
		{
			if (isNone())
				return "none";
			else if (isValue())
				return new java.lang.StringBuffer().append("value(").append(((System.Object) asValue())).append(")").ToString();
			else
				throw schema.runtime.err.SchemaException.err();
		}
	
		public virtual bool eq(genrap.ui.framework.types.ImmOption obj)
		{
			if (((System.Object)obj) == null)
				return false;
			if (this == obj)
				return true;
			// Variants must match; for none both values are null, and for value the carried
			// objects are compared with Equals.
			if (this.variant == obj.variant && (this.value == null?obj.value == null:((obj.value != null) && this.value.Equals(obj.value))))
				return true;
			return false;
		}
	
		public override bool Equals(System.Object obj)
		{
			return ((obj is genrap.ui.framework.types.ImmOption) && eq((genrap.ui.framework.types.ImmOption) (genrap.ui.framework.types.ImmOption) obj))?true:false;
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds the hash per variant: 0*(0-79)+1601 = 1601 for none and 1*(1-79)+1601 =
				// 1523 for value. Then none XORs in TYPE_HASH, while value XORs in the carried
				// object's hash.
				int val = (variant * (variant - 79) + 1601);
				if (value != null)
				{
					int h = val;
					System.Object obj = value;
					val = h ^
						((obj is System.String)?(StringImpl.hashCode((System.String) obj)):
						ObjectImpl.hashCode(obj));
				}
				else
					val ^= TYPE_HASH;
				// 0 is reserved to mean not yet computed, so a zero result is stored as TYPE_HASH.
				hash = val != 0?val:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
