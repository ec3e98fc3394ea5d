using System;


namespace genrap.ufn.intf.types
{
    using schema.runtime.datatypes;

    using schema.runtime;
    using schema.runtime.err;

	#if !__DALNERIX_NEW__VJ_CLASSES_ARE__PUBLIC_STATIC
	public class OrderedString : ImmObject
#else
	public class OrderedString70 : ImmObject
#endif
    {
		
		private const int TYPE_HASH = - 766267714;
		
		private int hash;
		
		private readonly System.String value_Renamed;
		
		private readonly int pos;


		private OrderedString(System.String value_Renamed, int pos)
		{
			hash = 0;
			this.value_Renamed = value_Renamed;
			this.pos = pos;
		}
		public static OrderedString create(System.String value_Renamed, int pos)
		{
			SchemaException.ensure(value_Renamed != null);
			SchemaException.ensure(true);
			return new OrderedString(value_Renamed, pos);
		}
		
		public virtual System.String getValue()
		{
			return value_Renamed;
		}
		
		public virtual int getPos()
		{
			return pos;
		}
		
		public virtual OrderedString setValue(System.String value_Renamed)
		{
			SchemaException.ensure(value_Renamed != null);
			return new OrderedString(value_Renamed, pos);
		}
		
		public virtual OrderedString setPos(int pos)
		{
			SchemaException.ensure(true);
			return new OrderedString(value_Renamed, pos);
		}
		
		public  override bool Equals(System.Object obj)
		{
			if (!(obj is OrderedString))
				return false;
			return eq((OrderedString) obj);
		}
		
		public virtual bool eq(OrderedString obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (eqValue(this, obj) && eqPos(this, obj))
			{
				return true;
			}
			return false;
		}
		
		private static bool eqValue(OrderedString o1, OrderedString o2)
		{
			System.String a = o1.getValue();
			System.String b = o2.getValue();
			return (a == null?b == null:a.Equals(b));
		}
		
		private static bool eqPos(OrderedString o1, OrderedString o2)
		{
			int a = o1.getPos();
			int b = o2.getPos();
			return (a == b);
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder __result = new System.Text.StringBuilder();
			__result.Append("{");
			__result.Append("value=");
			__result.Append(getValue());
			__result.Append(", ");
			__result.Append("pos=");
			__result.Append(getPos());
			__result.Append("}");
			return __result.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int hashComputed = TYPE_HASH;
				hashComputed = hashComputed ^ (((System.String) value_Renamed).GetHashCode() + - 1593319903);
				hashComputed = hashComputed ^ (pos + 1227385604);
				hash = hashComputed != 0?hashComputed:TYPE_HASH;
			}
			return hash;
		}
	} // end of class OrderedString
	
	
}
