/*
 * Models the two outcomes of a dialog as one immutable value: createOk and mkOk wrap a FilterEnt,
 * while createCancel hands back a single shared cancel instance. Callers test the case with isOk
 * or isCancel and read the payload through asOk, which fails on cancel. The eq/Equals pair and a
 * lazily cached GetHashCode give value semantics, so two ok results holding equal FilterEnt
 * payloads count as the same result.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Result of the filtered-entity dialog: variant 0 is ok carrying a FilterEnt, variant 1 is
    /// cancel with no payload.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterEntResult : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Serves both as the value mixed into the cancel hash and as the fallback whenever the
        /// computed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -68938704;
        /// <summary>
        /// Zero means not computed yet; GetHashCode fills it on first use and never stores zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// Single shared instance used for every cancel result.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.FilterEntResult CONST_CANCEL = new FilterEntResult(1);
        /// <summary>
        /// The constructors here are only ever called with 0 or 1, so the error branches in match,
        /// matchUnpack and ToString are not reached by results built in this class.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null exactly when the result is cancel, since the payload constructor rejects null.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Payload-free constructor, used only for the cancel variant.
        /// </summary>
        private FilterEntResult(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Payload constructor; ok always carries a non-null FilterEnt.
        /// </summary>
        private FilterEntResult(int variant, object value)
        {
            hash = 0;
            int a;
            if (value == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            // So createOk(null) fails here rather than producing an ok result with no payload.
            schema.runtime.err.SchemaException.ensure(a != 0);
            this.variant = variant;
            this.value = value;
        }

        public static genrap.ui.appLogic.mgrs.types.FilterEntResult createOk(genrap.ui.appLogic.mgrs.types.FilterEnt value)
        {
            // Each call allocates a fresh instance, so ok results should be compared with eq or
            // Equals, not by reference.
            return new genrap.ui.appLogic.mgrs.types.FilterEntResult(0, value);
        }

        public static genrap.ui.appLogic.mgrs.types.FilterEntResult createCancel()
        {
            // Because every cancel is this one object, a cancel compares equal to another cancel
            // already at the reference check in eq.
            return CONST_CANCEL;
        }

        /// <summary>
        /// Builds the FilterEnt first, so its non-null rules apply before the result is wrapped.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.FilterEntResult mkOk(string name, string baseName, genrap.odl.intf.types.expr.ValueExpr filterExpr, bool copyProperties, bool copyRelations)
        {
            return createOk(genrap.ui.appLogic.mgrs.types.FilterEnt.create(name, baseName, filterExpr, copyProperties, copyRelations));
        }

        public virtual bool isOk()
        {
            int a;
            if (variant != 0)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Fails on a cancel result, which has no FilterEnt to return.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.FilterEnt asOk()
        {
            schema.runtime.err.SchemaException.ensure(isOk());
            return ((genrap.ui.appLogic.mgrs.types.FilterEnt)value);
        }

        public virtual bool isCancel()
        {
            // Tested only after isOk in the branching methods, so its order there matters only for
            // the error fallback.
            return ((variant == 1) ? 1 : 0) != 0;
        }

        public virtual void match()
        {
            if (isOk())
            {
                return;
            }
            else if (isCancel())
            {
                return;
            }
            else
            {
                // Reached only when variant is neither 0 nor 1.
                throw ocean.common.Err.errM(((object)this));
            }
        }

        public virtual void matchUnpack()
        {
            if (isOk())
            {
                // isOk has just held, so the ensure inside asOk passes.
                asOk();
            }
            else if (isCancel())
            {
                return;
            }
            else
            {
                throw ocean.common.Err.errM(((object)this));
            }
        }

        public override string ToString()
        {
            if (isOk())
            {
                // The payload is printed through FilterEnt's own string form, giving ok(...)
                // around it.
                return new java.lang.StringBuffer().append("ok(").append(asOk()).append(")").ToString();
            }
            else if (isCancel())
            {
                return "cancel";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.FilterEntResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            // An ok result never equals cancel; two cancel results both hold null and so compare
            // equal.
            if (variant != obj.variant)
            {
                return false;
            }
            int a;
            if (value == null)
            {
                if (obj.value != null)
                {
                    a = 0;
                }
                else
                {
                    a = 1;
                }
            }
            else if (obj.value == null || !value.Equals(obj.value))
            {
                // Ok payloads are compared with FilterEnt's Equals, so two distinct but equal
                // FilterEnt objects make equal results.
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        public override bool Equals(object obj)
        {
            int a;
            // Any object of another type, including null, gives false before eq is called.
            if (!(obj is genrap.ui.appLogic.mgrs.types.FilterEntResult) || !eq((genrap.ui.appLogic.mgrs.types.FilterEntResult)obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Seed is 1601 for ok and 1523 for cancel; cancel has no payload and mixes in
                // TYPE_HASH instead.
                int a = (variant * (variant - 79)) + 1601;
                if (value != null)
                {
                    int b = a;
                    object c = value;
                    // Strings are hashed through the Java-style string hash and everything else
                    // through ObjectImpl.hashCode, matching how the payload would hash under the
                    // Java runtime.
                    a = b ^ ((c is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)c) : com.ms.vjsharp.lang.ObjectImpl.hashCode(c));
                }
                else
                {
                    a ^= TYPE_HASH;
                }
                // If the XOR happens to cancel out to zero, TYPE_HASH is stored instead, so the
                // cache is not recomputed on every call.
                hash = ((a != 0) ? a : TYPE_HASH);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // Runs the runtime's clone check first; the shallow copy shares the same payload
            // object.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
