/*
 * Holds an immutable bundle of a selection colour, a font and an integer screen resolution.
 * Instances come only from create, which rejects a null colour or font. Each set method returns a
 * new instance with one field replaced and leaves the original unchanged. Equality compares all
 * three fields. The hash is computed on first request and cached in a private field, where zero
 * marks it as not yet computed.
 */
using System;
using com.ms.vjsharp.lang;

namespace seeshell.textbox.intf.types
{
    using schema.runtime.err;
    using seeshell.types;
    using ocean.common;

    public class InFdLookSettings : schema.runtime.datatypes.ImmObject 
    {
        private readonly RGBAColor selectionColor;
        private readonly SSFont font;
        private readonly int screenResolution;
        /// <summary>
        /// Private, so every instance passes through create or a set method, and those perform the
        /// null checks; the hash cache starts at zero, meaning not yet computed.
        /// </summary>
        private InFdLookSettings(RGBAColor selectionColor, SSFont font, int screenResolution)
        {
            __ocean__hash = 0;
            this.selectionColor = selectionColor;
            this.font = font;
            this.screenResolution = screenResolution;
        }
        public static InFdLookSettings create(RGBAColor selectionColor, SSFont font, int screenResolution)
        {
            SchemaException.ensure((!(selectionColor == null)));
            SchemaException.ensure((!(font == null)));
            SchemaException.ensure(true);
            return (new InFdLookSettings(selectionColor, font, screenResolution));
        } //create

        public virtual RGBAColor getSelectionColor()
        {
            return selectionColor;
        }

        public virtual SSFont getFont()
        {
            return font;
        }

        public virtual int getScreenResolution()
        {
            return screenResolution;
        }

        /// <summary>
        /// Copy-on-write: returns a new object with the colour replaced and the font and resolution
        /// carried over, without modifying the receiver.
        /// </summary>
        public virtual InFdLookSettings setSelectionColor(RGBAColor selectionColor)
        {
            SchemaException.ensure((!(selectionColor == null)));
            return (new InFdLookSettings(selectionColor, font, screenResolution));
        } //setSelectionColor

        public virtual InFdLookSettings setFont(SSFont font)
        {
            SchemaException.ensure((!(font == null)));
            return (new InFdLookSettings(selectionColor, font, screenResolution));
        } //setFont

        /// <summary>
        /// Any int is accepted for the resolution, including zero or negative values.
        /// </summary>
        public virtual InFdLookSettings setScreenResolution(int screenResolution)
        {
            SchemaException.ensure(true);
            return (new InFdLookSettings(selectionColor, font, screenResolution));
        } //setScreenResolution

        public override Boolean Equals(Object obj)
        {
            return obj is InFdLookSettings && eq((InFdLookSettings) obj);
        }

        /// <summary>
        /// Reference identity short-circuits; otherwise the three field comparisons run in order
        /// and stop at the first mismatch.
        /// </summary>
        public virtual Boolean eq(InFdLookSettings obj)
        {
            if (obj == null)
                return false;
        
            if (this == obj) 
                return true;
            
            return eqSelectionColor(this, obj) && eqFont(this, obj) && eqScreenResolution(this, obj);
        } //eq

        private static Boolean eqSelectionColor(InFdLookSettings o1, InFdLookSettings o2) 
        {
            RGBAColor v1 = o1.getSelectionColor();
            RGBAColor v2 = o2.getSelectionColor();
            // Tolerates null on either side: two nulls count as equal, one null as unequal, and
            // only two non-null colours are compared through eq.
            return v1 == null? v2 == null : v2 != null && v1.eq(v2);
        } //eqSelectionColor

        private static Boolean eqFont(InFdLookSettings o1, InFdLookSettings o2) 
        {
            SSFont v1 = o1.getFont();
            SSFont v2 = o2.getFont();
            return v1 == null? v2 == null : v2 != null && v1.eq(v2);
        } //eqFont

        private static Boolean eqScreenResolution(InFdLookSettings o1, InFdLookSettings o2) 
        {
            int v1 = o1.getScreenResolution();
            int v2 = o2.getScreenResolution();
            return v1 == v2;
        } //eqScreenResolution

        /// <summary>
        /// Produces text such as {selectionColor=..., font=..., screenResolution=96}, with the
        /// colour and font rendered by their own string conversion.
        /// </summary>
        public override String ToString() 
        {
            java.lang.StringBuffer s = new java.lang.StringBuffer();
            s.append("{");
            s.append("selectionColor=");
            s.append((Object) getSelectionColor());
            s.append(", ");
            s.append("font=");
            s.append((Object) getFont());
            s.append(", ");
            s.append("screenResolution=");
            s.append(getScreenResolution());
            s.append("}");
            return s.ToString();
        } //toString

        public override int GetHashCode() {
            // Computes the hash once and caches it; selectionColor and font are dereferenced
            // without a null test, which relies on the non-null checks in create and the set
            // methods.
            if (__ocean__hash == 0) {
                int sum = TYPE_HASH;
                sum ^= selectionColor.GetHashCode() + 466148999;
                sum ^= font.GetHashCode() + -606049889;
                sum ^= screenResolution + -744266872;
                // Zero is reserved as the not-yet-computed marker, so a sum of zero is replaced by
                // TYPE_HASH; otherwise a zero hash would be recomputed on every call.
                __ocean__hash = sum != 0 ? sum : TYPE_HASH;
            }
            
            return __ocean__hash;
        }

        private int __ocean__hash;

        private const int TYPE_HASH = -227949467;
    } //InFdLookSettings
} //seeshell.textbox.intf.types
