/*
 * Stores an immutable ordered list of strings in an ObjectArray, with the same operations and
 * behaviour as Names. Each change builds a new Values around the array returned by the ObjectArray
 * method. Equality and hashing are taken from that array.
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

	
	public class Values : ImmObject {

		public static readonly Values EMPTY = new Values();
		private readonly ObjectArray arr;

		Values(ObjectArray arr) {
			this.arr = arr;
		}

		public Values() : this(ObjectArray.ZERO) {
		}

	
		
		public virtual bool eq(Values obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj) {
			return obj is Values && eq((Values) obj);
		}

		
		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// add, put and insert refuse null strings; remove and move take positions only.
		/// </summary>
		public virtual Values add(System.String elem) {
			SchemaException.ensure(elem != null);
			return new Values(arr.add(elem));
		}

		
		public virtual Values put(int i, System.String elem) {
			SchemaException.ensure(elem != null);
			return new Values(arr.put(i, elem));
		}

		public virtual Values insert(int pos, System.String elem) {
			SchemaException.ensure(elem != null);
			return new Values(arr.insert(pos, elem));
		}

		
		public virtual Values remove(int index) {
			return new Values(arr.remove(index));
		}

		public virtual Values move(int oldpos, int newpos) {
			return new Values(arr.move(oldpos, newpos));
		}

		
		/// <summary>
		/// Appends obj's strings after this list's, in their original order, so [x] concat [y]
		/// gives [x, y]. If obj is empty, this instance is returned.
		/// </summary>
		public virtual Values concat(Values obj) {
			Values result = this;
			for (int ix = 0; ix < obj.size(); ix++) {
				result = result.add(obj.get(ix));
			}
			return result;
		}

		
		/// <summary>
		/// Casts the element back to a string; out-of-range handling is left to ObjectArray.get.
		/// </summary>
		public virtual System.String get(int ix) {
			return (System.String) arr.get(ix);
		}


		
		public virtual int find(System.String elem) {
			return arr.find(elem);
		}


		/// <summary>
		/// A list holding 1 and 2 prints as [1, 2], with no quotes and no trailing separator.
		/// </summary>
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
	
		public override int GetHashCode() {
			return arr.GetHashCode();
		}


		/// <summary>
		/// Calls ObjectImpl.clone on this before returning the base class's shallow copy.
		/// </summary>
		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
