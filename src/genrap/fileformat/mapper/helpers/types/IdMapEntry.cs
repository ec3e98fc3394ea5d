/*
 * Holds an immutable pair of id and val strings that IdMap stores under the id. The private
 * constructor is reached only through create, setId and setVal, and each of these checks its
 * argument with SchemaException.ensure and returns a fresh instance. Equality and hashing both use
 * exactly these two fields, and the hash is cached after its first use.
 */
namespace genrap.fileformat.mapper.helpers.types
{
    using schema;
    using schema.runtime;
    using schema.runtime.types;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.accessors.traversers;
    using schema.runtime.accessors.constructors;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IdMapEntry : ImmObject
    {
        private const int TYPE_HASH = -1597870383;

        int hash;
        readonly string id;
        readonly string val;

        IdMapEntry(string id, string val)
        {
            this.hash = 0;
            this.id = id;
            this.val = val;
        }

        /// <summary>
        /// Both strings must be non-null; a null in either is rejected before construction.
        /// </summary>
        public static IdMapEntry create(string id, string val)
        {
            SchemaException.ensure(id != null);
            SchemaException.ensure(val != null);
            return new IdMapEntry(id, val);
        }

        public virtual string getId()
        {
            return this.id;
        }

        public virtual string getVal()
        {
            return this.val;
        }

        /// <summary>
        /// Returns a new entry with the id replaced and leaves the receiver unchanged. An IdMap
        /// that already holds the old entry still files it under the old id.
        /// </summary>
        public virtual IdMapEntry setId(string id)
        {
            SchemaException.ensure(id != null);
            return new IdMapEntry(id, this.val);
        }

        public virtual IdMapEntry setVal(string val)
        {
            SchemaException.ensure(val != null);
            return new IdMapEntry(this.id, val);
        }

        public override bool Equals(object obj)
        {
            return obj is IdMapEntry && this.eq((IdMapEntry)obj);
        }

        /// <summary>
        /// Compares id and then val as case-sensitive strings through the runtime's string equals,
        /// and stops at the first mismatch.
        /// </summary>
        public virtual bool eq(IdMapEntry obj)
        {
            if (obj == null)
                return false;
            if ((object)this == (object)obj)
                return true;
            return IdMapEntry.eqId(this, obj) && IdMapEntry.eqVal(this, obj);
        }

        private static bool eqId(IdMapEntry o1, IdMapEntry o2)
        {
            string first = o1.getId();
            string second = o2.getId();
            if (first == null)
                return second == null;
            return second != null && com.ms.vjsharp.lang.StringImpl.equals(first, (object)second);
        }

        private static bool eqVal(IdMapEntry o1, IdMapEntry o2)
        {
            string first = o1.getVal();
            string second = o2.getVal();
            if (first == null)
                return second == null;
            return second != null && com.ms.vjsharp.lang.StringImpl.equals(first, (object)second);
        }

        /// <summary>
        /// Produces "{id=..., val=...}", for example "{id=a, val=x}"; IdMap.ToString lists its
        /// entries in this form.
        /// </summary>
        public override string ToString()
        {
            global::java.lang.StringBuffer buffer = new global::java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("id=");
            buffer.append(this.getId());
            buffer.append(", ");
            buffer.append("val=");
            buffer.append(this.getVal());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Each field's hash has its own constant added before it is XOR-ed into TYPE_HASH. With a
        /// plain XOR, ("a","b") and ("b","a") would always collide; with the offsets they generally
        /// hash differently. A zero result becomes TYPE_HASH so the cache stays set.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469;
                result ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.val) + 1227390929;
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Runs the runtime clone check, then returns a shallow copy that includes the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
