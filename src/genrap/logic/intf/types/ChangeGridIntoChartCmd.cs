/*
 * Holds an immutable command that pairs a user id with an ER schema and a ChartDesc chart
 * description. create and the set* methods enforce non-null values through SchemaException.ensure
 * before the private constructor runs. Each set* call returns a new command with one field
 * swapped. eq compares all three fields through null-aware helpers, and GetHashCode mixes their
 * hashes into TYPE_HASH once and caches the result.
 */
namespace genrap.logic.intf.types {
    using com.ms.vjsharp.lang;
    using genrap.odl.intf.types.erschema;
    using genrap.reportschema.document;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using System;

    /// <summary>Komenda zamiany siatki na wykres.</summary>
    public class ChangeGridIntoChartCmd : ImmObject {
        /// <summary>
        /// Seed of the hash and the value stored when the mixed hash comes out zero.
        /// </summary>
        private new const int TYPE_HASH = 1124856146;
    
        /// <summary>
        /// Lazily filled hash cache, where 0 marks it as not computed.
        /// </summary>
        private int hash;
    
        public virtual string getUserId() {
            return this.userId;
        }
    
        /// <summary>Schemat Encji-Relacji</summary>
        public virtual ERSchema getErschema() {
            return this.erschema;
        }
    
        /// <summary>Opis wykresu</summary>
        public virtual ChartDesc getDesc() {
            return desc;
        }
    
        /// <summary>
        /// All three fields are readonly and non-null in any instance, since only the checked
        /// factory and set* methods reach the constructor.
        /// </summary>
        private readonly string userId;
    
        private readonly ERSchema erschema;
    
        private readonly ChartDesc desc;
    
        private ChangeGridIntoChartCmd(string userId, ERSchema erschema, ChartDesc desc) {
            this.hash = 0;
            this.userId = userId;
            this.erschema = erschema;
            this.desc = desc;
        }
    
        /// <summary>
        /// Stops at the first null argument, in parameter order, before any object is made.
        /// </summary>
        public static ChangeGridIntoChartCmd create(string userId, ERSchema erschema, ChartDesc desc) {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(erschema != null);
            SchemaException.ensure(desc != null);
            return new ChangeGridIntoChartCmd(userId, erschema, desc);
        }
    
        public virtual ChangeGridIntoChartCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);
            return new ChangeGridIntoChartCmd(userId, erschema, desc);
        }
    
        /// <summary>
        /// Returns a copy with a different schema; userId and desc are carried over from this
        /// command.
        /// </summary>
        public virtual ChangeGridIntoChartCmd setErschema(ERSchema erschema) {
            SchemaException.ensure(erschema != null);
            return new ChangeGridIntoChartCmd(userId, erschema, desc);
        }
    
        public virtual ChangeGridIntoChartCmd setDesc(ChartDesc desc) {
            SchemaException.ensure(desc != null);
            return new ChangeGridIntoChartCmd(userId, erschema, desc);
        }
    
        public override bool Equals(Object obj) {
            return ((obj is ChangeGridIntoChartCmd) && this.eq((ChangeGridIntoChartCmd)(obj)));
        }
    
        /// <summary>Porównuje to ChangeGridIntoChartCmd z zadanym obiektem.</summary>
        /// <param name="obj">- Obiekt <code>ChangeGridIntoChartCmd</code>, który ma być porównany z tym obiektem.</param>
        /// <returns><code>true</code>, jeżeli przekazany obiekt jest także obiektem <code>ChangeGridIntoChartCmd</code> i ma takie same wartości składowych.</returns>
        public virtual bool eq(ChangeGridIntoChartCmd obj) {
            if (obj == null) {
                return false;
            }
            if (((object)this) == obj) {
                return true;
            }
            // The && chain stops at the first differing field, checking userId, then erschema,
            // then desc.
            return (eqUserId(this, obj) && eqErschema(this, obj) && eqDesc(this, obj));
        }
    
        private static bool eqUserId(ChangeGridIntoChartCmd o1, ChangeGridIntoChartCmd o2) {
            string v1 = o1.getUserId();
            string v2 = o2.getUserId();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && StringImpl.equals(v1, (Object)v2));
        }
    
        private static bool eqErschema(ChangeGridIntoChartCmd o1, ChangeGridIntoChartCmd o2) {
            ERSchema v1 = o1.getErschema();
            ERSchema v2 = o2.getErschema();
            // ERSchema and ChartDesc values are compared with their own eq methods, and two nulls
            // count as equal.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }
    
        private static bool eqDesc(ChangeGridIntoChartCmd o1, ChangeGridIntoChartCmd o2) {
            ChartDesc v1 = o1.getDesc();
            ChartDesc v2 = o2.getDesc();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }
    
        /// <summary>
        /// Produces {userId=..., erschema=..., desc=...}, with the schema and the description
        /// appended as objects.
        /// </summary>
        public override string ToString() {
            StringBuffer t_0 = new StringBuffer();
            t_0.append("{");
            t_0.append("userId=");
            t_0.append(this.getUserId());
            t_0.append(", ");
            t_0.append("erschema=");
            t_0.append((Object)this.getErschema());
            t_0.append(", ");
            t_0.append("desc=");
            t_0.append((Object)this.getDesc());
            t_0.append("}");
            return t_0.ToString();
        }
    
        public override int GetHashCode() {
            // Computed once: each field hash plus its offset is XORed into TYPE_HASH. The erschema
            // and desc GetHashCode calls rely on those fields being non-null, which the factory
            // methods ensure.
            if (this.hash == 0) {
                int v1 = TYPE_HASH;
                v1 ^= (StringImpl.hashCode(userId) + 2134472598);
                v1 ^= (erschema.GetHashCode() + -86015522);
                v1 ^= (desc.GetHashCode() + -606118943);
                // Zero is replaced by TYPE_HASH, since a hash of 0 would look like an empty cache
                // and be recomputed on every call.
                this.hash = ((v1 != 0) ? v1 : TYPE_HASH);
            }
            return this.hash;
        }
    
        /// <summary>
        /// Calls ObjectImpl.clone on this object first, then returns the copy from the base
        /// MemberwiseClone.
        /// </summary>
        public virtual new Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
