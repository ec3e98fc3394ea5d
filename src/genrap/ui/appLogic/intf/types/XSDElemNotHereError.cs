/*
 * Carries a single elem string, fixed at construction. Instances are equal when their elem strings
 * are equal, and the hash is computed from it. create and setElem are the only paths to the
 * private constructor, and both reject null through SchemaException.ensure; setElem therefore
 * produces a new object and never alters this one.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDElemNotHereError : ImmObject
	{
		private const int TYPE_HASH = -1062100387;
		/// <summary>
		/// Holds the cached hash, where zero stands for "not computed yet".
		/// </summary>
		private int hash;
		private readonly string elem;
		
		private XSDElemNotHereError(string elem)
		{
			this.hash = 0;
			this.elem = elem;
		}
		
		public static XSDElemNotHereError create(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDElemNotHereError(elem);
		}
		
		public virtual string getElem()
		{
			return this.elem;
		}
		
		public virtual XSDElemNotHereError setElem(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDElemNotHereError(elem);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDElemNotHereError) && eq((XSDElemNotHereError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDElemNotHereError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Reference equality short-circuits here before the string comparison runs.
			return eqElem(this, obj);
		}
		
		private static bool eqElem(XSDElemNotHereError o1, XSDElemNotHereError o2)
		{
			string s1 = o1.getElem();
			string s2 = o2.getElem();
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
				stringBuffer.append("elem");
				stringBuffer.append('=');
				stringBuffer.append(getElem());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// Worked case: the hash is TYPE_HASH XOR (hash of elem + -606082849). If that XOR
				// happens to give zero, TYPE_HASH is cached instead, so the field stays non-zero
				// after the first call.
				result ^= (StringImpl.hashCode(this.elem) + (int)-606082849);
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
