/*
 * Holds one of two alternatives, a BorderModifier or an AddBorderThicknessModifier, as a tag in
 * variant plus the payload in value. The create and mk factories fix the tag, the is methods test
 * it, and the as methods check it before casting. Equality requires the same tag and an
 * Equals-equal payload, and the constructor refuses a null payload.
 */
using System;
using genrap.manip.intf.types;

namespace genrap.manip.intf.types {
/**
 * Modyfikacja obramowania (parametry tylko niezerowych
 * krawędzi)
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ModifierForBorder
: schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 550834462;
    private int hash;
    /// <summary>
    /// Tag value: 0 means borderModifier and 1 means addBorderThicknessModifier. The two create
    /// methods pass only these values.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload stored as Object. Its runtime type matches the tag, which is what the casts in the
    /// as methods rely on.
    /// </summary>
    private readonly Object value;

    private ModifierForBorder(int variant, Object value) {
        this.hash = 0;
        // A null payload is rejected here, so every factory path gets the check.
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    /**
     * Tworzenie wariantu borderModifier
     */
    public static ModifierForBorder createBorderModifier(BorderModifier value) {
        return new ModifierForBorder(0, value);
    }

    /**
     * Tworzenie wariantu addBorderThicknessModifier
     */
    public static ModifierForBorder createAddBorderThicknessModifier(AddBorderThicknessModifier value) {
        return new ModifierForBorder(1, value);
    }

    /**
     * Make variant borderModifier
     */
    public static ModifierForBorder mkBorderModifier(ManipBorderKind border, genrap.reportschema.@base.RSBorderLine line) {
        // Builds the payload from a border kind and a line, then tags it 0 through
        // createBorderModifier.
        return createBorderModifier(BorderModifier.create(border, line));
    }

    /**
     * Make variant addBorderThicknessModifier
     */
    public static ModifierForBorder mkAddBorderThicknessModifier(java.lang.Boolean addBorderThicknessOrNull) {
        // The Boolean may be null and is handed unchanged to AddBorderThicknessModifier.create.
        return createAddBorderThicknessModifier(AddBorderThicknessModifier.create(addBorderThicknessOrNull));
    }

    /**
     * Sprawdzanie czy jest instancją wariantu borderModifier
     */
    public virtual bool isBorderModifier() {return this.variant == 0;}

    /**
     * Konwersja do instancji wariantu borderModifier
     */
    public virtual BorderModifier asBorderModifier() {
        // Guards the cast with the tag, so asking for the wrong variant fails in ensure before the
        // cast is attempted.
        schema.runtime.err.SchemaException.ensure(isBorderModifier());
        return (BorderModifier)(this.value);
    }

    /**
     * Sprawdzanie czy jest instancją wariantu addBorderThicknessModifier
     */
    public virtual bool isAddBorderThicknessModifier() {return this.variant == 1;}

    /**
     * Konwersja do instancji wariantu addBorderThicknessModifier
     */
    public virtual AddBorderThicknessModifier asAddBorderThicknessModifier() {
        schema.runtime.err.SchemaException.ensure(isAddBorderThicknessModifier());
        return (AddBorderThicknessModifier)(this.value);
    }

    /**
     * Case Analysis
     */
    public virtual void match() {
        // Tests the borderModifier tag first, then addBorderThicknessModifier. It reaches
        // Err.errM(this) only when the tag is neither.
        if (isBorderModifier() != false)
        {

        }
        else
        {
            if (isAddBorderThicknessModifier() != false)
            {

            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
    }

    /**
     * Case Analysis + Unpack
     */
    public virtual void matchUnpack() {
        // Follows the same order as match, but also calls the matching as method, which re-checks
        // the tag and performs the cast. The returned payload is discarded.
        if (isBorderModifier() != false)
        {
            asBorderModifier();
        }
        else
        {
            if (isAddBorderThicknessModifier() != false)
            {
                asAddBorderThicknessModifier();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
    }
    public override string ToString() {
        // Wraps the payload's text in its variant name, for example borderModifier(...).
        if(isBorderModifier()) {
            return new java.lang.StringBuffer()
                .append("borderModifier(").append(asBorderModifier()).append(")").ToString();
        }
        if(isAddBorderThicknessModifier()) {
            return new java.lang.StringBuffer()
                .append("addBorderThicknessModifier(").append(asAddBorderThicknessModifier()).append(")").ToString();
        }
        throw schema.runtime.err.SchemaException.err();
    }
    public virtual bool eq(ModifierForBorder obj) {
        if
            (obj == null)
	{
            return false;
        }
        if ((Object)this == obj)
            return true;
        // The tag is compared first, so payloads of different variants are never compared. The
        // payloads themselves are compared with Equals, not eq.
        return this.variant == obj.variant && ((this.value == null && obj.value == null) || (this.value != null && obj.value != null && this.value.Equals(obj.value)));
    }
    public override bool Equals(Object obj) {
        return (obj is ModifierForBorder) && eq(((ModifierForBorder)(obj)));
    }
    public override int GetHashCode() {
        if (hash != 0)
            return hash;
        unchecked {
            // The seed depends on the tag. Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
            // gives 1*(1-79)+1601 = 1523, so the two variants start from different values before
            // the payload hash is XORed in.
            int __h = variant * (variant - 79) + 1601; if (value != null) __h ^= (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)); else __h ^= TYPE_HASH;

            // A zero result is swapped for TYPE_HASH so that 0 keeps meaning not yet cached.
            return (hash = __h == 0 ? TYPE_HASH : __h);
        }
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
