/*
 * Models a configuration action as one of five variants in an int: open 0, reset 1, save 2,
 * setSaveOnExit 3 and edit 4. Each variant is a shared static instance handed out by its create
 * method. The is predicates, ToString, eq and GetHashCode all work from the same variant number.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

namespace genrap.config.ui.types {
    /// variants: open, reset, save, setSaveOnExit, edit

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConfigAction : ImmObject {
        public new virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        private const int TYPE_HASH = -166967240;

        /// <summary>
        /// Each create method returns the single instance for its variant. The constructor is
        /// private, so the set of possible values is fixed by these constants.
        /// </summary>
        private static readonly ConfigAction CONST_OPEN
            = new ConfigAction(0);
        private static readonly ConfigAction CONST_RESET
            = new ConfigAction(1);
        private static readonly ConfigAction CONST_SAVE
            = new ConfigAction(2);
        private static readonly ConfigAction CONST_SETSAVEONEXIT
            = new ConfigAction(3);
        private static readonly ConfigAction CONST_EDIT
            = new ConfigAction(4);

        private readonly int variant;
        private ConfigAction(int variant) {
            this.variant = variant;
        }

        public static ConfigAction createOpen() {
            return CONST_OPEN;
        }

        public static ConfigAction createReset() {
            return CONST_RESET;
        }

        public static ConfigAction createSave() {
            return CONST_SAVE;
        }

        public static ConfigAction createSetSaveOnExit() {
            return CONST_SETSAVEONEXIT;
        }

        public static ConfigAction createEdit() {
            return CONST_EDIT;
        }

        /// <summary>
        /// Succeeds without side effects for each of the five variants and throws Err.errM for any
        /// other number.
        /// </summary>
        public virtual void match() {
            if (isOpen()) {
            } else if (isReset()) {
            } else if (isSave()) {
            } else if (isSetSaveOnExit()) {
            } else if (isEdit()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isOpen() {
            return variant == 0;
        }

        public virtual bool isReset() {
            return variant == 1;
        }

        public virtual bool isSave() {
            return variant == 2;
        }

        public virtual bool isSetSaveOnExit() {
            return variant == 3;
        }

        public virtual bool isEdit() {
            return variant == 4;
        }

        /// <summary>
        /// Returns the variant's name, for example setSaveOnExit for 3. Any other number throws
        /// SchemaException.err.
        /// </summary>
        public override string ToString() {
            if (isOpen()) {
                return "open";
            }
            if (isReset()) {
                return "reset";
            }
            if (isSave()) {
                return "save";
            }
            if (isSetSaveOnExit()) {
                return "setSaveOnExit";
            }
            if (isEdit()) {
                return "edit";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Returns false for null and otherwise compares the variant numbers.
        /// </summary>
        public virtual bool eq(ConfigAction obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return ((obj is ConfigAction) && eq((ConfigAction)obj));
        }

        /// <summary>
        /// Variant 3 gives 3 * -76 + 1601 = 1373, and variant 4 gives 1301. Each is then XORed with
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
    }
}
