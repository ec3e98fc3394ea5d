/*
 * Immutable value pairing an entity name string with a UnionRelatedCols value. Instances come only
 * from create, which rejects a null for either part through SchemaException.ensure, and the
 * setters build a fresh instance instead of changing this one. Equality compares both parts, and
 * the hash code is computed on first request and then cached in a field.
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
	public class UnionRelatedEnt : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Resets the cached hash to its not-yet-computed marker; the constructor calls it before
		/// storing the parts.
		/// </summary>
		private void InitBlock() {
			hash = 0;
		}
		private static readonly int TYPE_HASH = 1872852175;
		/// <summary>
		/// Zero means no hash has been computed yet; GetHashCode fills it in lazily.
		/// </summary>
		private int hash;

		private readonly System.String entName;
		private readonly UnionRelatedCols cols;

		/// <summary>
		/// Performs no null checks; create and the setters run them before calling here.
		/// </summary>
		private  UnionRelatedEnt(
			System.String entName,
			UnionRelatedCols cols){
			InitBlock();
			this.entName = entName;
			this.cols = cols;
		}

		public static UnionRelatedEnt create(
			System.String entName,
			UnionRelatedCols cols){
			schema.runtime.err.SchemaException.ensure(entName != null);
			schema.runtime.err.SchemaException.ensure(cols != null);
			return new UnionRelatedEnt(entName, cols) ;
		}

		virtual public System.String getEntName(){
			return entName;	}

		virtual public UnionRelatedCols getCols(){
			return cols;	}

		/// <summary>
		/// Returns a copy with the new name and the same cols; the receiver keeps its old name.
		/// </summary>
		virtual public UnionRelatedEnt setEntName(System.String entName){
			schema.runtime.err.SchemaException.ensure(entName != null);
			return new UnionRelatedEnt(entName, cols) ;
		}	

		virtual public UnionRelatedEnt setCols(UnionRelatedCols cols){
			schema.runtime.err.SchemaException.ensure(cols != null);
			return new UnionRelatedEnt(entName, cols) ;
		}	

		public  override System.Boolean Equals(System.Object obj){
			return obj is UnionRelatedEnt && eq((UnionRelatedEnt)obj);
		}
		virtual public bool eq(UnionRelatedEnt obj){
			if (obj == null)	return false;
			if (this == obj)	return true;
			// Both parts must match; cols is only compared when the names already agree.
			return eqEntName(this, obj) && eqCols(this, obj);
		}
		static bool eqEntName(UnionRelatedEnt o1, UnionRelatedEnt o2){
			System.String attrVal1 = o1.getEntName();
			System.String attrVal2 = o2.getEntName();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && com.ms.vjsharp.lang.StringImpl.equals(attrVal1, attrVal2);
		}
		static bool eqCols(UnionRelatedEnt o1, UnionRelatedEnt o2){
			UnionRelatedCols attrVal1 = o1.getCols();
			UnionRelatedCols attrVal2 = o2.getCols();
			return attrVal1 == null ? attrVal2 == null : attrVal2 != null && attrVal1.eq(attrVal2);
		}
		public  override System.String ToString(){
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
			sb.append("entName=");
			sb.append(getEntName());
			sb.append(", ");
			sb.append("cols=");
			sb.append(getCols());
			sb.append("}");
			return sb.ToString();
		}
		public override int GetHashCode(){
			// A computed value of 0 is stored as TYPE_HASH instead, so the zero marker is never
			// cached and later calls skip the recomputation.
			if (hash == 0){
				int hc = TYPE_HASH;

				hc ^= com.ms.vjsharp.lang.StringImpl.hashCode(entName) + 298642118;
				hc ^= cols.GetHashCode() + -606139325;
			
				hash = hc != 0 ? hc : TYPE_HASH;	
			}	
			return hash;
		}
		virtual public System.Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}	
	}
}
