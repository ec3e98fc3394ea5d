/*
 * Pairs a number input with a StratificationKind to describe one end of a stratification range, as
 * used for the minimum and maximum in StratificationInputs. Both fields are required at create and
 * in each setter, and a setter returns a new instance instead of changing this one. Equality and
 * hashing use both fields, and the hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StratificationRange : ImmObject
    {
        private const int TYPE_HASH = 1318328451;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly dialog.types.DoubleInput value;
        private readonly StratificationKind kind;

        private StratificationRange(dialog.types.DoubleInput value, StratificationKind kind)
        {
            this.hash = 0;
            this.value = value;
            this.kind = kind;
        }

        /// <summary>
        /// Rejects a null value or kind through SchemaException.ensure, so every instance holds
        /// both.
        /// </summary>
        public static StratificationRange create(dialog.types.DoubleInput value, StratificationKind kind)
        {
            SchemaException.ensure(value != null);
            SchemaException.ensure(kind != null);
            return new StratificationRange(value, kind);
        }

        public virtual dialog.types.DoubleInput getValue()
        {
            return value;
        }

        public virtual StratificationKind getKind()
        {
            return kind;
        }

        /// <summary>
        /// Returns a copy with only the value replaced; the original keeps its old value.
        /// </summary>
        public virtual StratificationRange setValue(dialog.types.DoubleInput value)
        {
            SchemaException.ensure(value != null);
            return new StratificationRange(value, kind);
        }

        /// <summary>
        /// Returns a copy with only the kind replaced; the value is carried over unchanged.
        /// </summary>
        public virtual StratificationRange setKind(StratificationKind kind)
        {
            SchemaException.ensure(kind != null);
            return new StratificationRange(value, kind);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is StratificationRange && this.eq((StratificationRange)obj);
        }

        /// <summary>
        /// Identity short-circuits; otherwise the value is compared first and the kind is compared
        /// only if the values match.
        /// </summary>
        public virtual bool eq(StratificationRange obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqValue(this, obj) && eqKind(this, obj);
        }

        private static bool eqValue(StratificationRange o1, StratificationRange o2)
        {
            dialog.types.DoubleInput f1 = o1.getValue();
            dialog.types.DoubleInput f2 = o2.getValue();
            return f1 == null ? f2 == null : f1.eq(f2);
        }

        private static bool eqKind(StratificationRange o1, StratificationRange o2)
        {
            StratificationKind f1 = o1.getKind();
            StratificationKind f2 = o2.getKind();
            return f1 == null ? f2 == null : f1.eq(f2);
        }

        public override System.String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("value=");
            buf.append(getValue());
            buf.append(", ");
            buf.append("kind=");
            buf.append(getKind());
            buf.append("}");
            return buf.ToString();
        }

        /// <summary>
        /// Seeds with TYPE_HASH and XORs in each field's hash plus a fixed offset; a zero result is
        /// stored as TYPE_HASH so the cache stays marked as filled.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int _h = TYPE_HASH;
                _h = _h ^ (value.GetHashCode() + -1593319903);
                _h = _h ^ (kind.GetHashCode() + -605906716);
                this.hash = _h == 0 ? TYPE_HASH : _h;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns a shallow copy from the base MemberwiseClone, sharing the value, the kind and
        /// the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
