/*
 * Keeps string keys mapped to FieldData values in an ObjectRecord and offers lookup, put and
 * remove that wrap the returned record in a new TreeData, value equality, a cached hash and a text
 * form. The nested Constr builds an instance through the schema constructor interfaces: asUntyped
 * hands out an ArrayConstrImpl, whose nextElemConstr yields one EntryConstrImpl per entry;
 * entryConstr starts a FieldData builder, done(key) stores its result, and ArrayConstrImpl.done
 * then lets dispose return the map. ArrayTraverserImpl reads an instance back by walking one map
 * iterator, with each EntryTraverserImpl exposing one key and the traverser of its value.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using com.ms.vjsharp.lang;

namespace genrap.fileformat.types.datatypes
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    
    /// <summary>
    /// Immutable map from string keys to FieldData values; put and remove return new instances and
    /// leave this one unchanged.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeData : ImmObject
    {
        public const String TYPE_NAME = "TreeData";

        public static readonly Schema SCHEMA = new Schema(typeof(TreeData));
        
        /// <summary>
        /// Substituted by GetHashCode when the combined hash comes out as 0, because 0 in the hash
        /// field means the hash has not been computed yet.
        /// </summary>
        private const int TYPE_HASH = 1450327176;
        
        /// <summary>
        /// Starting value of every Constr, which replaces it with a new instance on each finished
        /// entry.
        /// </summary>
        public static readonly TreeData EMPTY = new TreeData();
        
        /// <summary>
        /// Holds FieldData values only, because put is the sole writer and it rejects null keys and
        /// values.
        /// </summary>
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Lazily filled cache for GetHashCode; 0 marks it as not yet computed, which is why a
        /// computed 0 is never stored.
        /// </summary>
        private int hash = 0;
        
        /// <summary>
        /// Stores the given record by reference; put and remove use this to wrap the record that
        /// ObjectRecord hands back.
        /// </summary>
        private TreeData(ObjectRecord map)
        {
            this.map = map;
        }
        
        public TreeData() : 
                this(ObjectRecord.ZERO)
        {
        }
        
        /// <summary>
        /// Sizes are compared first, so the one-way key lookup that follows is enough to prove the
        /// two maps hold the same keys.
        /// </summary>
        public virtual bool eq(TreeData obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (this.map.size() != obj.map.size())
                return false;
            for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); )
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
                // tryGetEntry is used instead of tryGet so that a key missing from obj returns
                // null here and is not mistaken for a key present with a null value.
                Entry entry2 = obj.tryGetEntry(entry.key);
                if (entry2 == null)
                    return false;
                if (!eqElem(TreeData.castElem(entry.value), entry2.value))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Two nulls count as equal, a null and a non-null do not, and otherwise FieldData.eq
        /// decides; for example (null, null) gives true and (x, null) gives false without calling
        /// eq.
        /// </summary>
        private static bool eqElem(FieldData o1, FieldData o2)
        {
            return o1 == null?o2 == null:o2 != null && o1.eq(o2);
        }
        
        /// <summary>
        /// Any object that is not a TreeData, including null, gives false before eq is reached.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is TreeData && this.eq(((TreeData)obj));
        }
        
        public virtual bool hasKey(String key)
        {
            return this.map.hasField(key);
        }
        
        /// <summary>
        /// A plain cast: null passes through as null, and anything that is not a FieldData throws
        /// InvalidCastException, which put prevents by accepting only FieldData.
        /// </summary>
        private static FieldData castElem(Object obj)
        {
            return (FieldData) obj;
        }
        
        /// <summary>
        /// Returns null both for a missing key and, as a general rule, for any absent value; use
        /// hasKey or tryGetEntry to tell these apart.
        /// </summary>
        public virtual FieldData tryGet(String key)
        {
            return (FieldData) this.map.get(key);
        }
        
        public virtual Entry tryGetEntry(String key)
        {
            // Looks the key up twice, once to test presence and once to read the value, so a
            // present key always yields an Entry.
            if (this.hasKey(key))
                return new Entry(key, castElem(this.map.get(key)));
            else
                return null;
        }
        
        /// <summary>
        /// The order follows the map iterator, and getAllValues uses the same order.
        /// </summary>
        public virtual Entry[] getAll()
        {
            // The array is sized from size() and filled from the iterator, so both must agree on
            // the entry count or the index runs off the end or leaves null slots.
            Entry[] result = new Entry[this.map.size()];
            int i = 0;
            for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); )
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
                result[i ++] = new Entry(entry.key, castElem(entry.value));
            }
            return result;
        }
        
        public virtual FieldData[] getAllValues()
        {
            // Walks the same iterator as getAll, so index i here matches index i there for the
            // same instance.
            FieldData[] result = new FieldData[this.map.size()];
            int i = 0;
            for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); )
            {
                Object val = ((ObjectRecord.Entry) iter.next()).value;
                result[i ++] = castElem(val);
            }
            return result;
        }
        
        public virtual TreeData put(String key, FieldData elem)
        {
            // One check covers both arguments, so a null key or a null value fails before the
            // record is touched.
            SchemaException.ensure(elem != null && key != null);
            return new TreeData(this.map.put(key, elem));
        }
        
        public virtual TreeData remove(String key)
        {
            // Only a null key is rejected here; whatever else removeKey does with the key is left
            // to ObjectRecord.
            SchemaException.ensure(key != null);
            return new TreeData(this.map.removeKey(key));
        }
        
        public virtual int size()
        {
            return this.map.size();
        }
        
        public override String ToString()
        {
            // Built from getAll, so entries appear in iterator order.
            Entry[] entries = this.getAll();
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("[");
            for (int i = 0; i < entries.Length; i ++)
            {
                str.Append((entries[i].key + " = " + entries[i].value));
                // this.size() matches entries.Length because the map cannot change, so no
                // separator follows the last entry. Example: "[a = null, b = error]".
                if (i < this.size() - 1)
                    str.Append(", ");
            }
            str.Append("]");
            return str.ToString();
        }
        
        /// <summary>
        /// Each entry is combined with XOR, so the result does not depend on iteration order, which
        /// keeps it consistent with eq. A result of 0 is replaced by TYPE_HASH so that the cache
        /// check still works.
        /// </summary>
        public override int GetHashCode()
        {
            // Runs the loop only on the first call, or again if the cache still reads 0.
            if (this.hash == 0)
            {
                // Starting at 1 means an empty map hashes to 1 rather than to 0.
                int result = 1;
                for (java.util.Iterator it = map.iterator(); it.hasNext(); )
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
                    int keyHash = StringImpl.hashCode(entry.key);
                    Object val = entry.value;
                    // Strings get StringImpl.hashCode and anything else ObjectImpl.hashCode.
                    // Worked example: keyHash 0 and valHash 5 give NOT 0 = -1, 5 | -1 = -1, and 1
                    // ^ -1 = -2.
                    int valHash = !(val is String)?ObjectImpl.hashCode(val):StringImpl.hashCode(((String)val));
                    // keyHash ^ -1 is the bitwise NOT of the key hash, which is then ORed with the
                    // value hash.
                    result ^= valHash | (keyHash ^ - 1);
                }
                // A loop result of 0 is replaced by TYPE_HASH, so the stored value is never 0 and
                // the loop runs only once per instance.
                this.hash = result != 0?result:TYPE_HASH;
            }
            return this.hash;
        }
        
        public virtual SchemaTraverser traverser()
        {
            // Each call creates a new ArrayTraverserImpl with its own fresh iterator, so separate
            // traversals do not affect each other.
            return new SchemaTraverser(new TreeData.ArrayTraverserImpl(this));
        }

        [JavaFlags(25)]
        public static TreeData.Constr constructor()
        {
            // Returns a new, independent builder on every call.
            return new TreeData.Constr();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        //
        // Nested Classes
        //
        [JavaFlags(57)]
        public sealed class Entry
        {
            /// <summary>
            /// Key and value pair handed out by tryGetEntry and getAll; it holds references to the
            /// key and value, not a link back to the map.
            /// </summary>
            public readonly String key;
            public readonly FieldData value;
            
            public Entry(String key, FieldData value)
            {
                this.key = key;
                this.value = value;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        
        /// <summary>
        /// Builds a TreeData one entry at a time through the schema layer; dispose() only works
        /// after done().
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Replaced by a new TreeData each time an EntryConstrImpl finishes, and returned by
            /// dispose.
            /// </summary>
            private TreeData constructed = TreeData.EMPTY;
            
            /// <summary>
            /// Set once by ArrayConstrImpl.done and read by dispose, which fails while it is still
            /// false.
            /// </summary>
            private bool isDone = false;
            
            [JavaFlags(2)]
            public Constr()
            {
            }
            
            public virtual UntypedConstr asUntyped()
            {
                // Every call wraps a new ArrayConstrImpl, but all of them share this Constr's
                // constructed and isDone fields.
                return new UntypedConstr(new TreeData.Constr.ArrayConstrImpl(this));
            }
            
            public virtual TreeData dispose()
            {
                // Fails until ArrayConstrImpl.done has run, so an unfinished build cannot be read
                // out.
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            //
            // Nested Classes
            //
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class ArrayConstrImpl : ArrayConstr
            {
                /// <summary>
                /// Builder for the entry being built; it stays null until an EntryConstrImpl calls
                /// entryConstr, and later entries overwrite it.
                /// </summary>
                private FieldData.Constr nextValOrNull;
                
                /// <summary>
                /// Link to the enclosing Constr, through which entries update constructed and done
                /// sets isDone.
                /// </summary>
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private TreeData.Constr owner;
                
                public virtual UntypedConstr nextElemConstr()
                {
                    // Hands out a new entry builder on every call and does not check whether done
                    // has already run.
                    return new UntypedConstr(new TreeData.Constr.ArrayConstrImpl.EntryConstrImpl(this));
                }
                
                /// <summary>
                /// The XOR with true is a negation, so calling done a second time fails.
                /// </summary>
                public virtual void  done()
                {
                    bool toggle = true;
                    SchemaException.ensure(this.owner.isDone ^ toggle);
                    this.owner.isDone = true;
                }

                public ArrayConstrImpl(Constr owner)
                {
                    this.owner = owner;

                    // Starts with no value builder, so done(key) on an entry needs entryConstr to
                    // have run first.
                    this.nextValOrNull = null;
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                //
                // Nested Classes
                //
                [JavaFlags(32)]
                [InnerAttribute()]
                [JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
                public class EntryConstrImpl : DictExtKeyElemConstr
                {
                    /// <summary>
                    /// Set once done(key) has stored the entry; afterwards both entryConstr and
                    /// done fail.
                    /// </summary>
                    private bool isDone;
                    
                    [JavaFlags(32770)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    private TreeData.Constr.ArrayConstrImpl owner;
                    
                    /// <summary>
                    /// Starts a new FieldData builder for this entry and stores it in the shared
                    /// nextValOrNull, so entries must be finished one at a time and in order.
                    /// </summary>
                    public virtual UntypedConstr entryConstr()
                    {
                        bool toggle = true;
                        SchemaException.ensure(this.isDone ^ toggle);
                        // Because the builder lives in the shared owner field, starting a second
                        // entry before the first is done replaces the first entry's builder.
                        this.owner.nextValOrNull = FieldData.constructor();
                        return this.owner.nextValOrNull.asUntyped();
                    }
                    
                    /// <summary>
                    /// The key only arrives at the end, after the value has been built. A key that
                    /// repeats an earlier one replaces the earlier value through put.
                    /// </summary>
                    public virtual void  done(String key)
                    {
                        bool toggle = true;
                        SchemaException.ensure(this.isDone ^ toggle);
                        // Takes whatever nextValOrNull holds, disposes it into a FieldData and
                        // puts it under key, so a null key fails in put and leaves constructed
                        // unchanged.
                        this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
                        // Set only after the put succeeds, so a failed put leaves this entry open.
                        this.isDone = true;
                    }

                    public EntryConstrImpl(TreeData.Constr.ArrayConstrImpl owner)
                    {
                        this.owner = owner;

                        this.isDone = false;
                    }
                    
                    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    [JavaFlags(4227077)]
                    public virtual System.Object MemberwiseClone()
                    {
                        ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                    }
                    
                    [JavaFlags(4227073)]
                    public override System.String ToString()
                    {
                        return ObjectImpl.jloToString(this);
                    }
                }
            }
        }
        
        
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        [InnerAttribute()]
        public class ArrayTraverserImpl : ArrayTraverser
        {
            /// <summary>
            /// Shared by every EntryTraverserImpl made from this traverser, each of which takes one
            /// step of it.
            /// </summary>
            private java.util.Iterator iter;
            
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private TreeData owner;

            
            /// <summary>
            /// Each call moves the shared iterator forward once, in the EntryTraverserImpl
            /// constructor, so call hasNext before each next.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                return new SchemaTraverser(new TreeData.ArrayTraverserImpl.EntryTraverserImpl(this));
            }
            
            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }
            
            public ArrayTraverserImpl(TreeData owner)
            {
                this.owner = owner;

                // Reads the map through the owner's private field, so the order matches getAll on
                // the same instance.
                this.iter = this.owner.map.iterator();
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override System.String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            //
            // Nested Classes
            //
            [JavaFlags(32)]
            [InnerAttribute()]
            [JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
            public class EntryTraverserImpl : DictExtKeyElemTraverser
            {
                /// <summary>
                /// Captured once at construction, so later steps of the shared iterator do not
                /// change what this traverser reports.
                /// </summary>
                private ObjectRecord.Entry entry;
                
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private TreeData.ArrayTraverserImpl owner;
                
                public virtual SchemaTraverser getEntry()
                {
                    // Casts the stored value back to FieldData and hands over that value's own
                    // traverser for the entry's contents.
                    FieldData val = TreeData.castElem(this.entry.value);
                    return val.traverser();
                }
                
                public virtual System.String getKey()
                {
                    // Returns the key captured at construction, not the one at the iterator's
                    // current position.
                    return this.entry.key;
                }

                public EntryTraverserImpl(TreeData.ArrayTraverserImpl owner)
                {
                    this.owner = owner;

                    // Moving the shared iterator forward here is why each next call consumes
                    // exactly one map entry.
                    this.entry = (ObjectRecord.Entry) this.owner.iter.next();
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override System.String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
