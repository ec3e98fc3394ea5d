/*
 * Wraps an ObjectArray as an immutable list of ExprOperator values. Each change (add, put, insert,
 * remove, move, concat) returns a new OperatorStack over the array the ObjectArray call returned,
 * and the receiver is left as it was. add, put and insert refuse null elements. Equality and
 * hashing both delegate to the underlying array, so the two agree with each other.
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
	public class OperatorStack : ImmObject {
		public static readonly OperatorStack EMPTY = new OperatorStack();
		/// <summary>
		/// The static constructor runs after the initializer, so EMPTY is finally the instance
		/// created here over ObjectArray.ZERO.
		/// </summary>
		static OperatorStack() {
			EMPTY = new OperatorStack(ObjectArray.ZERO);
		}
		readonly ObjectArray arr;
		
		OperatorStack(ObjectArray arr) {
			this.arr = arr;
		}
		
		public OperatorStack() : this(ObjectArray.ZERO) {
		}
		
		public virtual bool eq(OperatorStack obj) {
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is OperatorStack) {
				if (this.eq(((OperatorStack)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public virtual int size() {
			return this.arr.size();
		}
		
		public virtual OperatorStack add(ExprOperator elem) {
			SchemaException.ensure(elem != null);
			return new OperatorStack(this.arr.add(elem));
		}
		
		public virtual OperatorStack put(int i,ExprOperator elem) {
			SchemaException.ensure(elem != null);
			return new OperatorStack(this.arr.put(i, elem));
		}
		
		public virtual OperatorStack insert(int pos,ExprOperator elem) {
			SchemaException.ensure(elem != null);
			return new OperatorStack(this.arr.insert(pos, elem));
		}
		
		public virtual OperatorStack remove(int index) {
			return new OperatorStack(this.arr.remove(index));
		}
		
		public virtual OperatorStack move(int oldpos,int newpos) {
			return new OperatorStack(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one by one in order, building an intermediate stack for each
		/// element; an empty obj returns this unchanged.
		/// </summary>
		public virtual OperatorStack concat(OperatorStack obj) {
			OperatorStack it = this;
			for (int i = 0; i < obj.size(); i++) {
				it = it.add(obj.get(i));
			}
			return it;
		}
		
		public virtual ExprOperator get(int ix) {
			return ((ExprOperator)this.arr.get(ix));
		}
		
		public virtual int find(ExprOperator elem) {
			return this.arr.find(elem);
		}
		
		public override System.String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// Elements are joined with ", ", so two operators p and q print as "[p, q]" and an
			// empty stack prints as "[]".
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
