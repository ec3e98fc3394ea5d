/*
 * Stores one record of six fields as an immutable value: an int c, optional Integer wx and wy, an
 * optional string n, an optional AFMBox b and a required AFMLigatures l. create and every set
 * method go through the private constructor, so each change yields a new instance and the receiver
 * is left untouched. The non-null requirement on l is checked in create and setL, and GetHashCode
 * depends on it. Equality and hashing cover all six fields, and nested values are compared through
 * AFMBox.eq and AFMLigatures.eq. The hash is cached after it is first computed.
 */
using genrap.pdfgenerator.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using com;
using System;
namespace genrap.pdfgenerator.types
{
	public class AFMCharMetric : ImmObject
	{
		private readonly int c;

		private readonly Integer wx;

		private readonly Integer wy;

		private readonly string n;

		/// <summary>
		/// May be null; when present it is compared field by field through AFMBox.eq rather than by
		/// reference.
		/// </summary>
		private readonly AFMBox b;

		/// <summary>
		/// Required: create and setL check it against null through SchemaException.ensure, and
		/// GetHashCode calls l.GetHashCode without a null test.
		/// </summary>
		private readonly AFMLigatures l;
		
		private const int TYPE_HASH = 296393614;

		private AFMCharMetric(int c, Integer wx, Integer wy, string n, AFMBox b, AFMLigatures l)
		{
			this.hash = 0;
			this.c = c;
			this.wx = wx;
			this.wy = wy;
			this.n = n;
			this.b = b;
			this.l = l;
		}

