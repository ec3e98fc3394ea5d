using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types
{
    /// <summary><p>Wartościowanie pod wariant.</p>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SchemaVariantValue : ImmObject
    {
        /// <summary>
        /// Seed for the hash; every field's contribution is XORed onto it.
        /// </summary>
        private const int TYPE_HASH = 169539661;
        /// <summary>
        /// Zero means the hash has not been computed yet. A computed hash that comes out as zero is
        /// stored as TYPE_HASH, so it is never recomputed.
        /// </summary>
        private int hash = 0;
        private readonly string name;
        private readonly SchemaValue value;
        /// <summary>
        /// Checks nothing, so setValue can pass null straight through. Only create and setName
        /// check the name.
        /// </summary>
        private SchemaVariantValue(string name, SchemaValue value)
        {
            this.name = name;
            this.value = value;
        }
        /// <summary>Tworzy obiekt.</summary>
        /// <param name='name'>Nazwa pola.</param>
        /// <param name='valueOrNull'>Wartościowanie pola albo pusta referencja gdy typem
        /// pola jest wariant jednoznaczny (nie zawiera wartościowania).</param>
        /// <returns>A SchemaVariantValue</returns>
        public static SchemaVariantValue create(string name, SchemaValue valueOrNull)
        {
            {
                // require name != null;
                SchemaException.ensure((name != null));
            }
            // A null value is accepted as is and means the variant carries no valuation.
            return new SchemaVariantValue(name, valueOrNull);
        }
        /// <summary>Pobiera wartość pola {@code name}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string getName()
        {
            return name;
        }
        /// <summary>Pobiera wartość pola {@code value}.</summary>
        /// <returns>A SchemaValue.</returns>
        public virtual SchemaValue tryGetValue()
        {
            return value;
        }
        /// <summary><p>Tworzyodmianę {@code SchemaVariantValue} różniącą się od bieżącej
        /// wartością pola {@code name}.</p>
        /// </summary>
        /// <returns>A SchemaVariantValue.</returns>
        public virtual SchemaVariantValue setName(string name)
        {
            {
                // require name != null;
                SchemaException.ensure((name != null));
            }
            return new SchemaVariantValue(name, value);
        }
        /// <summary><p>Tworzy odmianę {@code SchemaVariantValue} różniącą się od bieżącej
        /// wartością pola {@code value}.</p>
        /// </summary>
        /// <returns>A SchemaVariantValue.</returns>
        public virtual SchemaVariantValue setValue(SchemaValue valueOrNull)
        {
            // Null is allowed here for the same reason as in create. The name is kept, so it is
            // still non-null.
            return new SchemaVariantValue(name, valueOrNull);
        }
        /// <summary>Porównuje dwa obiekty według wartości.</summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe. Wartość {@code false}
        /// jeżeli obiekty są różne.</returns>
        public override bool Equals(object obj)
        {
            return obj is SchemaVariantValue && eq((SchemaVariantValue) obj);
        }
        /// <summary><p>Odpowiednik polimorficznej metody {@code equals} z dodanym
        /// testem {@code instanceof}.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe przez wartość.</returns>
        public virtual bool eq(SchemaVariantValue obj)
        {
            // The reference check comes first, so comparing an object with itself never walks the
            // fields.
            return obj != null && (this == obj || eqName(this, obj) && eqValue(this, obj));
        }
        private static bool eqName(SchemaVariantValue o1, SchemaVariantValue o2)
        {
            string o1Val = o1.getName();
            string o2Val = o2.getName();
            return o1Val == null ? o2Val == null : o2Val != null && StringImpl.equals(o1Val, (object) o2Val);
        }
        private static bool eqValue(SchemaVariantValue o1, SchemaVariantValue o2)
        {
            SchemaValue o1Val = o1.tryGetValue();
            SchemaValue o2Val = o2.tryGetValue();
            // Two null values are equal. A null and a non-null value never are.
            return o1Val == null ? o2Val == null : o2Val != null && o1Val.eq(o2Val);
        }
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("name=");
            result.append(getName());
            result.append(", ");
            result.append("value=");
            // A null value is printed through StringBuffer.append, not dereferenced, so printing
            // never fails on a valueless variant.
            result.append(tryGetValue());
            result.append("}");
            return result.ToString();
        }
        public override int GetHashCode()
        {
            int cachedHash;
            if (hash == 0)
            {
                {
                    cachedHash = TYPE_HASH;
                    // Each field adds its own constant before the XOR. Without it, swapping two
                    // fields with equal hashes would give the same result.
                    cachedHash = cachedHash ^ (StringImpl.hashCode(name) + -605825061);
                    // A null value still adds the same constant as a present one. This keeps a
                    // null value distinct from a value whose hash is zero.
                    cachedHash = cachedHash ^ (value != null ? (((SchemaValue) value).GetHashCode()) + -1593319903 : (-1593319903));
                }
                // Zero is kept free as the "not computed" marker. For example, if the XORs cancel
                // out to 0, TYPE_HASH is stored instead.
                hash = cachedHash != 0 ? cachedHash : TYPE_HASH;
            }
            return hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Raises the Java clone check before the shallow copy. A copy shares the value and the
            // cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
