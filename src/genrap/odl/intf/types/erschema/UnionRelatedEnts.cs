/*
 * Immutable ordered list of UnionRelatedEnt values backed by an ObjectArray. Each editing method
 * wraps the array that ObjectArray returns in a new instance, so the receiver's readonly field is
 * never reassigned; add, put and insert refuse null elements. Equality and hashing are delegated
 * to the backing array, and both EMPTY and the public constructor start from ObjectArray.ZERO.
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
	public class UnionRelatedEnts : schema.runtime.datatypes.ImmObject {
		public static readonly UnionRelatedEnts EMPTY = new UnionRelatedEnts(schema.runtime.@internal.datatypes.ObjectArray.ZERO);
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private  UnionRelatedEnts(schema.runtime.@internal.datatypes.ObjectArray arr){
			this.arr = arr;
		}
		public  UnionRelatedEnts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO){ }
		virtual public bool eq(UnionRelatedEnts obj){
			return arr.Equals(obj.arr);
		}
		public  override System.Boolean Equals(System.Object obj){
			return obj is UnionRelatedEnts && eq((UnionRelatedEnts)obj);
		}
		virtual public System.Int32 size(){
			return arr.size();
		}
		/// <summary>
		/// Appends elem at the end; a null elem fails the ensure check before the array is touched.
		/// </summary>
		virtual public UnionRelatedEnts add(UnionRelatedEnt elem){
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionRelatedEnts(arr.add((System.Object)elem));
		}
		virtual public UnionRelatedEnts put(int i, UnionRelatedEnt elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionRelatedEnts(arr.put(i, (System.Object)elem));
		}
		virtual public UnionRelatedEnts insert(int pos, UnionRelatedEnt elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionRelatedEnts(arr.insert(pos, (System.Object)elem));
		}
		virtual public UnionRelatedEnts remove(int index) {
			return new UnionRelatedEnts(arr.remove(index));
		}
		virtual public UnionRelatedEnts move(int oldpos, int newpos) {
			return new UnionRelatedEnts(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time in their order through add, so each gets the null
		/// check; an empty obj returns this same instance.
		/// </summary>
		virtual public UnionRelatedEnts concat(UnionRelatedEnts obj) {
			UnionRelatedEnts result = this;
			for (int i=0; i<obj.size(); i++) 
				result = result.add(obj.get(i));
			return result;
		}
		virtual public UnionRelatedEnt get(int ix) {
		    UnionRelatedEnt elem = (UnionRelatedEnt)arr.get(ix);
			return elem;
		}
		virtual public int find(UnionRelatedEnt elem) {
			return arr.find(elem);
		}
		public  override System.String ToString(){
			StringBuffer b = new StringBuffer();
			b.append("[");
			// Builds text such as "[a, b]": the separator is written only between elements, so an
			// empty list prints "[]".
			for (int i=0; i<size(); i++){
				b.append(get(i));
				if (i < size()-1)
					b.append(", ");
			}
			b.append("]");
			return b.ToString();
		}
		/// <summary>
		/// Delegating to the array keeps the hash consistent with eq, which also compares only the
		/// arrays.
		/// </summary>
		public override int GetHashCode(){
			return arr.GetHashCode();
		}
		virtual public System.Object MemberwiseClone() {
		    com.ms.vjsharp.lang.ObjectImpl.clone(this);return base.MemberwiseClone();
		}	
	}
}
