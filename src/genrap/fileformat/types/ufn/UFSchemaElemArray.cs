/*
 * Holds an immutable sequence of UFSchemaElem values on top of an ObjectArray. Each editing method
 * leaves the receiver's field untouched and returns a new wrapper around whatever the ObjectArray
 * call produced. Equality and hashing are delegated to the wrapped array. ElemArrayTraverser walks
 * the elements in index order, handing out each element's own traverser. The nested Constr
 * rebuilds an array by creating one UFSchemaElem constructor per element and appending each
 * finished element before the next one starts.
 */
using System;

using genrap.fileformat.types.ufn;

using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.ufn{

	public class UFSchemaElemArray : ImmObject {

		/// <summary>
		/// Shared empty instance; Constr starts from it.
		/// </summary>
		public static readonly UFSchemaElemArray EMPTY = new UFSchemaElemArray();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSchemaElemArray));

	
		public const String TYPE_NAME = "UFSchemaElemArray";

		private readonly ObjectArray arr;
		private UFSchemaElemArray(ObjectArray  arr){

			this.arr = arr;
		}

		public UFSchemaElemArray():this(ObjectArray.ZERO){
		}

		public virtual bool eq(UFSchemaElemArray  obj){

			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj){
			return obj is UFSchemaElemArray && this.eq((UFSchemaElemArray )obj);
		}

		public virtual int size(){

			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert reject null elements; remove and move check nothing here and leave
		/// index handling to ObjectArray.
		/// </summary>
		public virtual UFSchemaElemArray  add(UFSchemaElem  elem){
			SchemaException.ensure(elem != null);

			return new UFSchemaElemArray (
				this.arr.add(elem));
		}

		public virtual UFSchemaElemArray  put(int i, UFSchemaElem  elem){
			SchemaException.ensure(elem != null);

			return new UFSchemaElemArray (
				this.arr.put(i, elem));
		}

		public virtual UFSchemaElemArray  insert(int pos, UFSchemaElem  elem){
			SchemaException.ensure(elem != null);

			return new UFSchemaElemArray (
				this.arr.insert(pos, elem));
		}

		public virtual UFSchemaElemArray  remove(int index){

			return new UFSchemaElemArray (
				this.arr.remove(index));
		}

		public virtual UFSchemaElemArray  move(int oldpos, int newpos){

			return new UFSchemaElemArray (
				this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time, each add producing a new wrapper; e.g. [a] concat
		/// [b, c] gives [a, b, c], and an empty obj returns this same instance.
		/// </summary>
		public virtual UFSchemaElemArray  concat(UFSchemaElemArray  obj){

			UFSchemaElemArray  result = this;
			for(int i = 0; i < obj.size(); i++){
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual UFSchemaElem  get(int ix){

			return (UFSchemaElem )this.arr.get(ix);
		}

		public virtual int find(UFSchemaElem  elem){

			return this.arr.find(elem);
		}

		/// <summary>
		/// Prints elements with their own ToString, comma-separated, e.g. [entity(...),
		/// unknownVariant]; an empty array prints as [].
		/// </summary>
		public override String ToString(){

			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for(int i = 0; i < this.size(); i++){
				sb.append(this.get(i));
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");

			return sb.ToString();
		}

		public override int GetHashCode(){

			return this.arr.GetHashCode();
		}

		public virtual SchemaTraverser  traverser(){

			return new SchemaTraverser(
				new ElemArrayTraverser(this));
		}

		public class ElemArrayTraverser : ArrayTraverser{
			private int iter;
			private UFSchemaElemArray   array;


			public ElemArrayTraverser(UFSchemaElemArray  array) {
		this.array = array;
		this.iter = 0;
	}

			/// <summary>
			/// iter counts elements already handed out. It is advanced before the read, so the
			/// element returned is at iter - 1. Calling past the end fails the hasNext ensure.
			/// </summary>
			public virtual SchemaTraverser  next(){

				SchemaException.ensure(this.hasNext());
				this.iter += 1;

				return this.array.get(this.iter - 1).traverser();
			}

			public virtual bool hasNext(){

				return iter < this.array.size();
			}

		}

		public class Constr {
			private UFSchemaElemArray   constructed;
			private bool isDone;

			public Constr(){
				this.constructed = UFSchemaElemArray.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr  asUntyped(){
				return new UntypedConstr(
					new ElemArrayConstr(this));
			}

			/// <summary>
			/// Element handling lags by one step: an element's constructor is only disposed when
			/// the next one is requested or done is called. So each element's own done must have
			/// run before then, or its dispose fails.
			/// </summary>
			public class ElemArrayConstr : ArrayConstr{
				private UFSchemaElem.Constr  nextOrNull;
				private Constr   owner;

				private void disposePrevious(){

					if (this.nextOrNull != null){
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				public virtual UntypedConstr  nextElemConstr(){

					this.disposePrevious();
					this.nextOrNull = UFSchemaElem.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Flushes the last pending element and marks the owner finished; a second call
				/// fails the ensure.
				/// </summary>
				public virtual void done(){

					SchemaException.ensure(!this.owner.isDone);
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public ElemArrayConstr(Constr  owner) {
		this.owner = owner;
		this.nextOrNull = null;
	}

			}

			/// <summary>
			/// Only valid after done; returns the accumulated array.
			/// </summary>
			public virtual UFSchemaElemArray  dispose(){

				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
		}

		public static UFSchemaElemArray.Constr constructor(){
			return new UFSchemaElemArray.Constr();
		}

	}
}
