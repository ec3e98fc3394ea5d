/*
 * Holds an immutable pair of page numbers, beginAtPageNr and endAtPageNr. Instances are made only
 * through create. Each set method returns a new instance rather than changing this one. Equality
 * compares both numbers field by field, and GetHashCode computes its value from them once and
 * caches it in hash.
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
	public class MultiplePagesScope : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -784497856;

		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero
		/// here.
		/// </summary>
		private int hash;

		private readonly int beginAtPageNr;

		private readonly int endAtPageNr;

		private MultiplePagesScope(int beginAtPageNr, int endAtPageNr)
		{
			this.hash = 0;
			this.beginAtPageNr = beginAtPageNr;
			this.endAtPageNr = endAtPageNr;
		}

		/// <summary>
		/// Both ensure calls pass the constant true, so every int pair is accepted, including one
		/// where begin is greater than end.
		/// </summary>
		public static MultiplePagesScope create(int beginAtPageNr, int endAtPageNr)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new MultiplePagesScope(beginAtPageNr, endAtPageNr);
		}

		public virtual int getBeginAtPageNr()
		{
			return this.beginAtPageNr;
		}

		public virtual int getEndAtPageNr()
		{
			return this.endAtPageNr;
		}

		/// <summary>
		/// Returns a copy with only the begin page replaced and the end page kept; this instance
		/// stays as it was.
		/// </summary>
		public virtual MultiplePagesScope setBeginAtPageNr(int beginAtPageNr)
		{
			SchemaException.ensure(true);
			return new MultiplePagesScope(beginAtPageNr, this.endAtPageNr);
		}

		public virtual MultiplePagesScope setEndAtPageNr(int endAtPageNr)
		{
			SchemaException.ensure(true);
			return new MultiplePagesScope(this.beginAtPageNr, endAtPageNr);
		}

		public override bool Equals(object obj)
		{
			bool flag;
			if (obj is MultiplePagesScope && this.eq((MultiplePagesScope)obj))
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
		/// A null argument gives false and the same reference gives true; only then are the two
		/// page numbers compared.
		/// </summary>
		public virtual bool eq(MultiplePagesScope obj)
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
			if (MultiplePagesScope.eqBeginAtPageNr(this, obj) && MultiplePagesScope.eqEndAtPageNr(this, obj))
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			return flag;
		}

		private static bool eqBeginAtPageNr(MultiplePagesScope o1, MultiplePagesScope o2)
		{
			int num = o1.getBeginAtPageNr();
			int num1 = o2.getBeginAtPageNr();
			return num == num1;
		}

		private static bool eqEndAtPageNr(MultiplePagesScope o1, MultiplePagesScope o2)
		{
			int num = o1.getEndAtPageNr();
			int num1 = o2.getEndAtPageNr();
			return num == num1;
		}

		/// <summary>
		/// Produces text such as {beginAtPageNr=2, endAtPageNr=5}.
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
			string str2 = "beginAtPageNr=";
			string str3 = str2;
			if (str2 == null)
			{
				str3 = (string)null;
			}
			StringBuffer stringBuffer1 = stringBuffer.append(str3);
			stringBuffer1.append(this.getBeginAtPageNr());
			string str4 = ", ";
			string str5 = str4;
			if (str4 == null)
			{
				str5 = (string)null;
			}
			StringBuffer stringBuffer2 = stringBuffer1.append(str5);
			string str6 = "endAtPageNr=";
			string str7 = str6;
			if (str6 == null)
			{
				str7 = (string)null;
			}
			StringBuffer stringBuffer3 = stringBuffer2.append(str7);
			stringBuffer3.append(this.getEndAtPageNr());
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
		/// Computed lazily: the seed is XORed with beginAtPageNr plus one constant, then with
		/// endAtPageNr plus another, since addition binds tighter than XOR. A zero result is
		/// replaced by TYPE_HASH so the zero sentinel in hash keeps meaning not computed. Threads
		/// that race here compute the same value from the same readonly fields.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = -784497856;
				num = num ^ this.beginAtPageNr + 1555008319;
				num = num ^ this.endAtPageNr + 1762243953;
				this.hash = (num != 0 ? num : -784497856);
			}
			return this.hash;
		}
	}
}
