/*
 * Holds an immutable map from string keys to RSEntityParam values on top of an ObjectRecord, with
 * content-based equality, a cached hash, and schema-runtime hooks for building and walking the
 * map. Updates through put and remove return new instances and never reassign the receiver's
 * record. Constr builds an instance step by step: asUntyped hands out an ElemConstr, each entry
 * gets an EntryConstr whose entryConstr and done(key) pair adds one value, and ElemConstr.done
 * marks completion so that Constr.dispose can return the result. ElemTraverser walks the same map
 * in iterator order, and each EntryTraverser takes one entry and exposes its key and the value's
 * own traverser.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;

using SchemaException = schema.runtime.err.SchemaException;
using ImmObject = schema.runtime.datatypes.ImmObject;
using Schema = schema.runtime.types.Schema;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
using DictExtKeyElemTraverser = schema.runtime.accessors.traversers.DictExtKeyElemTraverser;
using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
using DictExtKeyElemConstr = schema.runtime.accessors.constructors.DictExtKeyElemConstr;


namespace genrap.fileformatold.types.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSEntityParams : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO; every Constr starts from it.
        /// </summary>
        public static readonly RSEntityParams EMPTY = new RSEntityParams();

        /// <summary>
        /// Stored as the hash when the computed value is zero, so that zero in the hash field can
        /// keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -588310486;

        public static readonly Schema SCHEMA = new Schema(typeof(RSEntityParams));

        public const string TYPE_NAME = "RSEntityParams";

        /// <summary>
        /// Backing record of key-to-RSEntityParam entries; it is set only in the constructor, and
        /// put and remove wrap new records in new instances.
        /// </summary>
        private readonly ObjectRecord map;

        /// <summary>
        /// Cached hash; 0 means not computed yet, and the first GetHashCode call fills it in.
        /// </summary>
        private int hash;

        /// <summary>
        /// Private, so outside code gets instances through EMPTY, the public constructor, put,
        /// remove or Constr.
        /// </summary>
        private RSEntityParams(ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        public RSEntityParams()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Compares by content: null gives false, the same reference gives true, and a different
        /// size gives false; otherwise each key of this must exist in obj with an equal value.
        /// Equal sizes plus every key found means both maps hold the same keys, whatever order they
        /// iterate in.
        /// </summary>
        public virtual bool eq(RSEntityParams obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator iterator = map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)(object)iterator.next();
                // A missing key in obj yields null here and ends the comparison with false.
                RSEntityParams.Entry entry2 = obj.tryGetEntry(entry.key);
                if (entry2 == null)
                {
                    return false;
                }
                if (!eqElem(castElem(entry.value), entry2.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null-aware: two nulls are equal, exactly one null is unequal, otherwise RSEntityParam.eq
        /// decides.
        /// </summary>
        private static bool eqElem(RSEntityParam o1, RSEntityParam o2)
        {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not an RSEntityParams, including null, compares unequal.
            return obj is RSEntityParams && eq((RSEntityParams)obj);
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static RSEntityParam castElem(object obj)
        {
            return (RSEntityParam)obj;
        }

        /// <summary>
        /// Casts whatever map.get yields for the key; unlike tryGetEntry it does not check hasKey
        /// first.
        /// </summary>
        public virtual RSEntityParam tryGet(string key)
        {
            return (RSEntityParam)(object)map.get(key);
        }

        public virtual RSEntityParams.Entry tryGetEntry(string key)
        {
            // hasKey decides, so a missing key gives null rather than an Entry.
            return hasKey(key) ? new RSEntityParams.Entry(key, castElem(map.get(key))) : null;
        }

        /// <summary>
        /// Copies every entry into a new array in the record's iterator order, so changing the
        /// array does not change this instance; a negative size throws NegativeArraySizeException.
        /// </summary>
        public virtual RSEntityParams.Entry[] getAll()
        {
            int num = map.size();
            if (num >= 0)
            {
                RSEntityParams.Entry[] array = new RSEntityParams.Entry[num];
                int num2 = 0;
                java.util.Iterator iterator = map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)(object)iterator.next();
                    RSEntityParams.Entry[] array2 = array;
                    int num3 = num2;
                    // Post-increment: the first entry goes to index 0, the next to 1, and so on.
                    num2 = num3 + 1;
                    array2[num3] = new RSEntityParams.Entry(entry.key, castElem(entry.value));
                }
                return array;
            }
            throw new java.lang.NegativeArraySizeException();
        }

        /// <summary>
        /// Same walk as getAll but keeps only the values, in the same order.
        /// </summary>
        public virtual RSEntityParam[] getAllValues()
        {
            int num = map.size();
            if (num >= 0)
            {
                RSEntityParam[] array = new RSEntityParam[num];
                int num2 = 0;
                java.util.Iterator iterator = map.iterator();
                while (iterator.hasNext())
                {
                    object value = ((ObjectRecord.Entry)(object)iterator.next()).value;
                    RSEntityParam[] array2 = array;
                    int num3 = num2;
                    num2 = num3 + 1;
                    array2[num3] = castElem(value);
                }
                return array;
            }
            throw new java.lang.NegativeArraySizeException();
        }

        /// <summary>
        /// Key and elem must both be non-null or SchemaException.ensure fails. The result is a new
        /// instance over what map.put returns, so callers must keep the return value.
        /// </summary>
        public virtual RSEntityParams put(string key, RSEntityParam elem)
        {
            SchemaException.ensure(elem != null && key != null);
            return new RSEntityParams(map.put(key, elem));
        }

        /// <summary>
        /// Same pattern as put: key must be non-null, and the result is a new instance over
        /// map.removeKey's record.
        /// </summary>
        public virtual RSEntityParams remove(string key)
        {
            SchemaException.ensure(key != null);
            return new RSEntityParams(map.removeKey(key));
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Builds "[key = value, ...]": entries a→x and b→y give "[a = x, b = y]", and an empty map
        /// gives "[]". Values render through StringBuffer.append, so each shows its own string
        /// form.
        /// </summary>
        public override string ToString()
        {
            RSEntityParams.Entry[] all = getAll();
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < all.Length; i++)
            {
                stringBuffer.append(new java.lang.StringBuffer().append(all[i].key).append(" = ").append(all[i].value)
                    .ToString());
                // The separator follows every entry but the last, because i = size() - 1 is the
                // last index.
                if (i < size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Computed once and cached. Each entry contributes its value hash ORed with the bitwise
        /// complement of its key hash (^ binds tighter than |, and ^ -1 flips every bit), and
        /// contributions are XORed, so entry order does not matter. Example: one entry whose key
        /// hash is 0 gives ~0 = -1, so num goes from 1 to ~1 = -2; an empty map leaves num at 1.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int num = 1;
                java.util.Iterator iterator = map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)(object)iterator.next();
                    int num2 = StringImpl.hashCode(entry.key);
                    object value = entry.value;
                    // Strings are hashed through StringImpl, everything else through ObjectImpl.
                    int num3 = (!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value);
                    num ^= (num3 | num2 ^ -1);
                }
                // A zero result is replaced by TYPE_HASH so the cache check above does not
                // recompute on every call.
                hash = ((num != 0) ? num : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// The ElemTraverser starts its own iterator, so each call walks from the first entry.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(
                new RSEntityParams.ElemTraverser(this));
        }

        /// <summary>
        /// Returns a fresh builder; see Constr for the required call order.
        /// </summary>
        [JavaFlags(25)]
        public static RSEntityParams.Constr constructor()
        {
            return new RSEntityParams.Constr();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(57)]
        public sealed class Entry
        {
            public readonly string key;

            public readonly RSEntityParam value;

            public Entry(string key, RSEntityParam value)
            {
                this.key = key;
                this.value = value;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

        [JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Accumulated result, replaced by put's return value each time an entry finishes.
            /// </summary>
            private RSEntityParams constructed;

            /// <summary>
            /// Set only by ElemConstr.done; dispose requires it true and ElemConstr.done requires
            /// it false, so completion happens once.
            /// </summary>
            private bool isDone;

            [JavaFlags(2)]
            public Constr()
            {
                constructed = RSEntityParams.EMPTY;
                isDone = false;
            }

            /// <summary>
            /// Each call makes a new ElemConstr over this same Constr, so all of them write into
            /// the same constructed value and isDone flag.
            /// </summary>
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(
                    new RSEntityParams.Constr.ElemConstr(this));
            }

            public virtual RSEntityParams dispose()
            {
                SchemaException.ensure(isDone);
                return constructed;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute]
            public class ElemConstr : ArrayConstr
            {
                [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
                private RSEntityParams.Constr eix;

                /// <summary>
                /// Value builder for the entry in progress, set by EntryConstr.entryConstr and read
                /// by EntryConstr.done; it is shared by all entries, so one entry must finish
                /// before the next starts.
                /// </summary>
                private RSEntityParam.Constr nextValOrNull;

                public virtual UntypedConstr nextElemConstr()
                {
                    return new UntypedConstr(
                        new RSEntityParams.Constr.ElemConstr.EntryConstr(this));
                }

                public virtual void done()
                {
                    bool flag = true;
                    // isDone ^ true equals !isDone, so a second done call fails the ensure.
                    SchemaException.ensure(eix.isDone ^ flag);
                    eix.isDone = true;
                }

                public ElemConstr(RSEntityParams.Constr outer)
                {
                    eix = outer;
                    if (outer == null)
                    {
                        ObjectImpl.getClass(outer);
                    }
                    nextValOrNull = null;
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

                [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;"), InnerAttribute]
                public class EntryConstr : DictExtKeyElemConstr
                {
                    private bool isDone;

                    [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
                    private RSEntityParams.Constr.ElemConstr eiy;

                    /// <summary>
                    /// Each call replaces nextValOrNull with a new RSEntityParam builder and
                    /// returns its untyped view; only the last one created reaches done.
                    /// </summary>
                    public virtual UntypedConstr entryConstr()
                    {
                        bool flag = true;
                        SchemaException.ensure(isDone ^ flag);
                        eiy.nextValOrNull = RSEntityParam.constructor();
                        return eiy.nextValOrNull.asUntyped();
                    }

                    public virtual void done(string key)
                    {
                        bool flag = true;
                        SchemaException.ensure(isDone ^ flag);
                        // Needs entryConstr to have run for this entry: disposes nextValOrNull to
                        // get the finished value and stores it under key through put, which
                        // replaces constructed; a null key fails put's ensure.
                        eiy.eix.constructed = eiy.eix.constructed.put(key, eiy.nextValOrNull.dispose());
                        isDone = true;
                    }

                    public EntryConstr(RSEntityParams.Constr.ElemConstr outer)
                    {
                        eiy = outer;
                        if (outer == null)
                        {
                            ObjectImpl.getClass(outer);
                        }
                        isDone = false;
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

        [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), InnerAttribute]
        public class ElemTraverser : ArrayTraverser
        {
            /// <summary>
            /// Single iterator over the outer map, created once; each EntryTraverser constructor
            /// advances it.
            /// </summary>
            private java.util.Iterator iter;

            [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
            private RSEntityParams eiz;

            /// <summary>
            /// Each call consumes the next entry through EntryTraverser's constructor, so callers
            /// check hasNext first.
            /// </summary>
            public virtual SchemaTraverser next()
            {
                return new SchemaTraverser(
                    new RSEntityParams.ElemTraverser.EntryTraverser(this));
            }

            public virtual bool hasNext()
            {
                return iter.hasNext();
            }

            public ElemTraverser(RSEntityParams outer)
            {
                eiz = outer;
                if (outer == null)
                {
                    ObjectImpl.getClass(outer);
                }
                iter = eiz.map.iterator();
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

            [JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;"), InnerAttribute]
            public class EntryTraverser : DictExtKeyElemTraverser
            {
                /// <summary>
                /// Captured once at construction, so getKey and getEntry always refer to the same
                /// entry however often they are called.
                /// </summary>
                private ObjectRecord.Entry entry;

                [EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
                private RSEntityParams.ElemTraverser eja;

                public virtual SchemaTraverser getEntry()
                {
                    // The value is cast and walked by its own traverser, so the nested content is
                    // handled by RSEntityParam.
                    RSEntityParam rSEntityParam = RSEntityParams.castElem(entry.value);
                    return rSEntityParam.traverser();
                }

                public virtual string getKey()
                {
                    return entry.key;
                }

                public EntryTraverser(RSEntityParams.ElemTraverser outer)
                {
                    eja = outer;
                    if (outer == null)
                    {
                        ObjectImpl.getClass(outer);
                    }
                    // Advancing the shared iterator here ties exactly one map entry to each
                    // EntryTraverser.
                    entry = (ObjectRecord.Entry)(object)eja.iter.next();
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
