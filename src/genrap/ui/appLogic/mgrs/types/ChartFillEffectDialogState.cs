/*
 * Holds an immutable snapshot for a chart fill-effect dialog: an InputChartBackground and two
 * DrawCmds values named gradient and image. create and each set* method require non-null arguments
 * and return a new object with one field replaced, so earlier states stay usable. Equality
 * compares the three fields through their own eq methods, and GetHashCode mixes their hashes once
 * and caches the result.
 */
using System.Linq;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types {
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code")]
public class ChartFillEffectDialogState : ImmObject {

    
    /// <summary>
    /// Starting value of the hash mix, and the value stored when the mix comes out to 0.
    /// </summary>
    private const int TYPE_HASH = 1955580279;

    /// <summary>
    /// Zero means the hash has not been computed yet; it is set on the first GetHashCode call.
    /// </summary>
    private int hash = 0;
    private readonly InputChartBackground background;
    private readonly genrap.renderschema.DrawCmds gradient;
    private readonly genrap.renderschema.DrawCmds image;

    /// <summary>
    /// Private; the non-null checks live in create and in the setters.
    /// </summary>
    private ChartFillEffectDialogState(InputChartBackground background, genrap.renderschema.DrawCmds gradient, genrap.renderschema.DrawCmds image) {
	    this.background = background;
	    this.gradient = gradient;
	    this.image = image;
    }

    /// <summary>
    /// All three arguments must be non-null, because GetHashCode calls GetHashCode on each field
    /// with no null test.
    /// </summary>
    public static ChartFillEffectDialogState create(InputChartBackground background, genrap.renderschema.DrawCmds gradient, genrap.renderschema.DrawCmds image) {
	SchemaException.ensure(background != null);
	SchemaException.ensure(gradient != null);
	SchemaException.ensure(image != null);
	return new ChartFillEffectDialogState(background, gradient, image);
    }

    public virtual InputChartBackground getBackground() {
	    return background;
    }

    public virtual genrap.renderschema.DrawCmds getGradient() {
	    return gradient;
    }

    public virtual genrap.renderschema.DrawCmds getImage() {
	    return image;
    }

    /// <summary>
    /// Returns a new state with a different background; gradient and image carry over as they are,
    /// and this instance is unchanged.
    /// </summary>
    public virtual ChartFillEffectDialogState setBackground(InputChartBackground background) {
	    SchemaException.ensure(background != null);
	    return new ChartFillEffectDialogState(background, gradient, image);
    }

    public virtual ChartFillEffectDialogState setGradient(genrap.renderschema.DrawCmds gradient) {
	    SchemaException.ensure(gradient != null);
	    return new ChartFillEffectDialogState(background, gradient, image);
    }

    public virtual ChartFillEffectDialogState setImage(genrap.renderschema.DrawCmds image) {
	    SchemaException.ensure(image != null);
	    return new ChartFillEffectDialogState(background, gradient, image);
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Quality", "RS0061:Do not override equals method", Justification = "Generated code")]
    public override bool Equals(object obj) {
        // Only another ChartFillEffectDialogState, or a subclass of it, can compare equal; null
        // and other types give false.
        return (obj is ChartFillEffectDialogState) && eq((ChartFillEffectDialogState)obj);
    }

    
    /// <summary>
    /// Checks background, then gradient, then image, and returns false at the first mismatch. A
    /// reference match skips all three checks.
    /// </summary>
    public virtual bool eq(ChartFillEffectDialogState obj) {
        if (obj == null) {
            return false;
        }
        if (ReferenceEquals(this, obj)) {
            return true;
        }
        if (!eqBackground(this, obj)) {
            return false;
        }
        if (!eqGradient(this, obj)) {
            return false;
        }
        if (!eqImage(this, obj)) {
            return false;
        }
        return true;
    }
    private static bool eqBackground(ChartFillEffectDialogState o1, ChartFillEffectDialogState o2) {
        InputChartBackground l1 = o1.getBackground();
        InputChartBackground l2 = o2.getBackground();
        if (l1 == null) {
            if (l2 != null) {
                return false;
            }
        } else if (l2 == null || !l1.eq(l2)) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Null on both sides counts as equal. Otherwise DrawCmds.eq compares the two, so separately
    /// built values with equal content match.
    /// </summary>
    private static bool eqGradient(ChartFillEffectDialogState o1, ChartFillEffectDialogState o2) {
        genrap.renderschema.DrawCmds l1 = o1.getGradient();
        genrap.renderschema.DrawCmds l2 = o2.getGradient();
        if (l1 == null) {
            if (l2 != null) {
                return false;
            }
        } else if (l2 == null || !l1.eq(l2)) {
            return false;
        }
        return true;
    }
    private static bool eqImage(ChartFillEffectDialogState o1, ChartFillEffectDialogState o2) {
        genrap.renderschema.DrawCmds l1 = o1.getImage();
        genrap.renderschema.DrawCmds l2 = o2.getImage();
        if (l1 == null) {
            if (l2 != null) {
                return false;
            }
        } else if (l2 == null || !l1.eq(l2)) {
            return false;
        }
        return true;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", Justification = "Generated code")]
    public override string ToString() {
        // Yields {background=..., gradient=..., image=...}, with each part taken from that field's
        // ToString.
        StringBuilder sb = new StringBuilder();
        sb.Append("{");
        sb.Append("background=");
        sb.Append(getBackground());
        sb.Append(", ");
        sb.Append("gradient=");
        sb.Append(getGradient());
        sb.Append(", ");
        sb.Append("image=");
        sb.Append(getImage());
        sb.Append("}");
        return sb.ToString();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Quality", "RS0060:Do not override GetHashCode", Justification = "Generated code")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code")]
    public override int GetHashCode() {
        // Cached after the first call. Each field hash is offset by its own constant before the
        // XOR, so the same hash in two fields does not cancel to zero.
        if (hash == 0) {
            int result = TYPE_HASH;
	    result = result ^ (background.GetHashCode() + 868316798);
	    result = result ^ (gradient.GetHashCode() + -1409733504);
	    result = result ^ (image.GetHashCode() + -1604979189);
            // A result of 0 would read as unset, so TYPE_HASH 1955580279 is kept instead and the
            // cache still takes effect.
            hash = result != 0 ? result : TYPE_HASH;
        }
        return hash;
    }



}
}
