/*
 * Holds an immutable ordered list of StoreNode values on top of an ObjectArray; each editing
 * method wraps the array returned by the matching ObjectArray call in a new StoreNodes and leaves
 * this one unchanged.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.fileFormat {

	public class StoreNodes : schema.runtime.datatypes.ImmObject{
		/// <summary>
		/// Shared empty list, built over ObjectArray.ZERO like the public constructor.
		/// </summary>
		public static readonly StoreNodes EMPTY = new StoreNodes();

		private readonly ObjectArray arr;

		private StoreNodes(ObjectArray arr) {

			this.arr = arr;
		}

		public StoreNodes() : this(ObjectArray.ZERO) {
		}

		public virtual bool eq(StoreNodes obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
		return ((obj is StoreNodes) && eq((StoreNodes) obj));
		} 

		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// add, put and insert reject a null node; remove and move pass their indices straight to
		/// the array.
		/// </summary>
		public virtual StoreNodes add(genrap.reportschema.fileFormat.StoreNode elem) {
			SchemaException.ensure(elem != null);
			return new StoreNodes(arr.add(elem));
		} 

		public virtual StoreNodes put(int i, genrap.reportschema.fileFormat.StoreNode elem) {
			SchemaException.ensure(elem != null);
			return new StoreNodes(arr.put(i, elem));
		} 

		public virtual StoreNodes insert(int pos, genrap.reportschema.fileFormat.StoreNode elem) {
			SchemaException.ensure(elem != null);
			return new StoreNodes(arr.insert(pos, elem));
		} 

		public virtual StoreNodes remove(int index) {
			return new StoreNodes(arr.remove(index));
		} 

		public virtual StoreNodes move(int oldpos, int newpos) {
			return new StoreNodes(arr.move(oldpos, newpos));
		} 

		/// <summary>
		/// Appends obj's nodes one at a time through add, so [a] concat [b, c] gives [a, b, c], and
		/// concatenating an empty list returns this same instance.
		/// </summary>
		public virtual StoreNodes concat(genrap.reportschema.fileFormat.StoreNodes obj) {
			StoreNodes ret = this;
			for(int i = 0; i < obj.size(); i++) {
				ret = ret.add(obj.get(i));
			}
			return ret;
		}

		/// <summary>
		/// Casts the stored object back to StoreNode; add, put and insert store only StoreNode
		/// values.
		/// </summary>
		public virtual StoreNode get(int ix) {
			return (StoreNode) arr.get(ix);
		}

		public virtual int find(StoreNode elem) {
			return arr.find(elem);
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for(int j = 0; j < size(); j++) {
				sb.Append(get(j));
				if(j < size() - 1) {
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		} 

	} 
} 
