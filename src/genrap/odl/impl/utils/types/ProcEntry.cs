/*
 * Pairs a non-null string key with an isRetTable flag as a value object. Setters return a fresh
 * ProcEntry with one field replaced. Equality requires both fields to match. The hash mixes both
 * fields and is cached after the first call.
 */
using com.ms.vjsharp.lang;

namespace genrap.odl.impl.utils.types
{
    public class ProcEntry : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 879508124;
        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash = 0;
        private readonly string key;
        private readonly bool isRetTable;

        // constructors

        private ProcEntry(string key, bool isRetTable)
        {
            this.hash = 0;
            this.key = key;
            this.isRetTable = isRetTable;
        }

        /// <summary>
        /// Each construction path either checks the key for null (create, setKey) or copies it from
        /// an existing entry (setIsRetTable), so key is never null.
        /// </summary>
        public static ProcEntry create(string key, bool isRetTable)
        {
            schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((true ? 1 : 0) != 0);
            return new ProcEntry(key, isRetTable);
        }

        // selectors

        public virtual string getKey()
        {
            return this.key;
        }

        public virtual bool getIsRetTable()
        {
            return this.isRetTable;
        }

        // setters

        public virtual ProcEntry setKey(string key)
        {
            schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
            return new ProcEntry(key, this.isRetTable);
        }

        public virtual ProcEntry setIsRetTable(bool isRetTable)
        {
            schema.runtime.err.SchemaException.ensure((true ? 1 : 0) != 0);
            return new ProcEntry(this.key, isRetTable);
        }

        // logical

        public override bool Equals(object obj)
        {
            if (!(obj is ProcEntry) || !this.eq((ProcEntry)obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false for null and true for the same reference; otherwise both fields must
        /// match, so two entries with the same key but different isRetTable flags are not equal.
        /// </summary>
        public virtual bool eq(ProcEntry obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            if (!(eqKey(this, obj)) || !(eqIsRetTable(this, obj)))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool eqKey(ProcEntry o1, ProcEntry o2)
        {
            string _v1 = o1.getKey();
            string _v2 = o2.getKey();
            return _v1 != null ? StringImpl.equals(_v1, _v2) : _v2 == null;
        }

        private static bool eqIsRetTable(ProcEntry o1, ProcEntry o2)
        {
            bool _v1 = o1.getIsRetTable();
            bool _v2 = o2.getIsRetTable();
            return (_v1 == _v2 ? 1 : 0) != 0;
        }

        // string

        public override string ToString()
        {
            System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
            _sb_.Append("{");
            _sb_.Append("key=");
            _sb_.Append(this.getKey());
            _sb_.Append(", ");
            _sb_.Append("isRetTable=");
            _sb_.Append(this.getIsRetTable() ? "true" : "false");
            _sb_.Append("}");
            return _sb_.ToString();
        }

        // hash

        public override int GetHashCode()
        {
            if (this.hash != 0)
            {
                return this.hash;
            }
            int _h_ = ProcEntry.TYPE_HASH;
            // The key's hash is shifted by a fixed offset before the XOR, the same offset KeyEntry
            // applies to its key.
            _h_ = _h_ ^ (StringImpl.hashCode(this.key) + 1227380495);

            // The flag contributes -1069258824 when false and 1069258823 when true, so the two
            // flag values mix in different constants.
            _h_ = _h_ ^ (!this.isRetTable ? -1069258824 : 1069258823);

            // A zero result is swapped for TYPE_HASH so that the zero check above keeps working as
            // the not-yet-computed marker.
            this.hash = _h_ != 0 ? _h_ : ProcEntry.TYPE_HASH;
            return this.hash;
        }
    }
}
