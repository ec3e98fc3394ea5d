/*
 * Models an ordered, immutable list of XPathPath values backed by an ObjectArray. Every edit
 * returns a new selector wrapping the array that the ObjectArray operation returns, and the
 * receiver is left as it was. Constr assembles a list element by element, using one
 * XPathPath.Constr per element. ElemTraverser walks the elements in index order, handing out each
 * element's own traverser.
 */
namespace genrap.fileformat.types.xml {
    using java.lang;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    
    public class XPathSelector : ImmObject {
        
        /// <summary>
        /// A shared empty instance, used as the starting value of every Constr.
        /// </summary>
        public static readonly XPathSelector EMPTY = new XPathSelector();
        
        public static readonly Schema SCHEMA = new Schema(typeof(XPathSelector));
        
        public const string TYPE_NAME = "XPathSelector";
        
        private readonly ObjectArray arr;
        
        private XPathSelector(ObjectArray arr) {
            this.arr = arr;
        }
        
        public XPathSelector() : 
                this(ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Equality and GetHashCode both defer to the backing array, so two selectors match exactly
        /// when their ObjectArrays do.
        /// </summary>
        public virtual bool eq(XPathSelector obj) {
            return this.arr.Equals(((object)(obj.arr)));
        }
        
        public override bool Equals(object obj) {
            return ((obj is XPathSelector) 
                        && this.eq(((XPathSelector)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// add, put and insert reject a null element with a SchemaException; remove and move do no
        /// element check of their own.
        /// </summary>
        public virtual XPathSelector add(XPathPath elem) {
            SchemaException.ensure((elem != null));
            return new XPathSelector(this.arr.add(((object)(elem))));
        }
        
        public virtual XPathSelector put(int i, XPathPath elem) {
            SchemaException.ensure((elem != null));
            return new XPathSelector(this.arr.put(i, ((object)(elem))));
        }
        
        public virtual XPathSelector insert(int pos, XPathPath elem) {
            SchemaException.ensure((elem != null));
            return new XPathSelector(this.arr.insert(pos, ((object)(elem))));
        }
        
        public virtual XPathSelector remove(int index) {
            return new XPathSelector(this.arr.remove(index));
        }
        
        public virtual XPathSelector move(int oldpos, int newpos) {
            return new XPathSelector(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// This appends obj's elements one add at a time, producing a new selector per element. For
        /// this=[a] and obj=[b, c], it goes [a] → [a, b] → [a, b, c]. An empty obj returns this
        /// unchanged.
        /// </summary>
        public virtual XPathSelector concat(XPathSelector obj) {
            XPathSelector selector = this;
            {
                	for (int ix = 0; (ix < obj.size()); ix++) {
                    selector = selector.add(obj.get(ix));
                }
                return selector;
            }
        }
        
        /// <summary>
        /// The cast holds because every mutator that adds an element only stores XPathPath values.
        /// </summary>
        public virtual XPathPath get(int ix) {
            return ((XPathPath)(this.arr.get(ix)));
        }
        
        public virtual int find(XPathPath elem) {
            return this.arr.find(((object)(elem)));
        }
        
        /// <summary>
        /// This renders as "[x, y]". The separator is written only before the last index, so an
        /// empty list gives "[]" and a one-element list has no comma.
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            {
                	for (int i = 0; (i < this.size()); i++) {
                    sb.append(((object)(this.get(i))));
                    if ((i < (this.size() - 1))) {
                        sb.append(", ");
                    }
                }
                sb.append("]");
                return sb.ToString();
            }
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(((ArrayTraverser)(new XPathSelector.ElemTraverser(this))));
        }
        
        public static XPathSelector.Constr constructor() {
            return new XPathSelector.Constr();
        }

        /// <summary>
        /// Holds the list built so far, starting from EMPTY, and whether done has been called.
        /// dispose refuses to return anything until then.
        /// </summary>
        public class Constr {
            
            private XPathSelector constructed;
            
            private bool isDone;
            
            public Constr() {
                this.constructed = EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(((ArrayConstr)(new XPathSelector.Constr.ElemConstr(this))));
            }
            
            public virtual XPathSelector dispose() {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            public class ElemConstr : ArrayConstr {
                
                private XPathPath.Constr nextOrNull;
                
                private XPathSelector.Constr owner;
                
                /// <summary>
                /// This finalizes the element builder opened by the previous call and appends its
                /// result. Before the first element is opened, there is nothing to append.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// Each call closes the prior element and opens a fresh XPathPath builder. So n
                /// calls followed by done yield n elements, and done with no calls yields EMPTY.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    {
                        this.nextOrNull = XPathPath.constructor();
                        return this.nextOrNull.asUntyped();
                    }
                }
                
                /// <summary>
                /// This rejects a second done and appends the last open element before marking the
                /// owner finished.
                /// </summary>
                public virtual void done() {
                    {
                        SchemaException.ensure(!this.owner.isDone);
                        this.disposePrevious();
                        this.owner.isDone = true;
                    }
                }
                
                public ElemConstr(XPathSelector.Constr owner) {
                    this.owner = owner;
                    if ((owner == null)) {
                        throw new NullPointerException();
                    }
                    this.nextOrNull = null;
                }
            }
        }
        
        /// <summary>
        /// A forward-only cursor. ix is the index of the next element to return, from 0 up to size.
        /// </summary>
        public class ElemTraverser : ArrayTraverser {
            
            private int ix;
            
            private XPathSelector owner;
            
            /// <summary>
            /// This advances ix first and then returns the traverser for index ix-1. Calling it
            /// when hasNext is false raises a SchemaException.
            /// </summary>
            public virtual SchemaTraverser next() {
                SchemaException.ensure(this.hasNext());
                this.ix++;
                return this.owner.get((this.ix - 1)).traverser();
            }
            
            public virtual bool hasNext() {
                return (this.ix < this.owner.size());
            }
            
            public ElemTraverser(XPathSelector owner) {
                this.owner = owner;
                if ((owner == null)) {
                    throw new NullPointerException();
                }
                this.ix = 0;
            }
        }
    }
}
