/*
 * Keeps an immutable, ordered list of RSContentModifier elements on top of an ObjectArray: every
 * change returns a new array and leaves the receiver unchanged. add, put and insert reject null
 * elements. ElemTraverser reads the elements from first to last. Constr and its ElemConstr build a
 * list from a stream of element constructors, appending each finished element before starting the
 * next one. dispose works only after done.
 */
using System;

using System.Text;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformat.types.document {
	public class RSContentModifierArray : ImmObject {
			
		/// <summary>
		/// Shared empty starting value for Constr, wrapping ObjectArray.ZERO through the public
		/// constructor.
		/// </summary>
		public static readonly RSContentModifierArray EMPTY = new RSContentModifierArray();

		// static data
		public static readonly Schema SCHEMA = new Schema(typeof(RSContentModifierArray));
		public const string TYPE_NAME = "RSContentModifierArray";

		private readonly ObjectArray arr;

		
	
	// auxiliary methods
			
		
		public override bool Equals(object obj) {
			return (obj is RSContentModifierArray) && eq((RSContentModifierArray)obj);
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual RSContentModifierArray add(RSContentModifier elem) {
			SchemaException.ensure(elem != null);
			return new RSContentModifierArray(arr.add(elem));
		}
		public virtual RSContentModifierArray put(int i, RSContentModifier elem) {
			SchemaException.ensure(elem != null);
			return new RSContentModifierArray(arr.put(i, elem));
		}

		public virtual RSContentModifierArray insert(int pos, RSContentModifier elem) {
			SchemaException.ensure(elem != null);
			return new RSContentModifierArray(arr.insert(pos, elem));
		}
		public virtual RSContentModifierArray remove(int index) {
			return new RSContentModifierArray(arr.remove(index));
		}
		public virtual RSContentModifierArray move(int oldpos, int newpos) {
			return new RSContentModifierArray(arr.move(oldpos, newpos));
		}
		public virtual RSContentModifierArray concat(RSContentModifierArray obj) {
			// Appends obj's elements one by one onto a growing copy, so a two-element array
			// concatenated with a three-element one gives five elements in that order, and this
			// stays unchanged.
			RSContentModifierArray res = this;
			for(int i=0; i<obj.size();i++){
					res = res.add(obj.get(i));
				}
			return res;
		}

		public virtual RSContentModifier get(int ix) {
			return (RSContentModifier)arr.get(ix);
		}

		public virtual int find(RSContentModifier elem) {
			return arr.find(elem);
		}
		public virtual bool eq(RSContentModifierArray obj) {
			// Equality and hashing both delegate to the wrapped ObjectArray.
			return arr.Equals(obj.arr);
		}

		public override string ToString() {
			StringBuilder buffer = new StringBuilder();
    		buffer.Append("[");
    		// Separators go only between elements, so an empty array prints [] and two elements
    		// print [a, b].
    		for(int c = 0; c < this.size(); c++) {
      			buffer.Append(this.get(c));
      		if(c < (this.size()-1)) {
        		buffer.Append(", ");
      			}
    		}
    		buffer.Append("]");

			return buffer.ToString();
		}


		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ElemTraverser(this));
		}

		public static Constr constructor() {
			return new Constr();
		}

		// constructors
		public RSContentModifierArray() : this(ObjectArray.ZERO) {}
		private RSContentModifierArray(ObjectArray arr) {
			this.arr = arr;
		}

		public class ElemTraverser : ArrayTraverser {
			private int index;
			private readonly RSContentModifierArray that;
			public virtual SchemaTraverser next() {
				// Calling next past the end fails this check instead of indexing out of range.
				SchemaException.ensure(this.hasNext());
				return that.get(this.index++).traverser();
			}
			public virtual bool hasNext() {
				return (this.index < that.size());
			}

			public ElemTraverser(RSContentModifierArray _that) {
				this.that = _that;
				this.index = 0;
			}
		}



		public class Constr { // array constr
			private RSContentModifierArray constructed;
			private bool isDone;

			public class ElemConstr : ArrayConstr {
					private RSContentModifier.Constr nextOrNull;
					private readonly RSContentModifierArray.Constr constr;
					public virtual UntypedConstr  nextElemConstr() {
						
						// The previous element's constructor is finished and appended before a new
						// one replaces it, so elements land in the order they were started.
						this.disposePrevious();
						this.nextOrNull = RSContentModifier.constructor();
						return this.nextOrNull.asUntyped();
					}

					public virtual void done() {
						bool complete = true;
						// Fails if done was already called.
						SchemaException.ensure(this.constr.isDone ^ complete);

						// Appends the last pending element, if any; if no element was started, the
						// result stays EMPTY.
						this.disposePrevious();
						this.constr.isDone = true;
					}
					public ElemConstr(RSContentModifierArray.Constr _constr) {
						this.constr = _constr;
						this.nextOrNull = null;
					}

					

					private void disposePrevious() {
						if (this.nextOrNull != null) {
							this.constr.constructed = this.constr.constructed.add(this.nextOrNull.dispose());
						}
					}
				}
			
			public Constr() {
				constructed = EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped() { return new UntypedConstr(new ElemConstr(this)); }
			public virtual RSContentModifierArray dispose() {
				// The accumulated array is returned only after done has run.
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
		}
	}
}
