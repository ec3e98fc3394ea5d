/*
 * Wraps a single element-name string as a value object; ElemsWithPropertyDict files each instance
 * under that name. The private constructor is reached only through create and setElemName, and
 * both check the name with SchemaException.ensure. setElemName builds a fresh object and leaves
 * the receiver unchanged. Equals, eq and GetHashCode all depend on the name only.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.melvoro.impl.types
{
	/// <summary>Rekord.</summary>
	
	public class ElemWithProperty:ImmObject
	{
		private const int TYPE_HASH = -1005252086;
		/// <summary>
		/// Lazily filled hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String elemName;
		
		private ElemWithProperty(System.String elemName):base()
		{
			this.hash = 0;
			this.elemName = elemName;
		}
		public static ElemWithProperty create(System.String elemName)
		{
            SchemaException.ensure(elemName != null);
			return new ElemWithProperty(elemName);
		}
		public virtual System.String getElemName()
		{
			return this.elemName;
		}
		public virtual ElemWithProperty setElemName(System.String elemName)
		{
            SchemaException.ensure(elemName != null);
			// Returns a separate instance, and this object keeps its current name.
			return new ElemWithProperty(elemName);
		}

		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is ElemWithProperty) && this.eq((ElemWithProperty) obj);
		}
		
		public virtual System.Boolean eq(ElemWithProperty obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return ElemWithProperty.eqElemName(this, obj);
		}
		
		private static System.Boolean eqElemName(ElemWithProperty o1, ElemWithProperty o2)
		{
			System.String v1 = o1.getElemName();
			System.String v2 = o2.getElemName();
			// A null on both sides is equal and a null on one side is not. Two non-null names go
			// to StringImpl.equals.
			return v1 == null?v2 == null:(v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		
		public  override System.String ToString()
		{

			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("elemName");
			buf.append("=");
			buf.append(this.getElemName());
			buf.append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = ElemWithProperty.TYPE_HASH;
				// TYPE_HASH is XORed with the name's hash plus a fixed offset. A zero outcome is
				// replaced by TYPE_HASH, so the hash == 0 test runs the computation only once.
				v ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.elemName) + - 1508421622;
				this.hash = v != 0?v:ElemWithProperty.TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The ObjectImpl.clone call comes before base.MemberwiseClone, so any exception it
			// raises stops the copy.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
