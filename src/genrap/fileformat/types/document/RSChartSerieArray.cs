/*
 * Holds an immutable, ordered list of RSChartSerie values on top of an ObjectArray. Every edit
 * method returns a new RSChartSerieArray that wraps the edited inner array, and the receiver stays
 * as it was. Equality and hashing are handed to the inner array. The nested Constr builds an array
 * one element at a time: each nextElemConstr call on its ArrayConstrImpl finishes the element
 * opened before it and appends it to the shared result. done finishes the last element, and only
 * after that does dispose hand the result back. ArrayTraverserImpl walks the elements in index
 * order and yields each element's own traverser.
 */
namespace genrap.fileformat.types.document {
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSChartSerieArray : global::schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty instance. Constr starts every build from it and grows the result with add,
        /// which returns new arrays and leaves EMPTY itself untouched.
        /// </summary>
        public static readonly RSChartSerieArray EMPTY = new RSChartSerieArray();
        
        public static readonly global::schema.runtime.types.Schema SCHEMA;
        
        public const string TYPE_NAME = "RSChartSerieArray";
        
        /// <summary>
        /// Inner storage, fixed at construction. Each edit therefore produces a fresh wrapper
        /// around whatever array the ObjectArray operation returns.
        /// </summary>
        private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
        
        /// <summary>
        /// Wraps an already built inner array with no checks of its own. Within this class it is
        /// reached after add, put and insert have rejected null elements.
        /// </summary>
        private RSChartSerieArray(global::schema.runtime.@internal.datatypes.ObjectArray arr) : 
                base() {
            this.arr = arr;
        }
        
