/*
 * Outcome of a schema-setting step. It is either oddl (variant 0), carrying an ODDLSchema, or
 * cancel (variant 1), with no payload. A new instance is built for each oddl result, and its
 * constructor rejects a null schema. Cancel is always the single shared CONST_CANCEL. Callers
 * branch with isOddl or isCancel and read the schema only through asOddl, which fails for cancel.
 * match and matchUnpack throw Err.errM for any other variant, and eq, GetHashCode and ToString
 * branch the same way.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    using System;
    using com.ms.vjsharp.cor;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using ocean.common;
    
    /// <summary>
    /// result of setDDLAppl
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SetODDLResult : ImmObject
    {
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Cancel carries nothing, so one shared instance with variant 1 and a null value serves
        /// every caller.
        /// </summary>
        private static readonly SetODDLResult CONST_CANCEL = new SetODDLResult(1);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Used only to build the cancel instance; value stays null.
        /// </summary>
        private SetODDLResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        private SetODDLResult(int variant, Object value)
        {
            // An oddl result must carry a schema; a null one fails here.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static SetODDLResult createOddl(genrap.odl.intf.types.erschema.ODDLSchema value)
        {
            return new SetODDLResult(0, value);
        }
        public static SetODDLResult createCancel()
        {
            return CONST_CANCEL;
        }
        public virtual bool isOddl()
        {
            return variant == 0 ? true : false;
        }
        public virtual genrap.odl.intf.types.erschema.ODDLSchema asOddl()
        {
            // Reading the schema from a cancel result fails here, so check isOddl first.
            SchemaException.ensure(this.isOddl());
            return (genrap.odl.intf.types.erschema.ODDLSchema)value;
        }
        /// <summary>
        /// user pressed cancel
        /// </summary>
        public virtual bool isCancel()
        {
            return variant == 1 ? true : false;
        }
        /// <summary>
        /// Returns quietly for oddl or cancel and throws Err.errM otherwise.
        /// </summary>
        public virtual void match()
        {
            if (!this.isOddl())
            {
                if (!this.isCancel())
                {
                    throw Err.errM(this);
                }
            }
        }
        /// <summary>
        /// oddl reads its schema through the checked accessor, cancel has nothing to unpack, and
        /// any other variant throws Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isOddl())
            {
                asOddl();
            }
            else
            {
                if (this.isCancel())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }
        public override String ToString()
        {
            if (this.isOddl())
            {
                // Gives oddl(...) with the schema's text, or the bare word cancel.
                return (new java.lang.StringBuffer()).append("oddl(").append((Object)asOddl()).append(")").ToString();
            }
            if (this.isCancel())
            {
                return "cancel";
            }
            // Reached only for a variant other than 0 or 1, which the factories never create.
            throw SchemaException.err();
        }
        public virtual bool eq(SetODDLResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Two cancels always match through the null branch. Two oddl results match when their
            // schemas are the same object or equal by Equals.
            if (variant == obj.variant &&
                (this.value == null ? obj.value == null : this.value == obj.value || this.value.Equals(obj.value)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public override bool Equals(Object obj)
        {
            if (obj is SetODDLResult && this.eq((SetODDLResult)obj))
            {
                return true;
            }
            return false;
        }
        public override int GetHashCode()
        {
            const int TYPE_HASH = 2011559260;
            if (this.hash == 0)
            {
                // oddl: seed 1601, XOR the schema's object hash. cancel: seed 1*(1-79)+1601 =
                // 1523, XOR TYPE_HASH, one fixed value for every cancel.
                int h = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    h ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is stored as TYPE_HASH, so the cache test never sees a computed 0.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // Runs the runtime's clone step, then returns a shallow copy sharing the schema
            // reference and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
