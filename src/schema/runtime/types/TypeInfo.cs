using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace schema.runtime.types
{
    /// <summary>
    ///	<p>Opis lokalizacji typu.</p>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TypeInfo : ImmObject
    {
        /// <summary>
        /// Seed for the hash; each field's term is XORed onto it.
        /// </summary>
        private const int TYPE_HASH = -611999960;
        private int hash = 0;
        private readonly SchemaRef packageRef;
        private readonly string className;
        /// <summary>
        /// Checks nothing. create and setClassName require className to be non-null, and packageRef
        /// may be null.
        /// </summary>
        private TypeInfo(SchemaRef packageRef, string className)
        {
            this.packageRef = packageRef;
            this.className = className;
        }
        /// <summary>Tworzy obiekt.</summary>
        /// <param name='packageRefOrNull'>Referencja do schematu.</param>
        /// <param name='className'>Zewnętrzna nazwa typu definiowana w schemacie.</param>
        /// <returns>A TypeInfo.</returns>
        public static TypeInfo create(SchemaRef packageRefOrNull, string className)
        {
            {
                // require className != null;
                SchemaException.ensure((className != null));
            }
            return new TypeInfo(packageRefOrNull, className);
        }
        /// <summary>Pobiera wartość pola {@code packageRef}.</summary>
        /// <returns>A SchemaRef.</returns>
        public virtual SchemaRef tryGetPackageRef()
        {
            return packageRef;
        }
        /// <summary>Pobiera wartość pola {@code className}.</summary>
        /// <returns>A System.String.</returns>
        public virtual string getClassName()
        {
            return className;
        }
        /// <summary><p>Tworzy odmianę {@code TypeInfo} różniącą się od bieżącej
        /// wartością pola {@code packageRef}.</p>
        /// </summary>
        /// <returns>A TypeInfo.</returns>
        public virtual TypeInfo setPackageRef(SchemaRef packageRefOrNull)
        {
            return new TypeInfo(packageRefOrNull, className);
        }
        /// <summary><p>Tworzy odmianę {@code TypeInfo} różniącą się od bieżącej
        /// wartością pola {@code className}.</p>
        /// </summary>
        /// <returns>A TypeInfo.</returns>
        public virtual TypeInfo setClassName(string className)
        {
            {
                // require className != null;
                SchemaException.ensure((className != null));
            }
            return new TypeInfo(packageRef, className);
        }
        /// <summary>Porównuje dwa obiekty według wartości.</summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe. Wartość {@code false}
        /// jeżeli obiekty są różne.</returns>
        public override bool Equals(object obj)
        {
            return obj is TypeInfo && eq((TypeInfo) obj);
        }
        /// <summary><p>Odpowiednik polimorficznej metody {@code equals} z dodanym
        /// testem {@code instanceof}.</p>
        /// </summary>
        /// <param name='obj'>Porównywany obiekt.</param>
        /// <returns>Wartość {@code true} jeżeli obiekty są równe przez wartość.</returns>
        public virtual bool eq(TypeInfo obj)
        {
            return obj != null && (this == obj || eqPackageRef(this, obj) && eqClassName(this, obj));
        }
        private static bool eqPackageRef(TypeInfo o1, TypeInfo o2)
        {
            SchemaRef o1Val = o1.tryGetPackageRef();
            SchemaRef o2Val = o2.tryGetPackageRef();
            // Two null package refs are equal. Otherwise SchemaRef.eq decides.
            return o1Val == null ? o2Val == null : o2Val != null && o1Val.eq(o2Val);
        }
        private static bool eqClassName(TypeInfo o1, TypeInfo o2)
        {
            string o1Val = o1.getClassName();
            string o2Val = o2.getClassName();
            return o1Val == null ? o2Val == null : o2Val != null && StringImpl.equals(o1Val, (object) o2Val);
        }
        public override string ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("packageRef=");
            result.append(tryGetPackageRef());
            result.append(", ");
            result.append("className=");
            result.append(getClassName());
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
                    // A null packageRef still adds its constant. This keeps it apart from a ref
                    // whose hash is zero.
                    cachedHash = cachedHash ^
                        (packageRef != null ? (((SchemaRef) packageRef).GetHashCode() + -2065137731) : (-2065137731));
                    // className is hashed without a null check. This relies on the non-null rule
                    // that create and setClassName enforce.
                    cachedHash = cachedHash ^ (StringImpl.hashCode(className) + 753832147);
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
