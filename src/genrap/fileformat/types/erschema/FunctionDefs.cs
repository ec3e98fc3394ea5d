/*
 * Defines two immutable dictionaries keyed by string over the schema runtime's ObjectRecord:
 * FunctionDefs holds Function values and FunctionMapping holds SQLFunction values, and both use
 * the same logic. Reads go straight to the wrapped record. put and remove wrap the record returned
 * by the map operation in a new instance, leaving the receiver's readonly record as it was.
 * Building goes through a nested chain, Constr to EntriesConstr to one EntryConstr per element:
 * each value is built with the value type's own constructor and folded into the result with put.
 * Reading goes the other way, through EntriesTraverser and one EntryTraverser per entry, and all
 * of them advance one shared iterator over the record.
 */
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using System.ComponentModel;

namespace genrap.fileformat.types.erschema
{
    /// <summary>
    /// Dictionary from string keys to Function values; the backing record is readonly, which lets
    /// the hash be computed once and cached.
    /// </summary>
    public class FunctionDefs : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Detached key/value pair handed out by tryGetEntry and getAll; a new one is built on each
        /// call, and it holds the value already cast to Function.
        /// </summary>
        public sealed class Entry
        {

            public readonly string key;
            public readonly genrap.fileformat.types.erschema.Function value;

            public Entry(string key, genrap.fileformat.types.erschema.Function value)
            {
                this.key = key;
                this.value = value;
            }
        }

        /// <summary>
        /// Shared empty instance around ObjectRecord.ZERO; Constr starts from it, so every built
        /// dictionary grows from this value through successive put calls.
        /// </summary>
        public static readonly genrap.fileformat.types.erschema.FunctionDefs EMPTY = new genrap.fileformat.types.erschema.FunctionDefs();

