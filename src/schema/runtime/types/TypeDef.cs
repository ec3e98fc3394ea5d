using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types
{
    /// <summary>
    ///	<p>Definicja typu.
    ///
    ///	<p>Jeżeli pole {@code fieldName} jest puste to ta definicja jest definicją
    ///	nagłówka. W przeciwnym wypadku ta definicja jest definicją pola.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class TypeDef : ImmObject
    {
        /// <summary>
        /// Seed for the hash; each field's term is XORed onto it.
        /// </summary>
        private const int TYPE_HASH = 811536971;
        private int hash = 0;
        private readonly string name;
        private readonly Type type;
        private readonly HintArray hints;
        private readonly string fieldName;
        /// <summary>
        /// Checks nothing. create and the setters enforce that name, type and hints are non-null,
        /// and fieldName may be null.
        /// </summary>
        private TypeDef(string name, Type type, HintArray hints, string fieldName)
        {
            this.name = name;
            this.type = type;
            this.hints = hints;
            this.fieldName = fieldName;
        }
        /// <summary>Tworzy obiekt.</summary>
        /// <param name='name'>Nazwa definicji.</param>
        /// <param name='type'>Typ.</param>
        /// <param name='hints'>Wskazówki.</param>
        /// <param name='fieldNameOrNull'>Nazwa pola lub pusta referencja w przypadku nagłówka.</param>
        /// <returns>A TypeDef.</returns>
        public static TypeDef create(string name, Type type, HintArray hints, string fieldNameOrNull)
        {
            {
                // require name != null;
                SchemaException.ensure((name != null));
            }
            {
                // require type != null;
                SchemaException.ensure((type != null));
            }
            {
                // require hints != null;
                SchemaException.ensure((hints != null));
            }
            // A null fieldNameOrNull marks a header definition. A non-null one marks a field
            // definition.
            return new TypeDef(name, type, hints, fieldNameOrNull);
        }
        /// <summary>Pobiera wartość pola {@code name}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string getName()
        {
            return name;
        }
        /// <summary>Pobiera wartość pola {@code type}.</summary>
        /// <returns>A Type.</returns>
        public virtual Type getType()
        {
            return type;
        }
        /// <summary>Pobiera wartość pola {@code hints}.</summary>
        /// <returns>A HintArray.</returns>
        public virtual HintArray getHints()
        {
            return hints;
        }
        /// <summary>Pobiera wartość pola {@code fieldName}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string tryGetFieldName()
        {
            return fieldName;
        }
        /// <summary><p>Tworzy odmianę {@code TypeDef} różniącą się od bieżącej
        /// wartością pola {@code name}.</p>
        /// </summary>
        /// <returns>A TypeDef.</returns>
        public virtual TypeDef setName(string name)
        {
            {
                // require name != null;
                SchemaException.ensure((name != null));
            }
            // The new instance starts with an uncomputed hash, so nothing stale carries over from
            // this one.
            return new TypeDef(name, type, hints, fieldName);
        }
        /// <summary><p>Tworzy odmianę {@code TypeDef} różniącą się od bieżącej
        /// wartością pola {@code type}.</p>
        /// </summary>
        /// <returns>A TypeDef.</returns>
        public virtual TypeDef setType(Type type)
        {
            {
                // require type != null;
                SchemaException.ensure((type != null));
            }
            return new TypeDef(name, type, hints, fieldName);
        }
        /// <summary><p>Tworzy odmianę {@code TypeDef} różniącą się od bieżącej
        /// wartością pola {@code hints}.</p>
        /// </summary>
        /// <returns>A TypeDef.</returns>
        public virtual TypeDef setHints(HintArray hints)
        {
            {
                // require hints != null;
                SchemaException.ensure((hints != null));
            }
            return new TypeDef(name, type, hints, fieldName);
        }
        /// <summary><p>Tworzy odmianę {@code TypeDef} różniącą się od bieżącej
        /// wartością pola {@code fieldName}.</p>
        /// </summary>
        /// <returns>A TypeDef.</returns>
        public virtual TypeDef setFieldName(string fieldNameOrNull)
        {
            // Passing null turns this into a header definition.
            return new TypeDef(name, type, hints, fieldNameOrNull);
        }
        /// <summary>Porównuje dwa obiekty według wartości.</summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe. Wartość {@code false}
        /// jeżeli obiekty są różne.</returns>
        public override bool Equals(object obj)
        {
            return obj is TypeDef && eq((TypeDef) obj);
        }
        /// <summary><p>Odpowiednik polimorficznej metody {@code equals} z dodanym
        /// testem {@code instanceof}.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe przez wartość.</returns>
        public virtual bool eq(TypeDef obj)
        {
            // Stops at the first field that differs, in the order name, type, hints, fieldName.
            return obj != null && (this == obj || eqName(this, obj) && eqType(this, obj) && eqHints(this, obj) &&
                eqFieldName(this, obj));
        }
        private static bool eqName(TypeDef o1, TypeDef o2)
        {
            string o1Val = o1.getName();
            string o2Val = o2.getName();
            return o1Val == null ? o2Val == null : o2Val != null && StringImpl.equals(o1Val, (object) o2Val);
        }
        private static bool eqType(TypeDef o1, TypeDef o2)
        {
            Type o1Val = o1.getType();
            Type o2Val = o2.getType();
            // Uses Type.eq, so the tag and the payload both have to match.
            return o1Val == null ? o2Val == null : o2Val != null && o1Val.eq(o2Val);
        }
        private static bool eqHints(TypeDef o1, TypeDef o2)
        {
            HintArray o1Val = o1.getHints();
            HintArray o2Val = o2.getHints();
            return o1Val == null ? o2Val == null : o2Val != null && o1Val.eq(o2Val);
        }
        private static bool eqFieldName(TypeDef o1, TypeDef o2)
        {
            string o1Val = o1.tryGetFieldName();
            string o2Val = o2.tryGetFieldName();
            // A header and a field definition are never equal, even when all the other fields
            // match.
            return o1Val == null ? o2Val == null : o2Val != null && StringImpl.equals(o1Val, (object) o2Val);
        }
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("name=");
            result.append(getName());
            result.append(", ");
            result.append("Type=");
            result.append(getType());
            result.append(", ");
            result.append("Hints=");
            result.append(getHints());
            result.append(", ");
            result.append("FieldName=");
            result.append(tryGetFieldName());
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
                    cachedHash = cachedHash ^ (StringImpl.hashCode(name) + -605825061);
                    // The direct casts dereference type and hints without a check. This relies on
                    // the non-null rule that create and the setters enforce.
                    cachedHash = cachedHash ^ (((Type) type).GetHashCode() + -605623158);
                    cachedHash = cachedHash ^ (((HintArray) hints).GetHashCode() + -1606008964);
                    // A null fieldName contributes the bare constant, so header and field
                    // definitions hash differently.
                    cachedHash = cachedHash ^
                        (fieldName != null ? (StringImpl.hashCode(fieldName) + 2028730197) : 2028730197);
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
