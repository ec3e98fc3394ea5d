/*
 * Holds an immutable bundle of three entity collections: an array, a dictionary of entity names
 * and an array dictionary, none of which may be null. Instances come only from create or from the
 * set methods. Each of these checks its argument and builds a fresh object, so a change never
 * touches an existing instance. Equality compares the three parts one after another and stops at
 * the first difference. The hash is computed on first request and then cached.
 */
using System;

using ocean.common;

using schema.runtime.err;

using schema.runtime.datatypes;

using schema.runtime.@internal.datatypes;

using schema.runtime;

namespace genrap.ufn.intf.types  {
	public class UFEntityCol:ImmObject {
		
		/// <summary>
		/// Seed for the hash. It also replaces a computed hash of zero, so that a stored zero in
		/// hash keeps meaning the hash has not been computed yet.
		/// </summary>
		const int TYPE_HASH = -2024677620;
		int hash;
		
		readonly UFEntityArray arr;
		readonly UFEntityDict byEnt;
		readonly UFEntityArrayDict byName;
		
		/// <summary>
		/// Performs no checks of its own; callers reach it through create or a setter, which reject
		/// null parts first.
		/// </summary>
		UFEntityCol(UFEntityArray arr, UFEntityDict byEnt, UFEntityArrayDict byName) {
			this.hash=0;
			this.arr=arr;
			this.byEnt=byEnt;
			this.byName=byName;
		}
		
		public static UFEntityCol create(UFEntityArray arr, UFEntityDict byEnt, UFEntityArrayDict byName) {
			SchemaException.ensure(arr != null);
			SchemaException.ensure(byEnt != null);
			SchemaException.ensure(byName != null);
			return new UFEntityCol(arr, byEnt, byName);
		}

		public virtual UFEntityArray getArr() {
			return arr;
		}

		public virtual UFEntityDict getByEnt() {
			return byEnt;
		}

		public virtual UFEntityArrayDict getByName() {
			return byName;
		}

		/// <summary>
		/// The other two parts are carried over by reference into the new instance, and the new
		/// object starts with an empty hash cache.
		/// </summary>
		public virtual UFEntityCol setArr(UFEntityArray arr) {
			SchemaException.ensure(arr != null);
			return new UFEntityCol(arr, byEnt, byName);
		}

		public virtual UFEntityCol setByEnt(UFEntityDict byEnt) {
			SchemaException.ensure(byEnt != null);
			return new UFEntityCol(arr, byEnt, byName);
		}

		public virtual UFEntityCol setByName(UFEntityArrayDict byName) {
			SchemaException.ensure(byName != null);
			return new UFEntityCol(arr, byEnt, byName);
		}
		
		public override bool Equals(Object obj) { 
			return (obj is UFEntityCol) && this.eq((UFEntityCol)obj); }
		
		public virtual bool eq(UFEntityCol obj) {
			if (obj == null) return false;
			if ((Object)this == (Object)obj) return true;
			return
				eqArr(this, obj) &&
				eqByEnt(this, obj) &&
				eqByName(this, obj) &&
			
				true;
		}
		
		// #region equality functions
		
		static bool eqArr(UFEntityCol o1, UFEntityCol o2) {
			UFEntityArray v1 = o1.getArr();
			UFEntityArray v2 = o2.getArr();
			
			return (v1==null ? v2==null : v2!=null && v1.eq(v2));
		}
		
		static bool eqByEnt(UFEntityCol o1, UFEntityCol o2) {
			UFEntityDict v1 = o1.getByEnt();
			UFEntityDict v2 = o2.getByEnt();
			
			return (v1==null ? v2==null : v2!=null && v1.eq(v2));
		}
		
		static bool eqByName(UFEntityCol o1, UFEntityCol o2) {
			UFEntityArrayDict v1 = o1.getByName();
			UFEntityArrayDict v2 = o2.getByName();
			
			return (v1==null ? v2==null : v2!=null && v1.eq(v2));
		}
		
		// #endregion
		
		public override String ToString() {
			var buf = new System.Text.StringBuilder();
			
			buf.Append("{");
			
			buf.Append("arr=");
			buf.Append(getArr());
			buf.Append(", ");
			buf.Append("byEnt=");
			buf.Append(getByEnt());
			buf.Append(", ");
			buf.Append("byName=");
			buf.Append(getByName());
			
			buf.Append("}");
			
			return buf.ToString();
		}
		
		public override int GetHashCode() {
			if (hash == 0) {
				var h = TYPE_HASH;
				
				// Because + binds tighter than ^, each part's hash is offset by its own constant
				// before being folded in: h ^ (arr hash + 1227371281).
				h = h ^ arr.GetHashCode() + 1227371281;
				h = h ^ byEnt.GetHashCode() + -1611113020;
				h = h ^ byName.GetHashCode() + 1595359442;
				
				hash = h == 0 ? TYPE_HASH : h;
			}
			
			return hash;
		}
		

		public virtual Object MemberwiseClone() /* throws CloneNotSupportedException */ {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
