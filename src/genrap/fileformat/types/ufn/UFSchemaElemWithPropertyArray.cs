/*
 * Wraps an ObjectArray of UFSchemaElemWithProperty values behind typed methods that copy on
 * change: each edit wraps the ObjectArray returned by the matching ObjectArray operation in a new
 * instance. Equality and the hash code delegate to the wrapped ObjectArray. ElemArrayTraverser
 * walks the elements in order for schema-driven readers. Constr builds an array from nested
 * element constructors, appending each finished element when the next one starts or when done is
 * called.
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
using schema.runtime.accessors.types;

namespace genrap.fileformat.types.ufn{

	/// <summary>
	/// Immutable list of property-owning schema elements; every change returns a new array and leaves
	/// this one as it is.
	/// </summary>
	public class UFSchemaElemWithPropertyArray : ImmObject {

		/// <summary>
		/// Shared empty array. Constr starts from it, and the public constructor produces an equal
		/// one from ObjectArray.ZERO.
		/// </summary>
		public static readonly UFSchemaElemWithPropertyArray EMPTY = new UFSchemaElemWithPropertyArray();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFSchemaElemWithPropertyArray));

	
		public const String TYPE_NAME = "UFSchemaElemWithPropertyArray";

		private readonly ObjectArray arr;
		private UFSchemaElemWithPropertyArray(ObjectArray  arr){

			this.arr = arr;
		}

		public UFSchemaElemWithPropertyArray():this(ObjectArray.ZERO){
		}

		/// <summary>
		/// Compares the wrapped ObjectArray values, so how elements are compared depends on
		/// ObjectArray.Equals.
		/// </summary>
		public virtual bool eq(UFSchemaElemWithPropertyArray  obj){

			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj){
			return obj is UFSchemaElemWithPropertyArray && this.eq((UFSchemaElemWithPropertyArray )obj);
		}

		public virtual int size(){

			return this.arr.size();
		}

		/// <summary>
		/// Null elements are rejected here, in put and in insert, so these methods never store
		/// null.
		/// </summary>
		public virtual UFSchemaElemWithPropertyArray  add(UFSchemaElemWithProperty  elem){
			SchemaException.ensure(elem != null);

			return new UFSchemaElemWithPropertyArray (
				this.arr.add(elem));
		}

		public virtual UFSchemaElemWithPropertyArray  put(int i, UFSchemaElemWithProperty  elem){
			SchemaException.ensure(elem != null);

			return new UFSchemaElemWithPropertyArray (
				this.arr.put(i, elem));
		}

		public virtual UFSchemaElemWithPropertyArray  insert(int pos, UFSchemaElemWithProperty  elem){
			SchemaException.ensure(elem != null);

			return new UFSchemaElemWithPropertyArray (
				this.arr.insert(pos, elem));
		}

		public virtual UFSchemaElemWithPropertyArray  remove(int index){

			return new UFSchemaElemWithPropertyArray (
				this.arr.remove(index));
		}

		public virtual UFSchemaElemWithPropertyArray  move(int oldpos, int newpos){

			return new UFSchemaElemWithPropertyArray (
				this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time, creating an intermediate array for each one. For
		/// example, [a] concat [b, c] gives [a, b] and then [a, b, c]. If obj is empty, this same
		/// instance is returned.
		/// </summary>
		public virtual UFSchemaElemWithPropertyArray  concat(UFSchemaElemWithPropertyArray  obj){

			UFSchemaElemWithPropertyArray  result = this;
			for(int i = 0; i < obj.size(); i++){
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual UFSchemaElemWithProperty  get(int ix){

			return (UFSchemaElemWithProperty )this.arr.get(ix);
		}

		public virtual int find(UFSchemaElemWithProperty  elem){

			return this.arr.find(elem);
		}

		/// <summary>
		/// Joins the element strings with ", " inside brackets. Two elements give "[entity(X),
		/// fun(Y)]", and an empty array gives "[]".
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
			/// <summary>
			/// Index of the next element to return, running from 0 up to size().
			/// </summary>
			private int iter;
			private UFSchemaElemWithPropertyArray   array;


			public ElemArrayTraverser(UFSchemaElemWithPropertyArray  array) {
		this.array = array;
		this.iter = 0;
	}

			public virtual SchemaTraverser  next(){

				SchemaException.ensure(this.hasNext());
				// iter is advanced before the read, so get(iter - 1) is the element at the old
				// position. With size 2, the two calls return elements 0 and 1, and then hasNext
				// is false.
				this.iter += 1;

				return this.array.get(this.iter - 1).traverser();
			}

			public virtual bool hasNext(){

				return iter < this.array.size();
			}

		}

		public class Constr {
			private UFSchemaElemWithPropertyArray   constructed;
			private bool isDone;

			public Constr(){
				this.constructed = UFSchemaElemWithPropertyArray.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr  asUntyped(){
				return new UntypedConstr(
					new ElemArrayConstr(this));
			}

			public class ElemArrayConstr : ArrayConstr{
				/// <summary>
				/// Constructor of the element currently being filled, or null before the first
				/// nextElemConstr call.
				/// </summary>
				private UFSchemaElemWithProperty.Constr  nextOrNull;
				private Constr   owner;

				/// <summary>
				/// Appends the element whose constructor was handed out last. That constructor must
				/// already have run its own done, or its dispose throws.
				/// </summary>
				private void disposePrevious(){

					if (this.nextOrNull != null){
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				public virtual UntypedConstr  nextElemConstr(){

					this.disposePrevious();
					this.nextOrNull = UFSchemaElemWithProperty.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Appends the last element and marks the array finished. With no nextElemConstr
				/// calls, the result stays EMPTY.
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
			/// Fails until done has run, and then returns the collected array.
			/// </summary>
			public virtual UFSchemaElemWithPropertyArray  dispose(){

				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
		}

		public static UFSchemaElemWithPropertyArray.Constr constructor(){
			return new UFSchemaElemWithPropertyArray.Constr();
		}

	}
}
