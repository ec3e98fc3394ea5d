/*
 * Wraps a single name string in a readonly field; instances compare equal when the names match and
 * hash from that name. The only ways to reach the private constructor are create and setName. Both
 * check that the name is not null with SchemaException.ensure, and setName hands back a new
 * instance instead of changing this one.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDAttributeNotDefinedError : ImmObject
	{
		private const int TYPE_HASH = 921209727;
		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, and GetHashCode fills it on
		/// the first call.
		/// </summary>
		private int hash;
		private readonly string name;
		
		private XSDAttributeNotDefinedError(string name)
		{
			this.hash = 0;
			this.name = name;
		}
		
		public static XSDAttributeNotDefinedError create(string name)
		{
			SchemaException.ensure((name != null));
			return new XSDAttributeNotDefinedError(name);
		}
		
		public virtual string getName()
		{
			return this.name;
		}
		
		public virtual XSDAttributeNotDefinedError setName(string name)
		{
			SchemaException.ensure((name != null));
			return new XSDAttributeNotDefinedError(name);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDAttributeNotDefinedError) && eq((XSDAttributeNotDefinedError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDAttributeNotDefinedError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj);
		}
		
		/// <summary>
		/// Copes with null on either side even though create and setName keep name non-null. Two
		/// nulls count as equal.
		/// </summary>
		private static bool eqName(XSDAttributeNotDefinedError o1, XSDAttributeNotDefinedError o2)
		{
			string s1 = o1.getName();
			string s2 = o2.getName();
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
				stringBuffer.append("name");
				stringBuffer.append('=');
				stringBuffer.append(getName());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (StringImpl.hashCode(this.name) + (int)-605825061);
				// A computed zero is replaced by TYPE_HASH so the cache does not look empty and
				// get recomputed on every call.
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
