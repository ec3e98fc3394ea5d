using System.Collections.Generic;

namespace genrap.fileformat.types.datatypes
{
    using System.ComponentModel;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.types;
    using java.lang;
    using java.util;

    /// <summary>
    /// Immutable 'Dictionary of ArrDataLimits' object 
    /// (<see cref="ArrDataLimits"/>),
    /// indexed by an arbitrary <see cref="string"/> value 
    /// as key.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeDataLimits : ImmObject
    {
        /// <summary> Predefined empty immutable dictionary of object </summary>
        public static readonly TreeDataLimits EMPTY = new TreeDataLimits();

        /// <summary> Hash code used when the computed hash is zero </summary>
        private const int TYPE_HASH = -791687488;

        /// <summary> Reference to the Schema object 
        /// which represents this type </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(TreeDataLimits));

        /// <summary> Name of the Schema type </summary>
        public const string TYPE_NAME = "TreeDataLimits";

        /// <summary>
        /// Backing record of key/value pairs. It is never changed after construction, and every
        /// mutating call returns a new wrapper around the record the call produced.
        /// </summary>
        private readonly ObjectRecord map;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once
        /// the hash is set it is never computed again.
        /// </summary>
        private int hash;

        private TreeDataLimits(ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        /// <summary> Constructor for an empty immutable dictionary of 
        /// arbitrary objects </summary>
        public TreeDataLimits()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Equality check for immutable objects
        /// </summary>
        /// <param name="obj"> the other immutable object </param>
        /// <returns>true if both objects are equal</returns>
        public virtual bool eq(TreeDataLimits obj)
        {
            if (obj == null)
            {
                return false;
            }
            else if ((object)this == (object)obj)
            {
                return true;
            }
            // A size mismatch settles inequality before any lookup. With equal sizes, finding
            // every key of this map in obj also proves obj has no extra keys.
            if (this.map.size() != obj.map.size())
            {
                return false;
            }
            Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                ObjectRecord.Entry curr = (ObjectRecord.Entry)it.next();
                // The lookup goes through tryGetEntry, so a key missing from obj gives null rather
                // than a value that only looks absent.
                TreeDataLimits.Entry objEntry = obj.tryGetEntry(curr.key);
                if (objEntry == null)
                {
                    return false;
                }
                // Values are compared with ArrDataLimits.eq, not by reference, so separately built
                // but equal limit lists still match.
                if (!eqElem(castElem(curr.value), objEntry.value))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(ArrDataLimits o1, ArrDataLimits o2)
        {
            // Two nulls count as equal, and a single null never equals a non-null value.
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }
       
        /// <summary> Equality check for immutable objects </summary>
        /// <param name="obj"> the other immutable object </param>
        /// <returns> true if both objects are equal </returns>
        public override bool Equals(object obj)
        {
            // Any non-TreeDataLimits argument, including null, fails the type test and yields
            // false without calling eq.
            return obj is TreeDataLimits && eq((TreeDataLimits)obj);
        }

        /// <summary> Test for an entry in the dictionary for this key </summary>
        /// <param name="key"> the key used for search </param>
        /// <returns> true if a an entry exists, otherwise false </returns>
        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static ArrDataLimits castElem(object obj)
        {
            // Throws on a value that is not an ArrDataLimits. put only ever stores ArrDataLimits,
            // so this cast holds for every entry.
            return (ArrDataLimits)obj;
        }

        /// <summary> Returns the element of found entry or 
        /// null if it doesn't exist </summary>
        /// <seealso cref="tryGetEntry(string)"/>
        public virtual ArrDataLimits tryGet(string key)
        {
            // Returns null when the key is absent, and callers cannot tell that apart from a
            // stored null. put rejects null elements, though, so null here means the key is
            // missing.
            return (ArrDataLimits)this.map.get(key);
        }

        /// <summary> Returns the entry for this key or null if it 
        /// doesn't exist </summary>
        public virtual TreeDataLimits.Entry tryGetEntry(string key)
        {
            // Checks hasKey first so that a missing key gives a null Entry, while a present key
            // always gives a non-null Entry.
            if (this.hasKey(key))
            {
                return new TreeDataLimits.Entry(key,
                    castElem(this.map.get(key)));
            }
            return null;
        }

        /// <summary> Get an array with all the entries (key & object 
        /// value pais) from the dictionary </summary>
        public virtual TreeDataLimits.Entry[] getAll()
        {
            // The array is sized from the record up front. The iteration fills exactly size()
            // slots, in the record's iteration order.
            TreeDataLimits.Entry[] ret = 
                new TreeDataLimits.Entry[this.map.size()];
            int index = 0;
            Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                ObjectRecord.Entry curr = (ObjectRecord.Entry)it.next();
                ret[index++] = new TreeDataLimits.Entry(curr.key, 
                    castElem(curr.value));
            }
            return ret;
        }

        /// <summary> Get an array with all the element objects from the
        /// dictionary </summary>
        /// <seealso cref="getAll()"/>
        public virtual ArrDataLimits[] getAllValues()
        {
            ArrDataLimits[] ret = new ArrDataLimits[this.map.size()];
            int index = 0;
            Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object curr = ((ObjectRecord.Entry)it.next()).value;
                ret[index++] = castElem(curr);
            }
            return ret;
        }

        /// <summary>
        /// Put (replace or add new) an element for this key 
        /// and returns a new immutable dictionary
        /// </summary>
        /// <param name="key"> key for this element </param>
        /// <param name="elem"> the element object being put/replaced </param>
        /// <returns> a new immutable dictionary of objects with this element object </returns>
        public virtual TreeDataLimits put(string key, ArrDataLimits elem)
        {
            // Null keys and null elements are both rejected, which lets tryGet use null to mean
            // that no entry exists.
            SchemaException.ensure(elem != null && key != null);
            // The current map is left untouched, and the result wraps the new record that put
            // returns. An existing key has its element replaced.
            return new TreeDataLimits(this.map.put(key, elem));
        }

        /// <summary> Remove an entry from dictionary for this key and 
        /// return a new dictionary </summary>
        /// <param name="key"> the key used for search </param>
        /// <returns> a new dictionary of objects without the found entry </returns>
        public virtual TreeDataLimits remove(string key)
        {
            SchemaException.ensure(key != null);
            // Only the returned dictionary lacks the key. This instance keeps the entry.
            return new TreeDataLimits(this.map.removeKey(key));
        }

        /// <summary> Returns the size of the record of objects </summary>
        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary> Transforms the dictionary to a string 
        /// representaion </summary>
        public override string ToString()
        {
            TreeDataLimits.Entry[] arr = this.getAll();
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < arr.Length; i++)
            {
                sb.append(arr[i].key + " = " + ((object)(arr[i].value)));
                // Compares against size() rather than arr.Length. Both are taken from the same
                // unchanging map, so they agree, and no separator follows the last entry.
                if (i < this.size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary> Return a hash code generated for this object based on 
        /// the record hash codes </summary>
        public override int GetHashCode()
        {
            // A computed hash of 0 is swapped for TYPE_HASH below, so after the first call this
            // branch is always skipped.
            if (this.hash == 0)
            {
                int h = 1;
                Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    ObjectRecord.Entry curr = (ObjectRecord.Entry)it.next();
                    // Key and value hashes go through the J# string and object hash helpers, so
                    // the result does not depend on the .NET GetHashCode of the stored objects.
                    int h3 = StringImpl.hashCode(curr.key);
                    object h2Elem = ((object)(curr.value));
                    int h2 = h2Elem is string ? StringImpl.hashCode((string)h2Elem) 
                        : ObjectImpl.hashCode(h2Elem);
                    // Each entry is folded in with XOR. Because XOR is order-independent, two maps
                    // with the same entries hash alike whatever their iteration order.
                    h ^= h2 | h3 ^ -1;
                }
                // For example, if the entries fold to h = 0, the stored hash becomes -791687488.
                // This keeps 0 free to mean that no hash is cached.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Creates a SchemaTraverser to be able to navigate all entries 
        /// with their keys and values
        /// </summary>
        /// <returns>A SchemaTraverser over the entries of the dictionary</returns>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new TreeDataLimits.EntriesTraverser(this));
        }

        /// <summary> Creates a new mutable constructor for this type </summary>
        [JavaFlags(25)]
        public static TreeDataLimits.Constr constructor()
        {
            return new TreeDataLimits.Constr();
        }

        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(57)]
        public sealed class Entry
        {
            public readonly string key;
            public readonly ArrDataLimits value;

            public Entry(string key, ArrDataLimits value)
            {
                this.key = key;
                this.value = value;
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Mutable 'Dictionary of objects' constructor 
        /// which is used for building an immutable
        /// object of type <see cref="TreeDataLimits"/>. 
        /// The newly constructed object is accessible as constructed 
        /// immutable object after the constructor is disposed
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private TreeDataLimits constructed;
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                // Building starts from the shared EMPTY dictionary and grows by put, so each step
                // yields a new immutable value.
                this.constructed = TreeDataLimits.EMPTY;
                this.isDone = false;
            }

            /// <summary>
            /// Creates an UntypedConstr used for delegation of constructing 
            /// this implementation object, which is an object dictionary, 
            /// with a generic array constructor.
            /// </summary>
            /// <seealso cref="UntypedConstr"/>
            /// <seealso cref="ArrayConstr"/>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(
                    new Constr.EntriesConstr(this));
            }

            /// <summary>
            /// Dispose this constructor and make the constructed immutable 
            /// value accessible
            /// </summary>
            /// <returns>
            /// The immutable left constant dictionary object, 
            /// constructed by this constructor
            /// </returns>
            public virtual TreeDataLimits dispose()
            {
                // Reading the result before EntriesConstr.done has run throws. This stops a
                // half-built dictionary from escaping.
                SchemaException.ensure(isDone);
                return this.constructed;
            }      

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(32)]
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
            public class EntriesConstr : ArrayConstr
            {
                /// <summary>
                /// Holds the ArrDataLimits builder opened by the most recent
                /// EntryConstr.entryConstr. EntryConstr.done reads it back to obtain the value for
                /// its key.
                /// </summary>
                private ArrDataLimits.Constr nextValOrNull;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private TreeDataLimits.Constr owner;

