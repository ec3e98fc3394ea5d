/*
 * Keeps an immutable map from string keys to string values on top of an ObjectRecord. Each put or
 * remove returns a new UsedTableAliases wrapping the record that ObjectRecord returns, and EMPTY
 * and the public constructor both start from ObjectRecord.ZERO. Equality first compares sizes,
 * then looks up every key of this map in the other map and compares the values. The hash folds
 * every key and value hash together and is cached lazily in a field.
 */
using System;

namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    public class UsedTableAliases : ImmObject
    {
        private static readonly int TYPE_HASH = -1255589939;
        public static readonly UsedTableAliases EMPTY = new UsedTableAliases();

        /// <summary>
        /// Cached hash; 0 means "not computed yet", which is why GetHashCode stores TYPE_HASH
        /// instead of a computed 0.
        /// </summary>
        private int hash;
        private readonly ObjectRecord map;

        private UsedTableAliases(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        public UsedTableAliases() : this(ObjectRecord.ZERO) { }

        /// <summary>
        /// Because the sizes must match and every key here must be found in obj with an equal
        /// value, a single pass in one direction is enough to prove the two maps equal.
        /// </summary>
        public virtual bool eq(UsedTableAliases obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            if (map.size() != obj.map.size()) return false;
            java.util.Iterator en1_ = map.iterator();
            while (en1_.hasNext())
            {
                ObjectRecord.Entry e1_ = (ObjectRecord.Entry)en1_.next();
                // tryGetEntry returns null when obj lacks the key, so a key missing on the other
                // side ends the comparison with false.
                Entry e2_ = obj.tryGetEntry((string)e1_.key);
                if (e2_ == null) return false;
		if(!eqElem(castElem(e1_.value),e2_.value)) return false;
            }
            return true;
        }

        private static bool eqElem(string o1,string o2)
        {
            // Two nulls count as equal and one null as unequal; otherwise string == compares the
            // text, not the reference.
            return (o1 == null) ? (o2 == null) : (o2 == null ? false : o1 == o2);
        }

        public override bool Equals(Object obj)
        {
            return (obj is UsedTableAliases) && eq((UsedTableAliases)obj);
        }

        // helper
        public virtual bool hasKey(string key) { return map.hasField(key); }
        private static string castElem(Object obj)
        {
            return (string)obj;
        }

        /// <summary>
        /// Unlike tryGetEntry, this makes no hasKey check first; it returns whatever map.get
        /// yields, cast to string.
        /// </summary>
        public virtual string tryGet(string key)
        {
            return ((string)(map.get(key)));
        }

        public virtual Entry tryGetEntry(string key)
        {
            if (!hasKey(key)) return null;
            return new Entry(key, castElem(map.get(key)));
        }

        /// <summary>
        /// The array is sized by map.size() and filled in the order of the ObjectRecord iterator,
        /// so the entry order follows the record and not insertion.
        /// </summary>
        public virtual Entry[] getAll()
        {
            Entry[] ret = new Entry[map.size()];
            int idx = 0;
            java.util.Iterator en = map.iterator();
            while (en.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)en.next();
                ret[idx++] = new Entry((string)entry.key, castElem(entry.value));
            }
            return ret;
        }

        public virtual string[] getAllValues()
        {
            string[] ret = new string[map.size()];
            int idx = 0;
            java.util.Iterator en = map.iterator();
            while (en.hasNext())
            {
                Object elem = ((ObjectRecord.Entry)en.next()).value;
                ret[idx++] = castElem(elem);
            }
            return ret;
        }

        public virtual UsedTableAliases put(string key, string elem)
        {
            // Null keys and values are rejected, so put never stores a null.
            SchemaException.ensure(elem != null && key != null);
            return new UsedTableAliases(map.put(key, elem));
        }


        public virtual UsedTableAliases remove(string key)
        {
            SchemaException.ensure(key != null);
            return new UsedTableAliases(map.removeKey(key));
        }

        public virtual int size() { return map.size(); }

        public override string ToString()
        {
            Entry[] entr = getAll();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            for (int i = 0; i < entr.Length; i++)
            {
                sb.Append(entr[i].key + " = " + entr[i].value);
                // size() equals entr.Length because both come from the same map, so the separator
                // goes only between entries; two entries print as "[a = x, b = y]".
                if (i < this.size() - 1)
                    sb.Append(", ");
            }
            sb.Append("]");
            return (sb.ToString());
        }

	/// <summary>
	/// Key/value snapshot returned by getAll and tryGetEntry. Its own ToString prints the type name
	/// and a hex hash, not the pair, so the outer ToString formats key and value itself.
	/// </summary>
	public sealed class Entry {
               public readonly string key;
               public readonly string value;

               public Entry(string key,string value) {
                  this.key = key;
                  this.value = value;
               }

               public new object MemberwiseClone()
               {
                  com.ms.vjsharp.lang.ObjectImpl.clone(this);
                  return base.MemberwiseClone();
               }

               public override string ToString() { return this.GetType().FullName + "@" + this.GetHashCode().ToString("x"); }
        }


        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashV = 1;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                    int keyHash = entry.key.GetHashCode();
                    object value = entry.value;
                    int valueHash = value.GetHashCode();
                    // XOR ignores order, so the result does not depend on iteration order. Worked
                    // example: a keyHash of -1 gives ~keyHash = 0, so the term is just valueHash;
                    // a keyHash of 0 gives -1, so the term is -1 whatever the value.
                    hashV = hashV ^ (valueHash | ~keyHash);
                }
                // A computed 0 would look uncomputed and be recalculated on every call, so it is
                // replaced with TYPE_HASH.
                this.hash = (hashV == 0) ? TYPE_HASH : hashV;
            }
            return hash;
        }
        /// <summary>
        /// The copy is shallow: it shares map with this instance and carries over the cached hash.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }


}
