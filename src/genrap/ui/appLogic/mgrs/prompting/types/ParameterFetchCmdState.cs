/*
 * Describes which of four stages a parameter fetch is in: ready, requestSend, cancelSend or
 * waiting. Each stage has exactly one shared instance, returned by its create method, and the is*
 * methods test the stage. Equality and hashing depend only on the stage, so the shared instances
 * also compare and hash consistently with any other instance of the same stage.
 */
using System;
using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.prompting.types
{    public class ParameterFetchCmdState : ImmObject {
        private readonly int variant;
        /// <summary>
        /// The constructor is private and called only by the four static fields, so no other
        /// instances exist.
        /// </summary>
        private ParameterFetchCmdState(int variant) {
            this.variant = variant;
        }

        public static ParameterFetchCmdState createReady() {
            return CONST_READY;
        }

        public static ParameterFetchCmdState createRequestSend() {
            return CONST_REQUESTSEND;
        }

        public static ParameterFetchCmdState createCancelSend() {
            return CONST_CANCELSEND;
        }

        public static ParameterFetchCmdState createWaiting() {
            return CONST_WAITING;
        }

        /// <summary>
        /// Only checks that the tag is one of the four stages and throws Err.errM otherwise.
        /// </summary>
        public virtual void match() {
            if (isReady() || isRequestSend() || isCancelSend() || isWaiting()) {
            }else {
                throw Err.errM(this);
            }
        }

        public virtual bool isReady() {
            return (variant == 0);
        }



        public virtual bool isRequestSend() {
            return (variant == 1);
        }



        public virtual bool isCancelSend() {
            return (variant == 2);
        }



        public virtual bool isWaiting() {
            return (variant == 3);
        }

        public override String ToString() {
            if (isReady())
                return "ready";
            else if (isRequestSend())
                return "requestSend";
            else if (isCancelSend())
                return "cancelSend";
            else if (isWaiting())
                return "waiting";
            else
                throw SchemaException.err();
        }

        public virtual bool eq(ParameterFetchCmdState obj) {
            if (obj == null)
                return false;
            // Compares the stage tag only, so any two instances of the same stage are equal.
            return (variant == obj.variant);
        }

        public override bool Equals(Object obj) {
            return (obj is ParameterFetchCmdState) && eq(((ParameterFetchCmdState) obj));
        }

        public override int GetHashCode() {
            // Because + binds tighter than ^, this computes (variant*(variant-79)+1601) XOR
            // TYPE_HASH; before the XOR the values are 1601, 1523, 1447 and 1373 for stages 0 to
            // 3.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        private const int TYPE_HASH = 2031106888;

        private static readonly ParameterFetchCmdState CONST_READY = new ParameterFetchCmdState(0);

        private static readonly ParameterFetchCmdState CONST_REQUESTSEND = new ParameterFetchCmdState(1);

        private static readonly ParameterFetchCmdState CONST_CANCELSEND = new ParameterFetchCmdState(2);

        private static readonly ParameterFetchCmdState CONST_WAITING = new ParameterFetchCmdState(3);
    }
}
