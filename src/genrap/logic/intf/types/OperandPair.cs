/*
 * Holds the two ValueExpr operands used by NumberExprOp.createBetween. create and each setter
 * require both operands to be non-null. Setters return a new pair and leave the original as it
 * was. Equality compares first with first and second with second through ValueExpr.eq, so order
 * matters: (a, b) and (b, a) differ unless a equals b. The hash is computed from both operands
 * once and cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.logic.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OperandPair : ImmObject
	{
		private const int TYPE_HASH = 1620245283;

		private int hash;

		/// <summary>
		/// Stored as given; no ordering between first and second is checked.
		/// </summary>
		private readonly ValueExpr first;

		private readonly ValueExpr second;

		private OperandPair(ValueExpr first, ValueExpr second)
		{
			this.hash = 0;
			this.first = first;
			this.second = second;
		}

		/// <summary>
		/// Each operand is checked separately, so a null in either position throws through ensure
		/// before anything is allocated.
		/// </summary>
		public static OperandPair create(ValueExpr first, ValueExpr second)
		{
			int notNull = 0;
			if (first != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			int num = 0;
			if (second != null)
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new OperandPair(first, second);
		}

		public virtual ValueExpr getFirst()
		{
			return this.first;
		}

		public virtual ValueExpr getSecond()
		{
			return this.second;
		}

		/// <summary>
		/// Returns a new pair with first replaced and second kept.
		/// </summary>
		public virtual OperandPair setFirst(ValueExpr first)
		{
			int notNull = 0;
			if (first != null)
			{
				notNull = 1;
			}
			SchemaException.ensure(notNull != 0);
			return new OperandPair(first, this.second);
		}

		public virtual OperandPair setSecond(ValueExpr second)
		{
			int num = 0;
			if (second != null)
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new OperandPair(this.first, second);
		}

		public override bool Equals(object obj)
		{
			bool flag;
			if (obj is OperandPair && this.eq((OperandPair)obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		public virtual bool eq(OperandPair obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			bool flag;
			if (OperandPair.eqFirst(this, obj) && OperandPair.eqSecond(this, obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// Two nulls count as equal and a single null as unequal; otherwise ValueExpr.eq decides.
		/// Because create and the setters reject null, only the last case arises for pairs built
		/// here.
		/// </summary>
		private static bool eqFirst(OperandPair o1, OperandPair o2)
		{
			ValueExpr valueExpr = o1.getFirst();
			ValueExpr valueExpr1 = o2.getFirst();
			int num = 0;
			if (valueExpr == null)
			{
				if (valueExpr1 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (valueExpr1 == null || !valueExpr.eq(valueExpr1))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqSecond(OperandPair o1, OperandPair o2)
		{
			ValueExpr valueExpr = o1.getSecond();
			ValueExpr valueExpr1 = o2.getSecond();
			int num = 0;
			if (valueExpr == null)
			{
				if (valueExpr1 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (valueExpr1 == null || !valueExpr.eq(valueExpr1))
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
		/// Produces {first=…, second=…} from each operand's string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer append = new StringBuffer();
			string str = "{";
			string str1 = str;
			if (str == null)
			{
				str1 = (string)null;
			}
			StringBuffer stringBuffer = append.append(str1);
			string str2 = "first=";
			string str3 = str2;
			if (str2 == null)
			{
				str3 = (string)null;
			}
			StringBuffer stringBuffer1 = stringBuffer.append(str3);
			stringBuffer1.append(this.getFirst());
			string str4 = ", ";
			string str5 = str4;
			if (str4 == null)
			{
				str5 = (string)null;
			}
			StringBuffer stringBuffer2 = stringBuffer1.append(str5);
			string str6 = "second=";
			string str7 = str6;
			if (str6 == null)
			{
				str7 = (string)null;
			}
			StringBuffer stringBuffer3 = stringBuffer2.append(str7);
			stringBuffer3.append(this.getSecond());
			string str8 = "}";
			string str9 = str8;
			if (str8 == null)
			{
				str9 = (string)null;
			}
			return stringBuffer3.append(str9).ToString();
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Each operand's hash plus a different constant is XORed into the seed, so swapping first
		/// and second generally changes the hash. A zero result is stored as the seed so hash stays
		/// non-zero once computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1620245283;
				num = num ^ this.first.GetHashCode() + -1607852192;
				num = num ^ this.second.GetHashCode() + 2064223684;
				this.hash = (num != 0 ? num : 1620245283);
			}
			return this.hash;
		}
	}
}
