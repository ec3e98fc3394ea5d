/*
 * Holds one element as an immutable triple: a double value plus a begin point and an end point. No
 * argument is checked, so any value is stored, including a begin point after the end point. Set
 * methods return new instances, equality compares all three fields, and the hash is computed once
 * and cached.
 */
using System;
using javaf=com.ms.vjsharp.cor.JavaFlags;
using javat=com.ms.vjsharp.cor.JavaThrownExceptions;
using javai=com.ms.vjsharp.cor.JavaInterfaces;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;


namespace genrap.ui.appLogic.layouts
{
	[javai("1;schema/runtime/datatypes/ImmObject;")]
	public class GridPartialElem : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -476754582;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. An instance returned by a set method starts
		/// empty again.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Compared with ==, so a NaN value never matches the value of another instance.
		/// </summary>
		private readonly double elemValue;
		
		
		/// <summary>
		/// beginPoint and endPoint are plain ints with no order enforced between them.
		/// </summary>
		private readonly int beginPoint;
		
		
		private readonly int endPoint;
		
		private GridPartialElem(double elemValue, int beginPoint, int endPoint)
		{
			hash = 0;
			this.elemValue = elemValue;
			this.beginPoint = beginPoint;
			this.endPoint = endPoint;
		}
		
		
		/// <summary>
		/// All three arguments are accepted unchecked and stored as given.
		/// </summary>
		public static GridPartialElem create(double elemValue, int beginPoint, int endPoint)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			condition = true;
			SchemaException.ensure(condition);
			return new GridPartialElem(elemValue, beginPoint, endPoint);
		}
		
		
		public virtual double getElemValue()
		{
			return elemValue;
		}
		
		
		public virtual int getBeginPoint()
		{
			return beginPoint;
		}
		
		
		public virtual int getEndPoint()
		{
			return endPoint;
		}
		
		
		/// <summary>
		/// Returns a copy with only the value replaced; the receiver and its cached hash stay as
		/// they were.
		/// </summary>
		public virtual GridPartialElem setElemValue(double elemValue)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridPartialElem(elemValue, beginPoint, endPoint);
		}
		
		
		public virtual GridPartialElem setBeginPoint(int beginPoint)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridPartialElem(elemValue, beginPoint, endPoint);
		}
		
		
		public virtual GridPartialElem setEndPoint(int endPoint)
		{
			bool condition = true;
			SchemaException.ensure(condition);
			return new GridPartialElem(elemValue, beginPoint, endPoint);
		}
		
		
		public override bool Equals(System.Object obj)
		{
			return obj is GridPartialElem && eq((GridPartialElem) obj);
		}
		
		
		/// <summary>
		/// Stops at the first differing field, checking the value, then the begin point, then the
		/// end point. A null argument gives false, and the reference check makes an instance equal
		/// to itself even when its value is NaN.
		/// </summary>
		public virtual bool eq(GridPartialElem obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (!(eqElemValue(this, obj)))
				return false;
			if (!(eqBeginPoint(this, obj)))
				return false;
			if (!(eqEndPoint(this, obj)))
				return false;
			return true;
		}
		
		
		private static bool eqElemValue(GridPartialElem o1, GridPartialElem o2)
		{
			double o1val = o1.getElemValue();
			double o2val = o2.getElemValue();
			return (o1val == o2val);
		}
		
		
		private static bool eqBeginPoint(GridPartialElem o1, GridPartialElem o2)
		{
			int o1val = o1.getBeginPoint();
			int o2val = o2.getBeginPoint();
			return (o1val == o2val);
		}
		
		
		private static bool eqEndPoint(GridPartialElem o1, GridPartialElem o2)
		{
			int o1val = o1.getEndPoint();
			int o2val = o2.getEndPoint();
			return (o1val == o2val);
		}

		/// <summary>
		/// Gives text of the form {elemValue=..., beginPoint=0, endPoint=3}.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("elemValue=");
			sb.append(getElemValue());
			sb.append(", ");
			sb.append("beginPoint=");
			sb.append(getBeginPoint());
			sb.append(", ");
			sb.append("endPoint=");
			sb.append(getEndPoint());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = TYPE_HASH;
				
				// The value is mixed in through two integer conversions, one direct and one scaled
				// by -2147483648. XORing them lets fractional differences still reach the hash.
				code ^= (com.ms.vjsharp.util.Utilities.doubleToInt(elemValue) ^ com.ms.vjsharp.util.Utilities.doubleToInt(elemValue * -2.147483648E+09)) + 490957778;
				code ^= beginPoint + -996274249;
				code ^= endPoint + 212165317;
				
				// TYPE_HASH replaces a zero result so the cache test still sees the hash as
				// computed.
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[javaf(4227077)][javat("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
