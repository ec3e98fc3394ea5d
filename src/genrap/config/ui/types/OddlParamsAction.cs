/*
 * Models six parameter actions as an immutable value whose only state is an integer variant from 0
 * to 5. Each create method returns one of six shared constants. The is-tests, match and ToString
 * branch on the variant, while eq, Equals and GetHashCode look at nothing but that integer.
 */
namespace genrap.config.ui.types {

    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class OddlParamsAction : ImmObject {

        private const int TYPE_HASH = -883854023;

        /// <summary>
        /// Built once as a static field, and the create methods hand out these shared instances, so
        /// repeated calls to one factory return the same reference.
        /// </summary>
        private static readonly OddlParamsAction CONST_PROMPTALL = new OddlParamsAction(0);

        private static readonly OddlParamsAction CONST_REFRESHDATA = new OddlParamsAction(1);

        private static readonly OddlParamsAction CONST_FIRSTPARAM = new OddlParamsAction(2);

        private static readonly OddlParamsAction CONST_PREVPARAM = new OddlParamsAction(3);

        private static readonly OddlParamsAction CONST_NEXTPARAM = new OddlParamsAction(4);

        private static readonly OddlParamsAction CONST_LASTPARAM = new OddlParamsAction(5);

        private readonly int variant;

        /// <summary>
        /// The constructor is private by default, so the six constants above are the only instances
        /// this class builds.
        /// </summary>
        OddlParamsAction(int variant) {
            this.variant = variant;
        }

        public static OddlParamsAction createPromptAll() {
            return CONST_PROMPTALL;
        }

        public static OddlParamsAction createRefreshData() {
            return CONST_REFRESHDATA;
        }

        public static OddlParamsAction createFirstParam() {
            return CONST_FIRSTPARAM;
        }

        public static OddlParamsAction createPrevParam() {
            return CONST_PREVPARAM;
        }

        public static OddlParamsAction createNextParam() {
            return CONST_NEXTPARAM;
        }

        public static OddlParamsAction createLastParam() {
            return CONST_LASTPARAM;
        }

        /// <summary>
        /// Returns quietly for variants 0 to 5 and throws through Err.errM otherwise, so it works
        /// as a check that the value is a known action.
        /// </summary>
        public virtual void match() {
            if (isPromptAll()) {
                return;
            }
            if (isRefreshData()) {
                return;
            }
            if (isFirstParam()) {
                return;
            }
            if (isPrevParam()) {
                return;
            }
            if (isNextParam()) {
                return;
            }
            if (isLastParam()) {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isPromptAll() {
            return variant == 0;
        }

        public virtual bool isRefreshData() {
            return variant == 1;
        }

        public virtual bool isFirstParam() {
            return variant == 2;
        }

        public virtual bool isPrevParam() {
            return variant == 3;
        }

        public virtual bool isNextParam() {
            return variant == 4;
        }

        public virtual bool isLastParam() {
            return variant == 5;
        }

        /// <summary>
        /// For example, variant 4 yields "nextParam"; an unknown variant throws
        /// SchemaException.err() instead of returning text.
        /// </summary>
        public override string ToString() {
            if (isPromptAll()) {
                return "promptAll";
            }
            if (isRefreshData()) {
                return "refreshData";
            }
            if (isFirstParam()) {
                return "firstParam";
            }
            if (isPrevParam()) {
                return "prevParam";
            }
            if (isNextParam()) {
                return "nextParam";
            }
            if (isLastParam()) {
                return "lastParam";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// A null argument gives false; otherwise equality rests on the variant alone, not on
        /// object identity.
        /// </summary>
        public virtual bool eq(OddlParamsAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is OddlParamsAction && eq((OddlParamsAction)obj);
        }

        /// <summary>
        /// Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH, so variant 0 gives 1601 and
        /// variant 1 gives 1 * -78 + 1601 = 1523 before the XOR.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
