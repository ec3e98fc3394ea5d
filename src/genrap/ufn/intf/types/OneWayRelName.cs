using System;


namespace genrap.ufn.intf.types
{
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.err;
	using schema.runtime;
	
	#if !__DALNERIX_NEW__VJ_CLASSES_ARE__PUBLIC_STATIC
	public class OneWayRelName : ImmObject
	#else
	public class OneWayRelName70 : ImmObject
	#endif
	{
		
		private const int TYPE_HASH = - 1753245765;
		
		private int hash;
		
		private readonly int variant;
		
		private readonly System.Object value_Renamed;

		private OneWayRelName(int variant, System.Object value_Renamed)
		{
			hash = 0;
			SchemaException.ensure(value_Renamed != null);
			this.variant = variant;
			this.value_Renamed = value_Renamed;
		}
		
		public static OneWayRelName createForward(System.String value_Renamed)
		{
			return new OneWayRelName(0, value_Renamed);
		}
		
		public static OneWayRelName createBackward(System.String value_Renamed)
		{
			return new OneWayRelName(1, value_Renamed);
		}
		
		public virtual bool isForward()
		{
			return variant == 0;
		}
		
		public virtual System.String asForward()
		{
			SchemaException.ensure(isForward());
			return (System.String) value_Renamed;
		}
		
		public virtual bool isBackward()
		{
			return variant == 1;
		}
		
		public virtual System.String asBackward()
		{
			SchemaException.ensure(isBackward());
			return (System.String) value_Renamed;
		}
		
		public virtual void  match()
		{
			if (!isForward() && !isBackward())
				throw Err.errM(this);
		}
		
		public virtual void  matchUnpack()
		{
			if (isForward())
				asForward();
			else if (isBackward())
				asBackward();
			else
				throw Err.errM(this);
		}
		
		public override System.String ToString()
		{
			if (isForward())
				return "forward(" + asForward() + ")";
			if (isBackward())
				return "backward(" + asBackward() + ")";
			{
				throw SchemaException.err();
			}
		}
		
		public virtual bool eq(OneWayRelName obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant && (value_Renamed == null ? obj.value_Renamed == null : value_Renamed.Equals(obj.value_Renamed)))
			{
				return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is OneWayRelName))
				return false;
			return eq((OneWayRelName) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashComputed = variant * (variant - 79) + 1601;
				if (value_Renamed != null)
				{
					hashComputed = hashComputed ^ (value_Renamed is System.String ? (((System.String) value_Renamed).GetHashCode()) : value_Renamed.GetHashCode());
				}
				else
				{
					hashComputed = hashComputed ^ TYPE_HASH;
				}
				hash = hashComputed != 0?hashComputed:TYPE_HASH;
			}
			return hash;
		}
	} // end of class OneWayRelName
	
	
}
