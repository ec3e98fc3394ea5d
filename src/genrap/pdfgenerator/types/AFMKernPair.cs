/*
 * Holds two required strings, first and second, and two optional Integers, x and y, as an
 * immutable value. create, setFirst and setSecond check the strings against null, while setX and
 * setY accept null to clear a value. Every setter returns a new instance through the private
 * constructor. eq compares the four fields in order, and GetHashCode mixes the same fields and
 * caches the result, so pairs that are eq hash alike.
 */
using genrap.pdfgenerator.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using com;
using System;

namespace genrap.pdfgenerator.types
{
	public class AFMKernPair : ImmObject
	{
		/// <summary>
		/// Required: create and setFirst check it through SchemaException.ensure before the
		/// constructor is reached, and GetHashCode hashes it without a null test.
		/// </summary>
		private readonly string first;

		private readonly string second;

		private readonly Integer x;

		private readonly Integer y;
		
		private const int TYPE_HASH = 1229300216;

		private AFMKernPair(string first, string second, Integer x, Integer y)
		{
			this.hash = 0;
			this.first = first;
			this.second = second;
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// Only first and second are checked; xOrNull and yOrNull are stored as given.
		/// </summary>
		public static AFMKernPair create(string first, string second, Integer xOrNull, Integer yOrNull)
		{
			int num;
			if (first == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			int num2;
			if (second == null)
			{
				num2 = 0;
			}
			else
			{
				num2 = 1;
			}
			SchemaException.ensure(num2 != 0);
			return new AFMKernPair(first, second, xOrNull, yOrNull);
		}

		public virtual string getFirst()
		{
			return this.first;
		}

		public virtual string getSecond()
		{
			return this.second;
		}

		public virtual Integer tryGetX()
		{
			return this.x;
		}

		public virtual Integer tryGetY()
		{
			return this.y;
		}

		/// <summary>
		/// Repeats the non-null check from create, so instances derived through this setter keep
		/// the same requirement on first.
		/// </summary>
		public virtual AFMKernPair setFirst(string first)
		{
			int num;
			if (first == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMKernPair(first, this.second, this.x, this.y);
		}

		public virtual AFMKernPair setSecond(string second)
		{
			int num;
			if (second == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMKernPair(this.first, second, this.x, this.y);
		}

		/// <summary>
		/// No check is made, so null clears x; setY works the same way for y.
		/// </summary>
		public virtual AFMKernPair setX(Integer xOrNull)
		{
			return new AFMKernPair(this.first, this.second, xOrNull, this.y);
		}

		public virtual AFMKernPair setY(Integer yOrNull)
		{
			return new AFMKernPair(this.first, this.second, this.x, yOrNull);
		}
		
		public override bool Equals(object obj)
		{
			int ret;
			if (!(obj is AFMKernPair) || !this.eq((AFMKernPair)obj))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// Null gives false and the same reference gives true; otherwise first, second, x and y are
		/// compared in that order, and the test stops at the first one that differs.
		/// </summary>
		public virtual bool eq(AFMKernPair obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int ret;
			if (!AFMKernPair.eqFirst(this, obj) || !AFMKernPair.eqSecond(this, obj) || !AFMKernPair.eqX(this, obj) || !AFMKernPair.eqY(this, obj))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// Strings match by content through string.Equals; two nulls count as a match and a single
		/// null does not.
		/// </summary>
		private static bool eqFirst(AFMKernPair o1, AFMKernPair o2)
		{
			string text = o1.getFirst();
			string text2 = o2.getFirst();
			int ret;
			if (text == null)
			{
				if (text2 != null)
				{
					ret = 0;
				}
				else
				{
					ret = 1;
				}
			}
			else if (text2 == null || !text.Equals(text2))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		private static bool eqSecond(AFMKernPair o1, AFMKernPair o2)
		{
			string text = o1.getSecond();
			string text2 = o2.getSecond();
			int ret;
			if (text == null)
			{
				if (text2 != null)
				{
					ret = 0;
				}
				else
				{
					ret = 1;
				}
			}
			else if (text2 == null || !text.Equals(text2))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// Two nulls match and a single null does not; present values match when Integer.Equals
		/// holds, so they are compared by value.
		/// </summary>
		private static bool eqX(AFMKernPair o1, AFMKernPair o2)
		{
			Integer integer = o1.tryGetX();
			Integer integer2 = o2.tryGetX();
			int ret;
			if (integer == null)
			{
				if (integer2 != null)
				{
					ret = 0;
				}
				else
				{
					ret = 1;
				}
			}
			else if (integer2 == null || !integer.Equals(integer2))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		private static bool eqY(AFMKernPair o1, AFMKernPair o2)
		{
			Integer integer = o1.tryGetY();
			Integer integer2 = o2.tryGetY();
			int ret;
			if (integer == null)
			{
				if (integer2 != null)
				{
					ret = 0;
				}
				else
				{
					ret = 1;
				}
			}
			else if (integer2 == null || !integer.Equals(integer2))
			{
				ret = 0;
			}
			else
			{
				ret = 1;
			}
			return ret != 0;
		}

		/// <summary>
		/// Fields print in declaration order: with first "A", second "V", x -80 and y 0 the output
		/// is {first=A, second=V, x=-80, y=0}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("first");
			stringBuffer.append("=");
			stringBuffer.append(this.getFirst());
			stringBuffer.append(", ");
			stringBuffer.append("second");
			stringBuffer.append("=");
			stringBuffer.append(this.getSecond());
			stringBuffer.append(", ");
			stringBuffer.append("x");
			stringBuffer.append("=");
			stringBuffer.append((object)this.tryGetX());
			stringBuffer.append(", ");
			stringBuffer.append("y");
			stringBuffer.append("=");
			stringBuffer.append((object)this.tryGetY());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 1229300216;
				// first and second are hashed with no null guard, relying on the non-null checks
				// done before construction.
				num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.first) + -1607852192;
				num ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.second) + 2064223684;
				// A null x or y contributes only its offset constant; a present value adds its
				// hash to that constant.
				num ^= ((this.x != null) ? (this.x.GetHashCode() + -874699480) : -874699480);
				num ^= ((this.y != null) ? (this.y.GetHashCode() + -874699479) : -874699479);
				// Zero means "not computed", so a zero mix is replaced by the seed; otherwise
				// every call would recompute it.
				this.hash = ((num != 0) ? num : 1229300216);
			}
			return this.hash;
		}
		private int hash;
	}
}
