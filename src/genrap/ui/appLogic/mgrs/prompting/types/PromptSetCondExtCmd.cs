/*
 * Holds exactly one of two command kinds: an ExprCreatorIdCmd under tag 0 or a ConditionalInputCmd
 * under tag 1, stored in a single non-null value field and built only through the static
 * factories. The is* tests read the tag, and the as* accessors check the tag before casting the
 * value. ToString, eq and GetHashCode all branch on the tag and the value. Apart from the lazily
 * cached hash, fields never change after construction.
 */
using System;
using com.ms.vjsharp.cor;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetCondExtCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The same number is written out as a literal in GetHashCode, both as the fallback for a
        /// null value and as the substitute for a zero result.
        /// </summary>
        private const int TYPE_HASH = 1389133817;
        /// <summary>
        /// Zero means the hash has not been computed yet; GetHashCode fills this field on its first
        /// call.
        /// </summary>
        private int hash;
        private readonly int variant;
        private readonly System.Object value;
        /// <summary>
        /// Private, so tags can only be 0 or 1 as set by the factories; a null value fails ensure.
        /// </summary>
        private PromptSetCondExtCmd(int variant, System.Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static PromptSetCondExtCmd createExprCreator(ExprCreatorIdCmd value)
        {
            return new PromptSetCondExtCmd(0, value);
        }
        public static PromptSetCondExtCmd createControl(ConditionalInputCmd value)
        {
            return new PromptSetCondExtCmd(1, value);
        }
        /// <summary>
        /// Pairs the id with the command first, then wraps the pair under tag 0.
        /// </summary>
        public static PromptSetCondExtCmd mkExprCreator(ExprCreatorId id, ExprCreatorCmd cmd)
        {
            return PromptSetCondExtCmd.createExprCreator(ExprCreatorIdCmd.create(id, cmd));
        }
        public virtual bool isExprCreator()
        {
            return this.variant == 0;
        }
        public virtual ExprCreatorIdCmd asExprCreator()
        {
            // Checking the tag first makes a wrong-variant call raise SchemaException rather than
            // an invalid cast.
            SchemaException.ensure(this.isExprCreator());
            return (ExprCreatorIdCmd)this.value;
        }
        public virtual bool isControl()
        {
            return this.variant == 1;
        }
        public virtual ConditionalInputCmd asControl()
        {
            SchemaException.ensure(this.isControl());
            return (ConditionalInputCmd)this.value;
        }
        /// <summary>
        /// Returns quietly for either known tag and raises Err.errM for any other.
        /// </summary>
        public virtual void match()
        {
            if (this.isExprCreator())
            {
            }
            else
            {
                if (this.isControl())
                {
                    return;
                }
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Runs the accessor for the current tag, so its tag check and cast both execute.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isExprCreator())
            {
                this.asExprCreator();
            }
            else if (this.isControl())
            {
                this.asControl();
            }
            else
            {
                throw Err.errM(this);
            }
        }
        public override String ToString()
        {
            if (this.isExprCreator())
            {
                return new java.lang.StringBuffer().append("exprCreator(").append(this.asExprCreator()).append(")").ToString();
            }
            if (this.isControl())
            {
                return new java.lang.StringBuffer().append("control(").append(this.asControl()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        public virtual bool eq(PromptSetCondExtCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((System.Object)this == (System.Object)obj)
            {
                return true;
            }
            // Two instances are equal when they have the same tag and their values are equal by
            // Equals.
            if (this.variant == obj.variant && ((this.value == null && obj.value == null) || (this.value != null && obj.value != null && this.value.Equals(obj.value))))
            {
                return true;
            }
            return false;
        }
        public override bool Equals(System.Object obj)
        {
            return obj is PromptSetCondExtCmd && this.eq((PromptSetCondExtCmd)obj);
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // For tag 0 this seeds 0*(0-79)+1601 = 1601; for tag 1 it seeds 1*(1-79)+1601 =
                // 1523.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int hh = h;
                    System.Object v = this.value;
                    h = hh ^ (v is String ? StringImpl.hashCode(((String)v)) : ObjectImpl.hashCode(v));
                }
                else
                {
                    h = h ^ 1389133817;
                }
                // A zero result is replaced so that the cache marker keeps its meaning.
                this.hash = h != 0 ? h : 1389133817;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
