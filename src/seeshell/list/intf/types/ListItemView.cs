/*
 * Immutable value for a list item's look, holding an optional icon string and an optional font
 * modifier. Instances come from create or from the set methods, which build a new object with one
 * field replaced and leave the receiver as it was. Equality compares both fields, a null field
 * matching only null, and the hash code is computed on first use and cached in the one mutable
 * field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using seeshell.types;

namespace seeshell.list.intf.types
{
    /// <version>$Revision: 10602$</version>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListItemView : ImmObject
    {
        private const int TYPE_HASH = -1869262026;
        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode never stores zero, so
        /// once filled the value is reused.
        /// </summary>
        private int hash;
        private readonly String icon;
        private readonly SSFontMod font;

        private ListItemView(String icon, SSFontMod font)
        {
            this.hash = 0;
            this.icon = icon;
            this.font = font;
        }
        
        public static ListItemView create(String iconOrNull, SSFontMod fontOrNull)
        {
            return new ListItemView(iconOrNull, fontOrNull);
        }
        
        public virtual String tryGetIcon()
        {
            return this.icon;
        }
        
        public virtual SSFontMod tryGetFont()
        {
            return this.font;
        }
        
        public virtual ListItemView setIcon(String iconOrNull)
        {
            // Builds a copy with the new icon and the current font, so callers holding this
            // instance see no change.
            return new ListItemView(iconOrNull, this.font);
        }
        
        public virtual ListItemView setFont(SSFontMod fontOrNull)
        {
            return new ListItemView(this.icon, fontOrNull);
        }

        public override bool Equals(Object obj)
        {
            return (obj is ListItemView && eq((ListItemView) obj));
        }
        
        public virtual bool eq(ListItemView obj)
        {
            if (obj == null)
                return (false);
            // Same reference means equal, so the field comparison is skipped.
            if (this == obj)
                return (true);
            return (eqIcon(this, obj) && eqFont(this, obj));
        }
        
        private static bool eqIcon(ListItemView o1, ListItemView o2)
        {
            String v1 = o1.tryGetIcon();
            String v2 = o2.tryGetIcon();
            
            // A null icon equals only another null icon, and non-null icons are compared by string
            // content.
            if (v1 == null)
            {   
                return v2 == null;
            }
            return v2 != null && StringImpl.equals(v1, v2);
        }
        
        private static bool eqFont(ListItemView o1, ListItemView o2)
        {
            SSFontMod v1 = o1.tryGetFont();
            SSFontMod v2 = o2.tryGetFont();
            
            if (v1 == null)
            {   
                return v2 == null;
            }
            return v2 != null && v1.eq(v2);
        }
        
        public override String ToString()
        {
            // Produces text of the form {icon=..., font=...}.
            StringBuffer buff = new StringBuffer();
            
            buff.append("{");
            buff.append("icon=");
            buff.append(tryGetIcon());
            buff.append(", ");
            buff.append("font=");
            buff.append(tryGetFont());
            buff.append("}");
            return buff.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int sum = TYPE_HASH;
                // Each field adds a fixed offset to its own hash, or uses the offset alone when
                // null, and the result is XORed into the sum.
                sum ^= icon != null ? StringImpl.hashCode(icon) + -605972023 : -605972023;
                sum ^= font != null ? font.GetHashCode() + -606049889 : -606049889;
                // A sum of zero is replaced by TYPE_HASH so the zero check above does not
                // recompute the hash on every call.
                hash = sum != 0 ? sum : TYPE_HASH;
            }
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
