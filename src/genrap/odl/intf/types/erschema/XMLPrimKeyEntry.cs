/*
 * Immutable pairing of an element name with the XMLPrimKeys value that holds its key. create and
 * the setters reject null for either part and return fresh instances, and each setter copies the
 * part it does not replace. Equality checks the name first and compares the keys only when the
 * names match. The hash code is built from both parts on first use and then cached.
 */
using System;
using System.Xml.Serialization;
using com.ms.vjsharp.cor;
using com.ms.vjsharp;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using java.io;

namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLPrimKeyEntry : schema.runtime.datatypes.ImmObject {

		private void InitBlock() {
			hash = 0;
		}
		private static readonly int TYPE_HASH = -890369104;
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;

		private readonly System.String elemName;
		private readonly XMLPrimKeys key;

		/// <summary>
		/// Performs no checks; create and the setters run ensure before calling it.
		/// </summary>
		private  XMLPrimKeyEntry(
			System.String elemName,
			XMLPrimKeys key){
			InitBlock();
			this.elemName = elemName;
			this.key = key;
		}

		public static XMLPrimKeyEntry create(
			System.String elemName,
			XMLPrimKeys key){
			schema.runtime.err.SchemaException.ensure(elemName != null);
			schema.runtime.err.SchemaException.ensure(key != null);
			return new XMLPrimKeyEntry(elemName, key) ;
		}

		virtual public System.String getElemName(){
			return elemName;	}

		virtual public XMLPrimKeys getKey(){
			return key;	}

		virtual public XMLPrimKeyEntry setElemName(System.String elemName){
			schema.runtime.err.SchemaException.ensure(elemName != null);
			return new XMLPrimKeyEntry(elemName, key) ;
		}	

		/// <summary>
		/// Returns a copy holding the new key and the old element name; a null key fails ensure.
		/// </summary>
		virtual public XMLPrimKeyEntry setKey(XMLPrimKeys key){
			schema.runtime.err.SchemaException.ensure(key != null);
			return new XMLPrimKeyEntry(elemName, key) ;
		}	

		public  override System.Boolean Equals(System.Object obj){
			return obj is XMLPrimKeyEntry && eq((XMLPrimKeyEntry)obj);
		}
		virtual public bool eq(XMLPrimKeyEntry obj){
			if (obj == null)	return false;
			if (this == obj)	return true;
			return eqElemName(this, obj) && eqKey(this, obj);
		}
		static bool eqElemName(XMLPrimKeyEntry o1, XMLPrimKeyEntry o2){
			System.String attrVal1 = o1.getElemName();
			System.String attrVal2 = o2.getElemName();
			// Compares the names with StringImpl.equals, and treats two nulls as equal and a
			// single null as unequal.
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && com.ms.vjsharp.lang.StringImpl.equals(attrVal1, attrVal2);
		}
		static bool eqKey(XMLPrimKeyEntry o1, XMLPrimKeyEntry o2){
			XMLPrimKeys attrVal1 = o1.getKey();
			XMLPrimKeys attrVal2 = o2.getKey();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		public  override System.String ToString(){
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
			sb.append("elemName=");
			sb.append(getElemName());
			sb.append(", ");
			sb.append("key=");
			sb.append(getKey());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode(){
			// Computes only while the marker is zero; a result of 0 is replaced by TYPE_HASH so it
			// stays cached.
			if (hash == 0){
				int hc = TYPE_HASH;

				// Distinct offsets for the two parts keep an equal name hash and key hash from
				// XORing each other away.
				hc ^= com.ms.vjsharp.lang.StringImpl.hashCode(elemName) + -1508421622;
				hc ^= key.GetHashCode() + 1227380495;
			
				hash = hc != 0 ? hc : TYPE_HASH;	
			}	
			return hash;
		}
		virtual public System.Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}	
	}
}
