/*
 * Stores one elem string and treats two instances as equal when those strings are equal, hashing
 * from the same string. create and setElem both guard against null via SchemaException.ensure and
 * are the only callers of the private constructor. setElem therefore returns a separate instance,
 * leaving the current one as it was.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDInvalidChildrenError : ImmObject
	{
		private const int TYPE_HASH = -956797733;
		/// <summary>
		/// Cache for GetHashCode. A value of zero means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly string elem;
		
		private XSDInvalidChildrenError(string elem)
		{
			this.hash = 0;
			this.elem = elem;
		}
		
		public static XSDInvalidChildrenError create(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDInvalidChildrenError(elem);
		}
		
		public virtual string getElem()
		{
			return this.elem;
		}
		
		public virtual XSDInvalidChildrenError setElem(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDInvalidChildrenError(elem);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDInvalidChildrenError) && eq((XSDInvalidChildrenError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDInvalidChildrenError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqElem(this, obj);
		}
		
		/// <summary>
		/// A null elem is tolerated on both sides and two nulls match, though neither create nor
		/// setElem lets a null through.
		/// </summary>
		private static bool eqElem(XSDInvalidChildrenError o1, XSDInvalidChildrenError o2)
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
				// Output looks like {elem=value}, with the single field between braces.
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
				// The per-field constant matches the other elem-based errors, so only TYPE_HASH
				// differs between their hashes for the same string.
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
