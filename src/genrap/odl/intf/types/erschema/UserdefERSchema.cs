/*
 * Immutable record bundling an ERSchema, a UserDefRels list and an EntsWithoutPK value. create and
 * every setter require non-null parts via SchemaException.ensure, and each setter returns a new
 * instance that copies the other two parts. Two records are equal when all three parts match by
 * their own eq methods, checked in the order er, uf, entsWithoutPK. The hash code combines the
 * three part hashes once and caches the result.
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
	public class UserdefERSchema : schema.runtime.datatypes.ImmObject {

		private void InitBlock() {
			hash = 0;
		}
		private static readonly int TYPE_HASH = -174918936;
		/// <summary>
		/// Zero marks the hash as not yet computed.
		/// </summary>
		private int hash;

		private readonly ERSchema er;
		private readonly UserDefRels uf;
		private readonly EntsWithoutPK entsWithoutPK;

		/// <summary>
		/// Stores the parts unchecked; create and the setters do the null checks first.
		/// </summary>
		private  UserdefERSchema(
			ERSchema er,
			UserDefRels uf,
			EntsWithoutPK entsWithoutPK){
			InitBlock();
			this.er = er;
			this.uf = uf;
			this.entsWithoutPK = entsWithoutPK;
		}

		public static UserdefERSchema create(
			ERSchema er,
			UserDefRels uf,
			EntsWithoutPK entsWithoutPK){
			schema.runtime.err.SchemaException.ensure(er != null);
			schema.runtime.err.SchemaException.ensure(uf != null);
			schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
			return new UserdefERSchema(er, uf, entsWithoutPK) ;
		}

		virtual public ERSchema getEr(){
			return er;	}

		virtual public UserDefRels getUf(){
			return uf;	}

		virtual public EntsWithoutPK getEntsWithoutPK(){
			return entsWithoutPK;	}

		/// <summary>
		/// Returns a copy with the new ERSchema and the existing uf and entsWithoutPK.
		/// </summary>
		virtual public UserdefERSchema setEr(ERSchema er){
			schema.runtime.err.SchemaException.ensure(er != null);
			return new UserdefERSchema(er, uf, entsWithoutPK) ;
		}	

		virtual public UserdefERSchema setUf(UserDefRels uf){
			schema.runtime.err.SchemaException.ensure(uf != null);
			return new UserdefERSchema(er, uf, entsWithoutPK) ;
		}	

		virtual public UserdefERSchema setEntsWithoutPK(EntsWithoutPK entsWithoutPK){
			schema.runtime.err.SchemaException.ensure(entsWithoutPK != null);
			return new UserdefERSchema(er, uf, entsWithoutPK) ;
		}	

		public  override System.Boolean Equals(System.Object obj){
			return obj is UserdefERSchema && eq((UserdefERSchema)obj);
		}
		virtual public bool eq(UserdefERSchema obj){
			if (obj == null)	return false;
			if (this == obj)	return true;
			// Short-circuits, so later parts are not compared once an earlier one differs.
			return eqEr(this, obj) && eqUf(this, obj) && eqEntsWithoutPK(this, obj);
		}
		static bool eqEr(UserdefERSchema o1, UserdefERSchema o2){
			ERSchema attrVal1 = o1.getEr();
			ERSchema attrVal2 = o2.getEr();
			// Treats two nulls as equal and a single null as unequal, so a missing part does not
			// cause a throw here.
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		static bool eqUf(UserdefERSchema o1, UserdefERSchema o2){
			UserDefRels attrVal1 = o1.getUf();
			UserDefRels attrVal2 = o2.getUf();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		static bool eqEntsWithoutPK(UserdefERSchema o1, UserdefERSchema o2){
			EntsWithoutPK attrVal1 = o1.getEntsWithoutPK();
			EntsWithoutPK attrVal2 = o2.getEntsWithoutPK();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		public  override System.String ToString(){
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
			sb.append("er=");
			sb.append(getEr());
			sb.append(", ");
			sb.append("uf=");
			sb.append(getUf());
			sb.append(", ");
			sb.append("entsWithoutPK=");
			sb.append(getEntsWithoutPK());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode(){
			// Computes only while the marker is zero; a result of 0 is stored as TYPE_HASH so the
			// work is not repeated.
			if (hash == 0){
				int hc = TYPE_HASH;

				// Each part's hash is shifted by its own constant before the XOR, so two parts
				// with the same hash do not cancel each other out.
				hc ^= er.GetHashCode() + -1345880579;
				hc ^= uf.GetHashCode() + -1345880095;
				hc ^= entsWithoutPK.GetHashCode() + -1698945685;
			
				hash = hc != 0 ? hc : TYPE_HASH;	
			}	
			return hash;
		}
		virtual public System.Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}	
	}
}
