/*
 * Represents one command for the GRS or UFN side of the login server as an immutable tagged union:
 * an int `variant` from 0 to 23 picks the command, and `value` holds its payload, or null for
 * commands without one. Static create factories build each case, and the `mk` helpers first build
 * the payload wrapper from loose arguments. Consumers test the case with an `is` method, then read
 * the payload with the matching `as` method, or call match, matchUnpack or ToString. Equality and
 * hashing use only variant and value. MMConv converts a single-entry `invoke` handler into a
 * per-command method interface and back, so commands can move between objects and calls without
 * loss.
 */
using System;
using ocean.common;
using genrap.config;
using genrap.registration.types;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.fileFormat;
using genrap.ufn.intf.types;
using java.lang;

namespace genrap.logic.intf.appliers {
    /**	<para>Task to be performed in a <c>GRS</c> or <c>UFN</c> part of
    ///	the <c>AppLoginServer</c>
    ///	</para>	*/
    public /*value*/ class AppCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Fixed constant mixed into the hash of payload-free commands. It also replaces a computed
        /// hash of 0, so the cache in GetHashCode never holds 0 for a finished computation.
        /// </summary>
        private const int TYPE_HASH = 1967733625;
        /// <summary>
        /// Lazily computed hash cache. 0 means "not yet computed", and GetHashCode never leaves 0
        /// here after it runs. The field is not readonly only so it can be written on first use.
        /// Every input is immutable, so computing it again gives the same number.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Shared instances for the five payload-free variants (6, 9, 14, 15, 16). Their factories
        /// return these instead of allocating, so such commands can match with the `this == obj`
        /// shortcut in eq. They also still compare equal by variant when both values are null.
        /// </summary>
        private static readonly AppCmd CONST_OPENEMPTYUFN = new AppCmd(6);
        private static readonly AppCmd CONST_CLOSEGRS = new AppCmd(9);
        private static readonly AppCmd CONST_BEGINLONGOP = new AppCmd(14);
        private static readonly AppCmd CONST_ENDLONGOP = new AppCmd(15);
        private static readonly AppCmd CONST_EXIT = new AppCmd(16);
        /// <summary>
        /// Case tag. The constructors are private and every call shown passes a literal from 0 to
        /// 23, so no other value can occur. Each `is` method compares against exactly one of these
        /// numbers, so a new case needs a new unused number here and in every dispatch chain.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload of the case, cast back to its static type by the matching `as` method. It is
        /// null exactly for the nullary variants. For the three boolean settings it holds a boxed
        /// java.lang.Boolean, because the two-argument constructor refuses null and needs an
        /// object.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Used only for the static constants of the nullary cases. value stays null, and eq and
        /// GetHashCode use that null to tell these cases apart from payload cases.
        /// </summary>
        private AppCmd(int variant) {
            // nullary variants
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Payload constructor used by every create factory except the nullary ones. It keeps the
        /// rule that a payload case always has a non-null value.
        /// </summary>
        private AppCmd(int variant, object value) {
            // The non-null check runs before any field is assigned. Any null it lets pass would
            // meet the null-aware tests in eq and the non-null branch in GetHashCode, so relaxing
            // it would silently change how such values compare and hash.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        //==========================================================
        /** Makes a value created by the <c>openGrs</c> operator */
        public static AppCmd createOpenGrs(OpenGrsCmd value) {return new AppCmd(0, value); }
        /** Makes a value created by the <c>openGrsForPrinting</c> operator */
        public static AppCmd createOpenGrsForPrinting(OpenGrsForPrintingCmd value) {return new AppCmd(1, value); }
        /** Makes a value created by the <c>openDataReport</c> operator */
        public static AppCmd createOpenDataReport(OpenDateReportCmd value) {return new AppCmd(2, value); }
        /** Makes a value created by the <c>openUfn</c> operator */
        public static AppCmd createOpenUfn(OpenUfnCmd value) {return new AppCmd(3, value); }
        /** Makes a value created by the <c>openEmptyGrs</c> operator */
        public static AppCmd createOpenEmptyGrs(OpenEmptyGrsCmd value) {return new AppCmd(4, value); }
        /** Makes a value created by the <c>openNewGrsWithInitReport</c> operator */
        public static AppCmd createOpenNewGrsWithInitReport(OpenNewGrsWithInitReportCmd value) {return new AppCmd(5, value); }
        /** Makes a value created by the <c>openEmptyUfn</c> operator */
        public static AppCmd createOpenEmptyUfn() {return CONST_OPENEMPTYUFN; }
        /** Makes a value created by the <c>saveGrs</c> operator */
        public static AppCmd createSaveGrs(SaveGrsCmd value) {return new AppCmd(7, value); }
        /** Makes a value created by the <c>saveUfn</c> operator */
        public static AppCmd createSaveUfn(SaveUfnCmd value) {return new AppCmd(8, value); }
        /** Makes a value created by the <c>closeGrs</c> operator */
        public static AppCmd createCloseGrs() {return CONST_CLOSEGRS; }
        /** Makes a value created by the <c>documentCmd</c> operator */
        public static AppCmd createDocumentCmd(DocumentCmd value) {return new AppCmd(10, value); }
        /** Makes a value created by the <c>openGrsWithoutFSPath</c> operator */
        public static AppCmd createOpenGrsWithoutFSPath(OpenGrsWithoutFSPathCmd value) {return new AppCmd(11, value); }
        /** Makes a value created by the <c>openUfnWithoutFSPath</c> operator */
        public static AppCmd createOpenUfnWithoutFSPath(OpenUfnWithoutFSPathCmd value) {return new AppCmd(12, value); }
        /** Makes a value created by the <c>setRepositoryCmd</c> operator */
        public static AppCmd createSetRepositoryCmd(RepositoryCmd value) {
            // Unlike most open and save cases, the RepositoryCmd is stored as received without a
            // wrapper. MyMM.invoke therefore hands the whole object to setRepositoryCmd instead of
            // unpacking fields.
            return new AppCmd(13, value);
        }
        /** Makes a value created by the <c>beginLongOp</c> operator */
        public static AppCmd createBeginLongOp() {return CONST_BEGINLONGOP; }
        /** Makes a value created by the <c>endLongOp</c> operator */
        public static AppCmd createEndLongOp() {return CONST_ENDLONGOP; }
        /** Makes a value created by the <c>exit</c> operator */
        public static AppCmd createExit() {return CONST_EXIT; }
        /** Makes a value created by the <c>configCmd</c> operator */
        public static AppCmd createConfigCmd(ConfigCmd value) {return new AppCmd(17, value); }
        /** Makes a value created by the <c>addRegistrationKey</c> operator */
        public static AppCmd createAddRegistrationKey(AddRegistrationKey value) {
            // AddRegistrationKey here is the payload wrapper type, not the raw key.
            // mkAddRegistrationKey builds it from a RegistrationKey, and MyMM.invoke later unpacks
            // it with getData.
            return new AppCmd(18, value);
        }
        /** Makes a value created by the <c>setStoreServerPasswdInUfn</c> operator */
        public static AppCmd createSetStoreServerPasswdInUfn(bool value) {return new AppCmd(19, new java.lang.Boolean(value)); }
        /** Makes a value created by the <c>setStoreServerPasswdInGrs</c> operator */
        public static AppCmd createSetStoreServerPasswdInGrs(bool value) {return new AppCmd(20, new java.lang.Boolean(value)); }
        /** Makes a value created by the <c>setStoreODDLInUfn</c> operator */
        public static AppCmd createSetStoreODDLInUfn(bool value) {return new AppCmd(21, new java.lang.Boolean(value)); }
        /** Makes a value created by the <c>openConfig</c> operator */
        public static AppCmd createOpenConfig(OpenConfigAppCmd value) {return new AppCmd(22, value); }
        /** Makes a value created by the <c>changeRepositoryTreeSel</c> operator */
        public static AppCmd createChangeRepositoryTreeSel(ReposedReportPath value) {
            // The ReposedReportPath is itself the payload, so asChangeRepositoryTreeSel returns
            // exactly the object passed in.
            return new AppCmd(23, value);
        }

        //==========================================================
        /** Factory method that makes the appropriate command */
        public static AppCmd mkOpenGrs(
            GenrapGrs report,
            FSPath path, SimpleDataDict sdd,
            DatabaseServerResult dsr
        ) {
            // Convenience path that builds the OpenGrsCmd wrapper from its four parts and tags it
            // as variant 0. MyMMIntf.openGrs performs the same composition, so both routes yield
            // equal commands for equal arguments.
            return AppCmd.createOpenGrs(
                OpenGrsCmd.create(report, path, sdd, dsr)
            );
        }
        /// <summary>
        /// Same pattern with three parts, giving variant 1. It differs from mkOpenGrs only in
        /// having no DatabaseServerResult.
        /// </summary>
        public static AppCmd mkOpenGrsForPrinting(GenrapGrs report,
            FSPath path, SimpleDataDict sdd) {
            return AppCmd.createOpenGrsForPrinting(
                OpenGrsForPrintingCmd.create(report, path, sdd)
            );
        }
        /// <summary>
        /// Wraps a DataReport, not a GenrapGrs, in an OpenDateReportCmd and tags it as variant 2.
        /// The payload type name differs in spelling from the factory and case name.
        /// </summary>
        public static AppCmd mkOpenDataReport(DataReport report, FSPath path,
            SimpleDataDict sdd) {
            return AppCmd.createOpenDataReport(
                OpenDateReportCmd.create(report, path, sdd)
            );
        }
        /// <summary>
        /// Pairs a compact UFN schema with its file-system path, giving variant 3.
        /// mkOpenUfnWithoutFSPath is the path-less counterpart.
        /// </summary>
        public static AppCmd mkOpenUfn(UFSchemaCompact ufn, FSPath path) {
            return AppCmd.createOpenUfn(OpenUfnCmd.create(ufn, path));
        }
        /// <summary>
        /// Starts an empty GRS from only a SimpleDataDict, giving variant 4. MyMM.invoke reads it
        /// back through getRs.
        /// </summary>
        public static AppCmd mkOpenEmptyGrs(SimpleDataDict rs) {
            return AppCmd.createOpenEmptyGrs(
                OpenEmptyGrsCmd.create(rs)
            );
        }
        /// <summary>
        /// The InitReport argument is stored in the wrapper and read back through getGrid, which
        /// gives variant 5.
        /// </summary>
        public static AppCmd mkOpenNewGrsWithInitReport(
            InitReport grid, SimpleDataDict sdd) {
            return AppCmd.createOpenNewGrsWithInitReport(
                OpenNewGrsWithInitReportCmd.create(grid, sdd)
            );
        }
        /// <summary>
        /// Saving takes only a target path; the document being saved is not part of the command.
        /// </summary>
        public static AppCmd mkSaveGrs(FSPath path) {
            return AppCmd.createSaveGrs(SaveGrsCmd.create(path));
        }
        public static AppCmd mkSaveUfn(FSPath path) {
            return AppCmd.createSaveUfn(
                SaveUfnCmd.create(path)
            );
        }
        /// <summary>
        /// Counterpart of mkOpenGrs with neither path nor database result, giving variant 11.
        /// </summary>
        public static AppCmd mkOpenGrsWithoutFSPath(GenrapGrs grs,
            SimpleDataDict sdd) {
            return AppCmd.createOpenGrsWithoutFSPath(
                OpenGrsWithoutFSPathCmd.create(grs, sdd)
            );
        }
        public static AppCmd mkOpenUfnWithoutFSPath(UFSchemaCompact ufc) {
            return AppCmd.createOpenUfnWithoutFSPath(
                OpenUfnWithoutFSPathCmd.create(ufc)
            );
        }
        /// <summary>
        /// Adapts a bare RegistrationKey into the AddRegistrationKey wrapper expected by
        /// createAddRegistrationKey.
        /// </summary>
        public static AppCmd mkAddRegistrationKey(RegistrationKey data) {
            return AppCmd.createAddRegistrationKey(AddRegistrationKey.create(data));
        }
        /// <summary>
        /// The FullConfig travels inside OpenConfigAppCmd and is recovered by getFConf in
        /// MyMM.invoke.
        /// </summary>
        public static AppCmd mkOpenConfig(FullConfig fConf) {
            return AppCmd.createOpenConfig(OpenConfigAppCmd.create(fConf));
        }

        //==========================================================
        /** Returns true if it is a openGrs. */
        public virtual bool isOpenGrs() {return 0 == variant; }
        /** Extracts the <c>openGrs</c> constituent.*/
        public virtual OpenGrsCmd asOpenGrs() {
            // Each `as` method first checks the tag with ensure, so reading the payload of the
            // wrong case goes through that check before the cast. Callers are expected to test the
            // matching `is` method first.
            schema.runtime.err.SchemaException.ensure(isOpenGrs());
            // The cast always matches, because each variant number is created only by a factory
            // whose parameter has this type.
            return (OpenGrsCmd)this.value;
        }
        /** Returns true if it is a openGrsForPrinting. */
        public virtual bool isOpenGrsForPrinting() {return 1 == variant; }
        /** Extracts the <c>openGrsForPrinting</c> constituent.*/
        public virtual OpenGrsForPrintingCmd asOpenGrsForPrinting() {
            schema.runtime.err.SchemaException.ensure(isOpenGrsForPrinting());
            return (OpenGrsForPrintingCmd)this.value;
        }
        /** Returns true if it is a openDataReport. */
        public virtual bool isOpenDataReport() {return 2 == variant; }
        /** Extracts the <c>openDataReport</c> constituent.*/
        public virtual OpenDateReportCmd asOpenDataReport() {
            schema.runtime.err.SchemaException.ensure(isOpenDataReport());
            return (OpenDateReportCmd)this.value;
        }
        /** Returns true if it is a openUfn. */
        public virtual bool isOpenUfn() {return 3 == variant; }
        /** Extracts the <c>openUfn</c> constituent.*/
        public virtual OpenUfnCmd asOpenUfn() {
            schema.runtime.err.SchemaException.ensure(isOpenUfn());
            return (OpenUfnCmd)this.value;
        }
        /** Returns true if it is a openEmptyGrs. */
        public virtual bool isOpenEmptyGrs() {return 4 == variant; }
        /** Extracts the <c>openEmptyGrs</c> constituent.*/
        public virtual OpenEmptyGrsCmd asOpenEmptyGrs() {
            schema.runtime.err.SchemaException.ensure(isOpenEmptyGrs());
            return (OpenEmptyGrsCmd)this.value;
        }
        /** Returns true if it is a openNewGrsWithInitReport. */
        public virtual bool isOpenNewGrsWithInitReport() {return 5 == variant; }
        /** Extracts the <c>openNewGrsWithInitReport</c> constituent.*/
        public virtual OpenNewGrsWithInitReportCmd asOpenNewGrsWithInitReport() {
            schema.runtime.err.SchemaException.ensure(isOpenNewGrsWithInitReport());
            return (OpenNewGrsWithInitReportCmd)this.value;
        }
        /** Returns true if it is a openEmptyUfn. */
        public virtual bool isOpenEmptyUfn() {return 6 == variant; }
        /** Returns true if it is a saveGrs. */
        public virtual bool isSaveGrs() {return 7 == variant; }
        /** Extracts the <c>saveGrs</c> constituent.*/
        public virtual SaveGrsCmd asSaveGrs() {
            schema.runtime.err.SchemaException.ensure(isSaveGrs());
            return (SaveGrsCmd)this.value;
        }
        /** Returns true if it is a saveUfn. */
        public virtual bool isSaveUfn() {return 8 == variant; }
        /** Extracts the <c>saveUfn</c> constituent.*/
        public virtual SaveUfnCmd asSaveUfn() {
            schema.runtime.err.SchemaException.ensure(isSaveUfn());
            return (SaveUfnCmd)this.value;
        }
        /** Returns true if it is a closeGrs. */
        public virtual bool isCloseGrs() {return 9 == variant; }
        /** Returns true if it is a documentCmd. */
        public virtual bool isDocumentCmd() {return 10 == variant; }
        /** Extracts the <c>documentCmd</c> constituent.*/
        public virtual DocumentCmd asDocumentCmd() {
            schema.runtime.err.SchemaException.ensure(isDocumentCmd());
            return (DocumentCmd)this.value;
        }
        /** Returns true if it is a openGrsWithoutFSPath. */
        public virtual bool isOpenGrsWithoutFSPath() {return 11 == variant; }
        /** Extracts the <c>openGrsWithoutFSPath</c> constituent.*/
        public virtual OpenGrsWithoutFSPathCmd asOpenGrsWithoutFSPath() {
            schema.runtime.err.SchemaException.ensure(isOpenGrsWithoutFSPath());
            return (OpenGrsWithoutFSPathCmd)this.value;
        }
        /** Returns true if it is a openUfnWithoutFSPath. */
        public virtual bool isOpenUfnWithoutFSPath() {return 12 == variant; }
        /** Extracts the <c>openUfnWithoutFSPath</c> constituent.*/
        public virtual OpenUfnWithoutFSPathCmd asOpenUfnWithoutFSPath() {
            schema.runtime.err.SchemaException.ensure(
                isOpenUfnWithoutFSPath()
            );
            return (OpenUfnWithoutFSPathCmd)this.value;
        }

        /** Returns true if it is a setRepositoryCmd. */
        public virtual bool isSetRepositoryCmd() {return 13 == variant; }
        /** Extracts the <c>setRepositoryCmd</c> constituent.*/
        public virtual RepositoryCmd asSetRepositoryCmd() {
            schema.runtime.err.SchemaException.ensure(isSetRepositoryCmd());
            return (RepositoryCmd)this.value;
        }

        /** Returns true if it is a beginLongOp. */
        public virtual bool isBeginLongOp() {return 14 == variant; }
        /** Returns true if it is a endLongOp. */
        public virtual bool isEndLongOp() {return 15 == variant; }
        /** Returns true if it is a exit. */
        public virtual bool isExit() {return 16 == variant; }
        /** Returns true if it is a configCmd. */
        public virtual bool isConfigCmd() {return 17 == variant; }
        /** Extracts the <c>configCmd</c> constituent.*/
        public virtual ConfigCmd asConfigCmd() {
            schema.runtime.err.SchemaException.ensure(isConfigCmd());
            return (ConfigCmd)this.value;
        }
        /** Returns true if it is a addRegistrationKey. */
        public virtual bool isAddRegistrationKey() {return 18 == variant; }
        /** Extracts the <c>addRegistrationKey</c> constituent.*/
        public virtual AddRegistrationKey asAddRegistrationKey() {
            schema.runtime.err.SchemaException.ensure(isAddRegistrationKey());
            return (AddRegistrationKey)this.value;
        }
        /** Returns true if it is a setStoreServerPasswdInUfn. */
        public virtual bool isSetStoreServerPasswdInUfn() {return 19 == variant; }
        /** Extracts the <c>setStoreServerPasswdInUfn</c> constituent.*/
        public virtual bool asSetStoreServerPasswdInUfn() {
            schema.runtime.err.SchemaException.ensure(
                isSetStoreServerPasswdInUfn()
            );
            // Unboxes the java.lang.Boolean stored by createSetStoreServerPasswdInUfn. For
            // example, a command built with true returns true here, and ToString prints it as
            // setStoreServerPasswdInUfn(true).
            return ((java.lang.Boolean)this.value).booleanValue();
        }
        /** Returns true if it is a setStoreServerPasswdInGrs. */
        public virtual bool isSetStoreServerPasswdInGrs() {return 20 == variant; }
        /** Extracts the <c>setStoreServerPasswdInGrs</c> constituent.*/
        public virtual bool asSetStoreServerPasswdInGrs() {
            schema.runtime.err.SchemaException.ensure(
                isSetStoreServerPasswdInGrs()
            );
            return ((java.lang.Boolean)this.value).booleanValue();
        }
        /** Returns true if it is a setStoreODDLInUfn. */
        public virtual bool isSetStoreODDLInUfn() {return 21 == variant; }
        /** Extracts the <c>setStoreODDLInUfn</c> constituent.*/
        public virtual bool asSetStoreODDLInUfn() {
            schema.runtime.err.SchemaException.ensure(isSetStoreODDLInUfn());
            return ((java.lang.Boolean)this.value).booleanValue();
        }
        /** Returns true if it is a openConfig. */
        public virtual bool isOpenConfig() {return 22 == variant; }
        /** Extracts the <c>openConfig</c> constituent.*/
        public virtual OpenConfigAppCmd asOpenConfig() {
            schema.runtime.err.SchemaException.ensure(isOpenConfig());
            return (OpenConfigAppCmd)this.value;
        }
        /** Returns true if it is a changeRepositoryTreeSel. */
        public virtual bool isChangeRepositoryTreeSel() {return 23 == variant; }
        /** Extracts the <c>changeRepositoryTreeSel</c> constituent.*/
        public virtual ReposedReportPath asChangeRepositoryTreeSel() {
            schema.runtime.err.SchemaException.ensure(isChangeRepositoryTreeSel());
            return (ReposedReportPath)this.value;
        }

        /** Matches this object against its cases; throws if none of them applies.
        ///	The constituent values are <b>not</b> unpacked; the version
        ///	<c>matchUnpack</c> of this method extracts them. */
        public virtual void match() {
            // Only checks that the tag is one of the 24 known cases, with empty branches. The
            // final throw is reached only for a variant outside 0 to 23, which the shown factories
            // never produce. The chain must stay in step with the `is` methods when cases are
            // added.
            if (isOpenGrs()) {
            } else if (isOpenGrsForPrinting()) {
            } else if (isOpenDataReport()) {
            } else if (isOpenUfn()) {
            } else if (isOpenEmptyGrs()) {
            } else if (isOpenNewGrsWithInitReport()) {
            } else if (isOpenEmptyUfn()) {
            } else if (isSaveGrs()) {
            } else if (isSaveUfn()) {
            } else if (isCloseGrs()) {
            } else if (isDocumentCmd()) {
            } else if (isOpenGrsWithoutFSPath()) {
            } else if (isOpenUfnWithoutFSPath()) {
            } else if (isSetRepositoryCmd()) {
            } else if (isBeginLongOp()) {
            } else if (isEndLongOp()) {
            } else if (isExit()) {
            } else if (isConfigCmd()) {
            } else if (isAddRegistrationKey()) {
            } else if (isSetStoreServerPasswdInUfn()) {
            } else if (isSetStoreServerPasswdInGrs()) {
            } else if (isSetStoreODDLInUfn()) {
            } else if (isOpenConfig()) {
            } else if (isChangeRepositoryTreeSel()) {
            } else  throw ocean.common.Err.errM(this);
        }

        /** A version of the method <c>match</c> which unpacks (extracts)
        ///	the values of the constructs of the matching case. */
        public virtual void matchUnpack() {
            // Like match, but also calls the `as` accessor of the payload cases, which rechecks
            // the tag and casts the value. Nullary cases have empty branches because they have
            // nothing to extract. Results are discarded, so the method has no effect beyond those
            // checks and casts.
            if (isOpenGrs()) {
                asOpenGrs();
            } else if (isOpenGrsForPrinting()) {
                asOpenGrsForPrinting();
            } else if (isOpenDataReport()) {
                asOpenDataReport();
            } else if (isOpenUfn()) {
                asOpenUfn();
            } else if (isOpenEmptyGrs()) {
                asOpenEmptyGrs();
            } else if (isOpenNewGrsWithInitReport()) {
                asOpenNewGrsWithInitReport();
            } else if (isOpenEmptyUfn()) {
            } else if (isSaveGrs()) {
                asSaveGrs();
            } else if (isSaveUfn()) {
                asSaveUfn();
            } else if (isCloseGrs()) {
            } else if (isDocumentCmd()) {
                asDocumentCmd();
            } else if (isOpenGrsWithoutFSPath()) {
                asOpenGrsWithoutFSPath();
            } else if (isOpenUfnWithoutFSPath()) {
                asOpenUfnWithoutFSPath();
            } else if (isSetRepositoryCmd()) {
                asSetRepositoryCmd();
            } else if (isBeginLongOp()) {
            } else if (isEndLongOp()) {
            } else if (isExit()) {
            } else if (isConfigCmd()) {
                asConfigCmd();
            } else if (isAddRegistrationKey()) {
                asAddRegistrationKey();
            } else if (isSetStoreServerPasswdInUfn()) {
                asSetStoreServerPasswdInUfn();
            } else if (isSetStoreServerPasswdInGrs()) {
                asSetStoreServerPasswdInGrs();
            } else if (isSetStoreODDLInUfn()) {
                asSetStoreODDLInUfn();
            } else if (isOpenConfig()) {
                asOpenConfig();
            } else if (isChangeRepositoryTreeSel()) {
                asChangeRepositoryTreeSel();
            } else  throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Renders payload cases as name(payload), using the payload's own string form, and nullary
        /// cases as the bare name. For example, a closeGrs command gives "closeGrs", and an openUfn
        /// command gives "openUfn(" + the OpenUfnCmd's text + ")".
        /// </summary>
        public override string ToString() {
            if (isOpenGrs()) {
                // The explicit object cast makes StringBuffer pick its object overload of append,
                // so the payload's string form is appended.
                return new StringBuffer().append("openGrs(").append(
                    (object)asOpenGrs()).append(")").ToString();
            }
            if (isOpenGrsForPrinting()) {
                return new StringBuffer().append("openGrsForPrinting(").append(
                    (object)asOpenGrsForPrinting()).append(")").ToString();
            }
            if (isOpenDataReport()) {
                return new StringBuffer().append("openDataReport(").append(
                    (object)asOpenDataReport()).append(")").ToString();
            }
            if (isOpenUfn()) {
                return new StringBuffer().append("openUfn(").append(
                    (object)asOpenUfn()).append(")").ToString();
            }
            if (isOpenEmptyGrs()) {
                return new StringBuffer().append("openEmptyGrs(").append(
                    (object)asOpenEmptyGrs()).append(")").ToString();
            }
            if (isOpenNewGrsWithInitReport()) {
                return new StringBuffer().append("openNewGrsWithInitReport(").append(
                    (object)asOpenNewGrsWithInitReport()).append(")").ToString();
            }
            // Nullary cases return a literal without parentheses, so their text can be told apart
            // from a payload case with an empty string form.
            if (isOpenEmptyUfn()) {
                return "openEmptyUfn";
            }
            if (isSaveGrs()) {
                return new StringBuffer().append("saveGrs(").append(
                    (object)asSaveGrs()).append(")").ToString();
            }
            if (isSaveUfn()) {
                return new StringBuffer().append("saveUfn(").append(
                    (object)asSaveUfn()).append(")").ToString();
            }
            if (isCloseGrs()) {
                return "closeGrs";
            }
            if (isDocumentCmd()) {
                return new StringBuffer().append("documentCmd(").append(
                    (object)asDocumentCmd()).append(")").ToString();
            }
            if (isOpenGrsWithoutFSPath()) {
                return new StringBuffer().append("openGrsWithoutFSPath(").append(
                    (object)asOpenGrsWithoutFSPath()).append(")").ToString();
            }
            if (isOpenUfnWithoutFSPath()) {
                return new StringBuffer().append("openUfnWithoutFSPath(").append(
                    (object)asOpenUfnWithoutFSPath()).append(")").ToString();
            }
            if (isSetRepositoryCmd()) {
                return new StringBuffer().append("setRepositoryCmd(").append(
                    (object)asSetRepositoryCmd()).append(")").ToString();
            }
            if (isBeginLongOp()) {
                return "beginLongOp";
            }
            if (isEndLongOp()) {
                return "endLongOp";
            }
            if (isExit()) {
                return "exit";
            }
            if (isConfigCmd()) {
                return new StringBuffer().append("configCmd(").append(
                    (object)asConfigCmd()).append(")").ToString();
            }
            if (isAddRegistrationKey()) {
                return new StringBuffer().append("addRegistrationKey(").append(
                    (object)asAddRegistrationKey()).append(")").ToString();
            }
            // The boolean is appended through the bool overload rather than as an object, giving
            // for example "setStoreServerPasswdInUfn(false)".
            if (isSetStoreServerPasswdInUfn()) {
                return new StringBuffer().append("setStoreServerPasswdInUfn(").append(
                    asSetStoreServerPasswdInUfn()).append(")").ToString();
            }
            if (isSetStoreServerPasswdInGrs()) {
                return new StringBuffer().append("setStoreServerPasswdInGrs(").append(
                    asSetStoreServerPasswdInGrs()).append(")").ToString();
            }
            if (isSetStoreODDLInUfn()) {
                return new StringBuffer().append("setStoreODDLInUfn(").append(
                    asSetStoreODDLInUfn()).append(")").ToString();
            }
            if (isOpenConfig()) {
                return new StringBuffer().append("openConfig(").append(
                    (object)asOpenConfig()).append(")").ToString();
            }
            if (isChangeRepositoryTreeSel()) {
                return new StringBuffer().append("changeRepositoryTreeSel(").append(
                    (object)asChangeRepositoryTreeSel()).append(")").ToString();
            }
            // Reached only if no case above matched, which needs a variant outside 0 to 23. Every
            // `is` test before it covers one of the 24 numbers.
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// Structural equality: a null argument gives false, the same reference gives true, and
        /// otherwise the variants must match and the values must both be null or be equal by
        /// value.Equals. For the shared nullary constants the reference test decides at once. For
        /// two boolean commands of the same variant the outcome rests on java.lang.Boolean's
        /// Equals.
        /// </summary>
        public virtual bool eq(AppCmd obj) {
            if (obj == null) {
                return false;
            }
            // The null-aware ternary compares nullary cases as equal when both values are null. It
            // calls Equals only when both sides hold a payload, so it never calls a method on a
            // null value.
            return (this == obj)
                || variant == obj.variant
                && (
                    value == null
                    ? obj.value == null
                    : obj.value != null && value.Equals(obj.value))
            ? true
            : false;
        }
        /// <summary>
        /// Routes object equality to eq only for AppCmd arguments; null or any other type gives
        /// false through the `is` test.
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is AppCmd) && eq((AppCmd)obj) ? true : false;
        }
        /// <summary>
        /// Hash from the variant and the payload's hash, cached in the hash field after the first
        /// call. It agrees with eq: equal variants with equal values give equal hashes, provided
        /// the payload's GetHashCode agrees with its Equals.
        /// </summary>
        public override int GetHashCode() {
            // A zero in hash means not computed yet. Because of the fixup below, a finished result
            // is never 0, so the cache is filled only once.
            if (hash == 0) {
                // The base number comes from a quadratic in the variant. For example, variant 0
                // gives 1601, variant 9 gives 9 × (9 − 79) + 1601 = 971, and variant 23 gives 23 ×
                // (−56) + 1601 = 313.
                hash = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Payload cases mix in the payload's hash by XOR, so two openUfn commands with
                    // different schemas usually hash apart.
                    hash ^= value.GetHashCode();
                } else {
                    // Nullary cases have no payload and mix in the fixed TYPE_HASH instead.
                    // Closing a GRS therefore always hashes to 971 XOR TYPE_HASH.
                    hash ^= TYPE_HASH;
                }
                // An XOR result of exactly 0 would look like "not computed" on the next call.
                // Replacing it with TYPE_HASH keeps the caching rule intact.
                if (hash == 0) {
                    hash = TYPE_HASH;
                }
            }
            return hash;
        }
        /// <summary>
        /// Converts between the two handler styles: MM receives every command through one invoke
        /// call, and MMIntf has one method per case. asIntf turns calls into commands, and asSimple
        /// turns commands into calls. Wrapping one in the other and back forwards calls unchanged.
        /// </summary>
        public class MMConv {
            /// <summary>
            /// Returns an MMIntf whose every method builds the matching AppCmd and passes it to
            /// mm.invoke. This lets code that speaks MMIntf drive a single-entry handler, for
            /// example one that queues or forwards commands.
            /// </summary>
            public static MMIntf asIntf(MM mm) {
                return new MMConv.MyMMIntf(mm);
            }
            /// <summary>
            /// Returns an MM whose invoke inspects the command and calls the matching MMIntf method
            /// with the unpacked arguments. It is the inverse of asIntf.
            /// </summary>
            public static MM asSimple(MMIntf mm) {
                return new MMConv.MyMM(mm);
            }
            public MMConv()  {
            }
            /// <summary>
            /// Dispatcher from AppCmd to MMIntf calls; it holds only the target and keeps no other
            /// state.
            /// </summary>
            private class MyMM : MM {
                private readonly MMIntf mm;
                public MyMM(MMIntf mm) {
                    this.mm = mm;
                }

                /// <summary>
                /// Dispatches on the tag in the same order as match. For wrapper payloads it calls
                /// the wrapper's getters, so the target receives loose arguments, while
                /// DocumentCmd, RepositoryCmd, ConfigCmd, ReposedReportPath and the booleans pass
                /// through whole. A null cmd fails at the first `is` call. An unknown tag reaches
                /// the final throw, which uses Err.err rather than the errM(this) of match.
                /// </summary>
                public virtual void invoke(AppCmd cmd) {
                    // Getter order has to line up with the MMIntf parameter order: report, path,
                    // sdd, then dsr. Swapping two getters of the same type would compile and pass
                    // wrong data.
                    if (cmd.isOpenGrs()) {
                        OpenGrsCmd a = cmd.asOpenGrs();
                        mm.openGrs(
                            a.getReport(), a.getPath(), a.getSdd(), a.getDsr()
                        );
                    } else if (cmd.isOpenGrsForPrinting()) {
                        OpenGrsForPrintingCmd b = cmd.asOpenGrsForPrinting();
                        mm.openGrsForPrinting(
                            b.getReport(), b.getPath(), b.getSdd()
                        );
                    } else if (cmd.isOpenDataReport()) {
                        OpenDateReportCmd c = cmd.asOpenDataReport();
                        mm.openDataReport(
                            c.getReport(), c.getPath(), c.getSdd()
                        );
                    } else if (cmd.isOpenUfn()) {
                        OpenUfnCmd g = cmd.asOpenUfn();
                        mm.openUfn(g.getUfn(), g.getPath());
                    } else if (cmd.isOpenEmptyGrs()) {
                        OpenEmptyGrsCmd h = cmd.asOpenEmptyGrs();
                        mm.openEmptyGrs(h.getRs());
                    } else if (cmd.isOpenNewGrsWithInitReport()) {
                        OpenNewGrsWithInitReportCmd i =
                        cmd.asOpenNewGrsWithInitReport();
                        mm.openNewGrsWithInitReport(i.getGrid(), i.getSdd());
                    } else if (cmd.isOpenEmptyUfn()) {
                        mm.openEmptyUfn();
                    } else if (cmd.isSaveGrs()) {
                        SaveGrsCmd l = cmd.asSaveGrs();
                        mm.saveGrs(l.getPath());
                    } else if (cmd.isSaveUfn()) {
                        SaveUfnCmd n = cmd.asSaveUfn();
                        mm.saveUfn(n.getPath());
                    } else if (cmd.isCloseGrs()) {
                        mm.closeGrs();
                    } else if (cmd.isDocumentCmd()) {
                        // The command's payload is handed over as the DocumentCmd object itself,
                        // since MMIntf.documentCmd takes that type and no unpacking is needed.
                        mm.documentCmd(cmd.asDocumentCmd());
                    } else if (cmd.isOpenGrsWithoutFSPath()) {
                        OpenGrsWithoutFSPathCmd r =
                        cmd.asOpenGrsWithoutFSPath();
                        mm.openGrsWithoutFSPath(r.getGrs(), r.getSdd());
                    } else if (cmd.isOpenUfnWithoutFSPath()) {
                        OpenUfnWithoutFSPathCmd w = cmd.asOpenUfnWithoutFSPath();
                        mm.openUfnWithoutFSPath(w.getUfc());
                    } else if (cmd.isSetRepositoryCmd()) {
                        mm.setRepositoryCmd(cmd.asSetRepositoryCmd());
                    } else if (cmd.isBeginLongOp()) {
                        mm.beginLongOp();
                    } else if (cmd.isEndLongOp()) {
                        mm.endLongOp();
                    } else if (cmd.isExit()) {
                        mm.exit();
                    } else if (cmd.isConfigCmd()) {
                        mm.configCmd(cmd.asConfigCmd());
                    } else if (cmd.isAddRegistrationKey()) {
                        AddRegistrationKey x = cmd.asAddRegistrationKey();
                        mm.addRegistrationKey(x.getData());
                    } else if (cmd.isSetStoreServerPasswdInUfn()) {
                        mm.setStoreServerPasswdInUfn(cmd.asSetStoreServerPasswdInUfn());
                    } else if (cmd.isSetStoreServerPasswdInGrs()) {
                        mm.setStoreServerPasswdInGrs(cmd.asSetStoreServerPasswdInGrs());
                    } else if (cmd.isSetStoreODDLInUfn()) {
                        mm.setStoreODDLInUfn(cmd.asSetStoreODDLInUfn());
                    } else if (cmd.isOpenConfig()) {
                        OpenConfigAppCmd y = cmd.asOpenConfig();
                        mm.openConfig(y.getFConf());
                    } else if (cmd.isChangeRepositoryTreeSel()) {
                        mm.changeRepositoryTreeSel(cmd.asChangeRepositoryTreeSel());
                    } else  throw ocean.common.Err.err();
                }
            }
            /// <summary>
            /// Recorder from MMIntf calls to AppCmd values; it holds only the target MM. Each
            /// method mirrors one case of MyMM.invoke, so a new case needs an entry in both.
            /// </summary>
            private class MyMMIntf : MMIntf {
                private readonly MM mm;

                public MyMMIntf(MM mm) {
                    this.mm = mm;
                }
                public virtual void openGrs(GenrapGrs report, FSPath path,
                SimpleDataDict sdd, DatabaseServerResult dsr) {
                    // Builds the command the same way mkOpenGrs does and hands it straight to
                    // invoke. Nothing is kept or returned afterwards.
                    mm.invoke(
                        AppCmd.createOpenGrs(OpenGrsCmd.create(report, path, sdd, dsr))
                    );
                }
                public virtual void openGrsForPrinting(GenrapGrs report,
                FSPath path, SimpleDataDict sdd) {
                    mm.invoke(AppCmd.createOpenGrsForPrinting(OpenGrsForPrintingCmd.create(report, path, sdd)));
                }
                public virtual void openDataReport(DataReport report,
                FSPath path, SimpleDataDict sdd) {
                    mm.invoke(
                        AppCmd.createOpenDataReport(OpenDateReportCmd.create(report, path, sdd))
                    );
                }
                public virtual void openUfn(UFSchemaCompact ufn, FSPath path) {
                    mm.invoke(AppCmd.createOpenUfn(OpenUfnCmd.create(ufn, path)));
                }
                public virtual void openEmptyGrs(SimpleDataDict rs) {
                    mm.invoke(AppCmd.createOpenEmptyGrs(OpenEmptyGrsCmd.create(rs)));
                }
                public virtual void openNewGrsWithInitReport(InitReport grid,
                SimpleDataDict sdd) {
                    mm.invoke(AppCmd.createOpenNewGrsWithInitReport(OpenNewGrsWithInitReportCmd.create(grid, sdd)));
                }
                public virtual void openEmptyUfn() {
                    // Reuses the shared nullary constant instead of allocating, so repeated
                    // openEmptyUfn calls deliver the same instance to invoke.
                    mm.invoke(AppCmd.createOpenEmptyUfn());
                }
                public virtual void saveGrs(FSPath path) {
                    mm.invoke(AppCmd.createSaveGrs(SaveGrsCmd.create(path)));
                }
                public virtual void saveUfn(FSPath path) {
                    mm.invoke(AppCmd.createSaveUfn(SaveUfnCmd.create(path)));
                }
                public virtual void closeGrs() {
                    mm.invoke(AppCmd.createCloseGrs());
                }
                public virtual void documentCmd(DocumentCmd value) {
                    mm.invoke(AppCmd.createDocumentCmd(value));
                }
                public virtual void openGrsWithoutFSPath(GenrapGrs grs,
                SimpleDataDict sdd) {
                    mm.invoke(
                        AppCmd.createOpenGrsWithoutFSPath(OpenGrsWithoutFSPathCmd.create(grs, sdd))
                    );
                }
                public virtual void openUfnWithoutFSPath(UFSchemaCompact ufc) {
                    mm.invoke(
                        AppCmd.createOpenUfnWithoutFSPath(OpenUfnWithoutFSPathCmd.create(ufc))
                    );
                }
                public virtual void setRepositoryCmd(RepositoryCmd value) {
                    mm.invoke(AppCmd.createSetRepositoryCmd(value));
                }
                public virtual void beginLongOp() {
                    mm.invoke(AppCmd.createBeginLongOp());
                }
                public virtual void endLongOp() {
                    mm.invoke(AppCmd.createEndLongOp());
                }
                public virtual void exit() {
                    mm.invoke(AppCmd.createExit());
                }
                public virtual void configCmd(ConfigCmd value) {
                    mm.invoke(AppCmd.createConfigCmd(value));
                }
                public virtual void addRegistrationKey(RegistrationKey data) {
                    mm.invoke(AppCmd.createAddRegistrationKey(AddRegistrationKey.create(data)));
                }
                public virtual void setStoreServerPasswdInUfn(bool value) {
                    // The bool is boxed inside createSetStoreServerPasswdInUfn. The MM target gets
                    // back the same value through asSetStoreServerPasswdInUfn.
                    mm.invoke(AppCmd.createSetStoreServerPasswdInUfn(value));
                }
                public virtual void setStoreServerPasswdInGrs(bool value) {
                    mm.invoke(AppCmd.createSetStoreServerPasswdInGrs(value));
                }
                public virtual void setStoreODDLInUfn(bool value) {
                    mm.invoke(AppCmd.createSetStoreODDLInUfn(value));
                }
                public virtual void openConfig(FullConfig fConf) {
                    mm.invoke(AppCmd.createOpenConfig(OpenConfigAppCmd.create(fConf)));
                }
                public virtual void changeRepositoryTreeSel(ReposedReportPath value) {
                    mm.invoke(AppCmd.createChangeRepositoryTreeSel(value));
                }
            }
        }
        /// <summary>
        /// Single-entry handler that receives every command as one AppCmd value. The caller
        /// inspects the case with the `is` methods or turns it back into calls with
        /// MMConv.asSimple.
        /// </summary>
        public /*interface*/ interface MM {
            void invoke(AppCmd cmd);
        }
        /// <summary>
        /// One method per case, named after it, taking the case's payload fields as separate
        /// parameters. Each method corresponds to exactly one AppCmd variant through MMConv, so the
        /// list and its parameter order must change together with the factories and MyMM.invoke.
        /// </summary>
        public /*interface*/ interface MMIntf {
            void openGrs(GenrapGrs report, FSPath path, SimpleDataDict sdd,
            DatabaseServerResult dsr);
            void openGrsForPrinting(GenrapGrs report, FSPath path,
            SimpleDataDict sdd);
            void openDataReport(DataReport report, FSPath path,
            SimpleDataDict sdd);
            void openUfn(UFSchemaCompact ufn, FSPath path);
            void openEmptyGrs(SimpleDataDict rs);
            void openNewGrsWithInitReport(InitReport grid, SimpleDataDict sdd);
            void openEmptyUfn();
            void saveGrs(FSPath path);
            void saveUfn(FSPath path);
            void closeGrs();
            void documentCmd(DocumentCmd value);
            void openGrsWithoutFSPath(GenrapGrs grs,
            SimpleDataDict sdd);
            void openUfnWithoutFSPath(UFSchemaCompact ufc);
            void setRepositoryCmd(RepositoryCmd value);
            void beginLongOp();
            void endLongOp();
            void exit();
            void configCmd(ConfigCmd value);
            void addRegistrationKey(RegistrationKey data);
            void setStoreServerPasswdInUfn(bool value);
            void setStoreServerPasswdInGrs(bool value);
            void setStoreODDLInUfn(bool value);
            void openConfig(FullConfig fConf);
            void changeRepositoryTreeSel(ReposedReportPath value);
        }
    }
}
