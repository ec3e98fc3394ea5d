using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types
{
    /// <summary>
    ///	<p>Typ pola.
    ///
    ///	<p>Interpretacje dla poszczególnych wariantów:
    ///	<code>
    ///	"primitive": prosty
    ///	"array": tablicowy
    ///	"alias": aliasowy: typ wskazany jeden lub więcej razy
    ///	"struct": strukturowy
    ///	"variant": wariantowy
    ///	"extern": zewnętrzny
    ///	"dictExtKey": słownikowy z kluczami {@code extern}.
    /// </code>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class Type : ImmObject
    {
        /// <summary>
        /// Used as the XOR term when there is no payload, and as the stored hash when the result
        /// would be 0.
        /// </summary>
        private const int TYPE_HASH = 2622298;
        private int hash = 0;
        /// <summary>
        /// Primitive carries no payload, so one shared instance is handed out by createPrimitive.
        /// </summary>
        private static readonly Type CONST_PRIMITIVE = new Type(0);
        /// <summary>
        /// Tag 0 to 6, in order: primitive, array, alias, struct, variant, extern, dictExtKey. The
        /// is* tests and the create* factories depend on this numbering.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Its runtime type is fixed by the tag: string for array, alias and dictExtKey, FieldArray
        /// for struct, VariantLabelArray for variant, ExternTypeRef for extern.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Only for the payload-less primitive case.
        /// </summary>
        private Type(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Every tagged case except primitive must have a non-null payload. The as* casts rely on
        /// this.
        /// </summary>
        private Type(int variant, object value)
        {
            {
                // require value != null;
                SchemaException.ensure((value != null));
            }
            this.variant = variant;
            this.value = value;
        }
        /// <summary>Zwraca element typu Type z wariantem {@code primitive}.</summary>
        /// <returns>A Type.</returns>
        public static Type createPrimitive()
        {
            // Always the same instance, so callers may compare primitives by reference.
            return CONST_PRIMITIVE;
        }
        /// <summary>Zwraca element typu Type z wariantem {@code array}.</summary>
        /// <param name='value'>Nazwa schematu obiektu.</param>
        /// <returns>A Type.</returns>
        public static Type createArray(string value)
        {
            return new Type(1, value);
        }
        /// <summary>Zwraca element typu Type z wariantem {@code alias}.</summary>
        /// <param name='value'>Nazwa schematu obiektu.</param>
        /// <returns>A Type.</returns>
        public static Type createAlias(string value)
        {
            return new Type(2, value);
        }
        /// <summary>Zwraca element typu Type z wariantem {@code struct}.</summary>
        /// <param name='value'>Definicja pól.</param>
        /// <returns>A Type.</returns>
        public static Type createStruct(FieldArray value)
        {
            return new Type(3, value);
        }
        /// <summary>Zwraca element typu Type z wariantem {@code variant}.</summary>
        /// <param name='value'>Definicja wariantów.</param>
        /// <returns>A Type.</returns>
        public static Type createVariant(VariantLabelArray value)
        {
            return new Type(4, value);
        }
        /// <summary>Zwraca element typu Type z wariantem {@code extern}.</summary>
        /// <param name='value'>Nazwa typu.</param>
        /// <returns>A Type.</returns>
        public static Type createExtern(ExternTypeRef value)
        {
            return new Type(5, value);
        }
        /// <summary>Zwraca element typu Type z wariantem {@code dictExtKey}.</summary>
        /// <param name='value'>Nazwa typu.</param>
        /// <returns>A Type.</returns>
        public static Type createDictExtKey(string value)
        {
            return new Type(6, value);
        }
        /// <summary>Tworzy wartość wariantu {@code extern}.</summary>
        /// <param name='schemaRef'>Referencja do schematu.</param>
        /// <param name='schemaOrNull'>Schemat.</param>
        /// <param name='type'>Nazwa definicji nagłówka.</param>
        /// <returns>A Type.</returns>
        public static Type mkExtern(SchemaRef schemaRef, Schema schemaOrNull, string type)
        {
            // Wraps the three parts in an ExternTypeRef before tagging. schemaOrNull is passed
            // through unchecked.
            return createExtern(ExternTypeRef.create(schemaRef, schemaOrNull, type));
        }
        /// <summary>Czy jest prosty?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isPrimitive()
        {
            return variant == 0;
        }
        /// <summary>Czy jest tablicowy?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isArray()
        {
            return variant == 1;
        }
        /// <summary>Rzutuje na wariant {@code array}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string asArray()
        {
            {
                // require isArray();
                SchemaException.ensure(isArray());
            }
            // The ensure above throws before the cast, so the cast never sees another variant's
            // payload.
            return (string) value;
        }
        /// <summary>Czy jest aliasowy?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isAlias()
        {
            return variant == 2;
        }
        /// <summary>Rzutuje na wariant {@code alias}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string asAlias()
        {
            {
                // require isAlias();
                SchemaException.ensure(isAlias());
            }
            return (string) value;
        }
        /// <summary>Czy jest struktralny?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isStruct()
        {
            return variant == 3;
        }
        /// <summary>Rzutuje na wariant {@code struct}.</summary>
        /// <returns>A FieldArray.</returns>
        public virtual FieldArray asStruct()
        {
            {
                // require isStruct();
                SchemaException.ensure(isStruct());
            }
            return (FieldArray) value;
        }
        /// <summary>Czy jest wariantowy?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isVariant()
        {
            return variant == 4;
        }
        /// <summary>Rzutuje na wariant {@code variant}.</summary>
        /// <returns>A VariantLabelArray.</returns>
        public virtual VariantLabelArray asVariant()
        {
            {
                // require isVariant();
                SchemaException.ensure(isVariant());
            }
            return (VariantLabelArray) value;
        }
        /// <summary>Czy jest zewnętrztny?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isExtern()
        {
            return variant == 5;
        }
        /// <summary>Rzutuje na wariant {@code extern}.</summary>
        /// <returns>A ExternTypeRef.</returns>
        public virtual ExternTypeRef asExtern()
        {
            {
                // require isExtern();
                SchemaException.ensure(isExtern());
            }
            return (ExternTypeRef) value;
        }
        /// <summary>Czy jest słownikowy z kluczami {@code extern}?.</summary>
        /// <returns>A System.Boolean.</returns>
        public virtual bool isDictExtKey()
        {
            return variant == 6;
        }
        /// <summary>Rzutuje na wariant {@code dictExtKey}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string asDictExtKey()
        {
            {
                // require isDictExtKey();
                SchemaException.ensure(isDictExtKey());
            }
            return (string) value;
        }
        /// <summary>Dopasowuje warianty.</summary>
        public virtual void match()
        {
            // Tag dispatch in the same order as the numbering. Each branch is empty, and only an
            // unknown tag reaches the throw.
            if (isPrimitive())
            {
            }
            else if (isArray())
            {
            }
            else if (isAlias())
            {
            }
            else if (isStruct())
            {
            }
            else if (isVariant())
            {
            }
            else if (isExtern())
            {
            }
            else if (isDictExtKey())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        /// <summary>Dopasowuje i pobiera wartość wariantu.</summary>
        public virtual void matchUnpack()
        {
            // Like match, but it also calls the matching accessor. That runs its ensure and its
            // cast for the current tag.
            if (isPrimitive())
            {
            }
            else
            {
                if (isArray())
                {
                    asArray();
                    return;
                }
                if (isAlias())
                {
                    asAlias();
                    return;
                }
                if (isStruct())
                {
                    asStruct();
                    return;
                }
                if (isVariant())
                {
                    asVariant();
                    return;
                }
                if (isExtern())
                {
                    asExtern();
                    return;
                }
                if (isDictExtKey())
                {
                    asDictExtKey();
                    return;
                }
                throw Err.errM(this);
            }
        }
        /// <summary><p>Zamienia wartość na tekst zawierający zapis dostępny dla człowieka.</p>
        /// </summary>
        /// <returns>Tekst zawierający informacje o wartości dostępne dla człowieka.</returns>
        public override string ToString()
        {
            if (isPrimitive())
            {
                return "primitive";
            }
            else
            {
                if (isArray())
                {
                    return new java.lang.StringBuffer().append("array(").append(asArray()).append(")").ToString();
                }
                else
                {
                    if (isAlias())
                    {
                        return new java.lang.StringBuffer().append("alias(").append(asAlias()).append(")").ToString();
                    }
                    else
                    {
                        if (isStruct())
                        {
                            return new java.lang.StringBuffer().append("struct(").append(asStruct()).append(")").ToString();
                        }
                        else
                        {
                            if (isVariant())
                            {
                                return new java.lang.StringBuffer().append("variant(").append(asVariant()).append(")")
                                       .ToString();
                            }
                            else
                            {
                                if (isExtern())
                                {
                                    return new java.lang.StringBuffer().append("extern(").append(asExtern()).append(")").ToString();
                                }
                                else
                                {
                                    if (isDictExtKey())
                                    {
                                        return new java.lang.StringBuffer().append("dictExtKey(").append(asDictExtKey()).append(")")
                                               .ToString();
                                    }
                                    else
                                    {
                                        // Reached only by a tag outside 0 to 6, which the
                                        // factories never create.
                                        throw SchemaException.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary><p>Porównuje dwie wartości {@code obj} i {@code this} przez wartość pól.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe.</returns>
        public virtual bool eq(Type obj)
        {
            // The tags are compared before the payloads. Two types with equal strings but
            // different tags, such as array("x") and alias("x"), are not equal.
            return obj != null && (this == obj || variant == obj.variant && eqValue(this, obj));
        }
        private static bool eqValue(Type o1, Type o2)
        {
            object o1Val = o1.value;
            object o2Val = o2.value;
            // Compares payloads through their own Equals, so equality of struct, variant and
            // extern depends on the payload class.
            return o1Val == null ? o2Val == null : o2Val != null && o1Val.Equals(o2Val);
        }
        /// <summary><p>Porównuje dwie wartości {@code obj} i {@code this} przez specyfikację.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe.</returns>
        public override bool Equals(object obj)
        {
            return obj is Type && eq((Type) obj);
        }
        public override int GetHashCode()
        {
            int cachedHash;
            if (hash == 0)
            {
                {
                    // The variant tag drives the seed, so equal payloads under different tags
                    // usually hash apart. For example, tag 1 gives 1*(1-78)... precisely
                    // 1*(-78)+1601 = 1523.
                    cachedHash = (variant * (variant - 79)) + 1601;
                    if (value != null)
                    {
                        // Strings are hashed with the Java string hash, the same scheme
                        // StringImpl.equals agrees with. Other payloads use their own GetHashCode.
                        cachedHash = cachedHash ^ (!(value is string) ? value.GetHashCode() : StringImpl.hashCode((string)
                                                                                                                   value));
                    }
                    else
                    {
                        // Only the primitive case gets here, since every other tag has a payload.
                        cachedHash = cachedHash ^ TYPE_HASH;
                    }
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
