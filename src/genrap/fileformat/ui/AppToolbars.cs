/*
 * Holds an immutable collection of AppToolbar records, stored in an ObjectRecord map under each
 * record's own key. put and remove return new AppToolbars over the map that ObjectRecord.put or
 * removeKey returns, each with a fresh hash cache. Equality is decided by looking up keys and
 * hashing by XOR over the elements, so the order in which the map is iterated does not affect
 * either result. The nested Constr assembles a collection one element at a time through
 * ElemsConstr, each element built by its own AppToolbar.Constr, while ElemsTraverser walks the
 * elements and hands out each one's traverser.
 */
namespace genrap.fileformat.ui {
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.fileformat.ui;
    using java.lang;
    using java.util;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AppToolbars : ImmObject {
        
        /// <summary>
        /// Shared empty collection over ObjectRecord.ZERO; create returns it and each new Constr
        /// starts from it.
        /// </summary>
        public static readonly AppToolbars EMPTY = new AppToolbars();
        private const int TYPE_HASH = 1432598905;
        
        public static readonly Schema SCHEMA = new Schema(typeof(AppToolbars));
        
        public const string TYPE_NAME = "AppToolbars";
        /// <summary>
        /// Keys are element keys taken through getKey, and values are the AppToolbar records
        /// themselves.
        /// </summary>
        private readonly ObjectRecord map;
        /// <summary>
        /// Cached hash code, where 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private AppToolbars(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private AppToolbars() : 
                this(ObjectRecord.ZERO) {
        }
        
        [JavaFlags(25)]
        public static AppToolbars create() {
            return EMPTY;
        }
        
        /// <summary>
        /// Sizes must match first. Then each element of this collection must be found in obj under
        /// its own key and be eq to the element there. With keys unique per map, this means both
        /// hold the same elements. For example, {a,b} against {a,c} passes the size check, but b's
        /// key is not found in obj, so the result is false.
        /// </summary>
        public virtual bool eq(AppToolbars obj) {
            AppToolbars self = this;
            if ((obj == null)) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            Iterator i1 = this.map.iterator();
            while (i1.hasNext()) {
                object v1 = ((ObjectRecord.Entry)(i1.next())).value;
                AppToolbar e1 = AppToolbars.castElem(v1);
                AppToolbar e2 = obj.tryGet(self.getKey(e1));
                if ((e2 == null)) {
                    return false;
                }
                if ((!AppToolbars.eqElem(e1, e2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Treats two nulls as equal and exactly one null as unequal before comparing with
        /// AppToolbar.eq.
        /// </summary>
        private static bool eqElem(AppToolbar o1, AppToolbar o2) {
            return ((o1 == null) 
                        ? (o2 == null) 
                        : ((o2 != null) 
                                    && o1.eq(o2)));
        }
        
        public override bool Equals(object obj) {
            return ((obj is AppToolbars) 
                        && this.eq(((AppToolbars)(obj))));
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        /// <summary>
        /// Values enter the map only through put, which takes an AppToolbar, so the cast holds for
        /// stored values; a null passes through as null.
        /// </summary>
        private static AppToolbar castElem(object obj) {
            return ((AppToolbar)(obj));
        }
        
        public virtual AppToolbar tryGet(string key) {
            return AppToolbars.castElem(this.map.@get(key));
        }
        
        /// <summary>
        /// Copies the values into a new array sized from map.size(), in the map's iteration order.
        /// Changing the array does not affect the collection.
        /// </summary>
        public virtual AppToolbar[] getAll() {
            AppToolbar[] r;
            int i;
            Iterator j;
            object v;
            int c = this.map.size();
            if ((c >= 0)) {
            }
            else {
                throw new NegativeArraySizeException();
            }
            r = new AppToolbar[c];
            i = 0;
            j = this.map.iterator();
            while (j.hasNext()) {
                v = ((ObjectRecord.Entry)(j.next())).value;
                r[(i++)] = AppToolbars.castElem(v);
            }
            return r;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Rejects a null element or one whose key is null. The result is a new AppToolbars over
        /// the map that ObjectRecord.put returns, with its own empty hash cache.
        /// </summary>
        public virtual AppToolbars put(AppToolbar elem) {
            AppToolbars self = this;
            SchemaException.ensure(((elem != null) 
                            && (self.getKey(elem) != null)));
            return new AppToolbars(this.map.put(self.getKey(elem), elem));
        }
        
        /// <summary>
        /// The single place that decides which field of an element serves as its map key; put and
        /// eq both go through it.
        /// </summary>
        private string getKey(AppToolbar elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// A null key is rejected. The result wraps the map that removeKey returns, in the same way
        /// as put.
        /// </summary>
        public virtual AppToolbars remove(string key) {
            SchemaException.ensure((key != null));
            return new AppToolbars(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Joins the elements' string forms with ", " inside square brackets. Two elements give
        /// [{key=a, view=...}, {key=b, view=...}], and an empty collection gives [].
        /// </summary>
        public override string ToString() {
            AppToolbar[] all = this.getAll();
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int i = 0; (i < all.Length); i++) {
                b.append(all[i]);
                if ((i < (this.size() - 1))) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }
        
        /// <summary>
        /// Starts from 0 and XORs in each stored value's hash, so the result does not depend on
        /// iteration order. The stored values are AppToolbar records, which go through
        /// ObjectImpl.hashCode. A total of 0, as for the empty collection, is replaced by a fixed
        /// constant so the cache does not look unfilled.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = this.hash;
                Iterator i1 = this.map.iterator();
                while (i1.hasNext()) {
                    object v1 = ((ObjectRecord.Entry)(i1.next())).value;
                    h = (h 
                                ^ ((v1 is string) 
                                    ? StringImpl.hashCode(((string)(v1))) 
                                    : ObjectImpl.hashCode(v1)));
                }
                this.hash = ((h != 0) ? h : 1432598905);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Each call creates a new ElemsTraverser with its own iterator, so traversals do not
        /// affect one another.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new AppToolbars.ElemsTraverser(this));
        }
        
        [JavaFlags(25)]
        public static AppToolbars.Constr constructor() {
            return new AppToolbars.Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Takes its iterator from the map when it is constructed, so one traverser walks the
        /// elements once, in map order. next turns each entry's value into that AppToolbar's
        /// traverser.
        /// </summary>
        [JavaFlags(32)]
        [InnerAttribute()]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class ElemsTraverser : ArrayTraverser {
            private Iterator iter;
            
            /// <summary>
            /// <code>\* trzymający referencję na obiekt zewnętrzny
            ///                         */</code>
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private AppToolbars outer;
            
            public virtual SchemaTraverser next() {
                return AppToolbars.castElem(((ObjectRecord.Entry)(this.iter.next())).value).traverser();
            }
            
            public virtual bool hasNext() {
                return this.iter.hasNext();
            }
            
            
            public ElemsTraverser(AppToolbars outer) {
                this.outer = outer;
                if (outer == null) {
                    ObjectImpl.getClass(outer);
                }
                this.iter = this.outer.map.iterator();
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
        
        /// <summary>
        /// Collects elements into constructed, which starts as EMPTY and grows by one put for each
        /// finished element; isDone guards dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            
            private AppToolbars constructed;
            
            /// <summary>
            /// <code>\* Czy zakończono kosntruowanie \*
            ///                         */</code>
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// <code>(konstruktor zwykły)
            ///                           \*
            ///                           \* resetuje stan
            ///                          */</code>
            /// </summary>
            [JavaFlags(2)]
            public Constr() {
                // Starting from the shared EMPTY means a builder that gets done without any
                // elements returns that same instance.
                this.constructed = AppToolbars.EMPTY;
                this.isDone = false;
            }
            
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new Constr.ElemsConstr(this));
            }
            
            /// <summary>
            /// <code>\* kończy konstrukcję \*
            ///                        \* zwraca ukonstruowany obiekt      */</code>
            /// </summary>
            public virtual AppToolbars dispose() {
                // Allowed only after ElemsConstr.done, which stores the last open element before
                // setting isDone.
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
            
            /// <summary>
            /// Keeps at most one element builder open, in nextOrNull. Its record is put into the
            /// collection when the next element is requested or when done is called.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [JavaFlags(32)]
            [InnerAttribute()]
            public class ElemsConstr : ArrayConstr {
                private AppToolbar.Constr nextOrNull;
                
                /// <summary>
                /// <code>\* trzymający referencję na obiekt zewnętrzny
                ///                         */</code>
                /// </summary>
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private AppToolbars.Constr outer;
                
                /// <summary>
                /// Does nothing before the first element; otherwise it finishes the open element
                /// builder and puts the resulting record into the outer constructed collection.
                /// </summary>
                private void disposePrevious() {
                    if ((this.nextOrNull != null)) {
                        this.outer.constructed = this.outer.constructed.put(this.nextOrNull.dispose());
                    }
                }
                
                /// <summary>
                /// For two elements: the first call puts nothing and opens builder A; the second
                /// call puts A's record and opens builder B; done then puts B's record and marks
                /// the collection finished.
                /// </summary>
                public virtual UntypedConstr nextElemConstr() {
                    Constr.ElemsConstr self = this;
                    self.disposePrevious();
                    this.nextOrNull = AppToolbar.constructor();
                    return this.nextOrNull.asUntyped();
                }
                
                /// <summary>
                /// isDone ^ true holds only while isDone is false, so a second done fails the
                /// ensure instead of putting the last element again.
                /// </summary>
                public virtual void done() {
                    bool ok = true;
                    Constr.ElemsConstr self = this;
                    SchemaException.ensure((this.outer.isDone ^ ok));
                    self.disposePrevious();
                    this.outer.isDone = true;
                }
                
                
                /// <summary>
                /// nextOrNull starts as null, so the first disposePrevious has nothing to store.
                /// </summary>
                public ElemsConstr(Constr outer) {
                    this.outer = outer;
                    if (outer == null) {
                        ObjectImpl.getClass(outer);
                    }
                    this.nextOrNull = null;
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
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
}
