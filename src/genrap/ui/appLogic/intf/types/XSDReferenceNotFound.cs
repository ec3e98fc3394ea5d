/*
 * Represents a single name string that cannot be reassigned after construction. Equality is by
 * that name, and the hash is taken from it and cached. Both create and setName check that the name
 * is non-null through SchemaException.ensure before calling the private constructor, and setName
 * yields a new instance instead of modifying this one.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDReferenceNotFound : ImmObject
	{
		private const int TYPE_HASH = -720592079;
		/// <summary>
		/// Hash cache. It starts at zero and GetHashCode sets it on the first call.
		/// </summary>
		private int hash;
		private readonly string name;
		
		private XSDReferenceNotFound(string name)
		{
			this.hash = 0;
			this.name = name;
		}
		
		public static XSDReferenceNotFound create(string name)
		{
			SchemaException.ensure((name != null));
			return new XSDReferenceNotFound(name);
		}
		
		public virtual string getName()
		{
			return this.name;
		}
		
		public virtual XSDReferenceNotFound setName(string name)
		{
			SchemaException.ensure((name != null));
			return new XSDReferenceNotFound(name);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDReferenceNotFound) && eq((XSDReferenceNotFound)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDReferenceNotFound obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Same-reference and null checks have already run, so only the names decide the result
			// from here.
			return eqName(this, obj);
		}
		
		private static bool eqName(XSDReferenceNotFound o1, XSDReferenceNotFound o2)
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
				// The name's hash plus a fixed constant is XORed into TYPE_HASH. A zero outcome is
				// swapped for TYPE_HASH so that zero can keep meaning "not yet computed".
				result ^= (StringImpl.hashCode(this.name) + (int)-605825061);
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
