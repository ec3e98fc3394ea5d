/*
 * Holds an immutable ordered list of UnionRelatedEnt values in an ObjectArray. add, put, insert,
 * remove and move each wrap the array returned by the matching array operation in a new instance.
 * Equality and hashing are delegated to the array. EntsTraverser walks the list by index and
 * descends into each entity's traverser. Constr assembles a list one element at a time through
 * ElemsConstr, adding each entity when the next one starts or when done is called.
 */
namespace genrap.fileformat.types.erschema {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    using System;
    using System.ComponentModel;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnionRelatedEnts : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Empty list over ObjectArray.ZERO; each Constr starts from it.
        /// </summary>
        public static readonly UnionRelatedEnts EMPTY = new UnionRelatedEnts();
        
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UnionRelatedEnts));
        
        public const string TYPE_NAME = "UnionRelatedEnts";

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        private UnionRelatedEnts(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public UnionRelatedEnts() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Delegates entirely to ObjectArray.Equals on the two backing arrays.
        /// </summary>
        public virtual bool eq(UnionRelatedEnts obj) {
            return this.arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj) {
            bool result = ((obj is UnionRelatedEnts) 
                        && this.eq(((UnionRelatedEnts)(obj))));
            return result;
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// add, put and insert all reject a null entity via SchemaException.ensure; no index checks
        /// are made here, so those are left to the ObjectArray.
        /// </summary>
        public virtual UnionRelatedEnts add(UnionRelatedEnt elem) {
            bool x = (elem != null);
            SchemaException.ensure(x);
            return new UnionRelatedEnts(this.arr.add(((object)(elem))));
        }
        
        public virtual UnionRelatedEnts put(int i, UnionRelatedEnt elem) {
            bool x = (elem != null);
            SchemaException.ensure(x);
            return new UnionRelatedEnts(this.arr.put(i, ((object)(elem))));
        }
        
        public virtual UnionRelatedEnts insert(int pos, UnionRelatedEnt elem) {
            bool x = (elem != null);
            SchemaException.ensure(x);
            return new UnionRelatedEnts(this.arr.insert(pos, ((object)(elem))));
        }
        
        public virtual UnionRelatedEnts remove(int index) {
            return new UnionRelatedEnts(this.arr.remove(index));
        }
        
        public virtual UnionRelatedEnts move(int oldpos, int newpos) {
            return new UnionRelatedEnts(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Calls add with obj.get(i) for i from 0 to obj.size() - 1, creating a new instance at
        /// each step. When obj is empty, the receiver itself is returned.
        /// </summary>
        public virtual UnionRelatedEnts concat(UnionRelatedEnts obj) {
            UnionRelatedEnts a = this;
            for (int i = 0; (i < obj.size()); i = (i + 1)) {
                a = a.add(obj.get(i));
            }
            return a;
        }
        
        public virtual UnionRelatedEnt get(int ix) {
            return ((UnionRelatedEnt)(this.arr.get(ix)));
        }
        
        public virtual int find(UnionRelatedEnt elem) {
            return this.arr.find(((object)(elem)));
        }
        
        /// <summary>
        /// Formats as [e1, e2] from each entity's ToString; an empty list prints [].
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("[");
            for (int i = 0; (i < this.size()); i = (i + 1)) {
                b.append(((object)(this.get(i))));
                if ((i < (this.size() - 1))) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }
        
        /// <summary>
        /// Not cached, unlike UnionRelatedEnt; each call asks the array.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [InnerAttribute()]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class EntsTraverser : schema.runtime.accessors.traversers.ArrayTraverser {

            private int index;

            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private UnionRelatedEnts owner;
            
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                // index is advanced first, so index - 1 is the element being returned.
                this.index++;
                return this.owner.get((this.index - 1)).traverser();
            }
            
            public virtual bool hasNext() {
                return (this.index < this.owner.size());
            }

            public EntsTraverser(UnionRelatedEnts a) {
                this.owner = a;
                this.index = 0;
            }
        }
        
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new UnionRelatedEnts.EntsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static UnionRelatedEnts.Constr constructor() {
            return new UnionRelatedEnts.Constr();
        }
        
        [JavaFlags(41)]
        public class Constr {
            private UnionRelatedEnts constructed;
            
            private bool isDone;

            [JavaFlags(2)]
            public Constr() {
                this.constructed = UnionRelatedEnts.EMPTY;
                this.isDone = false;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                return new schema.runtime.accessors.constructors.UntypedConstr(new UnionRelatedEnts.Constr.ElemsConstr(this));
            }
            
            public virtual UnionRelatedEnts dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ElemsConstr : schema.runtime.accessors.constructors.ArrayConstr {
                /// <summary>
                /// Constructor of the entity currently being filled, or null before the first
                /// element.
                /// </summary>
                private UnionRelatedEnt.Constr nextOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private UnionRelatedEnts.Constr owner;
                
                /// <summary>
                /// Adds the finished entity to the list. UnionRelatedEnt.Constr.dispose requires
                /// its own done, so each element must be completed before the next one starts or
                /// before done.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                public ElemsConstr(UnionRelatedEnts.Constr a) {
                    this.owner = a;
                    this.nextOrNull = null;
                }
                
                /// <summary>
                /// Closes the previous entity first, so each entity is added before the next
                /// constructor is created.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    UnionRelatedEnts.Constr.ElemsConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = UnionRelatedEnt.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                public virtual void done() {
                    bool x = true;
                    UnionRelatedEnts.Constr.ElemsConstr self = this;
                    // isDone ^ true negates isDone, so a second done fails. The last pending
                    // entity is added before the builder is marked done.
                    SchemaException.ensure(this.owner.isDone ^ x);self.disposePrevious();
                    this.owner.isDone = true;
                }
            }
        }
    }
}
