using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types
{
    /// <summary>
    ///	<p>Zdefiniowanie wariantu.</p>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class VariantLabel : ImmObject
    {
        /// <summary>
        /// Seed for the hash; each field's term is XORed onto it.
        /// </summary>
        private const int TYPE_HASH = 2057919887;
        private int hash = 0;
        private readonly string label;
        private readonly string type;
        private readonly HintArray hints;
        /// <summary>
        /// Checks nothing. create and the setters require label and hints to be non-null, and type
        /// may be null.
        /// </summary>
        private VariantLabel(string label, string type, HintArray hints)
        {
            this.label = label;
            this.type = type;
            this.hints = hints;
        }
        /// <summary>Tworzy obiekt.</summary>
        /// <param name='label'>Etykieta wariantu.</param>
        /// <param name='typeOrNull'>Typ pola albo pusta referencja gdy pole jest polem jednoznacznym
        /// to jest typ zerowy,</param>
        /// <param name='hints'>Lista wskazówek.</param>
        /// <returns>A VariantLabel.</returns>
        public static VariantLabel create(string label, string typeOrNull, HintArray hints)
        {
            {
                // require label != null;
                SchemaException.ensure((label != null));
            }
            {
                // require hints != null;
                SchemaException.ensure((hints != null));
            }
            // A null typeOrNull marks a label with no payload type.
            return new VariantLabel(label, typeOrNull, hints);
        }
        /// <summary>Pobiera wartość pola {@code label}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string getLabel()
        {
            return label;
        }
        /// <summary>Pobiera wartość pola {@code type}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string tryGetType()
        {
            return type;
        }
        /// <summary>Pobiera wartość pola {@code hints}.</summary>
        /// <returns>A HintArray.</returns>
        public virtual HintArray getHints()
        {
            return hints;
        }
        /// <summary><p>Tworzy odmianę {@code VariantLabel} różniącą się od bieżącej
        /// wartością pola {@code label}.</p>
        /// </summary>
        /// <returns>A VariantLabel.</returns>
        public virtual VariantLabel setLabel(string label)
        {
            {
                // require label != null;
                SchemaException.ensure((label != null));
            }
            return new VariantLabel(label, type, hints);
        }
        /// <summary><p>Tworzy odmianę {@code VariantLabel} różniącą się od bieżącej
        /// wartością pola {@code type}.</p>
        /// </summary>
        /// <returns>A VariantLabel.</returns>
        public virtual VariantLabel setType(string typeOrNull)
        {
            // Passing null turns this into a label that carries no type.
            return new VariantLabel(label, typeOrNull, hints);
        }
        /// <summary><p>Tworzy odmianę {@code VariantLabel} różniącą się od bieżącej
        /// wartością pola {@code hints}.</p>
        /// </summary>
        /// <returns>A VariantLabel.</returns>
        public virtual VariantLabel setHints(HintArray hints)
        {
            {
                // require hints != null;
                SchemaException.ensure((hints != null));
            }
            return new VariantLabel(label, type, hints);
        }
        /// <summary>Porównuje dwa obiekty według wartości.</summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe. Wartość {@code false}
        /// jeżeli obiekty są różne.</returns>
        public override bool Equals(object obj)
        {
            return obj is VariantLabel && eq((VariantLabel) obj);
        }
        /// <summary><p>Odpowiednik polimorficznej metody {@code equals} z dodanym
        /// testem {@code instanceof}.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe przez wartość.</returns>
        public virtual bool eq(VariantLabel obj)
        {
            return obj != null && (this == obj || eqLabel(this, obj) && eqType(this, obj) && eqHints(this, obj));
        }
        private static bool eqLabel(VariantLabel o1, VariantLabel o2)
        {
            string o1Val = o1.getLabel();
            string o2Val = o2.getLabel();
            return o1Val == null ? o2Val == null : o2Val != null && StringImpl.equals(o1Val, (object) o2Val);
        }
        private static bool eqType(VariantLabel o1, VariantLabel o2)
        {
            string o1Val = o1.tryGetType();
            string o2Val = o2.tryGetType();
            // A label with a type never equals one without a type.
            return o1Val == null ? o2Val == null : o2Val != null && StringImpl.equals(o1Val, (object) o2Val);
        }
        private static bool eqHints(VariantLabel o1, VariantLabel o2)
        {
            HintArray o1Val = o1.getHints();
            HintArray o2Val = o2.getHints();
            return o1Val == null ? o2Val == null : o2Val != null && o1Val.eq(o2Val);
        }
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("Label=");
            result.append(getLabel());
            result.append(", ");
            result.append("Type=");
            result.append(tryGetType());
            result.append(", ");
            result.append("Hints=");
            result.append(getHints());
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
                    cachedHash = cachedHash ^ (StringImpl.hashCode(label) + -1602565212);
                    // A null type contributes the bare constant, so a label without a type hashes
                    // apart from one that has a type.
                    cachedHash = cachedHash ^ (type != null ? (StringImpl.hashCode(type) + -605623158) : (-605623158));
                    // hints is dereferenced without a check, relying on the non-null rule that
                    // create and setHints enforce.
                    cachedHash = cachedHash ^ (((HintArray) hints).GetHashCode() + -1606008964);
                }
                // Zero is kept free as the "not computed" marker.
                hash = cachedHash != 0 ? cachedHash : TYPE_HASH;
            }
            return hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