        /// <summary>
        /// Wraps ObjectArray.ZERO, the same inner array that EMPTY holds.
        /// </summary>
        public RSChartSerieArray() : 
                this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two inner arrays. GetHashCode
        /// delegates to the inner array the same way, so the two stay consistent with each other.
        /// </summary>
        public virtual bool eq(RSChartSerieArray obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            if (((obj is RSChartSerieArray) 
                        && this.eq(((RSChartSerieArray)(obj))))) {
                return true;
            }
            else {
                return false;
            }
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Appends at the end. A null element fails the ensure check before the inner array is
        /// touched, and the receiver is unchanged either way.
        /// </summary>
        public virtual RSChartSerieArray add(RSChartSerie elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new RSChartSerieArray(this.arr.add(elem));
        }
        
        /// <summary>
        /// Returns a copy with the element at index i replaced; index handling is that of
        /// ObjectArray.put. Null elements are refused first, as in add.
        /// </summary>
        public virtual RSChartSerieArray put(int i, RSChartSerie elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new RSChartSerieArray(this.arr.put(i, elem));
        }
        
        /// <summary>
        /// Returns a new array with elem placed at pos. The null check runs before the inner
        /// insert.
        /// </summary>
        public virtual RSChartSerieArray insert(int pos, RSChartSerie elem) {
            global::schema.runtime.err.SchemaException.ensure((elem != null));
            return new RSChartSerieArray(this.arr.insert(pos, elem));
        }
        
        /// <summary>
        /// Neither remove nor move takes a new element, so neither has a null check; both return a
        /// new wrapper.
        /// </summary>
        public virtual RSChartSerieArray remove(int index) {
            return new RSChartSerieArray(this.arr.remove(index));
        }
        
        public virtual RSChartSerieArray move(int oldpos, int newpos) {
            return new RSChartSerieArray(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one at a time through add, so each step creates an intermediate
        /// array. For example, [a] concat [b, c] goes [a] to [a, b] to [a, b, c]. Neither input
        /// array changes.
        /// </summary>
        public virtual RSChartSerieArray concat(RSChartSerieArray obj) {
            RSChartSerieArray thiz = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                thiz = thiz.add(obj.get(i));
            }
            return thiz;
        }
        
        /// <summary>
        /// Casts the stored object back to RSChartSerie. Elements only enter this class through
        /// methods typed to RSChartSerie.
        /// </summary>
        public virtual RSChartSerie get(int ix) {
            return ((RSChartSerie)(this.arr.get(ix)));
        }
        
        public virtual int find(RSChartSerie elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Prints the elements in order between brackets, with ", " only between neighbours. Two
        /// elements give "[a, b]" and an empty array gives "[]".
        /// </summary>
        public override string ToString() {
            global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; (i < this.size()); i = (i + 1)) {
                buf.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        /// <summary>
        /// Each call gives a fresh traverser starting at index 0, so separate walks do not share a
        /// position.
        /// </summary>
        public virtual global::schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new global::schema.runtime.accessors.traversers.SchemaTraverser(new ArrayTraverserImpl(this));
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builder that collects elements into constructed, starting from EMPTY. isDone turns true
        /// once done has run, and dispose refuses to return anything before then.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            private RSChartSerieArray constructed;
            
            private bool isDone;
            
            [global::com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() : 
                    base() {
                this.constructed = RSChartSerieArray.EMPTY;
                this.isDone = false;
            }
            
            /// <summary>
            /// Each untyped view wraps a new ArrayConstrImpl, but all of them write into this same
            /// Constr's fields.
            /// </summary>
            public virtual global::schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new global::schema.runtime.accessors.constructors.UntypedConstr(new ArrayConstrImpl(this));
            }
            
            /// <summary>
            /// Fails unless done has run. It returns the collected array, so a build with no
            /// elements gives EMPTY.
            /// </summary>
            public virtual RSChartSerieArray dispose() {
                global::schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Drives one array build. nextOrNull is the element builder opened last, which has not
            /// yet been folded into owner.constructed.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(32)]
            [global::com.ms.vjsharp.cor.InnerAttribute()]
            [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ArrayConstrImpl : global::schema.runtime.accessors.constructors.ArrayConstr {
                
                private RSChartSerie.Constr nextOrNull;
                
                [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
                [global::com.ms.vjsharp.cor.JavaFlags(32770)]
                private Constr owner;
                
                /// <summary>
                /// Finishes the open element builder, if there is one, and appends its result to
                /// owner.constructed. nextOrNull is not cleared here; in each caller the next step
                /// either replaces it or marks the build done.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Call order is one nextElemConstr per element, then done. For two elements: the
                /// first call finds no open builder and opens one; the second appends element 0 and
                /// opens another; done appends element 1, giving size 2.
                /// </summary>
                public virtual global::schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    ArrayConstrImpl h = this;
                    h.disposePrevious();
                    h.nextOrNull = RSChartSerie.constructor();
                    return h.nextOrNull.asUntyped();
                }
                
                public virtual void done() {
                    bool expected = true;
                    ArrayConstrImpl self = this;
                    // isDone XOR true holds only while isDone is false. A second done call
                    // therefore fails before the last element could be appended twice.
                    global::schema.runtime.err.SchemaException.ensure((this.owner.isDone ^ expected));
                    self.disposePrevious();
                    this.owner.isDone = true;
                }
                
                public ArrayConstrImpl(Constr outer) : 
                        base() {
                    this.owner = outer;
                    if ((outer == null)) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                    }
                    this.nextOrNull = null;
                }
                
                [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
                [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
        
        [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class ArrayTraverserImpl : global::schema.runtime.accessors.traversers.ArrayTraverser {
            
            /// <summary>
            /// Index of the next element to hand out, from 0 up to size.
            /// </summary>
            private int position;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
            [global::com.ms.vjsharp.cor.JavaFlags(32770)]
            private RSChartSerieArray owner;
            
            /// <summary>
            /// Checks hasNext first, then advances and returns the traverser of the element just
            /// passed. With two elements, successive calls return index 0 and then index 1, and a
            /// third call fails the check.
            /// </summary>
            public virtual global::schema.runtime.accessors.traversers.SchemaTraverser next() {
                global::schema.runtime.err.SchemaException.ensure(this.hasNext());
                this.position = (this.position + 1);
                return this.owner.get((this.position - 1)).traverser();
            }
            
            public virtual bool hasNext() {
                return ((this.position < this.owner.size()) 
                            == true);
            }
            
            public ArrayTraverserImpl(RSChartSerieArray outer) : 
                    base() {
                this.owner = outer;
                if ((outer == null)) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
                this.position = 0;
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
