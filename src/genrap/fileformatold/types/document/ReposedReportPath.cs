/*
 * Holds an immutable ordered list of non-null strings backed by an ObjectArray, with a builder and
 * a traverser for element-by-element access. Each edit method wraps the array returned by the
 * matching ObjectArray call in a new ReposedReportPath. add, put and insert first check that the
 * string is non-null. Constr with ElemConstr builds a path by handing out one string constructor
 * per element and appending each finished element to the path collected so far. ElemTraverser
 * walks the elements in order with a cursor.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.@internal.datatypes;

namespace  genrap.fileformatold.types.document
{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReposedReportPath : ImmObject
    {
        
        
        /// <summary>
        /// Shared empty path that every builder starts from.
        /// </summary>
        public static readonly ReposedReportPath EMPTY = new ReposedReportPath();
        
        public static readonly Schema SCHEMA = new Schema(typeof(ReposedReportPath));
        
        public const string TYPE_NAME = "ReposedReportPath";
        
        private readonly ObjectArray arr;
        
        private ReposedReportPath(ObjectArray arr) {
            this.arr = arr;
        }
        
        /// <summary>
        /// Public way to get an empty path. It wraps the same ObjectArray.ZERO as EMPTY, but in a
        /// separate instance.
        /// </summary>
        public ReposedReportPath():this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equality is whatever ObjectArray.Equals says for the two backing arrays. obj must not be
        /// null; Equals reaches this only after its type test, which excludes null.
        /// </summary>
        public virtual bool eq(ReposedReportPath obj) {
            return this.arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj) {
            return ((((obj is ReposedReportPath) && this.eq(((ReposedReportPath)(obj))))) ? -1 : 0) != 0;
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Only add, put and insert take a new element, and each checks it here, so elements stored
        /// through them are non-null.
        /// </summary>
        public virtual ReposedReportPath add(string elem) {
            SchemaException.ensure(((((elem != null)) ? -1 : 0) != 0));
            return new ReposedReportPath(this.arr.add(((object)(elem))));
        }
        
        public virtual ReposedReportPath put(int i, string elem) {
            SchemaException.ensure(((((elem != null)) ? -1 : 0) != 0));
            return new ReposedReportPath(this.arr.put(i, ((object)(elem))));
        }
        
        public virtual ReposedReportPath insert(int pos, string elem) {
            SchemaException.ensure(((((elem != null)) ? -1 : 0) != 0));
            return new ReposedReportPath(this.arr.insert(pos, ((object)(elem))));
        }
        
        /// <summary>
        /// remove and move take no element, so there is nothing to null-check. Index handling is
        /// left to ObjectArray.
        /// </summary>
        public virtual ReposedReportPath remove(int index) {
            return new ReposedReportPath(this.arr.remove(index));
        }
        
        public virtual ReposedReportPath move(int oldpos, int newpos) {
            return new ReposedReportPath(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends obj's elements one by one through add, so each is checked again and each step
        /// creates a new path. For example, [a, b].concat([c]) adds c once and gives [a, b, c].
        /// When obj is empty the loop does not run, and this same instance is returned.
        /// </summary>
        public virtual ReposedReportPath concat(ReposedReportPath obj) {
            ReposedReportPath res = this;
            for (int i = 0; i < obj.size(); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        public virtual string get(int ix) {
            // The cast holds because elements only enter through add, put or insert, and each of
            // these takes a string.
            return ((string)(this.arr.get(ix)));
        }
        
        public virtual int find(string elem) {
            return this.arr.find(((object)(elem)));
        }
        
        /// <summary>
        /// Elements are joined with ", " inside brackets, without quotes. Two elements a and b
        /// print as [a, b]; an empty path prints as [].
        /// </summary>
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < this.size(); i++) {
                buf.append(this.get(i));
                if (i < (this.size() - 1)) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            // Delegates to the backing array, so hashing follows the same array that eq compares.
            // Unlike the hash in the record types, nothing is cached.
            return this.arr.GetHashCode();
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new ElemTraverser(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor() {
            return new Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(41)]
        public class Constr
        {
            
            /// <summary>
            /// Path collected so far, starting from EMPTY. Each finished element is appended to it.
            /// </summary>
            private ReposedReportPath constructed;
            
            private bool isDone;
            
            [JavaFlags(2)]
            public Constr() {
                this.constructed = ReposedReportPath.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new ElemConstr(this));
            }
            
            /// <summary>
            /// Valid only after ElemConstr.done. It returns the collected path as it is.
            /// </summary>
            public virtual ReposedReportPath dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
            
            [JavaFlags(32)]
            [InnerAttribute(null, null)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElemConstr : ArrayConstr
            {
                
                /// <summary>
                /// Constructor of the element currently being filled, or null before the first
                /// element is requested.
                /// </summary>
                private SimpleConstr nextOrNull;
                
                [JavaFlags(32770)]
                [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.@Never)]
        private ReposedReportPath.Constr outer;
                
                /// <summary>
                /// Appends the pending element's string to the collected path. An element is added
                /// when the next one is requested or when done runs. For two elements: the first
                /// request adds nothing, the second adds the first string, and done adds the
                /// second, giving a path of size 2.
                /// </summary>
                private void disposePrevious() {
                    if (nextOrNull != null) {
                        this.outer.constructed = this.outer.constructed.add(nextOrNull.dispose().asString());
                    }
                }

                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    nextOrNull = SimpleConstr.create();
                    return new UntypedConstr(nextOrNull);
                }
                
                /// <summary>
                /// May run only once. It adds the last pending element, or nothing if no element
                /// was requested, which leaves the path empty.
                /// </summary>
                public virtual void done() {
                    SchemaException.ensure(!this.outer.isDone);
                    this.disposePrevious();
                    this.outer.isDone = true;
                }
                
                public ElemConstr(ReposedReportPath.Constr pThis) {
                    this.outer = pThis;
                    if (pThis == null) {
                        ObjectImpl.getClass(pThis);
                    }
                    this.nextOrNull = null;
                }
                
                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        [JavaFlags(32)]
        [InnerAttribute(null, null)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemTraverser : ArrayTraverser
        {
            
            /// <summary>
            /// Index of the element that next() returns. It runs from 0 up to size.
            /// </summary>
            private int nextPos;
            
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.@Never)]
            [JavaFlags(32770)]
    private ReposedReportPath outer;

            public virtual SchemaTraverser next() {
                
                // Calling next when hasNext is false fails this check.
                SchemaException.ensure(((((this.nextPos < this.outer.size())) ? -1 : 0) != 0));
                this.nextPos += 1;
                // Advances first, then reads the element at the old position. With nextPos 0, it
                // becomes 1 and element 0 is returned as a simple string value.
                return new SchemaTraverser(SimpleVal.createString(this.outer.get(this.nextPos - 1)));
            }
            
            public virtual bool hasNext() {
                return ((((this.nextPos < this.outer.size())) ? -1 : 0) != 0);
            }
            
            public ElemTraverser(ReposedReportPath pThis) {
                this.outer = pThis;
                if (pThis == null) {
                    ObjectImpl.getClass(pThis);
                }
                this.nextPos = 0;
            }
            
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
