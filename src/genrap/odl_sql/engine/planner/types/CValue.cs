/*
 * Describes one planner value as a string key, an SqlDataType, a marked flag and a CValueKind.
 * Instances come from create, which rejects a null key, type or kind. Each set method returns a
 * new CValue with one field changed, reusing the other three references and leaving the original
 * alone. eq compares all four fields, and GetHashCode mixes all four into a value cached in hash.
 * CValues keeps ordered lists of these.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using genrap.odl.intf.types.datatypes;
using java.lang;
using Boolean = System.Boolean;
namespace genrap.odl_sql.engine.planner.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CValue : ImmObject
    {
        private const int TYPE_HASH = 2000573166;
        /// <summary>
        /// Cached hash. 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly System.String key;
        private readonly SqlDataType type;
        private readonly System.Boolean marked;
        private readonly CValueKind kind;
        
        /// <summary>
        /// Stores arguments without checks; only create and the setters validate them.
        /// </summary>
        private CValue(System.String key, SqlDataType type, System.Boolean marked, CValueKind kind)
        {
            this.hash = 0;
            this.key = key;
            this.type = type;
            this.marked = marked;
            this.kind = kind;
        }
        
        public static CValue create(System.String key, SqlDataType type, System.Boolean marked, CValueKind kind)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(type != null);
            // The marked flag is a non-nullable bool, so this check always passes.
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new CValue(key, type, marked, kind);
        }

        public virtual System.String getKey()
        {
            return this.key;
        }
        
        public virtual SqlDataType getType()
        {
            return this.type;
        }
        
        public virtual System.Boolean getMarked()
        {
            return this.marked;
        }
        
        public virtual CValueKind getKind()
        {
            return this.kind;
        }
        
        /// <summary>
        /// Returns a copy with the new key. The original keeps its key and its cached hash.
        /// </summary>
        public virtual CValue setKey(System.String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new CValue(key, this.type, this.marked, this.kind);
        }
        
        public virtual CValue setType(SqlDataType type)
        {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new CValue(this.key, type, this.marked, this.kind);
        }
        
        public virtual CValue setMarked(System.Boolean marked)
        {
            // Always passes, since a bool cannot be null.
            schema.runtime.err.SchemaException.ensure(true);
            return new CValue(this.key, this.type, marked, this.kind);
        }
        
        public virtual CValue setKind(CValueKind kind)
        {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new CValue(this.key, this.type, this.marked, kind);
        }
        
        public override System.Boolean Equals(System.Object obj)
        {
            return obj is CValue && this.eq((CValue)obj);
        }
        
        public virtual System.Boolean eq(CValue obj)
        {
            if (obj == null)
                return false;
            if ((System.Object) this == (System.Object) obj)
                return true;
            // Fields are compared in order, and the && chain stops at the first mismatch. Key uses
            // string Equals, type and kind use their eq methods, and marked uses plain equality.
            return CValue.eqKey(this, obj) && CValue.eqType(this, obj) && CValue.eqMarked(this, obj) && CValue.eqKind(this, obj);
        }
        
        private static System.Boolean eqKey(CValue o1, CValue o2)
        {
            System.String v1 = o1.getKey();
            System.String v2 = o2.getKey();
            // String.Equals here is ordinal and case-sensitive, so keys "a" and "A" are different
            // values.
            return (v1 == null)?v2 == null:v2 != null && v1.Equals(v2);
        }
        
        private static System.Boolean eqType(CValue o1, CValue o2)
        {
            SqlDataType v1 = o1.getType();
            SqlDataType v2 = o2.getType();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        private static System.Boolean eqMarked(CValue o1, CValue o2)
        {
            System.Boolean v1 = o1.getMarked();
            System.Boolean v2 = o2.getMarked();
            return v1 == v2;
        }
        
        private static System.Boolean eqKind(CValue o1, CValue o2)
        {
            CValueKind v1 = o1.getKind();
            CValueKind v2 = o2.getKind();
            return (v1 == null)?v2 == null:v2 != null && v1.eq(v2);
        }
        
        /// <summary>
        /// Prints as {key=..., type=..., marked=..., kind=...}.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer aux_buf = new StringBuffer();
            aux_buf.append("{");
            aux_buf.append("key=");
            aux_buf.append(this.getKey());
            aux_buf.append(", ");
            aux_buf.append("type=");
            aux_buf.append(this.getType());
            aux_buf.append(", ");
            aux_buf.append("marked=");
            aux_buf.append(this.getMarked());
            aux_buf.append(", ");
            aux_buf.append("kind=");
            aux_buf.append(this.getKind());
            aux_buf.append("}");
            return aux_buf.ToString();
        }
        
        public override System.Int32 GetHashCode()
        {
            // Computed once and cached. It dereferences key, type and kind without null checks,
            // relying on create and the setters.
            if (this.hash == 0)
            {
                System.Int32 h_ = TYPE_HASH;
                // The key goes through the J# string hash. Then each field's hash is offset by its
                // own constant and XORed in.
                h_ ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
                h_ ^= this.type.GetHashCode() + - 605623158;
                // The flag contributes one of two fixed constants, so two values that differ only
                // in marked get different hashes.
                h_ ^= (this.marked)?1889197436:- 1889197437;
                h_ ^= this.kind.GetHashCode() + - 605906716;
                // A zero result is replaced by TYPE_HASH so the cache check above still works.
                this.hash = (h_ != 0)?h_:TYPE_HASH;
            }
            return this.hash;
        }
    }
}
