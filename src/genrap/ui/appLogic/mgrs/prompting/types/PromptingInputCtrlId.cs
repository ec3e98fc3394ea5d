/*
 * Models a three-valued enumeration of input control kinds as a class with a private constructor
 * and one shared instance per value, so the create methods return those singletons and never
 * allocate. Each is-method tests the stored variant number. match, ToString and eq branch on those
 * tests, and any variant outside 0 to 2 makes match and ToString throw. Unlike the sibling types
 * it keeps no hash cache: the hash is computed from the variant on every call.
 */
using System;
using com.ms.vjsharp.cor;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingInputCtrlId : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int) (1642176146));
        private static readonly PromptingInputCtrlId CONST_SINGLE = new PromptingInputCtrlId(0);
        /// <summary>
        /// Declaration order differs from the variant numbers: boolean is 1 and singleFromList is
        /// 2, matching isBoolean and isSingleFromList.
        /// </summary>
        private static readonly PromptingInputCtrlId CONST_SINGLEFROMLIST = new PromptingInputCtrlId(2);
        private static readonly PromptingInputCtrlId CONST_BOOLEAN = new PromptingInputCtrlId(1);
        private readonly int variant;

        /// Variant constructor. 
        private PromptingInputCtrlId(int variant) {
            this.variant = variant;
        }

        public static PromptingInputCtrlId createSingle() {
            return CONST_SINGLE;
        }

        public static PromptingInputCtrlId createBoolean() {
            return CONST_BOOLEAN;
        }

        public static PromptingInputCtrlId createSingleFromList() {
            return CONST_SINGLEFROMLIST;
        }

        /// Branching construct according to enumeration; unit version. 
        public virtual void match() {
            if ((this.isSingle())) {
            }
            else {
                if ((this.isBoolean())) {
                }
                else {
                    if ((this.isSingleFromList())) {
                    }
                    else {
                        // Reached only for a variant outside 0 to 2, which none of the three
                        // constants holds.
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }

        /// Is enumeration value single constructed? 
        public virtual bool isSingle() {
            return this.variant == 0;
        }

        /// Is enumeration value boolean constructed? 
        public virtual bool isBoolean() {
            return this.variant == 1;
        }

        /// Is enumeration value singleFromList constructed? 
        public virtual bool isSingleFromList() {
            return this.variant == 2;
        }

        /// Used for debugging etc. 
        public override string ToString() {
            String r;
            if (this.isSingle()) {
                r = "single";
            }
            else {
                if (this.isBoolean()) {
                    r = "boolean";
                }
                else {
                    if (this.isSingleFromList()) {
                        r = "singleFromList";
                    }
                    else {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
            return r;
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingInputCtrlId obj) {
            if (obj == null) {
                return false;
            }
            else { // So here the variable 'obj' must be non-null!
                // Comparing variant numbers rather than references also treats a copy made by
                // MemberwiseClone as equal to the constant it came from.
                return (this.variant == obj.variant);
            }
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingInputCtrlId))) || !this.eq(((PromptingInputCtrlId) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        public override int GetHashCode() {
            int r;
            // Values before the XOR with TYPE_HASH: variant 0 gives 1601, variant 1 gives
            // 1*(-78)+1601 = 1523, and variant 2 gives 2*(-77)+1601 = 1447. XOR with one shared
            // constant keeps the three hashes distinct.
            r = ((((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH));
            return r;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
// base.MemberwiseClone, which keeps the same variant.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
