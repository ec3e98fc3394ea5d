 /*
  * Holds an immutable set of EntityPrivilege elements, each keyed by its entity name and stored in
  * an ObjectRecord map. Lookups go through that map, and put or remove wrap the record the map
  * returns in a new Entities. Constr builds an instance one element at a time. Its
  * EntryArrayConstr hands out a fresh EntityPrivilege constructor for each element and puts the
  * finished element into the shared result when the next one is requested or done is called.
  * dispose may be called only after done. EntryTraverser walks the map entries and yields each
  * element's own traverser.
  */
 namespace genrap.fileformatold.types.erschema
{
    using com.ms.vjsharp.lang;
    using System.ComponentModel;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Entities : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared instance over ObjectRecord.ZERO; create returns it, and every Constr starts from
        /// it.
        /// </summary>
        public static readonly Entities EMPTY = new Entities();
        /// <summary>
        /// Stored by GetHashCode when the XOR of element hashes comes out as 0, so a computed hash
        /// is never left at 0.
        /// </summary>
        private const int TYPE_HASH = 733815303;
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Entities));
        public const string TYPE_NAME = ".aType4";
        /// <summary>
        /// Keyed by getKey, which is the element's entity name; eq, put and hasKey all depend on
        /// that key.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Cache for GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;
        // 
        //    * Constructor for this class
        //    
        private Entities(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        private Entities()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        // 
        //    * Constructs an empty instance of Entities
        //    
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Entities create()
        {
            // Returns the same EMPTY instance on every call rather than allocating.
            return EMPTY;
        }

        // 
        //    * Compares this instance to another
        //    
        public virtual bool eq(Entities obj)
        {
            Entities thisCast = this;
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // With equal sizes, finding every key of this map in obj with an equal element also
            // covers every key of obj, so one pass is enough.
            if (map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                EntityPrivilege thisElem = castElem(value);
                // Looks elements up by entity name instead of comparing iteration order, so two
                // sets built in different orders compare equal.
                EntityPrivilege otherElem = obj.tryGet(thisCast.getKey(thisElem));
                if (otherElem == null)
                {
                    // A null from tryGet is treated as the key being absent from obj.
                    return false;
                }
                if (!eqElem(thisElem, otherElem))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(EntityPrivilege o1, EntityPrivilege o2)
        {
            // Two nulls count as equal; otherwise the comparison is delegated to
            // EntityPrivilege.eq.
            return (o1 == null) ? (o2 == null) : (o2 != null && o1.eq(o2));
        }

        public override bool Equals(object obj)
        {
            return (obj is Entities) && eq((Entities)obj);
        }

        // 
        //    * Returns true if an element with the specified key is in this container
        //    
        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static EntityPrivilege castElem(object obj)
        {
            return (EntityPrivilege)obj;
        }

        /// <summary>
        /// Reads the map by entity name; eq relies on a null result meaning the key is absent.
        /// </summary>
        public virtual EntityPrivilege tryGet(string key)
        {
            return (EntityPrivilege)map.get(key);
        }

        // 
        //    * Returns the array with all elements of this container
        //    
        public virtual EntityPrivilege[] getAll()
        {
            // The array is sized from map.size() and filled in the record iterator's order, so the
            // order follows the map, not the order of insertion.
            int size = map.size();
            EntityPrivilege[] result = new EntityPrivilege[size];
            int resultIx = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                result[resultIx++] = castElem(obj);
            }
            return result;
        }

        // 
        //    * Returns the size of this container
        //    
        public virtual int size()
        {
            return map.size();
        }

        // 
        //    * Adds a key-value pair to this container
        //    
        public virtual Entities put(EntityPrivilege elem)
        {
            Entities thisCast = this;
            // Rejects a null element and an element whose entity name is null, because that name
            // becomes the map key.
            schema.runtime.err.SchemaException.ensure(elem != null && thisCast.getKey(elem) != null);
            // Returns a new Entities; this instance's readonly map field is not reassigned.
            return new Entities(map.put(thisCast.getKey(elem), elem));
        }

        private string getKey(EntityPrivilege elem)
        {
            return elem.getEntityName();
        }

        // 
        //    * Removes a pair with given key from this container
        //    
        public virtual Entities remove(string key)
        {
            // A null key is rejected before the map is asked to remove it.
            schema.runtime.err.SchemaException.ensure(key != null);
            return new Entities(map.removeKey(key));
        }

        public override string ToString()
        {
            EntityPrivilege[] elems = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < elems.Length; i++)
            {
                buf.append(elems[i]);
                // Adds a separator only between elements; for three elements the result is "[a, b,
                // c]".
                if (i < size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Computed lazily on first use; the TYPE_HASH substitution keeps 0 free as the "not
            // computed" marker.
            if (hash == 0)
            {
                int resultHash = hash;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext())
                {
                    object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                    // XOR does not depend on order, which matches eq's order-insensitive
                    // comparison. For element hashes 5 and 3 the result is 5^3 = 6. String values
                    // are hashed through StringImpl.hashCode and other values through
                    // ObjectImpl.hashCode.
                    resultHash ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                // For example, two elements whose hashes are equal XOR to 0, so TYPE_HASH is
                // stored instead.
                hash = (resultHash != 0) ? resultHash : TYPE_HASH;
            }
            return hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new Entities.EntryTraverser(this));
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            // Each call returns a fresh builder with its own state.
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// constructed starts as EMPTY and is replaced by each put made in EntryArrayConstr;
            /// isDone is set only by done.
            /// </summary>
            private Entities constructed;
            private bool isDone;
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                constructed = EMPTY;
                isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                // Each call wraps a new EntryArrayConstr that writes into this Constr's fields.
                return new schema.runtime.accessors.constructors.UntypedConstr(new Entities.Constr.EntryArrayConstr(this));
            }

            public virtual Entities dispose()
            {
                // Fails unless done has run, so a partly built set is not handed out.
                schema.runtime.err.SchemaException.ensure(isDone);
                return constructed;
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaFlags(32)]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            [com.ms.vjsharp.cor.InnerAttribute]
            public class EntryArrayConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// The element constructor handed out most recently, whose result has not yet been
                /// put into outer.constructed; null before the first nextElemConstr.
                /// </summary>
                private EntityPrivilege.Constr nextOrNull;

                [com.ms.vjsharp.cor.JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private Entities.Constr outer;

                /// <summary>
                /// Trace: nextElemConstr A finds nothing pending; nextElemConstr B disposes A and
                /// puts it; done disposes B and puts it.
                /// </summary>
                private void disposePrevious()
                {
                    if (nextOrNull != null)
                    {
                        outer.constructed = outer.constructed.put(nextOrNull.dispose());
                    }
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    Entities.Constr.EntryArrayConstr thisCast = this;
                    thisCast.disposePrevious();
                    // A new EntityPrivilege builder is made for each element, so the element just
                    // requested does not share state with the one put before it.
                    this.nextOrNull = EntityPrivilege.constructor();
                    return nextOrNull.asUntyped();
                }

                public virtual void done()
                {
                    bool done = true;
                    Entities.Constr.EntryArrayConstr thisCast = this;
                    // outer.isDone ^ true is true only when isDone is false, so a second done call
                    // fails instead of putting the last element twice.
                    schema.runtime.err.SchemaException.ensure(outer.isDone ^ done);
                    thisCast.disposePrevious();
                    outer.isDone = done;
                }

public EntryArrayConstr(Entities.Constr parent)
    {
        this.outer = parent;
        this.nextOrNull = null;
    }

                [com.ms.vjsharp.cor.JavaFlags(4227077)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }


        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class EntryTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private java.util.Iterator iter;

            [com.ms.vjsharp.cor.JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private Entities owner;

            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                // Casts the next map value to EntityPrivilege and returns that element's
                // traverser; calls past the end fall to the map iterator's own behaviour.
                return castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value).traverser();
            }

            public virtual bool hasNext()
            {
                return iter.hasNext();
            }

public EntryTraverser(Entities parent)
    {
        this.owner = parent;
        // The iterator is taken once here, so one traverser makes a single pass over the set.
        this.iter = owner.map.iterator();
    }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