                public virtual UntypedConstr nextElemConstr()
                {
                    return new UntypedConstr(new Constr.EntriesConstr.EntryConstr(this));
                }

                public virtual void done()
                {
                    bool t = true;
                    // Throws if done runs a second time. The XOR with true reads as "not already
                    // done".
                    SchemaException.ensure(owner.isDone ^ t);
                    owner.isDone = t;
                }

                public EntriesConstr(TreeDataLimits.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                        ObjectImpl.getClass(owner);

                    this.nextValOrNull = null;
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
               
                [InnerAttribute]
                [JavaFlags(32)]
                [JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
                public class EntryConstr : DictExtKeyElemConstr
                {
                    private bool isDone;

                    [EditorBrowsable(EditorBrowsableState.Never)]
                    [JavaFlags(32770)]
                    private TreeDataLimits.Constr.EntriesConstr owner;

                    /// <summary>
                    /// The value builder is stored on the shared EntriesConstr and not on this
                    /// entry. The entry's value must therefore be completed before another entry's
                    /// builder is opened.
                    /// </summary>
                    public virtual UntypedConstr entryConstr()
                    {
                        bool t = true;
                        SchemaException.
                            ensure(this.isDone ^ t);
                        this.owner.nextValOrNull =
                            ArrDataLimits.constructor();
                        return this.owner.nextValOrNull.asUntyped();
                    }

                    public virtual void done(string key)
                    { 
                        bool t = true;
                        // Throws if this entry is finished a second time. The XOR with true reads
                        // as "not already done".
                        SchemaException.ensure(this.isDone ^ t);
                        // Disposes the pending value builder and puts the result under key. A
                        // repeated key replaces the earlier value, and calling this before
                        // entryConstr leaves nextValOrNull null.
                        this.owner.owner.constructed =
                          this.owner.owner.constructed.put(key,
                          this.owner.nextValOrNull.dispose());
                        this.isDone = true;
                    }

                    public EntryConstr(TreeDataLimits.Constr.EntriesConstr owner)
                    {
                        this.owner = owner;
                        if (owner == null)
                            ObjectImpl.getClass(owner);

                        this.isDone = false;
                    }

                    [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    public virtual object MemberwiseClone()
                    {
                        ObjectImpl.clone(this);
                        return base.MemberwiseClone();
                    }
                    
                    [JavaFlags(4227073)]
                    public override string ToString()
                    {
                        return ObjectImpl.jloToString(this);
                    }
                } 
            }
            
        }

        [InnerAttribute]
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
        public class EntriesTraverser : ArrayTraverser
        {
            private Iterator iter;
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private TreeDataLimits dict;

            public virtual SchemaTraverser next()
            {
                return new SchemaTraverser(new TreeDataLimits.EntriesTraverser.EntryTraverser(this));
            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }

            public EntriesTraverser(TreeDataLimits dict)
            {
                this.dict = dict;
                    if (dict == null)
                        ObjectImpl.getClass(dict);

                // The iterator is taken once and shared by every EntryTraverser created from this
                // traverser. Each call to next therefore consumes one entry.
                this.iter = this.dict.map.iterator();
            }

            [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
            public class EntryTraverser : DictExtKeyElemTraverser
            {
                private ObjectRecord.Entry entry;
                
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private TreeDataLimits.EntriesTraverser owner;

                public virtual SchemaTraverser getEntry()
                {
                    // Hands back the traverser of the stored ArrDataLimits, so walking a
                    // dictionary goes down into each value list.
                    ArrDataLimits x = castElem(this.entry.value);
                        return x.traverser();
                }

                public virtual string getKey()
                {
                    return this.entry.key;
                }

                public EntryTraverser(TreeDataLimits.EntriesTraverser owner)
                {
                    this.owner = owner;
                    if (owner == null)
                        ObjectImpl.getClass(owner);
                    
                    // The entry is claimed in the constructor, so creating the EntryTraverser is
                    // what advances the shared iterator, whether or not its key or value is read.
                    this.entry = (ObjectRecord.Entry)this.owner.iter.next();
                }

                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
    }
}
