/*
 * Keeps an immutable list of DataTypeOption values over an ObjectArray. Every change method
 * returns a new ParamsTypesArray built on the array the ObjectArray call returns, leaving the
 * receiver untouched. add, put and insert refuse null elements. Equality and the hash come
 * straight from the underlying array.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using java.util;


namespace genrap.manip.impl.types
{
	public class ParamsTypesArray : ImmObject {
		public static readonly ParamsTypesArray EMPTY = new ParamsTypesArray();
		/// <summary>
		/// Runs after the field initializer, so EMPTY holds the instance made here over
		/// ObjectArray.ZERO.
		/// </summary>
		static ParamsTypesArray() {
			EMPTY = new ParamsTypesArray(ObjectArray.ZERO);
		}
		readonly ObjectArray arr;
		
		ParamsTypesArray(ObjectArray arr) {
			this.arr = arr;
		}
		
		public ParamsTypesArray() : this(ObjectArray.ZERO) {
		}
		
		public virtual bool eq(ParamsTypesArray obj) {
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is ParamsTypesArray) {
				if (this.eq(((ParamsTypesArray)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public virtual int size() {
			return this.arr.size();
		}
		
		public virtual ParamsTypesArray add(DataTypeOption elem) {
			SchemaException.ensure(elem != null);
			return new ParamsTypesArray(this.arr.add(elem));
		}
		
		public virtual ParamsTypesArray put(int i,DataTypeOption elem) {
			SchemaException.ensure(elem != null);
			return new ParamsTypesArray(this.arr.put(i, elem));
		}
		
		public virtual ParamsTypesArray insert(int pos,DataTypeOption elem) {
			SchemaException.ensure(elem != null);
			return new ParamsTypesArray(this.arr.insert(pos, elem));
		}
		
		public virtual ParamsTypesArray remove(int index) {
			return new ParamsTypesArray(this.arr.remove(index));
		}
		
		public virtual ParamsTypesArray move(int oldpos,int newpos) {
			return new ParamsTypesArray(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's elements to the end one at a time, in order. For [a] concatenated with [b, c]
		/// the result is [a, b, c], and both inputs stay as they were.
		/// </summary>
		public virtual ParamsTypesArray concat(ParamsTypesArray obj) {
			ParamsTypesArray it = this;
			for (int i = 0; i < obj.size(); i++) {
				it = it.add(obj.get(i));
			}
			return it;
		}
		
		public virtual DataTypeOption get(int ix) {
			return ((DataTypeOption)this.arr.get(ix));
		}
		
		public virtual int find(DataTypeOption elem) {
			return this.arr.find(elem);
		}
		
		public override System.String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// The separator is added only between elements, so an empty list prints as "[]".
			for (int i = 0; i < this.size(); i++) {
				sb.append(this.get(i));
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}
	}
}
