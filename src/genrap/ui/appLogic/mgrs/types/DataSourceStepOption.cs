/*
 * Wraps an optional DataSourceStep as an immutable two-variant value: variant 0 holds a non-null
 * step in value, while variant 1 is the shared none singleton with a null value. Callers test
 * isStep or isNone before reading asStep, which accepts only variant 0. Equality and hashing
 * combine the variant with the wrapped value. The hash is computed lazily and cached in the only
 * mutable field.
 */
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public class DataSourceStepOption : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1755784390;

        /// <summary>
        /// Cache for GetHashCode; 0 means not yet computed, which is why a computed 0 is stored as
        /// TYPE_HASH instead.
        /// </summary>
        private int hash;

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStepOption CONST_NONE = new DataSourceStepOption(1);

        private readonly int variant;

        private readonly System.Object value;

        private DataSourceStepOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// A step option must carry a payload, so createStep(null) is rejected here by
        /// SchemaException.ensure.
        /// </summary>
        private DataSourceStepOption(int variant, System.Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Allocates a new wrapper on each call, so two step options for the same step are distinct
        /// objects that eq still treats as equal.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.DataSourceStepOption createStep(genrap.ui.appLogic.mgrs.types.DataSourceStep value)
        {
            return new DataSourceStepOption(0, value);
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStepOption createNone()
        {
            return CONST_NONE;
        }

        public virtual bool isStep()
        {
            return this.variant == 0;
        }

        public virtual genrap.ui.appLogic.mgrs.types.DataSourceStep asStep()
        {
            // Guards against reading the payload of none, whose value is null.
            SchemaException.ensure(this.isStep());
            return (DataSourceStep)this.value;
        }

        public virtual bool isNone()
        {
            return this.variant == 1;
        }

        public virtual void match()
        {
            if (this.isStep() || this.isNone())
            {
                return;
            }

            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but a step also goes through asStep; the returned step is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isStep())
            {
                // UNPACK
                this.asStep();
            }
            else if (!this.isNone())
            {
                throw Err.errM(this);
            }
        }

        public override System.String ToString()
        {
            if (this.isStep())
            {
                // Embeds the step's own text, e.g. wrapping the xml step yields "step(xml)".
                return new System.Text.StringBuilder().Append("step(").Append(this.asStep()).Append(")").ToString();
            }

            if (this.isNone())
            {
                return "none";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DataSourceStepOption obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((System.Object)this == (System.Object)obj)
            {
                return true;
            }

            // The variants must match; two nones both hold null and so are equal, while steps
            // defer to DataSourceStep.Equals, which compares step variants.
            if (this.variant == obj.variant)
            {
                if (this.value == null)
                {
                    return obj.value == null;
                }

                return obj.value != null && this.value.Equals(obj.value);
            }

            return false;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is DataSourceStepOption && this.eq((DataSourceStepOption)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Uses the same seed formula as DataSourceStep: variant 0 gives 1601 and variant 1
                // gives 1*(-78)+1601 = 1523. The value's hash, or TYPE_HASH for none, is then
                // XORed in.
                int a = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object o = this.value;
                    // Strings hash through StringImpl.hashCode and other objects through
                    // ObjectImpl.hashCode; in this type the value is always a DataSourceStep or
                    // null.
                    a ^=
                        (!(o is System.String)
                            ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o)
                            : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)o)
                        );
                }
                else
                {
                    a ^= TYPE_HASH;
                }

                this.hash = a != 0 ? a : TYPE_HASH;
            }

            return this.hash;
        }

        // Called on clone operation
        public new virtual System.Object MemberwiseClone()
        {
            // Runs the runtime clone hook; the shallow copy shares the wrapped step and the cached
            // hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
