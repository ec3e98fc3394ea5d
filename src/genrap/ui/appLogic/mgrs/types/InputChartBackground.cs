/*
 * Holds an immutable chart background setting made of a color string, an image input, a gradient,
 * a fill kind and a background kind. Instances come only from create or from the set methods. Each
 * of these checks its argument for null through SchemaException.ensure and returns a new object
 * with that one field replaced, so callers must keep the returned value. Equality compares all
 * five fields, the color by string Equals and the others by their own eq. The hash is built from
 * the same five fields and cached after its first computation.
 */
using System;
using schema.runtime.err;
using schema.runtime;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types
{
    public class InputChartBackground : ImmObject
    {
        /// <summary>
        /// Starting value for GetHashCode, and also the value stored when the mixed hash comes out
        /// zero.
        /// </summary>
        const int TYPE_HASH = 842863266;
        readonly string color;
        readonly genrap.ui.appLogic.dialog.types.StringInput image;
        readonly InputChartGradient gradient;
        readonly InputChartFillKind kindFill;
        readonly InputChartBackgroundKind kind;
        /// <summary>
        /// Cached hash. Zero means it has not been computed yet, which is why GetHashCode never
        /// stores zero as a real result.
        /// </summary>
        int hash = 0;
        /// <summary>
        /// Private, so every instance is built through create or a set method, and those ensure
        /// each field is non-null. The constructor itself checks nothing.
        /// </summary>
        InputChartBackground(
            string color, 
            genrap.ui.appLogic.dialog.types.StringInput image, 
            InputChartGradient gradient, 
            InputChartFillKind kindFill, 
            InputChartBackgroundKind kind
        ) 
        {
            this.color = color;
            this.image = image;
            this.gradient = gradient;
            this.kindFill = kindFill;
            this.kind = kind;
        }
        
        public static InputChartBackground create(
            string color, 
            genrap.ui.appLogic.dialog.types.StringInput image, 
            InputChartGradient gradient, 
            InputChartFillKind kindFill, 
            InputChartBackgroundKind kind
        )
        {
            // Each ensure rejects a null argument before any object is built, so a background with
            // a missing part is never constructed.
            SchemaException.ensure(color != null);
            SchemaException.ensure(image != null);
            SchemaException.ensure(gradient != null);
            SchemaException.ensure(kindFill != null);
            SchemaException.ensure(kind != null);
            return new InputChartBackground(
                color, 
                image, 
                gradient, 
                kindFill, 
                kind
            );
        }
        
        public virtual String getColor() { return color; }
        public virtual genrap.ui.appLogic.dialog.types.StringInput getImage() { return image; }
        public virtual InputChartGradient getGradient() { return gradient; }
        public virtual InputChartFillKind getKindFill() { return kindFill; }
        public virtual InputChartBackgroundKind getKind() { return kind; }
        
        /// <summary>
        /// Returns a copy with only the color replaced. The four other fields are passed by
        /// reference, so the new instance shares them with this one.
        /// </summary>
        public virtual InputChartBackground setColor(String color)
        {
            SchemaException.ensure(color != null);
            return new InputChartBackground(
                color, 
                this.image, 
                this.gradient, 
                this.kindFill, 
                this.kind
            );
        }
        
        public virtual InputChartBackground setImage(genrap.ui.appLogic.dialog.types.StringInput image)
        {
            SchemaException.ensure(image != null);
            return new InputChartBackground(
                this.color, 
                image, 
                this.gradient, 
                this.kindFill, 
                this.kind
            );
        }
        
        public virtual InputChartBackground setGradient(InputChartGradient gradient)
        {
            SchemaException.ensure(gradient != null);
            return new InputChartBackground(
                this.color, 
                this.image, 
                gradient, 
                this.kindFill, 
                this.kind
            );
        }
        
        public virtual InputChartBackground setKindFill(InputChartFillKind kindFill)
        {
            SchemaException.ensure(kindFill != null);
            return new InputChartBackground(
                this.color, 
                this.image, 
                this.gradient, 
                kindFill, 
                this.kind
            );
        }
        
        public virtual InputChartBackground setKind(InputChartBackgroundKind kind)
        {
            SchemaException.ensure(kind != null);
            return new InputChartBackground(
                this.color, 
                this.image, 
                this.gradient, 
                this.kindFill, 
                kind
            );
        }
        
        /// <summary>
        /// Any object that is not an InputChartBackground, including null, compares unequal.
        /// Otherwise the typed eq decides.
        /// </summary>
        public override bool Equals(Object obj) { return obj is InputChartBackground && eq((InputChartBackground) obj); }
        
        /// <summary>
        /// The reference check lets an object equal itself without walking its fields. Otherwise
        /// the &amp;&amp; chain stops at the first field that differs, in the order color, image,
        /// gradient, fill kind, kind.
        /// </summary>
        public virtual bool eq(InputChartBackground obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }
            return 
                eqColor(this, obj) && 
                eqImage(this, obj) && 
                eqGradient(this, obj) && 
                eqKindFill(this, obj) && 
                eqKind(this, obj);
        }
        
        /// <summary>
        /// Compares colors with string Equals, which is ordinal and case-sensitive, so "Red" and
        /// "red" differ. A null on both sides counts as equal.
        /// </summary>
        static bool eqColor(InputChartBackground o1, InputChartBackground o2)
        {
            String f1 = o1.getColor();
            String f2 = o2.getColor();
            return f1 == null ? f2 == null : (f2 != null && f1.Equals(f2));
        }
        
        /// <summary>
        /// Uses the same null rule as eqColor, but the comparison itself is delegated to
        /// StringInput.eq.
        /// </summary>
        static bool eqImage(InputChartBackground o1, InputChartBackground o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput f1 = o1.getImage();
            genrap.ui.appLogic.dialog.types.StringInput f2 = o2.getImage();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        static bool eqGradient(InputChartBackground o1, InputChartBackground o2)
        {
            InputChartGradient f1 = o1.getGradient();
            InputChartGradient f2 = o2.getGradient();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        static bool eqKindFill(InputChartBackground o1, InputChartBackground o2)
        {
            InputChartFillKind f1 = o1.getKindFill();
            InputChartFillKind f2 = o2.getKindFill();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        static bool eqKind(InputChartBackground o1, InputChartBackground o2)
        {
            InputChartBackgroundKind f1 = o1.getKind();
            InputChartBackgroundKind f2 = o2.getKind();
            return f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        }
        
        /// <summary>
        /// Builds text like {color=..., image=..., gradient=..., kindFill=..., kind=...}, with each
        /// nested value written through its own ToString.
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("color=");
            sb.Append(getColor());
            sb.Append(", ");
            sb.Append("image=");
            sb.Append(getImage());
            sb.Append(", ");
            sb.Append("gradient=");
            sb.Append(getGradient());
            sb.Append(", ");
            sb.Append("kindFill=");
            sb.Append(getKindFill());
            sb.Append(", ");
            sb.Append("kind=");
            sb.Append(getKind());
            sb.Append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Computes the hash once and caches it in hash. Each field hash is offset by its own
        /// constant before being XORed in, so equal hashes in two different fields do not simply
        /// cancel out.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= (color != null ? color.GetHashCode() : 0) + -1610449901;
                h ^= (image != null ? image.GetHashCode() : 0) + -1604979189;
                h ^= (gradient != null ? gradient.GetHashCode() : 0) + -1409733504;
                h ^= (kindFill != null ? kindFill.GetHashCode() : 0) + -2054885241;
                h ^= (kind != null ? kind.GetHashCode() : 0) + -605906716;
                // A zero result is replaced by TYPE_HASH, because zero in hash means not computed
                // and would force a recomputation on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
