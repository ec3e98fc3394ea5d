/*
 * Pairs a content modifier with a condition string as one immutable value. The static create
 * factory requires both parts to be non-null, and each set method builds a new instance with one
 * field replaced. Equality compares the modifier through its eq method and the condition by string
 * value. The hash is derived from both fields on first request and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.expr;

namespace genrap.reportschema.document
{
    [JavaInterfaces(new string[] { "1;schema/runtime/datatypes/ImmObject;" })]
    public class ContentModifierData : ImmObject
    {
        private const int TYPE_HASH = 1735099930;

        // Schema implementation

        private int hash = 0;
        private readonly RSContentModifier modifier;
        private readonly String condition;

        // Constructor

        private ContentModifierData(RSContentModifier modifier, String condition)
        {
            this.modifier = modifier;
            this.condition = condition;
        }

        // The private constructor makes this the only way to build one from outside; a null
        // modifier or condition fails SchemaException.ensure.
        public static ContentModifierData create(RSContentModifier modifier, String condition)
        {
            SchemaException.ensure(modifier != null);
            SchemaException.ensure(condition != null);
            return new ContentModifierData(modifier, condition);
        }

        // Operations

        public virtual RSContentModifier getModifier()
        {
            return modifier;
        }

        public virtual String getCondition()
        {
            return condition;
        }

        public virtual ContentModifierData setModifier(RSContentModifier modifier)
        {
            SchemaException.ensure(modifier != null);
            return new ContentModifierData(modifier, condition);
        }

        // Returns a new object with the same modifier; the receiver is left unchanged.
        public virtual ContentModifierData setCondition(String condition)
        {
            SchemaException.ensure(condition != null);
            return new ContentModifierData(modifier, condition);
        }

        public override bool Equals(Object obj)
        {
            return obj is ContentModifierData && eq((ContentModifierData)obj);
        }

        public virtual bool eq(ContentModifierData obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqModifier(this, obj) && eqCondition(this, obj);
        }

        private static bool eqModifier(ContentModifierData o1, ContentModifierData o2)
        {
            RSContentModifier a = o1.getModifier();
            RSContentModifier b = o2.getModifier();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !(a).eq(b))
            {
                return false;
            }
            return true;
        }

        // Strings are compared with StringImpl.equals, so two separately built but identical
        // condition strings count as equal.
        private static bool eqCondition(ContentModifierData o1, ContentModifierData o2)
        {
            String a = o1.getCondition();
            String b = o2.getCondition();
            if (a == null)
            {
                if (b != null)
                {
                    return false;
                }
            }
            else if (b == null || !StringImpl.equals(a, b))
            {
                return false;
            }
            return true;
        }

        // Produces text such as {modifier=..., condition=...}, with each part taken from the
        // field's own string form.
        public override String ToString()
        {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("modifier=");
            buf.append(getModifier());
            buf.append(", ");
            buf.append("condition=");
            buf.append(getCondition());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int tmpHash = TYPE_HASH;
                tmpHash ^= (modifier.GetHashCode() + -2114897881);
                // Uses StringImpl.hashCode so the condition hash agrees with the value comparison
                // in eqCondition.
                tmpHash ^= (StringImpl.hashCode(condition) + -97590837);
                // A zero result is replaced by TYPE_HASH so the value can be cached and not
                // recomputed.
                hash = (tmpHash != 0) ? tmpHash : TYPE_HASH;
            }
            return hash;
        }
    }
}
