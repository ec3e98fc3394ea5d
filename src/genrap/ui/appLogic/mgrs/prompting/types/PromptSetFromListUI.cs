/*
 * Bundles four settings into an immutable record: an enabled flag, a PromptSetFromListKind named
 * visible, a StaticListUI and a DynamicListUI. create checks that the three reference fields are
 * non-null, and every setX returns a new record with one field replaced while repeating that
 * check, so no instance built here holds a null field. eq compares the fields in declaration order
 * through the private eqX helpers and stops at the first mismatch. GetHashCode combines the same
 * four fields and caches the result.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetFromListUI : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 999173850;
        /// <summary>
        /// Lazily cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly bool enabled;
        /// <summary>
        /// Kind value, printed by ToString as none, static or dynamic.
        /// </summary>
        private readonly types.PromptSetFromListKind visible;
        private readonly types.StaticListUI staticValue;
        private readonly types.DynamicListUI dynamicValue;

        private PromptSetFromListUI(bool enabled, types.PromptSetFromListKind visible, types.StaticListUI staticValue, types.DynamicListUI dynamicValue)
        {
            this.enabled = enabled;
            this.visible = visible;
            this.staticValue = staticValue;
            this.dynamicValue = dynamicValue;
        }

        /// <summary>
        /// Entry point for a fresh instance; fails its SchemaException check when visible,
        /// staticValue or dynamicValue is null, while enabled takes either value.
        /// </summary>
        public static types.PromptSetFromListUI create(bool enabled, types.PromptSetFromListKind visible, types.StaticListUI staticValue, types.DynamicListUI dynamicValue)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(visible != null);
            schema.runtime.err.SchemaException.ensure(staticValue != null);
            schema.runtime.err.SchemaException.ensure(dynamicValue != null);
            return new PromptSetFromListUI(enabled, visible, staticValue, dynamicValue);
        }

        public virtual bool getEnabled()
        {
            return this.enabled;
        }

        public virtual types.PromptSetFromListKind getVisible()
        {
            return this.visible;
        }

        public virtual types.StaticListUI getStaticValue()
        {
            return this.staticValue;
        }

        public virtual types.DynamicListUI getDynamicValue()
        {
            return this.dynamicValue;
        }

        /// <summary>
        /// Copies the other three fields unchanged; the original record is left as it was, and the
        /// same holds for the setters below.
        /// </summary>
        public virtual types.PromptSetFromListUI setEnabled(bool enabled)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new PromptSetFromListUI(enabled, this.visible, this.staticValue, this.dynamicValue);
        }

        public virtual types.PromptSetFromListUI setVisible(types.PromptSetFromListKind visible)
        {
            schema.runtime.err.SchemaException.ensure(visible != null);
            return new PromptSetFromListUI(this.enabled, visible, this.staticValue, this.dynamicValue);
        }

        public virtual types.PromptSetFromListUI setStaticValue(types.StaticListUI staticValue)
        {
            schema.runtime.err.SchemaException.ensure(staticValue != null);
            return new PromptSetFromListUI(this.enabled, this.visible, staticValue, this.dynamicValue);
        }

        public virtual types.PromptSetFromListUI setDynamicValue(types.DynamicListUI dynamicValue)
        {
            schema.runtime.err.SchemaException.ensure(dynamicValue != null);
            return new PromptSetFromListUI(this.enabled, this.visible, this.staticValue, dynamicValue);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is types.PromptSetFromListUI && eq((types.PromptSetFromListUI)obj);
        }

        public virtual Boolean eq(types.PromptSetFromListUI obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The && chain short-circuits, so later fields are not compared once one differs; the
            // nested values are compared by their own eq.
            return eqEnabled(this, obj) && eqVisible(this, obj) && eqStaticValue(this, obj) && eqDynamicValue(this, obj);
        }

        private static Boolean eqEnabled(types.PromptSetFromListUI o1, types.PromptSetFromListUI o2)
        {
            bool a = o1.getEnabled();
            bool b = o2.getEnabled();
            return a == b;
        }

        private static Boolean eqVisible(types.PromptSetFromListUI o1, types.PromptSetFromListUI o2)
        {
            types.PromptSetFromListKind a = o1.getVisible();
            types.PromptSetFromListKind b = o2.getVisible();
            // Two nulls count as equal and a single null as unequal; otherwise the decision passes
            // to PromptSetFromListKind.eq, which compares variants.
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static Boolean eqStaticValue(types.PromptSetFromListUI o1, types.PromptSetFromListUI o2)
        {
            types.StaticListUI a = o1.getStaticValue();
            types.StaticListUI b = o2.getStaticValue();
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static Boolean eqDynamicValue(types.PromptSetFromListUI o1, types.PromptSetFromListUI o2)
        {
            types.DynamicListUI a = o1.getDynamicValue();
            types.DynamicListUI b = o2.getDynamicValue();
            // DynamicListUI equality is decided by that type's eq, and eqStaticValue does the same
            // for StaticListUI.
            return a == null ? b == null : b != null && a.eq(b);
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("enabled=");
            // Example output: {enabled=true, visible=static, staticValue=..., dynamicValue=...},
            // with the two list parts rendered by their own ToString.
            sb.Append(getEnabled() ? "true" : "false");
            sb.Append(", ");
            sb.Append("visible=");
            sb.Append(getVisible());
            sb.Append(", ");
            sb.Append("staticValue=");
            sb.Append(getStaticValue());
            sb.Append(", ");
            sb.Append("dynamicValue=");
            sb.Append(getDynamicValue());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                // enabled contributes one of two constants, and each nested object's hash is
                // offset by its own constant before the XOR. The getters are called without null
                // checks, relying on create and the setters having refused null.
                hashCode ^= (enabled ? 281701361 : -281701362);
                hashCode ^= getVisible().GetHashCode() + -1936928478;
                hashCode ^= getStaticValue().GetHashCode() + 373076051;
                hashCode ^= getDynamicValue().GetHashCode() + 2139594178;
                // A combined 0 is stored as TYPE_HASH, so the cache test above stays meaningful.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy from base.MemberwiseClone shares the nested kind and list objects
            // with this instance.
            return base.MemberwiseClone();
        }
    }
}