		/// <summary>
		/// Parameters ending in OrNull may be null and are stored as given; only l is checked, and
		/// a null l makes the ensure call receive false.
		/// </summary>
		public static AFMCharMetric create(int c, Integer wxOrNull, Integer wyOrNull, string nOrNull, AFMBox bOrNull, AFMLigatures l)
		{
			SchemaException.ensure(true);
			int num;
			if (l == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMCharMetric(c, wxOrNull, wyOrNull, nOrNull, bOrNull, l);
		}

		public virtual int getC()
		{
			return this.c;
		}

		public virtual Integer tryGetWx()
		{
			return this.wx;
		}

		public virtual Integer tryGetWy()
		{
			return this.wy;
		}

		public virtual string tryGetN()
		{
			return this.n;
		}

		public virtual AFMBox tryGetB()
		{
			return this.b;
		}

		public virtual AFMLigatures getL()
		{
			return this.l;
		}

		public virtual AFMCharMetric setC(int c)
		{
			SchemaException.ensure(true);
			return new AFMCharMetric(c, this.wx, this.wy, this.n, this.b, this.l);
		}

		/// <summary>
		/// The optional fields are replaced with no check, so passing null clears the stored value.
		/// </summary>
		public virtual AFMCharMetric setWx(Integer wxOrNull)
		{
			return new AFMCharMetric(this.c, wxOrNull, this.wy, this.n, this.b, this.l);
		}

		public virtual AFMCharMetric setWy(Integer wyOrNull)
		{
			return new AFMCharMetric(this.c, this.wx, wyOrNull, this.n, this.b, this.l);
		}

		public virtual AFMCharMetric setN(string nOrNull)
		{
			return new AFMCharMetric(this.c, this.wx, this.wy, nOrNull, this.b, this.l);
		}

		public virtual AFMCharMetric setB(AFMBox bOrNull)
		{
			return new AFMCharMetric(this.c, this.wx, this.wy, this.n, bOrNull, this.l);
		}

		/// <summary>
		/// Repeats the non-null check from create, so every instance derived through setL keeps the
		/// same requirement on l.
		/// </summary>
		public virtual AFMCharMetric setL(AFMLigatures l)
		{
			int num;
			if (l == null)
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			SchemaException.ensure(num != 0);
			return new AFMCharMetric(this.c, this.wx, this.wy, this.n, this.b, l);
		}


		public override bool Equals(object obj)
		{
			int num;
			if (!(obj is AFMCharMetric) || !this.eq((AFMCharMetric)obj))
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
		/// The same reference returns true at once; otherwise the fields are tested in the order c,
		/// wx, wy, n, b, l, and the test stops at the first mismatch.
		/// </summary>
		public virtual bool eq(AFMCharMetric obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			int num;
			if (!AFMCharMetric.eqC(this, obj) || !AFMCharMetric.eqWx(this, obj) || !AFMCharMetric.eqWy(this, obj) || !AFMCharMetric.eqN(this, obj) || !AFMCharMetric.eqB(this, obj) || !AFMCharMetric.eqL(this, obj))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqC(AFMCharMetric o1, AFMCharMetric o2)
		{
			int num = o1.getC();
			int num2 = o2.getC();
			return (num == num2 ? 1 : 0) != 0;
		}

		/// <summary>
		/// Two nulls match and a single null does not; two present values match when Integer.Equals
		/// holds, so boxed values are compared by value, not by reference.
		/// </summary>
		private static bool eqWx(AFMCharMetric o1, AFMCharMetric o2)
		{
			Integer integer = o1.tryGetWx();
			Integer integer2 = o2.tryGetWx();
			int num;
			if (integer == null)
			{
				if (integer2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (integer2 == null || !integer.Equals(integer2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqWy(AFMCharMetric o1, AFMCharMetric o2)
		{
			Integer integer = o1.tryGetWy();
			Integer integer2 = o2.tryGetWy();
			int num;
			if (integer == null)
			{
				if (integer2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (integer2 == null || !integer.Equals(integer2))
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
		/// Strings match by content through string.Equals, with the same null handling as the
		/// Integer fields.
		/// </summary>
		private static bool eqN(AFMCharMetric o1, AFMCharMetric o2)
		{
			string text = o1.tryGetN();
			string text2 = o2.tryGetN();
			int num;
			if (text == null)
			{
				if (text2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (text2 == null || !text.Equals(text2))
			{
				num = 0;
			}
			else
			{
				num = 1;
			}
			return num != 0;
		}

		private static bool eqB(AFMCharMetric o1, AFMCharMetric o2)
		{
			AFMBox aFMBox = o1.tryGetB();
			AFMBox aFMBox2 = o2.tryGetB();
			int num;
			if (aFMBox == null)
			{
				if (aFMBox2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (aFMBox2 == null || !aFMBox.eq(aFMBox2))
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
		/// Lists match when AFMLigatures.eq holds, which compares the wrapped arrays and so the
		/// elements in order.
		/// </summary>
		private static bool eqL(AFMCharMetric o1, AFMCharMetric o2)
		{
			AFMLigatures aFMLigatures = o1.getL();
			AFMLigatures aFMLigatures2 = o2.getL();
			int num;
			if (aFMLigatures == null)
			{
				if (aFMLigatures2 != null)
				{
					num = 0;
				}
				else
				{
					num = 1;
				}
			}
			else if (aFMLigatures2 == null || !aFMLigatures.eq(aFMLigatures2))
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
		/// The object casts send nested values to append(object), so they print in their own
		/// format: with b = create(0, 0, 10, 10) and l = AFMLigatures.EMPTY, the output ends
		/// b={llx=0, lly=0, urx=10, ury=10}, l=[]}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("c");
			stringBuffer.append("=");
			stringBuffer.append(this.getC());
			stringBuffer.append(", ");
			stringBuffer.append("wx");
			stringBuffer.append("=");
			stringBuffer.append((object)this.tryGetWx());
			stringBuffer.append(", ");
			stringBuffer.append("wy");
			stringBuffer.append("=");
			stringBuffer.append((object)this.tryGetWy());
			stringBuffer.append(", ");
			stringBuffer.append("n");
			stringBuffer.append("=");
			stringBuffer.append(this.tryGetN());
			stringBuffer.append(", ");
			stringBuffer.append("b");
			stringBuffer.append("=");
			stringBuffer.append((object)this.tryGetB());
			stringBuffer.append(", ");
			stringBuffer.append("l");
			stringBuffer.append("=");
			stringBuffer.append((object)this.getL());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = 296393614;
				num ^= this.c + -874699501;
				// A null optional field contributes only its offset constant; for example, a null
				// wx mixes in -1345880015 on its own. Present values add their hash to that same
				// constant.
				num ^= ((this.wx != null) ? (this.wx.GetHashCode() + -1345880015) : -1345880015);
				num ^= ((this.wy != null) ? (this.wy.GetHashCode() + -1345880014) : -1345880014);
				num ^= ((this.n != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.n) + -874699490) : -874699490);
				num ^= ((this.b != null) ? (this.b.GetHashCode() + -874699502) : -874699502);
				// No null guard here, because l is required to be non-null when the instance is
				// built.
				num ^= this.l.GetHashCode() + -874699492;
				// Zero is reserved to mean "not computed", so a zero mix is replaced by the seed.
				this.hash = ((num != 0) ? num : 296393614);
			}
			return this.hash;
		}
		private int hash;
	}
}
