/*
 * Holds an ordered list of GrsWithLimit entries backed by an ObjectArray. Every edit (add, put,
 * insert, remove, move, concat) returns a new GrsHistory wrapping the array the matching
 * ObjectArray operation returns. A null element is rejected on every path that adds one. Constr
 * builds a list from the schema runtime's array callbacks, appending each element when the next
 * one is started or when done() is called. ArrayTraverserImpl walks the elements once, in order,
 * handing out each element's own traverser.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.ComponentModel;
namespace genrap.fileformat.types.config{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GrsHistory : ImmObject
    {
        /// <summary>
        /// Shared empty list; Constr starts from it and grows it element by element.
        /// </summary>
        public static readonly GrsHistory EMPTY = ((GrsHistory)(new GrsHistory(ObjectArray.ZERO)));
        public static readonly Schema SCHEMA = new Schema(typeof(GrsHistory));
        public const string TYPE_NAME = "GrsHistory";
        private readonly ObjectArray /*!!! JAVA: FINAL!!!*/ arr;
        private GrsHistory(ObjectArray arr) {
            this.arr = arr;
        }
        public GrsHistory() : this(ObjectArray.ZERO) {
        }
        /// <summary>
        /// Equality and GetHashCode both delegate to the backing ObjectArray, so they stay
        /// consistent with each other.
        /// </summary>
        public virtual bool eq(GrsHistory obj) /*throws ()*/ {
            return arr.Equals(obj.arr);
        }
        public override bool Equals(Object obj) /*throws ()*/ {
            return obj is GrsHistory && eq((GrsHistory) obj);
        }
        public virtual int size() /*throws ()*/ {
            return arr.size();
        }
        /// <summary>
        /// Rejects null before delegating, so the array only ever receives GrsWithLimit instances,
        /// which get relies on when it casts.
        /// </summary>
        public virtual GrsHistory add(GrsWithLimit elem) /*throws ()*/ {
            SchemaException.ensure(elem != null);
            return new GrsHistory(arr.add((Object) elem));
        }
        /// <summary>
        /// Index rules for put, insert, remove and move are those of the matching ObjectArray
        /// operation.
        /// </summary>
        public virtual GrsHistory put(int i, GrsWithLimit elem) /*throws ()*/ {
            SchemaException.ensure(elem != null);
            return new GrsHistory(arr.put(i, (Object) elem));
        }
        public virtual GrsHistory insert(int pos, GrsWithLimit elem)
            /*throws ()*/ {
            SchemaException.ensure(elem != null);
            return new GrsHistory(arr.insert(pos, (Object) elem));
        }
        public virtual GrsHistory remove(int /*!!! JAVA: FINAL!!!*/ index)
            /*throws ()*/ {
            return new GrsHistory(arr.remove(index));
        }
        public virtual GrsHistory move(int oldpos, int newpos) /*throws ()*/ {
            return new GrsHistory(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends obj's elements one at a time, creating an intermediate list per add: [a] concat
        /// [b, c] gives [a, b], then [a, b, c].
        /// </summary>
        public virtual GrsHistory concat(GrsHistory obj) /*throws ()*/ {
            GrsHistory self = this;
            {
                for (int i = 0; i < obj.size(); i++) {
                    self = self.add(obj.get(i));
                }
            }
            return self;
        }
        /// <summary>
        /// Casts back to GrsWithLimit; this is safe because only the null-checked add paths put
        /// elements in.
        /// </summary>
        public virtual GrsWithLimit get(int /*!!! JAVA: FINAL!!!*/ ix) /*throws ()*/ {
            return (GrsWithLimit) arr.get(ix);
        }
        public virtual int find(GrsWithLimit elem) /*throws ()*/ {
            return arr.find(elem);
        }
        /// <summary>
        /// Joins element texts with ", " inside brackets, e.g. "[e0, e1]" for two elements and "[]"
        /// when empty; no separator follows the last one.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer /*!!! JAVA: FINAL!!!*/ buf = new java.lang.StringBuffer();
            buf.append("[");
            {
                for (int i = 0; i < size(); i++) {
                    buf.append(get(i));
                    if (i < size() - 1) {
                        buf.append(", ");
                    }
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        public virtual SchemaTraverser traverser() /*throws ()*/ {
            return new SchemaTraverser((ArrayTraverser) new ArrayTraverserImpl(this));
        }

			[JavaFlags(25)]
			public static Constr constructor() /*throws ()*/ {
				return new Constr();
			}

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual Object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
       
		/// <summary>
		/// Collects elements into constructed and flags completion with isDone; dispose is allowed
		/// only after done.
		/// </summary>
		[JavaFlags(41)]
		public class Constr {
			private GrsHistory constructed;
			private bool isDone;

			
			[JavaFlags(2)]
			public Constr() /*throws ()*/ : base() {
				// Starts empty, so done with no elements started yields an empty list.
				constructed = GrsHistory.EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped() /*throws ()*/ {
				return new UntypedConstr((ArrayConstr) new ArrayConstrImpl(this));
			}

			/// <summary>
			/// Fails until done has run; the list returned is whatever had been appended by then.
			/// </summary>
			public virtual GrsHistory dispose() /*throws ()*/ {
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual Object MemberwiseClone(){
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString(){
				return ObjectImpl.jloToString(this);
			}

				[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
				[JavaFlags(32)]
				[InnerAttribute]
				public class ArrayConstrImpl : ArrayConstr {
						/// <summary>
						/// The element constructor handed out most recently and not yet appended;
						/// it is null before the first element.
						/// </summary>
						private GrsWithLimit.Constr nextOrNull;
						[JavaFlags(32770)]
						[EditorBrowsable(EditorBrowsableState.Never)]
						private GrsHistory.Constr/*!!! JAVA: FINAL!!!*/ owner;

					
					/// <summary>
					/// Appends the pending element's result. It is called before starting the next
					/// element and in done, so each element must be complete by then.
					/// </summary>
					private void disposePrevious() /*throws ()*/ {
						if (nextOrNull != null) {
							owner.constructed = owner.constructed.add(nextOrNull.dispose()); 
						}
					}
					
					/// <summary>
					/// Trace for two elements: the first call appends nothing and hands out c1; the
					/// second appends c1's result and hands out c2; done then appends c2's result.
					/// </summary>
					public virtual UntypedConstr nextElemConstr() /*throws ()*/ {
						ArrayConstrImpl /*!!! JAVA: FINAL!!!*/ self = this;
						self.disposePrevious();
						nextOrNull = GrsWithLimit.constructor();
						return nextOrNull.asUntyped();
					} 
			
					/// <summary>
					/// ensure(isDone ^ true) passes only while isDone is false, so done runs once
					/// and appends the last pending element.
					/// </summary>
					public virtual void done() /*throws ()*/ {
						bool /*!!! JAVA: FINAL!!!*/ b = true;
						ArrayConstrImpl /*!!! JAVA: FINAL!!!*/ self = this;
						SchemaException.ensure(owner.isDone ^ b);
						self.disposePrevious();
						owner.isDone = true;
					} 

					public ArrayConstrImpl(GrsHistory.Constr owner) {
						this.owner = owner;
						nextOrNull = null;
					}

                    [JavaFlags(4227077)]
                    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    public new virtual Object MemberwiseClone() /*throws ()*/ {
                        ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                    }

                    [JavaFlags(4227073)]
                    public override String ToString(){
                        return ObjectImpl.jloToString(this);
                    }
					}
		}

				[JavaFlags(32)]
				[InnerAttribute]
				[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
				public class ArrayTraverserImpl : ArrayTraverser {
						/// <summary>
						/// Cursor into the list; it only moves forward, so a traverser is
						/// single-pass.
						/// </summary>
						private int position;
						[JavaFlags(32770)]
						[EditorBrowsable(EditorBrowsableState.Never)]
						private GrsHistory/*!!! JAVA: FINAL!!!*/ owner;

					
					/// <summary>
					/// Fails once position reaches size; otherwise returns the current element's
					/// traverser and advances the cursor.
					/// </summary>
					public virtual SchemaTraverser next() /*throws ()*/ {
						SchemaException.ensure(hasNext());
						return owner.get(position++).traverser();
					}
					
					public virtual bool hasNext() /*throws ()*/ {
						return position < owner.size();
					}

					public ArrayTraverserImpl(GrsHistory owner) {
						this.owner = owner;
						position = 0;
					}

					[JavaFlags(4227077)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public new virtual Object MemberwiseClone(){
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					[JavaFlags(4227073)]
					public override String ToString(){
						return ObjectImpl.jloToString(this);
					}
				}
}
}
