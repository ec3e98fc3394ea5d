/*
 * Pairs an expected string with a found string, both fixed at construction and both required to be
 * non-null by create and by each setter. Equality needs both fields to match. The hash folds both
 * fields into TYPE_HASH and is cached in a mutable field. Each setter returns a new instance that
 * replaces one field and copies the other from the receiver.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDRootError : ImmObject
	{
		private const int TYPE_HASH = 286168989;
		/// <summary>
		/// Lazily computed hash. Zero means it is not computed yet.
		/// </summary>
		private int hash;
		private readonly string expected;
		private readonly string found;
		
		private XSDRootError(string expected, string found)
		{
			this.hash = 0;
			this.expected = expected;
			this.found = found;
		}
		
		public static XSDRootError create(string expected, string found)
		{
			SchemaException.ensure((expected != null));
			SchemaException.ensure((found != null));
			return new XSDRootError(expected, found);
		}
		
		public virtual string getExpected()
		{
			return this.expected;
		}
		
		public virtual string getFound()
		{
			return this.found;
		}
		
		public virtual XSDRootError setExpected(string expected)
		{
			SchemaException.ensure((expected != null));
			// Here expected is the parameter while found is this instance's field, so only
			// expected changes in the copy.
			return new XSDRootError(expected, found);
		}
		
		public virtual XSDRootError setFound(string found)
		{
			SchemaException.ensure((found != null));
			// Mirror of setExpected: found comes from the parameter and expected from the field.
			return new XSDRootError(expected, found);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDRootError) && eq((XSDRootError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDRootError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields must match. eqExpected runs first, and eqFound is skipped once it fails.
			if ((!(eqExpected(this, obj)) || !(eqFound(this, obj))))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqExpected(XSDRootError o1, XSDRootError o2)
		{
			string s1 = o1.getExpected();
			string s2 = o2.getExpected();
			if (s1 == null)
			{
				if (!(s2 == null))
				{
					return false;
				}
			}
			else if ((s2 == null) || !StringImpl.equals(s1, s2))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqFound(XSDRootError o1, XSDRootError o2)
		{
			string s1 = o1.getFound();
			string s2 = o2.getFound();
			if (s1 == null)
			{
				if (!(s2 == null))
				{
					return false;
				}
			}
			else if ((s2 == null) || !StringImpl.equals(s1, s2))
			{
				return false;
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append('{');
			{
				stringBuffer.append("expected");
				stringBuffer.append('=');
				stringBuffer.append(getExpected());
				// The separator sits only between the two fields, giving {expected=a, found=b}.
				stringBuffer.append(", ");
			}
			{
				stringBuffer.append("found");
				stringBuffer.append('=');
				stringBuffer.append(getFound());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (StringImpl.hashCode(this.expected) + (int)859864072);
				// Each field gets its own added constant. If expected and found hold the same
				// string, their two terms still differ and do not cancel under XOR, which would
				// happen if both used the same constant.
				result ^= (StringImpl.hashCode(this.found) + (int)-1607670734);
				// A zero result is stored as TYPE_HASH so the cache never looks unfilled after
				// computing.
				this.hash = ((result != 0) ? result : TYPE_HASH);
			}
			return this.hash;
		}
		
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
