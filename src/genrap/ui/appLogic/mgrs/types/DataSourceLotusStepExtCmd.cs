/*
 * Represents an outward command issued by the Lotus data-source step, built the same way as the
 * step's input commands: an integer tag picks one of five cases, and a payload holds that case's
 * argument. The payloads are text for the database file name and the server, chooser parameters
 * for the file chooser, and a boolean for disabling the browse button. The initial-focus case has
 * no payload and is a shared instance. Factories create values, is methods test the case, as
 * methods read the payload, and equality and hashing combine tag and payload.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.types {
    public class DataSourceLotusStepExtCmd : ImmObject {
        public static DataSourceLotusStepExtCmd createSetDBFileNameExtCmd(String value) {
            return new DataSourceLotusStepExtCmd(VARIANT_SETDBFILENAMEEXTCMD, value);
        }

        public static DataSourceLotusStepExtCmd createOpenFileChooserExtCms(DataSourceLotusFileChooserParams value) {
            return new DataSourceLotusStepExtCmd(VARIANT_OPENFILECHOOSEREXTCMS, value);
        }

        public static DataSourceLotusStepExtCmd createSetServerExtCmd(String value) {
            return new DataSourceLotusStepExtCmd(VARIANT_SETSERVEREXTCMD, value);
        }

        public static DataSourceLotusStepExtCmd createRunLotusStepInitialFocusExtCmd() {
            return CONST_RUNLOTUSSTEPINITIALFOCUSEXTCMD;
        }

        /// <summary>
        /// The flag is boxed into a java.lang.Boolean before it is stored, so equality and hashing
        /// of this case use that wrapper's Equals and GetHashCode.
        /// </summary>
        public static DataSourceLotusStepExtCmd createSetBrowseButtonDisable(Boolean value) {
            return new DataSourceLotusStepExtCmd(VARIANT_SETBROWSEBUTTONDISABLE, new java.lang.Boolean(value));
        }

        /// <summary>
        /// Convenience factory that passes the two paths to DataSourceLotusFileChooserParams.create
        /// in the same order, history path first and file path second.
        /// </summary>
        public static DataSourceLotusStepExtCmd mkOpenFileChooserExtCms(String lotusHistoryPath, String lotusFilePath) {
            return createOpenFileChooserExtCms(DataSourceLotusFileChooserParams.create(lotusHistoryPath, lotusFilePath));
        }

        public bool isSetDBFileNameExtCmd() {
            return variant == VARIANT_SETDBFILENAMEEXTCMD;
        }

        /// <summary>
        /// As in every as method here, the tag is checked through SchemaException.ensure before the
        /// cast.
        /// </summary>
        public String asSetDBFileNameExtCmd() {
            SchemaException.ensure(isSetDBFileNameExtCmd());
            return (String)value;
        }

        public bool isOpenFileChooserExtCms() {
            return variant == VARIANT_OPENFILECHOOSEREXTCMS;
        }

        public DataSourceLotusFileChooserParams asOpenFileChooserExtCms() {
            SchemaException.ensure(isOpenFileChooserExtCms());
            return (DataSourceLotusFileChooserParams)value;
        }

        public bool isSetServerExtCmd() {
            return variant == VARIANT_SETSERVEREXTCMD;
        }

        public String asSetServerExtCmd() {
            SchemaException.ensure(isSetServerExtCmd());
            return (String)value;
        }

        public bool isRunLotusStepInitialFocusExtCmd() {
            return variant == VARIANT_RUNLOTUSSTEPINITIALFOCUSEXTCMD;
        }

        public bool isSetBrowseButtonDisable() {
            return variant == VARIANT_SETBROWSEBUTTONDISABLE;
        }

        /// <summary>
        /// The only accessor that converts its payload: it casts the stored wrapper back and
        /// returns its primitive value through booleanValue.
        /// </summary>
        public bool asSetBrowseButtonDisable() {
            SchemaException.ensure(isSetBrowseButtonDisable());
            return ((java.lang.Boolean)value).booleanValue();
        }

        /// <summary>
        /// Confirms only that the tag is one of the five cases, and throws through Err.errM for any
        /// other tag.
        /// </summary>
        public void match() {
            if (isSetDBFileNameExtCmd()) {
                return;
            }
            if (isOpenFileChooserExtCms()) {
                return;
            }
            if (isSetServerExtCmd()) {
                return;
            }
            if (isRunLotusStepInitialFocusExtCmd()) {
                return;
            }
            if (isSetBrowseButtonDisable()) {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Also runs each payload accessor, so that case's tag check and cast take place; the
        /// initial-focus case has nothing to unpack.
        /// </summary>
        public void matchUnpack() {
            if (isSetDBFileNameExtCmd()) {
                asSetDBFileNameExtCmd();
                return;
            }
            if (isOpenFileChooserExtCms()) {
                asOpenFileChooserExtCms();
                return;
            }
            if (isSetServerExtCmd()) {
                asSetServerExtCmd();
                return;
            }
            if (isRunLotusStepInitialFocusExtCmd()) {
                return;
            }
            if (isSetBrowseButtonDisable()) {
                asSetBrowseButtonDisable();
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// The boolean case is written as true or false explicitly instead of through the wrapper's
        /// own text; an unknown tag throws SchemaException.err().
        /// </summary>
        override public String ToString() {
            if (isSetDBFileNameExtCmd()) {
                return "setDBFileNameExtCmd" + "(" + asSetDBFileNameExtCmd() + ")";
            }
            if (isOpenFileChooserExtCms()) {
                return "openFileChooserExtCms" + "(" + asOpenFileChooserExtCms() + ")";
            }
            if (isSetServerExtCmd()) {
                return "setServerExtCmd" + "(" + asSetServerExtCmd() + ")";
            }
            if (isRunLotusStepInitialFocusExtCmd()) {
                return "runLotusStepInitialFocusExtCmd";
            }
            if (isSetBrowseButtonDisable()) {
                return "setBrowseButtonDisable" + "(" + (asSetBrowseButtonDisable() ? "true" : "false") + ")";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Tags must match and payloads must both be null or be equal by Equals; the initial-focus
        /// singleton matches itself at the reference check.
        /// </summary>
        public bool eq(DataSourceLotusStepExtCmd obj) {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (this.variant == obj.variant && equalValue(this.value, obj.value))
                return true;
            return false;
        }

        override public bool Equals(Object obj) {
            return (obj is DataSourceLotusStepExtCmd && eq((DataSourceLotusStepExtCmd)obj));
        }

        /// <summary>
        /// Uses the same cached scheme as DataSourceLotusStepCmd. The tag part is variant times
        /// (variant minus 79) plus 1601, for example 1301 for setBrowseButtonDisable. It is XORed
        /// with the payload hash or with TYPE_HASH, and a zero result is replaced by TYPE_HASH so
        /// the cache field never holds zero.
        /// </summary>
        override public int GetHashCode() {
            if (hash == 0) {
                int hashCode = variant * (variant-79) + 1601;
                if (value != null) {
                    hashCode ^= hashCodeValue(value);
                }
                else
                    hashCode ^= TYPE_HASH;
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

        private static bool equalValue(Object first, Object second) {
            if (first == null)
                return second == null;
            return second != null && first.Equals(second);
        }

        /// <summary>
        /// Strings are folded character by character with multiplier 31, so the result depends only
        /// on their text; other payloads use their own GetHashCode.
        /// </summary>
        private static int hashCodeValue(Object value) {
            String text = value as String;
            if (text == null)
                return value.GetHashCode();
            int result = 0;
            for (int i = 0; i < text.Length; i++)
                result = 31 * result + text[i];
            return result;
        }

        private const int TYPE_HASH = -2081252081;
        private int hash;
        
        private DataSourceLotusStepExtCmd(int variant) {
            this.variant = variant;
        }

        private DataSourceLotusStepExtCmd(int variant, Object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Shared instance for the only case without a payload, returned by
        /// createRunLotusStepInitialFocusExtCmd.
        /// </summary>
        private static readonly DataSourceLotusStepExtCmd CONST_RUNLOTUSSTEPINITIALFOCUSEXTCMD = new DataSourceLotusStepExtCmd(VARIANT_RUNLOTUSSTEPINITIALFOCUSEXTCMD);
        private readonly int variant;
        private readonly Object value;

        #region variants constants
        /// <summary>
        /// The tags feed the hash formula, so renumbering them changes hash codes; only the private
        /// constructors receive them, through the factories.
        /// </summary>
        private const int VARIANT_SETDBFILENAMEEXTCMD = 0;
        private const int VARIANT_OPENFILECHOOSEREXTCMS = 1;
        private const int VARIANT_SETSERVEREXTCMD = 2;
        private const int VARIANT_RUNLOTUSSTEPINITIALFOCUSEXTCMD = 3;
        private const int VARIANT_SETBROWSEBUTTONDISABLE = 4;
        #endregion variant constants
    }
}
