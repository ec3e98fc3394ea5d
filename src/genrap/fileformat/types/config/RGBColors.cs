/*
 * Immutable list of RGBColor values backed by an ObjectArray; each change such as add, put,
 * insert, remove or move returns a new RGBColors wrapping the array the ObjectArray call returns.
 * Null elements are refused by add, put and insert. ElemsTraverser walks the elements in index
 * order and hands out each color's own traverser. Constr and ElemsConstr build a list element by
 * element: each nextElemConstr opens a fresh RGBColor.Constr, the previous one is appended when
 * the next opens or when done runs, and dispose returns the list once done was called.
 */
#pragma warning disable 1591

namespace genrap.fileformat.types.config {
    
    
    /// <summary>
    ///RGBColor[] RGBColor;
    ///</summary>
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class RGBColors : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list; every Constr starts from it.
        /// </summary>
        public static readonly RGBColors EMPTY = new RGBColors();
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RGBColors));
        
        public const string TYPE_NAME = "RGBColors";
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private RGBColors(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Wraps ObjectArray.ZERO; this is how EMPTY is built.
        /// </summary>
        public RGBColors() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two backing arrays.
        /// </summary>
        public virtual bool eq(RGBColors obj) {
            return ((bool)(this.arr.Equals(obj.arr)));
        }

        public override bool Equals(object obj) {
            return ((bool)((((obj as RGBColors) != null) 
                        && this.eq(((RGBColors)(obj)))) ? true : false));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// The null check comes before the array is touched; the receiver stays unchanged and a new
        /// list is returned.
        /// </summary>
        public virtual RGBColors add(RGBColor elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new RGBColors(this.arr.add(elem));
        }
        
        public virtual RGBColors put(int i, RGBColor elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new RGBColors(this.arr.put(i, elem));
        }
        
        public virtual RGBColors insert(int pos, RGBColor elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new RGBColors(this.arr.insert(pos, elem));
        }
        
        public virtual RGBColors remove(int index) {
            return new RGBColors(this.arr.remove(index));
        }
        
        public virtual RGBColors move(int oldpos, int newpos) {
            return new RGBColors(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements in order through add, making one new list per element; with an
        /// empty obj the receiver itself is returned. Example: [a, b].concat([c]) gives [a, b, c].
        /// </summary>
        public virtual RGBColors concat(RGBColors obj) {
            RGBColors res = this;
            for (int i = 0; (i < obj.size()); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        /// <summary>
        /// Casts the stored object back to RGBColor; add, put and insert only store RGBColor
        /// elements.
        /// </summary>
        public virtual RGBColor get(int ix) {
            return ((RGBColor)(this.arr.get(ix)));
        }
        
        public virtual int find(RGBColor elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Separators go only between elements, so two colors print as [{r=1, g=2, b=3}, {r=4, g=5,
        /// b=6}] and an empty list prints [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < this.size()); i++) {
                sb.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// Like eq, this depends on the backing array alone.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new RGBColors.ElemsTraverser(this));
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(25)]
        public static RGBColors.Constr constructor() {
            return new RGBColors.Constr();
        }

        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Accumulates elements into constructed, which starts as EMPTY and is replaced by a longer
        /// list each time an element is finished.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr {
            
            private RGBColors constructed;
            
            private bool isDone;

            [global::com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr() {
                this.constructed = RGBColors.EMPTY;
                this.isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new RGBColors.Constr.ElemsConstr(this));
            }
            
            /// <summary>
            /// Requires done; returns the accumulated list, which is EMPTY when no element was
            /// requested.
            /// </summary>
            public virtual RGBColors dispose() {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
            
            /// <summary>
            /// Element-by-element constructor for arrays.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(32)]
            [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [global::com.ms.vjsharp.cor.InnerAttribute()]
            public class ElemsConstr : schema.runtime.accessors.constructors.ArrayConstr {
                
                /// <summary>
                /// Builder of the most recently opened element, or null before the first; it is not
                /// cleared after being appended.
                /// </summary>
                private RGBColor.Constr nextOrNull;

                [global::com.ms.vjsharp.cor.JavaFlags(32770)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private RGBColors.Constr owner;

                public ElemsConstr(RGBColors.Constr owner) {
                    this.owner = owner;
                    this.nextOrNull = null;
                }

                /// <summary>
                /// Finishes the pending element builder and appends its color; that builder's
                /// dispose requires the element's own done to have been called.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Appends the previous element, then opens a new RGBColor builder and returns its
                /// untyped form for the caller to fill in.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    this.nextOrNull = RGBColor.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                /// <summary>
                /// Allowed once per builder; appends the last opened element, so the list holds one
                /// entry per nextElemConstr call.
                /// </summary>
                public virtual void done() {
                    schema.runtime.err.SchemaException.ensure((!(this.owner.isDone) ? true : false));
                    this.disposePrevious();
                    this.owner.isDone = true;
                }

                [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
                [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }

                [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                    return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }
        }
        
        /// <summary>
        /// Traverser for this term.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [global::com.ms.vjsharp.cor.InnerAttribute()]
        public class ElemsTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            
            /// <summary>
            /// Number of elements already returned, which is also the index of the next one.
            /// </summary>
            private int position;

            [global::com.ms.vjsharp.cor.JavaFlags(32770)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private RGBColors colors;

            public ElemsTraverser(RGBColors colors) {
                this.colors = colors;
                this.position = 0;
            }

            /// <summary>
            /// Requires hasNext; advances position first and then reads position minus one.
            /// Example: with three colors the calls return indexes 0, 1, 2 and a fourth call fails
            /// the check.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
                schema.runtime.err.SchemaException.ensure(this.hasNext());
                this.position++;
                return this.colors.get(((int)((this.position - 1)))).traverser();
            }
            
            public virtual bool hasNext() {
                return ((bool)((((this.position < this.colors.size())) ? true : false)));
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
            [global::com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }

            [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
        }
    }
}

#pragma warning restore 1591