        /// <summary>
        /// Hash stored when the entry mix in GetHashCode comes out as exactly 0, so that 0 can keep
        /// meaning that no hash has been computed yet.
        /// </summary>
        private const int TYPE_HASH = -47346394;

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FunctionDefs));

        public const string TYPE_NAME = "FunctionDefs";

        /// <summary>
        /// Backing record; values are stored as plain objects and cast back to Function by castElem
        /// on every read.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        /// <summary>
        /// Cached hash, 0 until GetHashCode first runs; it is not readonly because it is filled in
        /// lazily.
        /// </summary>
        private int hash;

        /// <summary>
        /// Only path that installs a record; put and remove use it to wrap their result, and each
        /// new wrapper starts with an empty hash cache.
        /// </summary>
        private FunctionDefs(schema.runtime.@internal.datatypes.ObjectRecord map) : base()
        {
            this.hash = 0;
            this.map = map;
        }

        /// <summary>
        /// Builds an empty dictionary with the same content as EMPTY, but as a distinct instance.
        /// </summary>
        public FunctionDefs() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Structural equality: after the null and same-instance shortcuts, sizes must match, and
        /// then every key of this must be found in obj with an equal value. Equal sizes plus every
        /// key found means obj holds no extra keys. Example: {a=f1} against {a=f1, b=f2} stops at
        /// the size check; {a=f1} against {b=f1} fails when tryGetEntry("a") returns null.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.erschema.FunctionDefs obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry e1 = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                genrap.fileformat.types.erschema.FunctionDefs.Entry e2 = obj.tryGetEntry(e1.key);
                if (e2 == null)
                {
                    return false;
                }
                // Values are compared through eqElem with Function.eq, not by reference.
                if (!eqElem(castElem(e1.value), e2.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null-aware comparison: two nulls are equal, a null and a non-null are not, and otherwise
        /// Function.eq decides.
        /// </summary>
        private static bool eqElem(genrap.fileformat.types.erschema.Function o1, genrap.fileformat.types.erschema.Function o2)
        {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }

        /// <summary>
        /// Bridge from Object.Equals: any argument that is not a FunctionDefs, including null,
        /// gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is genrap.fileformat.types.erschema.FunctionDefs && this.eq((genrap.fileformat.types.erschema.FunctionDefs)obj);
        }

        /// <summary>
        /// Presence test against the record's fields; tryGetEntry relies on it to detect a missing
        /// key.
        /// </summary>
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        /// <summary>
        /// Single cast point for stored values; a value of any other type throws
        /// InvalidCastException here.
        /// </summary>
        private static genrap.fileformat.types.erschema.Function castElem(object obj)
        {
            return (genrap.fileformat.types.erschema.Function)obj;
        }

        /// <summary>
        /// Returns the record's value for key cast to Function, without the presence check that
        /// tryGetEntry makes.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.Function tryGet(string key)
        {
            return (genrap.fileformat.types.erschema.Function)this.map.get(key);
        }

        /// <summary>
        /// Returns null for an absent key, which eq uses to detect a key missing from the other
        /// dictionary; otherwise returns a new Entry holding the cast value.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionDefs.Entry tryGetEntry(string key)
        {
            if (this.hasKey(key))
            {
                return new genrap.fileformat.types.erschema.FunctionDefs.Entry(key, castElem(this.map.get(key)));
            }
            return null;
        }

        /// <summary>
        /// Copies all entries into a new array sized by map.size(), in the record iterator's order;
        /// changing the array does not touch the dictionary.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionDefs.Entry[] getAll()
        {
            genrap.fileformat.types.erschema.FunctionDefs.Entry[] entryArray = new genrap.fileformat.types.erschema.FunctionDefs.Entry[this.map.size()];

            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                genrap.fileformat.types.erschema.FunctionDefs.Entry[] entries = entryArray;
                int j;
                // Post-increment written out: j takes the current slot and i moves on, so the
                // first entry goes to index 0 and i becomes 1.
                i = (j = i) + 1;
                entries[j] = new genrap.fileformat.types.erschema.FunctionDefs.Entry(e.key, castElem(e.value));
            }
            return entryArray;
        }

        /// <summary>
        /// Same walk as getAll, keeping only the values; the index of each value follows the
        /// iterator's order during this call.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.Function[] getAllValues()
        {
            genrap.fileformat.types.erschema.Function[] functionArray = new genrap.fileformat.types.erschema.Function[this.map.size()];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                genrap.fileformat.types.erschema.Function[] entries = functionArray;
                int j;
                i = (j = i) + 1;
                entries[j] = castElem(obj);
            }
            return functionArray;
        }

        /// <summary>
        /// Rejects a null key or value through the ensure guard, then wraps whatever record map.put
        /// returns in a new FunctionDefs. The receiver keeps its own record, so callers must keep
        /// the returned object.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionDefs put(string key, genrap.fileformat.types.erschema.Function elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
            return new genrap.fileformat.types.erschema.FunctionDefs(this.map.put(key, elem));
        }

        /// <summary>
        /// Rejects a null key, then wraps the record from map.removeKey in a new instance, leaving
        /// this one as it was.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionDefs remove(string key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.fileformat.types.erschema.FunctionDefs(this.map.removeKey(key));
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Renders the entries as [key = value, ...] in getAll order and skips the separator after
        /// the last index. Example: two entries a and b give "[a = " plus a's text, then ", b = "
        /// plus b's text, then "]"; an empty dictionary gives "[]".
        /// </summary>
        public override string ToString()
        {
            genrap.fileformat.types.erschema.FunctionDefs.Entry[] entries = this.getAll();
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < entries.Length; i++)
            {
                stringBuffer.append(new java.lang.StringBuffer().append(entries[i].key).append(" = ").append((object)entries[i].value).ToString());
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Computes a hash that does not depend on order, then caches it: each entry contributes h2
        /// | ~h1 (h1 ^ -1 flips every bit of the key hash), and the contributions are XORed into a
        /// start value of 1. Example: a single entry whose key hash is 0 gives ~0 = -1, h2 | -1 =
        /// -1, and 1 ^ -1 = -2.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = 1;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                    int h1 = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
                    object obj2 = e.value;
                    // String values are hashed with StringImpl and all other values with
                    // ObjectImpl.
                    int h2 = !(obj2 is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj2) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj2);
                    result ^= h2 | h1 ^ -1;
                }
                // A result of 0 is replaced by TYPE_HASH, so the cache check above finds a stored
                // value and does not recompute on later calls.
                this.hash = (result != 0) ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Entry point for reading the dictionary out through the schema traverser API; each call
        /// opens a fresh iterator over the record.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FunctionDefs.EntriesTraverser(this));
        }

        /// <summary>
        /// Starts a new builder. Use it as constructor().asUntyped(), feed the entries, then call
        /// dispose() to get the result.
        /// </summary>
        public static genrap.fileformat.types.erschema.FunctionDefs.Constr constructor()
        {
            return new genrap.fileformat.types.erschema.FunctionDefs.Constr();
        }

        /// <summary>
        /// Builder state: constructed holds the dictionary so far, and isDone records that the
        /// entry list has been closed.
        /// </summary>
        public class Constr
        {

            private genrap.fileformat.types.erschema.FunctionDefs constructed;

            private bool isDone;

            public Constr()
            {
                this.constructed = genrap.fileformat.types.erschema.FunctionDefs.EMPTY;
                this.isDone = false;
            }

            /// <summary>
            /// Each call wraps a new EntriesConstr, but all of them write into this builder's
            /// single constructed field.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.erschema.FunctionDefs.Constr.EntriesConstr(this));
            }

            /// <summary>
            /// Returns the built dictionary only after EntriesConstr.done has set isDone; the
            /// ensure guard rejects an earlier call.
            /// </summary>
            public virtual genrap.fileformat.types.erschema.FunctionDefs dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            /// <summary>
            /// Array-level builder: it creates one EntryConstr per element and keeps the value
            /// builder of the element in progress in nextValOrNull.
            /// </summary>
            public class EntriesConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// Shared by every EntryConstr of this array, so elements must be finished one at a
                /// time: a second entryConstr call before the first element's done(key) replaces
                /// the pending value builder.
                /// </summary>
                private genrap.fileformat.types.erschema.Function.Constr nextValOrNull;
                [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.erschema.FunctionDefs.Constr owner;

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.erschema.FunctionDefs.Constr.EntriesConstr.EntryConstr(this));
                }

                /// <summary>
                /// Closes the entry list. Because flag is true, the guard requires owner.isDone to
                /// still be false, so a second call is rejected.
                /// </summary>
                public virtual void done()
                {
                    bool flag = true;
                    schema.runtime.err.SchemaException.ensure(this.owner.isDone != flag);
                    this.owner.isDone = true;
                }

                /// <summary>
                /// Calling GetType on a null owner throws NullReferenceException, so a null owner
                /// fails here rather than at first use.
                /// </summary>
                public EntriesConstr(genrap.fileformat.types.erschema.FunctionDefs.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        owner.GetType();
                    }
                    this.nextValOrNull = null;
                }

                /// <summary>
                /// Builds one key/value element: entryConstr supplies the value builder, and
                /// done(key) commits the built value under its key.
                /// </summary>
                public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr
                {
                    private bool isDone;
                    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    private genrap.fileformat.types.erschema.FunctionDefs.Constr.EntriesConstr parent;

                    /// <summary>
                    /// Starts a fresh Function builder, parks it in the parent's nextValOrNull and
                    /// returns its untyped form for the caller to fill. The guard refuses the call
                    /// once this element is done.
                    /// </summary>
                    public virtual schema.runtime.accessors.constructors.UntypedConstr entryConstr()
                    {
                        bool flag1 = true;
                        schema.runtime.err.SchemaException.ensure(this.isDone != flag1);
                        parent.nextValOrNull = genrap.fileformat.types.erschema.Function.constructor();
                        return parent.nextValOrNull.asUntyped();
                    }

                    /// <summary>
                    /// Must come after entryConstr for this element, because it disposes the
                    /// builder that call parked. The value is put into the owner's dictionary under
                    /// key, which replaces constructed with the new instance, and the element is
                    /// then marked done so neither method can be called on it again.
                    /// </summary>
                    public virtual void done(string key)
                    {
                        bool flag1 = true;
                        schema.runtime.err.SchemaException.ensure(this.isDone != flag1);
                        this.parent.owner.constructed = this.parent.owner.constructed.put(key, parent.nextValOrNull.dispose());
                        this.isDone = true;
                    }

                    /// <summary>
                    /// A null parent throws NullReferenceException; isDone starts false, so
                    /// entryConstr and done(key) are allowed.
                    /// </summary>
                    public EntryConstr(genrap.fileformat.types.erschema.FunctionDefs.Constr.EntriesConstr parent)
                    {
                        this.parent = parent;
                        if (parent == null)
                        {
                            parent.GetType();
                        }
                        this.isDone = false;
                    }
                }
            }
        }

        /// <summary>
        /// Array-level reader over the owner's record; hasNext and next share one iterator, so one
        /// entry comes out per next() call.
        /// </summary>
        public class EntriesTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private java.util.Iterator iter;
            [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformat.types.erschema.FunctionDefs owner;

            /// <summary>
            /// The new EntryTraverser takes the next record entry in its constructor, so callers
            /// should check hasNext first and call next only once per entry.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.erschema.FunctionDefs.EntriesTraverser.EntryTraverser(this));
            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }

            /// <summary>
            /// Rejects a null owner through NullReferenceException, then opens the iterator that
            /// every EntryTraverser created by next() will advance.
            /// </summary>
            public EntriesTraverser(genrap.fileformat.types.erschema.FunctionDefs owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    owner.GetType();
                }
                this.iter = this.owner.map.iterator();
            }

            /// <summary>
            /// Reads the one entry captured at construction: getKey gives its key, and getEntry
            /// hands off to the value's own traverser.
            /// </summary>
            public class EntryTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser
            {
                private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
                [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.erschema.FunctionDefs.EntriesTraverser parent;

                /// <summary>
                /// Casts the stored value to Function and delegates to Function.traverser(); a null
                /// value would throw at that call.
                /// </summary>
                public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry()
                {
                    genrap.fileformat.types.erschema.Function function = genrap.fileformat.types.erschema.FunctionDefs.castElem(entry.value);
                    return function.traverser();
                }

                public virtual string getKey()
                {
                    return this.entry.key;
                }

                /// <summary>
                /// Advances the parent's iterator exactly once, so the entry is fixed here and
                /// later next() calls on the parent do not change it.
                /// </summary>
                public EntryTraverser(genrap.fileformat.types.erschema.FunctionDefs.EntriesTraverser parent)
                {
                    this.parent = parent;
                    if (parent == null)
                    {
                        parent.GetType();
                    }
                    this.entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)this.parent.iter.next();
                }
            }
        }
    }
    /// <summary>
    /// Dictionary from string keys to SQLFunction values, built on the same record wrapper, builder
    /// and traverser pattern as FunctionDefs, with its own TYPE_HASH and SCHEMA.
    /// </summary>
    public class FunctionMapping : schema.runtime.datatypes.ImmObject
    {
        public sealed class Entry
        {

            public readonly string key;
            public readonly genrap.fileformat.types.erschema.SQLFunction value;

            public Entry(string key, genrap.fileformat.types.erschema.SQLFunction value)
            {
                this.key = key;
                this.value = value;
            }
        }

        public static readonly genrap.fileformat.types.erschema.FunctionMapping EMPTY = new genrap.fileformat.types.erschema.FunctionMapping();

        /// <summary>
        /// Hash stored when the computed mix is exactly 0, which keeps 0 free as the marker for a
        /// hash not yet computed.
        /// </summary>
        private const int TYPE_HASH = 1840148918;

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(FunctionMapping));

        public const string TYPE_NAME = "FunctionMapping";

        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        private int hash;

        private FunctionMapping(schema.runtime.@internal.datatypes.ObjectRecord map) : base()
        {
            this.hash = 0;
            this.map = map;
        }

        public FunctionMapping() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Equal when the sizes match and each key here maps, in obj, to a value that
        /// SQLFunction.eq accepts; a null obj gives false.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.erschema.FunctionMapping obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.map.size() != obj.map.size())
            {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry e1 = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                genrap.fileformat.types.erschema.FunctionMapping.Entry e2 = obj.tryGetEntry(e1.key);
                if (e2 == null)
                {
                    return false;
                }
                if (!eqElem(castElem(e1.value), e2.value))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null-aware: null equals only null; otherwise SQLFunction.eq decides.
        /// </summary>
        private static bool eqElem(genrap.fileformat.types.erschema.SQLFunction o1, genrap.fileformat.types.erschema.SQLFunction o2)
        {
            return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
        }

        public override bool Equals(object obj)
        {
            return obj is genrap.fileformat.types.erschema.FunctionMapping && this.eq((genrap.fileformat.types.erschema.FunctionMapping)obj);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static genrap.fileformat.types.erschema.SQLFunction castElem(object obj)
        {
            return (genrap.fileformat.types.erschema.SQLFunction)obj;
        }

        public virtual genrap.fileformat.types.erschema.SQLFunction tryGet(string key)
        {
            return (genrap.fileformat.types.erschema.SQLFunction)this.map.get(key);
        }

        /// <summary>
        /// Returns null for a missing key; eq relies on that null to return false at the first key
        /// absent from the other dictionary.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionMapping.Entry tryGetEntry(string key)
        {
            if (this.hasKey(key))
            {
                return new genrap.fileformat.types.erschema.FunctionMapping.Entry(key, castElem(this.map.get(key)));
            }
            return null;
        }

        /// <summary>
        /// Snapshot of all entries in iterator order, built into a new array sized from map.size().
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionMapping.Entry[] getAll()
        {
            genrap.fileformat.types.erschema.FunctionMapping.Entry[] entryArray = new genrap.fileformat.types.erschema.FunctionMapping.Entry[this.map.size()];

            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                genrap.fileformat.types.erschema.FunctionMapping.Entry[] entries = entryArray;
                int j;
                i = (j = i) + 1;
                entries[j] = new genrap.fileformat.types.erschema.FunctionMapping.Entry(e.key, castElem(e.value));
            }
            return entryArray;
        }

        /// <summary>
        /// Values only, in the same iterator walk as getAll; each value goes through castElem,
        /// which throws InvalidCastException if a value is not an SQLFunction.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.SQLFunction[] getAllValues()
        {
            genrap.fileformat.types.erschema.SQLFunction[] sQLFunctionArray = new genrap.fileformat.types.erschema.SQLFunction[this.map.size()];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                genrap.fileformat.types.erschema.SQLFunction[] entries = sQLFunctionArray;
                int j;
                i = (j = i) + 1;
                entries[j] = castElem(obj);
            }
            return sQLFunctionArray;
        }

        /// <summary>
        /// Both key and value must be non-null; the result is a new FunctionMapping whose hash is
        /// computed afresh on first use.
        /// </summary>
        public virtual genrap.fileformat.types.erschema.FunctionMapping put(string key, genrap.fileformat.types.erschema.SQLFunction elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
            return new genrap.fileformat.types.erschema.FunctionMapping(this.map.put(key, elem));
        }

        public virtual genrap.fileformat.types.erschema.FunctionMapping remove(string key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new genrap.fileformat.types.erschema.FunctionMapping(this.map.removeKey(key));
        }

        public virtual int size()
        {
            return this.map.size();
        }

        /// <summary>
        /// Example: one entry x mapped to s gives "[x = " plus s's text plus "]"; no comma is
        /// written because i &lt; size() - 1 is false at i = 0.
        /// </summary>
        public override string ToString()
        {
            genrap.fileformat.types.erschema.FunctionMapping.Entry[] entries = this.getAll();
            java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < entries.Length; i++)
            {
                stringBuffer.append(new java.lang.StringBuffer().append(entries[i].key).append(" = ").append((object)entries[i].value).ToString());
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Same XOR mix as FunctionDefs: result starts at 1 and each entry XORs in h2 | ~h1. The
        /// hash is computed once and then served from the cache field.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = 1;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                    int h1 = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
                    object obj2 = e.value;
                    int h2 = !(obj2 is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj2) : com.ms.vjsharp.lang.StringImpl.hashCode((string)obj2);
                    result ^= h2 | h1 ^ -1;
                }
                this.hash = (result != 0) ? result : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new FunctionMapping.EntriesTraverser(this));
        }

        /// <summary>
        /// Builder entry point. The sequence is constructor(), asUntyped(), one EntryConstr per
        /// element, EntriesConstr.done(), then dispose().
        /// </summary>
        public static genrap.fileformat.types.erschema.FunctionMapping.Constr constructor()
        {
            return new genrap.fileformat.types.erschema.FunctionMapping.Constr();
        }

        public class Constr
        {

            private genrap.fileformat.types.erschema.FunctionMapping constructed;

            private bool isDone;

            public Constr()
            {
                this.constructed = genrap.fileformat.types.erschema.FunctionMapping.EMPTY;
                this.isDone = false;
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.erschema.FunctionMapping.Constr.EntriesConstr(this));
            }

            public virtual genrap.fileformat.types.erschema.FunctionMapping dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);
                return this.constructed;
            }

            public class EntriesConstr : schema.runtime.accessors.constructors.ArrayConstr
            {
                /// <summary>
                /// Pending SQLFunction builder for the element in progress; it stays null until the
                /// first entryConstr call.
                /// </summary>
                private genrap.fileformat.types.erschema.SQLFunction.Constr nextValOrNull;
                [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.erschema.FunctionMapping.Constr owner;

                public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
                {
                    return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.erschema.FunctionMapping.Constr.EntriesConstr.EntryConstr(this));
                }

                /// <summary>
                /// Marks the owner finished; a second call fails the guard because owner.isDone is
                /// already true.
                /// </summary>
                public virtual void done()
                {
                    bool flag = true;
                    schema.runtime.err.SchemaException.ensure(owner.isDone != flag);
                    this.owner.isDone = true;
                }

                public EntriesConstr(genrap.fileformat.types.erschema.FunctionMapping.Constr owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        owner.GetType();
                    }
                    this.nextValOrNull = null;
                }

                public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr
                {
                    private bool isDone;
                    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                    private genrap.fileformat.types.erschema.FunctionMapping.Constr.EntriesConstr parent;

                    /// <summary>
                    /// Creates an SQLFunction builder for this element's value and stores it on the
                    /// parent for done(key) to collect.
                    /// </summary>
                    public virtual schema.runtime.accessors.constructors.UntypedConstr entryConstr()
                    {
                        bool flag1 = true;
                        schema.runtime.err.SchemaException.ensure(isDone != flag1);
                        parent.nextValOrNull = genrap.fileformat.types.erschema.SQLFunction.constructor();
                        return parent.nextValOrNull.asUntyped();
                    }

                    /// <summary>
                    /// Commits the parked SQLFunction under key through put, which rejects a null
                    /// key; after this the element accepts no more calls.
                    /// </summary>
                    public virtual void done(string key)
                    {
                        bool flag1 = true;
                        schema.runtime.err.SchemaException.ensure(this.isDone != flag1);
                        this.parent.owner.constructed = this.parent.owner.constructed.put(key, parent.nextValOrNull.dispose());
                        this.isDone = true;
                    }

                    public EntryConstr(genrap.fileformat.types.erschema.FunctionMapping.Constr.EntriesConstr parent)
                    {
                        this.parent = parent;
                        if (parent == null)
                        {
                            parent.GetType();
                        }
                        this.isDone = false;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the FunctionMapping record; each next() yields an EntryTraverser bound to the
        /// following entry.
        /// </summary>
        public class EntriesTraverser : schema.runtime.accessors.traversers.ArrayTraverser
        {
            private java.util.Iterator iter;
            [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private genrap.fileformat.types.erschema.FunctionMapping owner;

            public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
            {
                return new schema.runtime.accessors.traversers.SchemaTraverser(new FunctionMapping.EntriesTraverser.EntryTraverser(this));
            }

            public virtual bool hasNext()
            {
                return this.iter.hasNext();
            }

            public EntriesTraverser(genrap.fileformat.types.erschema.FunctionMapping owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    owner.GetType();
                }
                this.iter = this.owner.map.iterator();
            }

            public class EntryTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser
            {
                private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
                [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private genrap.fileformat.types.erschema.FunctionMapping.EntriesTraverser parent;

                /// <summary>
                /// Delegates to the SQLFunction's own traverser for the value half of the entry.
                /// </summary>
                public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry()
                {
                    genrap.fileformat.types.erschema.SQLFunction sqlFunction = genrap.fileformat.types.erschema.FunctionMapping.castElem(entry.value);
                    return sqlFunction.traverser();
                }

                public virtual string getKey()
                {
                    return this.entry.key;
                }

                /// <summary>
                /// Captures the next record entry immediately, so the parent's iterator moves
                /// forward by one for each EntryTraverser created.
                /// </summary>
                public EntryTraverser(genrap.fileformat.types.erschema.FunctionMapping.EntriesTraverser parent)
                {
                    this.parent = parent;
                    if (parent == null)
                    {
                        parent.GetType();
                    }
                    this.entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)this.parent.iter.next();
                }
            }
        }
    }
}
