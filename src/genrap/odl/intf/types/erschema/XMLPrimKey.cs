/*
 * Tagged union naming a primary key either as an XML attribute (variant 0) or as an XML element
 * (variant 1), each carrying a string. createAttr and createElem are the only factories, and the
 * constructor rejects a null value. The is-methods test the tag, and the as-methods return the
 * string only after ensure has confirmed the matching tag. ToString, equality and hashing all
 * combine the tag with the string.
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
	public class XMLPrimKey : schema.runtime.datatypes.ImmObject {

		private void InitBlock() {
			hash = 0;
		}
		private static readonly int TYPE_HASH = -1188894238;
		private int hash;

		/// <summary>
		/// Set to 0 by createAttr and 1 by createElem.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private  XMLPrimKey(
			int variant,
			System.Object value){
			InitBlock();
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static XMLPrimKey createAttr(System.String value){
			return new XMLPrimKey(0, value) ;
		}

		public static XMLPrimKey createElem(System.String value){
			return new XMLPrimKey(1, value) ;
		}

		virtual public bool isAttr(){
			return variant == 0;	}

		/// <summary>
		/// Calling this on an elem key fails the ensure check instead of returning the string.
		/// </summary>
		virtual public System.String asAttr(){
			schema.runtime.err.SchemaException.ensure(isAttr());
			try {
				return ((System.String) value);
			} catch (System.InvalidCastException) {
				throw new System.InvalidCastException();
			}
		}

		virtual public bool isElem(){
			return variant == 1;	}

		virtual public System.String asElem(){
			schema.runtime.err.SchemaException.ensure(isElem());
			try {
				return ((System.String) value);
			} catch (System.InvalidCastException) {
				throw new System.InvalidCastException();
			}
		}

		/// <summary>
		/// Does nothing for the two known variants and throws the error built by Err.errM for any
		/// other tag.
		/// </summary>
		virtual public void match(){
			if (isAttr()){
			}else if (isElem()) {
			}else throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Like match, but also reads the value through the matching as-method, which runs its own
		/// tag check.
		/// </summary>
		virtual public void matchUnpack(){
			if (isAttr())
				this.asAttr();
			else if (isElem())
				this.asElem();
			else throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// A key created by createAttr("id") prints as attr(id), and one created by
		/// createElem("id") prints as elem(id).
		/// </summary>
		public  override System.String ToString(){
			if (isAttr()){
				return new StringBuffer().append("attr(").append(this.asAttr()).append(")").ToString();
			}else if (isElem()) {
				return new StringBuffer().append("elem(").append(this.asElem()).append(")").ToString();
			}else throw schema.runtime.err.SchemaException.err();
		}

		virtual public bool eq(XMLPrimKey obj){
			if (obj == null)	return false;
			if (this == obj)	
				return true;
			// The tag and the string must both agree, so attr(x) and elem(x) are not equal.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
		}
		public  override System.Boolean Equals(System.Object obj){
			return obj is XMLPrimKey && eq((XMLPrimKey)obj);
		}
		public override int GetHashCode(){
			if (hash == 0){
				// Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
				// gives 1*(1-79)+1601 = 1523, so the two variants start apart before the string
				// hash is XORed in.
				int hc = variant * (variant - 79) + 1601;
				if (value != null){
				    System.Object TEMP0 = value;
				    hc ^= TEMP0 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)TEMP0) : com.ms.vjsharp.lang.ObjectImpl.hashCode(TEMP0);
				}else
					hc ^= TYPE_HASH;
				// A zero result is cached as TYPE_HASH so the lazy check does not recompute it on
				// each call.
				hash = hc != 0 ? hc : TYPE_HASH;	
			}	
			return hash;
		}
		virtual public System.Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}	
	}
}
