/*
 * Wraps an ObjectArray as an immutable, typed sequence of SingleTCellRgn elements. Every changing
 * method (add, put, insert, remove, move, concat) returns a new wrapper around whatever the
 * ObjectArray call returns, and leaves this one as it was. add, put and insert reject null
 * elements. Equality and hashing are handed to the wrapped ObjectArray.
 */
using System;
using System.Text;

namespace genrap.geom.layout.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]	
	public class SingleTCellRgnArray : schema.runtime.datatypes.ImmObject {
		
		
		/// <summary>
		/// Shared empty instance built on ObjectArray.ZERO. It can be reused anywhere because no
		/// method changes an existing instance.
		/// </summary>
		public static readonly SingleTCellRgnArray EMPTY = new SingleTCellRgnArray();
		
		
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr; 
		
		private SingleTCellRgnArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr; 
		}
		
		public SingleTCellRgnArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		
		public virtual bool eq(SingleTCellRgnArray obj) {
			return arr.Equals(obj.arr); 
		}
		
		public override bool Equals(Object obj) {
			return ((obj is SingleTCellRgnArray) && eq((SingleTCellRgnArray) obj)); 
		}
		
		public virtual int size() {
			return arr.size(); 
		}
		
		
		/// <summary>
		/// Only the null check happens here. Index checks for put, insert, remove, move and get are
		/// left to ObjectArray.
		/// </summary>
		public virtual SingleTCellRgnArray add(SingleTCellRgn elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new SingleTCellRgnArray(arr.add(elem)); 
		}
		public virtual SingleTCellRgnArray put(int i, SingleTCellRgn elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new SingleTCellRgnArray(arr.put(i, elem)); 
		}
		public virtual SingleTCellRgnArray insert(int pos, SingleTCellRgn elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new SingleTCellRgnArray(arr.insert(pos, elem)); 
		}
		public virtual SingleTCellRgnArray remove(int index) {
			return new SingleTCellRgnArray(arr.remove(index)); 
		}
		public virtual SingleTCellRgnArray move(int oldpos, int newpos) {
			return new SingleTCellRgnArray(arr.move(oldpos, newpos)); 
		}
		
		/// <summary>
		/// Appends the elements of obj one at a time in index order. For example, [a] concat [b, c]
		/// makes two add calls and gives [a, b, c]. An empty obj returns this same instance.
		/// </summary>
		public virtual SingleTCellRgnArray concat(SingleTCellRgnArray obj) {
			SingleTCellRgnArray result = this; 
			for(int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i)); 
			}
			return result; 
		}
	
		
		public virtual SingleTCellRgn get(int ix) {
			// The cast relies on add, put and insert having stored only SingleTCellRgn values.
			return (SingleTCellRgn) arr.get(ix);
		}
		
		public virtual int find(SingleTCellRgn elem) {
			return arr.find(elem); 
		}
		
		public override String ToString() {
			StringBuilder buf = new StringBuilder(); 
			buf.Append("["); 
			for (int i = 0; i < size(); i++) {
				buf.Append(get(i)); 
				// A separator follows every element except the last, so two elements give [x, y]
				// and none give [].
				if (i < size() - 1) buf.Append(", "); 
			}
			buf.Append("]"); 
			return buf.ToString(); 
		}
		
		public override int GetHashCode() {
			return arr.GetHashCode(); 
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone(); 
		}
		
		
	}
}
