/*
 * Holds an immutable map from string keys to non-null AttrCompact values on top of an
 * ObjectRecord. put and remove return new instances and leave the receiver unchanged. Equality
 * compares entries by key regardless of order, and the hash is XOR-combined so that it agrees with
 * this, computed once and cached. ElemTraverser shares a single record iterator with the
 * EntryTraverser objects it creates. Each EntryTraverser consumes one entry. Constr builds a map
 * by having each EntryConstr build one value and then store it under the key passed to its done.
 */
using System;
using java.util;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.fileformat.types.erschema
{
    public class AttrsCompact : ImmObject
    {
        public static readonly AttrsCompact /* AttrsCompact */ EMPTY = new AttrsCompact();
        private const int /* int */ TYPE_HASH = 1770235969;
        public static readonly schema.runtime.types.Schema /* schema.runtime.types.Schema */ SCHEMA;
        public const String /* String */ TYPE_NAME = "AttrsCompact";
        private readonly ObjectRecord /* schema.runtime.internal.datatypes.ObjectRecord */ map;
        /// <summary>
        /// Lazily computed hash. 0 means "not computed yet", which is why a computed 0 is replaced
        /// by TYPE_HASH. The cache stays valid because map is readonly and is never edited in
        /// place.
        /// </summary>
        private int /* int */ hash;
        private AttrsCompact(ObjectRecord /* ObjectRecord */ map)
        {
            this.hash = 0;
            this.map = map;
        }

        public AttrsCompact()
            : this(ObjectRecord.ZERO)
        {
        }
        /// <summary>
        /// After the null, identity and size checks, each key of this map is looked up in obj.
        /// Equal sizes plus every key being found means the two key sets are identical, so
        /// iteration order does not matter.
        /// </summary>
        public virtual bool /* boolean */ eq(AttrsCompact obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if ((this.map.size() != obj.map.size()))
            {
                return false;
            }
            Iterator /* Iterator */ iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry /* ObjectRecord.Entry */ entry = (ObjectRecord.Entry /* ObjectRecord.Entry */)iter.next();
                AttrsCompact.Entry /* AttrsCompact.Entry */ otherEntry = obj.tryGetEntry(entry.key);
                if ((otherEntry == null))
                {
                    return false;
                }
                if ((! eqElem(castElem(entry.value), otherEntry.value)))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Compares two values while allowing null: two nulls are equal, and one null is unequal to
        /// anything else.
        /// </summary>
        private static bool /* boolean */ eqElem(AttrCompact /* AttrCompact */ o1, AttrCompact /* AttrCompact */ o2)
        {
            return (((o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2)))) ? true : false;
        }
        public override bool /* boolean */ Equals(Object obj)
        {
            return (obj is AttrsCompact && eq((AttrsCompact)obj)) ? true : false;
        }
        public virtual bool /* boolean */ hasKey(String key)
        {
            return this.map.hasField(key);
        }
        private static AttrCompact /* AttrCompact */ castElem(Object /* Object */ obj)
        {
            AttrCompact /* AttrCompact */ elem = (AttrCompact /* AttrCompact */)obj;
            return elem;
        }
        public virtual AttrCompact /* AttrCompact */ tryGet(String key)
        {
            return (AttrCompact /* AttrCompact */)this.map.get(key);
        }
        /// <summary>
        /// hasKey is checked first, so a missing key yields null instead of an Entry with a null
        /// value.
        /// </summary>
        public virtual AttrsCompact.Entry /* AttrsCompact/Entry */ tryGetEntry(String key)
        {
            if (this.hasKey(key))
            {
                return new AttrsCompact.Entry(key, castElem(this.map.get(key)));
            }
            return null;
        }
        /// <summary>
        /// The array is sized from map.size() and filled in the record iterator's order.
        /// getAllValues, ToString and the traverser follow that same order.
        /// </summary>
        public virtual AttrsCompact.Entry[] /* AttrsCompact/Entry[] */ getAll()
        {
            AttrsCompact.Entry[] /* AttrsCompact/Entry[] */ result = new AttrsCompact.Entry[this.map.size()];
            int /* int */ i = 0;
            Iterator /* Iterator */ iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry /* ObjectRecord.Entry */ entry = (ObjectRecord.Entry /* ObjectRecord.Entry */)iter.next();
                result[i] = new AttrsCompact.Entry(entry.key, castElem(entry.value));
                i++;
            }
            return result;
        }
        public virtual AttrCompact[] /* AttrCompact[] */ getAllValues()
        {
            AttrCompact[] /* AttrCompact[] */ result = new AttrCompact[this.map.size()];
            int /* int */ i = 0;
            Iterator /* Iterator */ iter = this.map.iterator();
            while (iter.hasNext())
            {
                Object /* Object */ value = ((ObjectRecord.Entry /* ObjectRecord.Entry */)iter.next()).value;
                result[i] = castElem(value);
                i++;
            }
            return result;
        }
        /// <summary>
        /// Both null checks run before the copy, so stored values are never null. GetHashCode
        /// relies on this when it calls GetHashCode on each value.
        /// </summary>
        public virtual AttrsCompact /* AttrsCompact */ put(String /* string */ key, AttrCompact /* AttrCompact */ elem)
        {
            SchemaException.ensure((((elem != null) && (key != null))));
            return new AttrsCompact(this.map.put(key, elem));
        }
        public virtual AttrsCompact /* AttrsCompact */ remove(String /* string */ key)
        {
            SchemaException.ensure((key != null));
            return new AttrsCompact(this.map.removeKey(key));
        }
        public virtual int /* int */ size()
        {
            return this.map.size();
        }
        /// <summary>
        /// Prints entries in iterator order, for example "[x = v1, y = v2]", and prints an empty
        /// map as "[]".
        /// </summary>
        public override String /* String */ ToString()
        {
            AttrsCompact.Entry[] /* AttrsCompact/Entry[] */ entries = this.getAll();
            StringBuffer /* StringBuffer */ str = new StringBuffer();
            str.append("[");
            for (int /* int */ i = 0; (i < entries.Length); i++)
            {
                str.append(((new StringBuffer())).append(entries[i].key).append(" = ").append(entries[i].value).ToString());
                if ((i < (this.size() - 1)))
                {
                    str.append(", ");
                }
            }
            str.append("]");
            return str.ToString();
        }
        /// <summary>
        /// Each entry contributes valueHash OR (NOT keyHash), and the contributions are XORed into
        /// result, so entry order has no effect. For example, with keyHash 5 and valueHash 1: NOT 5
        /// = -6, then 1 | -6 = -5, then 1 ^ -5 = -6. Key hashes come from StringImpl.hashCode.
        /// </summary>
        public override int /* int */ GetHashCode()
        {
            if ((this.hash == 0))
            {
                int /* int */ result = 1;
                Iterator /* Iterator */ iter = this.map.iterator();
                while (iter.hasNext())
                {
                    ObjectRecord.Entry /* ObjectRecord.Entry */ entry = (ObjectRecord.Entry /* ObjectRecord.Entry */)iter.next();
                    int /* int */ key = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                    Object /* Object */ value = entry.value;
                    int /* int */ valueHash = (value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : value.GetHashCode();
                    result ^= (valueHash | (key ^ (-1)));
                }
                this.hash = (((result != 0)) ? result : TYPE_HASH);
            }
            return this.hash;
        }
        public virtual SchemaTraverser /* SchemaTraverser */ traverser()
        {
            return new SchemaTraverser(((ArrayTraverser /* ArrayTraverser */)new ElemTraverser(this)));
        }
        public static Constr /* Constr */ constructor()
        {
            return new Constr();
        }
        /// <summary>
        /// A read-only key/value pair that getAll and tryGetEntry create as a snapshot of one
        /// record entry.
        /// </summary>
        public sealed class Entry
        {
            public readonly String /* string */ key;
            public readonly AttrCompact /* AttrCompact */ value;
            public Entry(String /* string */ key, AttrCompact /* AttrCompact */ value)
            {
                this.key = key;
                this.value = value;
            }
        }
        /// <summary>
        /// Construction order is asUntyped, then for each entry nextElemConstr, entryConstr and
        /// done(key), then ElemConstr.done, then dispose. Entries are added to constructed as soon
        /// as each EntryConstr finishes.
        /// </summary>
        public class Constr
        {
            private AttrsCompact /* AttrsCompact */ constructed;
            private bool /* boolean */ isDone;
            public Constr()
            {
                this.constructed = AttrsCompact.EMPTY;
                this.isDone = false;
            }
            public virtual UntypedConstr /* UntypedConstr */ asUntyped()
            {
                return new UntypedConstr(((ArrayConstr /* ArrayConstr */)new ElemConstr(this)));
            }
            public virtual AttrsCompact /* AttrsCompact */ dispose()
            {
                SchemaException.ensure(this.isDone);
                return this.constructed;
            }
            public class ElemConstr : ArrayConstr
            {
                /// <summary>
                /// The value constructor of the entry being built. EntryConstr.entryConstr sets it
                /// and EntryConstr.done reads it.
                /// </summary>
                private AttrCompact.Constr /* AttrCompact.Constr */ nextValOrNull;
                private AttrsCompact.Constr owner;
                public virtual UntypedConstr /* UntypedConstr */ nextElemConstr()
                {
                    return new UntypedConstr((DictExtKeyElemConstr /* DictExtKeyElemConstr */)new EntryConstr(this));
                }
                /// <summary>
                /// Only marks the builder as finished. Entries were already stored by each
                /// EntryConstr.done, so there is nothing left to collect here. A second call fails
                /// the ensure.
                /// </summary>
                public virtual void done()
                {
                    SchemaException.ensure((!this.owner.isDone));
                    this.owner.isDone = true;
                }
                public ElemConstr(AttrsCompact.Constr a)
                {
                    owner = a;
                    this.nextValOrNull = null;
                }
                /// <summary>
                /// Builds one key/value pair. The value constructor is stored on the enclosing
                /// ElemConstr, and done(key) disposes it and puts the result into the outermost
                /// Constr's map. After done, both entryConstr and done fail their ensure, so one
                /// EntryConstr adds at most one entry.
                /// </summary>
                public class EntryConstr : DictExtKeyElemConstr
                {
                    private bool /* boolean */ isDone;
                    private AttrsCompact.Constr.ElemConstr owner;
                    public virtual UntypedConstr /* UntypedConstr */ entryConstr()
                    {
                        SchemaException.ensure((!this.isDone));
                        this.owner.nextValOrNull = AttrCompact.constructor();
                        return this.owner.nextValOrNull.asUntyped();
                    }
                    public virtual void done(String /* string */ key)
                    {
                        SchemaException.ensure((!isDone));
                        owner.owner.constructed = owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
                        this.isDone = true;
                    }
                    public EntryConstr(AttrsCompact.Constr.ElemConstr a)
                    {
                        owner = a;
                        this.isDone = false;
                    }
                }
            }
        }
        /// <summary>
        /// Holds one record iterator over the owner's map. Each next creates an EntryTraverser,
        /// which takes the next entry from that iterator.
        /// </summary>
        public class ElemTraverser : ArrayTraverser
        {
            private Iterator /* Iterator */ iter;
            private AttrsCompact owner;
            public virtual SchemaTraverser /* SchemaTraverser */ next()
            {
                return new SchemaTraverser(((DictExtKeyElemTraverser /* DictExtKeyElemTraverser */)new EntryTraverser(this)));
            }
            public virtual bool /* boolean */ hasNext()
            {
                return this.iter.hasNext();
            }
            public ElemTraverser(AttrsCompact a)
            {
                owner = a;
                this.iter = this.owner.map.iterator();
            }
            public class EntryTraverser : DictExtKeyElemTraverser
            {
                private ObjectRecord.Entry /* ObjectRecord.Entry */ entry;
                private AttrsCompact.ElemTraverser owner;
                public virtual SchemaTraverser /* SchemaTraverser */ getEntry()
                {
                    AttrCompact /* AttrCompact */ elem = AttrsCompact.castElem(this.entry.value);
                    return elem.traverser();
                }
                public virtual String /* String */ getKey()
                {
                    return this.entry.key;
                }
                /// <summary>
                /// Advancing the shared iterator here means each ElemTraverser.next call consumes
                /// exactly one entry. The iterator ends after the last entry, so callers check
                /// hasNext before calling next.
                /// </summary>
                public EntryTraverser(AttrsCompact.ElemTraverser a)
                {
                    owner = a;
                    this.entry = (ObjectRecord.Entry /* ObjectRecord.Entry */)this.owner.iter.next();
                }
            }
        }
    }
}
