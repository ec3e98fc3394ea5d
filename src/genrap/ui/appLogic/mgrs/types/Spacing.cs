/*
 * Immutable pair of a spacing value, entered as a StringInput, and a SpacingKind. create and both
 * setters reject null, so both fields are always set. Each setter returns a new Spacing with one
 * field replaced and leaves the receiver unchanged. eq compares spacingAt through StringInput.eq
 * and kind through SpacingKind.eq, which looks only at the variant number. GetHashCode mixes both
 * field hashes into a value cached after the first call.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    
    /// <summary>
    /// Specicice razmaka
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Spacing : ImmObject
    {
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Raw dialog input; no number is parsed or checked here.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.types.StringInput spacingAt;
        private readonly SpacingKind kind;
        private Spacing(genrap.ui.appLogic.dialog.types.StringInput spacingAt, SpacingKind kind)
        {
            this.spacingAt = spacingAt;
            this.kind = kind;
        }
        public static Spacing create(genrap.ui.appLogic.dialog.types.StringInput spacingAt, SpacingKind kind)
        {
            // Both checks run before construction, so eq and GetHashCode can rely on non-null
            // fields.
            SchemaException.ensure(spacingAt != null);
            SchemaException.ensure(kind != null);
            return new Spacing(spacingAt, kind);
        }
        /// <summary>
        /// Razmak
        /// </summary>
        public virtual genrap.ui.appLogic.dialog.types.StringInput getSpacingAt()
        {
            return this.spacingAt;
        }
        /// <summary>
        /// Vrsta Razvaka
        /// </summary>
        public virtual SpacingKind getKind()
        {
            return this.kind;
        }
        /// <summary>
        /// Keeps the kind and replaces only the input.
        /// </summary>
        public virtual Spacing setSpacingAt(genrap.ui.appLogic.dialog.types.StringInput spacingAt)
        {
            SchemaException.ensure(spacingAt != null);
            return new Spacing(spacingAt, this.kind);
        }
        /// <summary>
        /// Keeps the input and replaces only the kind; null is rejected.
        /// </summary>
        public virtual Spacing setKind(SpacingKind kind)
        {
            SchemaException.ensure(kind != null);
            return new Spacing(this.spacingAt, kind);
        }
        public override bool Equals(Object obj)
        {
            if (obj is Spacing && this.eq((Spacing)obj))
            {
                return true;
            }
            return false;
        }
        public virtual bool eq(Spacing obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Both parts must match; spacingAt is compared first.
            if (Spacing.eqSpacingAt(this, obj) &&
                Spacing.eqKind(this, obj))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private static bool eqSpacingAt(Spacing o1, Spacing o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput a = o1.getSpacingAt();
            genrap.ui.appLogic.dialog.types.StringInput b = o2.getSpacingAt();
            // Both sides are non-null in every instance, so this reduces to StringInput.eq.
            return ((a == null ? b == null : b != null && a.eq(b) ? true : false));
        }
        private static bool eqKind(Spacing o1, Spacing o2)
        {
            SpacingKind a = o1.getKind();
            SpacingKind b = o2.getKind();
            // SpacingKind.eq compares variant numbers, so this is true exactly when both hold the
            // same kind.
            return ((a == null ? b == null : b != null && a.eq(b) ? true : false));
        }
        public override String ToString()
        {
            java.lang.StringBuffer t = new java.lang.StringBuffer();
            t.append("{");
            t.append("spacingAt=");
            // The casts select the Object overload, so each field prints through its own ToString.
            t.append((Object)this.getSpacingAt());
            t.append(", ");
            t.append("kind=");
            t.append((Object)this.getKind());
            t.append("}");
            return t.ToString();
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = -347505629;
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Each field is offset by its own constant before the XOR; neither field can be
                // null here.
                h ^= this.spacingAt.GetHashCode() + -185705338;
                h ^= this.kind.GetHashCode() + -605906716;
                // A result of 0 is stored as TYPE_HASH, so 0 keeps meaning "not computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy sharing both field
            // objects.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
