/*
 * Represents one command as a tagged union of two alternatives: an expression-creator command
 * (variant 0, carrying an ExprCreatorIdCmd) or a control command (variant 1, carrying a
 * ValueFromListInputCmd). The constructor is private and is reached only through the factories,
 * which fix the tag. The payload is stored as a plain Object, and the asX accessors cast it back
 * after checking the tag. Callers test with isExprCreator or isControl before unpacking, because
 * asX on the wrong variant fails its ensure check. Instances are immutable apart from the lazily
 * cached hash, and equality and hashing both combine the tag with the payload.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetFromListExtCmd : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 1078312127;
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        /// <summary>
        /// Tag that selects the alternative: 0 for exprCreator and 1 for control, as set by the
        /// factories below.
        /// </summary>
        private readonly int variant;
        private readonly Object value;

        private PromptSetFromListExtCmd(int variant, Object value)
        {
            this.variant = variant;
            // The payload must be non-null for either variant, so asExprCreator and asControl
            // never return null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.value = value;
        }

        public static PromptSetFromListExtCmd createExprCreator(types.ExprCreatorIdCmd value)
        {
            return new PromptSetFromListExtCmd(0, value);
        }

        public static PromptSetFromListExtCmd createControl(types.ValueFromListInputCmd value)
        {
            return new PromptSetFromListExtCmd(1, value);
        }

        /// <summary>
        /// Convenience factory that first pairs id and cmd through ExprCreatorIdCmd.create, then
        /// wraps the pair as variant 0.
        /// </summary>
        public static PromptSetFromListExtCmd mkExprCreator(types.ExprCreatorId id, types.ExprCreatorCmd cmd)
        {
            return createExprCreator(types.ExprCreatorIdCmd.create(id, cmd));
        }

        public virtual Boolean isExprCreator()
        {
            return variant == 0;
        }

        public virtual types.ExprCreatorIdCmd asExprCreator()
        {
            schema.runtime.err.SchemaException.ensure(isExprCreator());
            // The cast holds because only createExprCreator produces variant 0, and it accepts
            // only an ExprCreatorIdCmd.
            return (types.ExprCreatorIdCmd)this.value;
        }

        public virtual Boolean isControl()
        {
            return variant == 1;
        }

        public virtual types.ValueFromListInputCmd asControl()
        {
            schema.runtime.err.SchemaException.ensure(isControl());
            return (types.ValueFromListInputCmd)this.value;
        }

        public virtual void match()
        {
            if (isExprCreator())
            {
            }
            else if (isControl())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isExprCreator())
            {
                asExprCreator();
            }
            else if (isControl())
            {
                asControl();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public override System.String ToString()
        {
            if (isExprCreator())
            {
                // Renders as exprCreator(...) or control(...) around the payload's own string
                // form.
                return new System.Text.StringBuilder().Append("exprCreator(").Append(asExprCreator()).Append(")").ToString();
            }
            if (isControl())
            {
                return new System.Text.StringBuilder().Append("control(").Append(asControl()).Append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual Boolean eq(types.PromptSetFromListExtCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Two commands are equal when their tags match and their payloads are equal by the
            // payload's own Equals, so the payload type's equality rules decide the result.
            return this.variant == obj.variant
                && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
        }

        public override Boolean Equals(Object obj)
        {
            return obj is types.PromptSetFromListExtCmd && eq((types.PromptSetFromListExtCmd)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The tag seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
                // gives 1*(1-79)+1601 = 1523. That seed is then XORed with the payload's hash,
                // taken through StringImpl.hashCode for strings and ObjectImpl.hashCode for other
                // objects.
                int hashCode = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    hashCode ^= this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    hashCode ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so the cache check above does not
                // recompute the hash on every call.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns the shallow copy from base.MemberwiseClone after the ObjectImpl.clone call;
            // the copy shares the payload reference and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
