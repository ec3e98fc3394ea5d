/*
 * Holds a single typeName string in a readonly field, with equality and hashing both based on it.
 * The private constructor is reached only through create and setTypeName, each of which checks the
 * value is non-null with SchemaException.ensure. setTypeName returns a new instance, and the old
 * one keeps its typeName.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;

namespace genrap.ui.appLogic.intf.types
{
	public class XSDTypeNotSupportedError : ImmObject
	{
		private const int TYPE_HASH = -104935830;
		/// <summary>
		/// Cache for the hash code. Zero marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly string typeName;
		
		private XSDTypeNotSupportedError(string typeName)
		{
			this.hash = 0;
			this.typeName = typeName;
		}
		
		public static XSDTypeNotSupportedError create(string typeName)
		{
			SchemaException.ensure((typeName != null));
			return new XSDTypeNotSupportedError(typeName);
		}
		
		public virtual string getTypeName()
		{
			return this.typeName;
		}
		
		public virtual XSDTypeNotSupportedError setTypeName(string typeName)
		{
			SchemaException.ensure((typeName != null));
			return new XSDTypeNotSupportedError(typeName);
		}
		
		public override bool Equals(object obj)
		{
			if (!((obj is XSDTypeNotSupportedError) && eq((XSDTypeNotSupportedError)obj)))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(XSDTypeNotSupportedError obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqTypeName(this, obj);
		}
		
		/// <summary>
		/// Treats two null names as equal and one null as unequal. Otherwise it compares with
		/// StringImpl.equals, although the constructor paths keep typeName non-null.
		/// </summary>
		private static bool eqTypeName(XSDTypeNotSupportedError o1, XSDTypeNotSupportedError o2)
		{
			string s1 = o1.getTypeName();
			string s2 = o2.getTypeName();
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
				stringBuffer.append("typeName");
				stringBuffer.append('=');
				// Output has the form {typeName=value}.
				stringBuffer.append(getTypeName());
			}
			stringBuffer.append('}');
			return stringBuffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = TYPE_HASH;
				// The hash is TYPE_HASH XOR (typeName's hash + 2119075381), computed once and then
				// served from the cache field.
				result ^= (StringImpl.hashCode(this.typeName) + (int)2119075381);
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
