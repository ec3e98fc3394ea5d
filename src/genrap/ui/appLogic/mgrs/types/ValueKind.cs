/*
 * Two-value tag, auto or value, where each factory hands back one of two shared instances, so
 * callers get the same object for the same kind. Equality and hashing go by the variant number
 * alone.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class ValueKind : schema.runtime.datatypes.ImmObject
	{
		private  const int TYPE_HASH = -765976411;
		
		private readonly int variant;
		
		private ValueKind(int variant)
		{
			this.variant = variant;
		}
		
		private static readonly ValueKind CONST_AUTO = new ValueKind(0);
		
		private static readonly ValueKind CONST_VALUE = new ValueKind(1);
		
		public static  ValueKind createAuto()
		{
			return CONST_AUTO;
		}
		
		public static  ValueKind createValue()
		{
			return CONST_VALUE;
		}
		
		/////////////////////////////////////////////////////////////
		
		public virtual void  match()
		{
			if (isAuto())
			{
			}
			else if (isValue())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			};
		}
		
		public virtual bool  isAuto()
		{
			return variant == 0;
		}
		
		public virtual bool  isValue()
		{
			return variant == 1;
		}
		
		/////////////////////////////////////////////////////////////
		
		public  override System.String ToString()
		{
			if (isAuto())
			{
				return "auto";
			}
			else if (isValue())
			{
				return "value";
			}
			else
			{
				throw SchemaException.err();
			};
		}
		
		public virtual  bool eq(ValueKind obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return obj is ValueKind && this.eq((ValueKind) obj);
		}
		
		public  override System.Int32 GetHashCode()
		{
			// Addition binds tighter than ^, so this is (v*(v-79)+1601) XOR TYPE_HASH. Before the
			// XOR that is 1601 for auto and 1523 for value, which gives the two kinds different
			// hashes.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
