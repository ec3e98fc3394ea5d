/*
 * Holds one elem string in a readonly field. Equality compares that string, and GetHashCode
 * derives from it and caches the result. Construction goes only through create and setElem, each
 * of which checks for non-null with SchemaException.ensure. A setter call returns a new instance,
 * so existing references keep their old value.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDNotSupportedElemError : ImmObject
	{
		private const int TYPE_HASH = -1391325771;
		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly string elem;
		
		private XSDNotSupportedElemError(string elem)
		{
			this.hash = 0;
			this.elem = elem;
		}
		
		public static XSDNotSupportedElemError create(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDNotSupportedElemError(elem);
		}
		
		public virtual string getElem()
		{
			return this.elem;
		}
		
		public virtual XSDNotSupportedElemError setElem(string elem)
		{
			SchemaException.ensure((elem != null));
			return new XSDNotSupportedElemError(elem);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDNotSupportedElemError) && eq((XSDNotSupportedElemError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDNotSupportedElemError obj)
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
		/// Compares the elem strings via StringImpl.equals. The null handling covers a case that
		/// create and setElem already rule out.
		/// </summary>
		private static bool eqElem(XSDNotSupportedElemError o1, XSDNotSupportedElemError o2)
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
				// The result is TYPE_HASH XOR (hash of elem + -606082849). Because that inner term
				// is shared with the other elem-based types, the differing TYPE_HASH keeps their
				// hashes apart for the same string.
				result ^= (StringImpl.hashCode(this.elem) + (int)-606082849);
				// Substituting TYPE_HASH for a zero result keeps the zero marker meaning "not yet
				// computed".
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
