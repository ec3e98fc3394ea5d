/*
 * Keeps an immutable ordered list of StyleTagDef entries in an ObjectArray. Every editing method
 * returns a new StyleTagDefs wrapping the array produced by the matching ObjectArray call, so the
 * receiver's own field is never reassigned. EMPTY and the public constructor both start from
 * ObjectArray.ZERO. Equality and hashing are whatever the wrapped array provides.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using genrap.geom.converter.html.types;
using com.ms.vjsharp;
using java.lang;

namespace genrap.geom.converter.html.types {

	public class StyleTagDefs : ImmObject {

		public static readonly StyleTagDefs EMPTY = new StyleTagDefs();
		private readonly ObjectArray arr;

		StyleTagDefs(ObjectArray arr) {
			this.arr = arr;
		}

		public StyleTagDefs()
			: this(ObjectArray.ZERO) {
		}


			
		public virtual bool eq(StyleTagDefs obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj) {
			return obj is StyleTagDefs && eq((StyleTagDefs) obj);
		}

		
		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// add, put and insert reject null definitions; the other methods do not check elements.
		/// </summary>
		public virtual StyleTagDefs add(StyleTagDef elem) {
			SchemaException.ensure(elem != null);
			return new StyleTagDefs(arr.add(elem));
		}

		
		public virtual StyleTagDefs put(int i, StyleTagDef elem) {
			SchemaException.ensure(elem != null);
			return new StyleTagDefs(arr.put(i, elem));
		}

		public virtual StyleTagDefs insert(int pos, StyleTagDef elem) {
			SchemaException.ensure(elem != null);
			return new StyleTagDefs(arr.insert(pos, elem));
		}

		
		public virtual StyleTagDefs remove(int index) {
			return new StyleTagDefs(arr.remove(index));
		}

		public virtual StyleTagDefs move(int oldpos, int newpos) {
			return new StyleTagDefs(arr.move(oldpos, newpos));
		}

		
		/// <summary>
		/// Adds obj's definitions after this list's, in their order. With three here and two in obj
		/// the result has five, and an empty obj returns this instance.
		/// </summary>
		public virtual StyleTagDefs concat(StyleTagDefs obj) {
			StyleTagDefs result = this;
			for (int ix = 0; ix < obj.size(); ix++) {
				result = result.add(obj.get(ix));
			}
			return result;
		}

		
		public virtual StyleTagDef get(int ix) {
			return (StyleTagDef) arr.get(ix);
		}


		
		/// <summary>
		/// Delegates to ObjectArray.find, so the match test and the not-found result are decided by
		/// the array; StyleTagDef.Equals compares by content.
		/// </summary>
		public virtual int find(StyleTagDef elem) {
			return arr.find(elem);
		}


		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int ix = 0; ix < size(); ix++) {
				buf.Append(get(ix));
				if (ix < size() - 1) {
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
	
		/// <summary>
		/// Delegates to the array, as eq does, so hashing and equality rest on the same basis.
		/// </summary>
		public override int GetHashCode() {
			return arr.GetHashCode();
		}


		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
