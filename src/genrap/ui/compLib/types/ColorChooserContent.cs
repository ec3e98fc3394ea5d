/*
 * Holds the two parts of a color chooser's content, the chosen color option and the user colors,
 * as an immutable record whose fields are both required. create and the two set* methods check for
 * null and return new instances rather than changing the current one. Equality compares the fields
 * with their own eq methods, and the hash is computed once and cached.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.compLib.types {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ColorChooserContent: ImmObject {
    private readonly ChoosedColorOption color;
    private readonly RGBColors userColors;

    /// <summary>
    /// Does no null checks itself; create and the set* methods perform them before calling it.
    /// </summary>
    private ColorChooserContent(ChoosedColorOption color, RGBColors userColors) {
        hash = 0;
        this.color = color;
        this.userColors = userColors;
    }

    private const long TYPE_HASH = -366948127;
    private int hash;

    // Constructors
    public static ColorChooserContent create(ChoosedColorOption color, RGBColors userColors) {
        SchemaException.ensure(color != null);
        SchemaException.ensure(userColors != null);
        return new ColorChooserContent(color, userColors);
    }

    // Accessors
    public virtual ChoosedColorOption getColor() {
        return color;
    }

    public virtual RGBColors getUserColors() {
        return userColors;
    }

    // Functions
    public virtual ColorChooserContent setColor(ChoosedColorOption color) {
        // Returns a copy with the color replaced and the user colors shared, leaving the original
        // unchanged; setUserColors works the same way for the other field.
        SchemaException.ensure(color != null);
        return new ColorChooserContent(color, userColors);
    }

    public virtual ColorChooserContent setUserColors(RGBColors userColors) {
        SchemaException.ensure(userColors != null);
        return new ColorChooserContent(color, userColors);
    }

    // Equality

    public override bool Equals(Object obj) {
        return obj is ColorChooserContent && eq((ColorChooserContent) obj);
    }

    public virtual bool eq(ColorChooserContent obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        // Equal when both fields are equal by their eq methods; the helpers treat two null fields
        // as equal.
        return eqColor(this, obj) && eqUserColors(this, obj);
    }

    private static bool eqColor(ColorChooserContent o1, ColorChooserContent o2) {
        ChoosedColorOption f1 = o1.getColor();
        ChoosedColorOption f2 = o2.getColor();
        return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
    }

    private static bool eqUserColors(ColorChooserContent o1, ColorChooserContent o2) {
        RGBColors f1 = o1.getUserColors();
        RGBColors f2 = o2.getUserColors();
        return (f1 == null ? f2 == null : f2 != null && f1.eq(f2));
    }

    // ToString
    public override String ToString() {
        // Prints as {color=..., userColors=...}, using each field's own text.
        StringBuffer tmp = new StringBuffer();
        tmp.append("{");
        tmp.append("color");
        tmp.append("=");
        tmp.append(getColor());
        tmp.append(", ");
        tmp.append("userColors");
        tmp.append("=");
        tmp.append(getUserColors());
        tmp.append("}");
        return tmp.ToString();
    }

    // HashCode
    public override int GetHashCode() {
        if (hash == 0) {
            int tmp = (int) TYPE_HASH;
            // Starts from TYPE_HASH and XORs in each field's hash plus a fixed offset; a zero
            // total becomes TYPE_HASH, since zero marks the cache as empty.
            tmp ^= color.GetHashCode() + -1610449901;
            tmp ^= userColors.GetHashCode() + -965184917;
            hash = tmp != 0 ? tmp : (int) TYPE_HASH;
        }

        return hash;
    }

    // ImmObject

    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227077)]
    public new virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
