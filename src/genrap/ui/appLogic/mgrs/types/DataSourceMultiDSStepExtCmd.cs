/*
 * Defines three immutable value types: a tagged command whose case number selects one payload
 * type, an ordered list of such commands with an accumulator that collects them, and a six-field
 * state record. Commands are built only by the static create and mk factories, read back through
 * paired is and as methods, and compared and hashed by case number plus payload. The list and
 * state types never change in place; every modifying method returns a fresh instance that wraps
 * the new contents. Both DataSourceMultiDSStepExtCmd and DataSourceMultiDSStepState compute their
 * hash lazily and cache it in a field where zero means not yet computed.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using SchemaException = schema.runtime.err.SchemaException;
    using BaseErr = ocean.common.Err;
    using StringBuffer = java.lang.StringBuffer;
    using VerifierFix = com.ms.vjsharp.lang.VerifierFix;
    using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
    using StringImpl = com.ms.vjsharp.lang.StringImpl;
    using DatabaseServerOption = genrap.config.DatabaseServerOption;
    using DataSources = genrap.odl.intf.types.server.DataSources;
    using ODBCDriverKind = genrap.odl.intf.types.server.ODBCDriverKind;
    using ODBCParameter = genrap.odl.intf.types.server.ODBCParameter;
    using ODBCParameters = genrap.odl.intf.types.server.ODBCParameters;
    using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
    /// <summary>
    /// Tagged union of commands. The variant field picks the case, numbered 0 to 12 in the order of
    /// the create methods, and value holds that case's payload. Each is method tests one number;
    /// each as method checks that number and then casts value to the case's type.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceMultiDSStepExtCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash code. Zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        /// <summary>
        /// Mixed into the hash of the payload-less case 0, and also stored in place of any computed
        /// hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1890513128;
        /// <summary>
        /// The only variant 0 instance. It is built with the one-argument constructor, so its value
        /// is null, and createRunMultiDSStepInitialFocusExtCmd hands out this same object every
        /// time.
        /// </summary>
        private static readonly DataSourceMultiDSStepExtCmd CONST_RUNMULTIDSSTEPINITIALFOCUSEXTCMD = new DataSourceMultiDSStepExtCmd(0);
        private readonly int variant;
        /// <summary>
        /// Payload of the case. It is null only for variant 0; the two boolean cases store a boxed
        /// java.lang.Boolean here.
        /// </summary>
        private readonly object value;
        /// <summary>
        /// Used only for the payload-less variant 0, so it skips the non-null check that the other
        /// constructor makes.
        /// </summary>
        private DataSourceMultiDSStepExtCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private DataSourceMultiDSStepExtCmd(int variant, object value) {
            this.hash = 0;
            // Every case from 1 to 12 goes through this check, so none of them can carry a null
            // payload, strings included.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Returns a shared instance, so every variant 0 command is the same object, and eq finds
        /// it equal through its reference check.
        /// </summary>
        public static DataSourceMultiDSStepExtCmd createRunMultiDSStepInitialFocusExtCmd() {
            return DataSourceMultiDSStepExtCmd.CONST_RUNMULTIDSSTEPINITIALFOCUSEXTCMD;
        }

        /// <summary>
        /// Edit (1) and add (2) carry the same payload type, so only the variant number tells them
        /// apart in eq, GetHashCode and ToString.
        /// </summary>
        public static DataSourceMultiDSStepExtCmd createOpenODBCParametrEdit(ODBCParameterEditParams value) {
            return new DataSourceMultiDSStepExtCmd(1, value);
        }

        public static DataSourceMultiDSStepExtCmd createOpenODBCParametrAdd(ODBCParameterEditParams value) {
            return new DataSourceMultiDSStepExtCmd(2, value);
        }

        public static DataSourceMultiDSStepExtCmd createOpenDsnFileChooser(DsnFileChooserParams value) {
            return new DataSourceMultiDSStepExtCmd(3, value);
        }

        public static DataSourceMultiDSStepExtCmd createSetDatasources(DataSources value) {
            return new DataSourceMultiDSStepExtCmd(4, value);
        }

        public static DataSourceMultiDSStepExtCmd createSetSelectedDS(SelectedDSOption value) {
            return new DataSourceMultiDSStepExtCmd(5, value);
        }

        public static DataSourceMultiDSStepExtCmd createSetSelectedParam(SelectedODBCParamOption value) {
            return new DataSourceMultiDSStepExtCmd(6, value);
        }

        /// <summary>
        /// The DS name (7) and the ODBC name (8) are both plain strings. Because eq compares
        /// variants first, setDSName("a") and setODBCName("a") are not equal.
        /// </summary>
        public static DataSourceMultiDSStepExtCmd createSetDSName(string value) {
            return new DataSourceMultiDSStepExtCmd(7, value);
        }

        public static DataSourceMultiDSStepExtCmd createSetODBCName(string value) {
            return new DataSourceMultiDSStepExtCmd(8, value);
        }

        public static DataSourceMultiDSStepExtCmd createSetODBCDriverKind(ODBCDriverKind value) {
            return new DataSourceMultiDSStepExtCmd(9, value);
        }

        public static DataSourceMultiDSStepExtCmd createSetODBCParameters(ODBCParameters value) {
            return new DataSourceMultiDSStepExtCmd(10, value);
        }

        /// <summary>
        /// The bool is boxed so that the payload is a non-null object and passes the constructor
        /// check. asSetSelDSChangesEnabledExtCmd unboxes it again.
        /// </summary>
        public static DataSourceMultiDSStepExtCmd createSetSelDSChangesEnabledExtCmd(bool value) {
            return new DataSourceMultiDSStepExtCmd(11, new java.lang.Boolean(value));
        }

        public static DataSourceMultiDSStepExtCmd createSetSelParamChangesEnabledExtCmd(bool value) {
            return new DataSourceMultiDSStepExtCmd(12, new java.lang.Boolean(value));
        }

        /// <summary>
        /// Builds the ODBCParameterEditParams payload from its two parts and then delegates to the
        /// matching create method, so variant 1 is set in one place only.
        /// </summary>
        public static DataSourceMultiDSStepExtCmd mkOpenODBCParametrEdit(ODBCParameter parameter, ODBCParameters existingParameters) {
            return createOpenODBCParametrEdit(ODBCParameterEditParams.create(parameter, existingParameters));
        }

        public static DataSourceMultiDSStepExtCmd mkOpenODBCParametrAdd(ODBCParameter parameter, ODBCParameters existingParameters) {
            return createOpenODBCParametrAdd(ODBCParameterEditParams.create(parameter, existingParameters));
        }

        /// <summary>
        /// Wraps the file name in DsnFileChooserParams through DsnFileChooserParams.create and then
        /// delegates to createOpenDsnFileChooser, which gives variant 3.
        /// </summary>
        public static DataSourceMultiDSStepExtCmd mkOpenDsnFileChooser(string file) {
            return createOpenDsnFileChooser(DsnFileChooserParams.create(file));
        }

        public virtual bool isRunMultiDSStepInitialFocusExtCmd() {
            return this.variant == 0;
        }

        public virtual bool isOpenODBCParametrEdit() {
            return this.variant == 1;
        }

        /// <summary>
        /// Every as method follows this pattern: check the variant with SchemaException.ensure,
        /// then cast. Callers should test the matching is method first.
        /// </summary>
        public virtual ODBCParameterEditParams asOpenODBCParametrEdit() {
            SchemaException.ensure(this.isOpenODBCParametrEdit());
            return (ODBCParameterEditParams)this.value;
        }

        public virtual bool isOpenODBCParametrAdd() {
            return this.variant == 2;
        }

        public virtual ODBCParameterEditParams asOpenODBCParametrAdd() {
            SchemaException.ensure(this.isOpenODBCParametrAdd());
            return (ODBCParameterEditParams)this.value;
        }

        public virtual bool isOpenDsnFileChooser() {
            return this.variant == 3;
        }

        public virtual DsnFileChooserParams asOpenDsnFileChooser() {
            SchemaException.ensure(this.isOpenDsnFileChooser());
            return (DsnFileChooserParams)this.value;
        }

        public virtual bool isSetDatasources() {
            return this.variant == 4;
        }

        public virtual DataSources asSetDatasources() {
            SchemaException.ensure(this.isSetDatasources());
            return (DataSources)this.value;
        }

        public virtual bool isSetSelectedDS() {
            return this.variant == 5;
        }

        public virtual SelectedDSOption asSetSelectedDS() {
            SchemaException.ensure(this.isSetSelectedDS());
            return (SelectedDSOption)this.value;
        }

        public virtual bool isSetSelectedParam() {
            return this.variant == 6;
        }

        public virtual SelectedODBCParamOption asSetSelectedParam() {
            SchemaException.ensure(this.isSetSelectedParam());
            return (SelectedODBCParamOption)this.value;
        }

        public virtual bool isSetDSName() {
            return this.variant == 7;
        }

        public virtual string asSetDSName() {
            SchemaException.ensure(this.isSetDSName());
            return VerifierFix.genCastToString(this.value);
        }

        public virtual bool isSetODBCName() {
            return this.variant == 8;
        }

        public virtual string asSetODBCName() {
            SchemaException.ensure(this.isSetODBCName());
            return VerifierFix.genCastToString(this.value);
        }

        public virtual bool isSetODBCDriverKind() {
            return this.variant == 9;
        }

        public virtual ODBCDriverKind asSetODBCDriverKind() {
            SchemaException.ensure(this.isSetODBCDriverKind());
            return (ODBCDriverKind)this.value;
        }

        public virtual bool isSetODBCParameters() {
            return this.variant == 10;
        }

        public virtual ODBCParameters asSetODBCParameters() {
            SchemaException.ensure(this.isSetODBCParameters());
            return (ODBCParameters)this.value;
        }

        public virtual bool isSetSelDSChangesEnabledExtCmd() {
            return this.variant == 11;
        }

        /// <summary>
        /// The cast to java.lang.Boolean matches the boxing done in
        /// createSetSelDSChangesEnabledExtCmd; booleanValue gives back the original bool.
        /// </summary>
        public virtual bool asSetSelDSChangesEnabledExtCmd() {
            SchemaException.ensure(this.isSetSelDSChangesEnabledExtCmd());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        public virtual bool isSetSelParamChangesEnabledExtCmd() {
            return this.variant == 12;
        }

        public virtual bool asSetSelParamChangesEnabledExtCmd() {
            SchemaException.ensure(this.isSetSelParamChangesEnabledExtCmd());
            return ((java.lang.Boolean)this.value).booleanValue();
        }

        /// <summary>
        /// Tests the cases in order from 0 to 12 and does nothing for a known case. The final else
        /// is reached only by a variant outside that range, which none of the factories produce.
        /// </summary>
        public virtual void match() {
            if (this.isRunMultiDSStepInitialFocusExtCmd()) {
            } else if (this.isOpenODBCParametrEdit()) {
            } else if (this.isOpenODBCParametrAdd()) {
            } else if (this.isOpenDsnFileChooser()) {
            } else if (this.isSetDatasources()) {
            } else if (this.isSetSelectedDS()) {
            } else if (this.isSetSelectedParam()) {
            } else if (this.isSetDSName()) {
            } else if (this.isSetODBCName()) {
            } else if (this.isSetODBCDriverKind()) {
            } else if (this.isSetODBCParameters()) {
            } else if (this.isSetSelDSChangesEnabledExtCmd()) {
            } else if (this.isSetSelParamChangesEnabledExtCmd()) {
            } else {
                throw BaseErr.errM(this);
            }
        }

        /// <summary>
        /// Runs the same chain as match, but also calls the matching as accessor. Each payload
        /// therefore goes through its variant check and cast into a local, variant 0 apart, since
        /// it has no payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isRunMultiDSStepInitialFocusExtCmd()) {
            }
            else if (this.isOpenODBCParametrEdit()) {
                ODBCParameterEditParams _pattern_val_0 = this.asOpenODBCParametrEdit();
            }
            else if (this.isOpenODBCParametrAdd()) {
                ODBCParameterEditParams _pattern_val_1 = this.asOpenODBCParametrAdd();
            }
            else if (this.isOpenDsnFileChooser()) {
                DsnFileChooserParams _pattern_val_2 = this.asOpenDsnFileChooser();
            }
            else if (this.isSetDatasources()) {
                DataSources _pattern_val_3 = this.asSetDatasources();
            }
            else if (this.isSetSelectedDS()) {
                SelectedDSOption _pattern_val_4 = this.asSetSelectedDS();
            }
            else if (this.isSetSelectedParam()) {
                SelectedODBCParamOption _pattern_val_5 = this.asSetSelectedParam();
            }
            else if (this.isSetDSName()) {
                string _pattern_val_6 = this.asSetDSName();
            }
            else if (this.isSetODBCName()) {
                string _pattern_val_7 = this.asSetODBCName();
            }
            else if (this.isSetODBCDriverKind()) {
                ODBCDriverKind _pattern_val_8 = this.asSetODBCDriverKind();
            }
            else if (this.isSetODBCParameters()) {
                ODBCParameters _pattern_val_9 = this.asSetODBCParameters();
            }
            else if (this.isSetSelDSChangesEnabledExtCmd()) {
                bool _pattern_val_10 = this.asSetSelDSChangesEnabledExtCmd();
            }
            else if (this.isSetSelParamChangesEnabledExtCmd()) {
                bool _pattern_val_11 = this.asSetSelParamChangesEnabledExtCmd();
            }
            else {
                throw BaseErr.errM(this);
            }
        }

        /// <summary>
        /// Renders the case name, with the payload in parentheses for every case except variant 0.
        /// For example, createSetDSName("x") prints as setDSName(x), and
        /// createSetSelDSChangesEnabledExtCmd(true) prints as setSelDSChangesEnabledExtCmd(true).
        /// </summary>
        public override string ToString() {
            if (this.isRunMultiDSStepInitialFocusExtCmd()) {
                return "runMultiDSStepInitialFocusExtCmd";
            }
            else if (this.isOpenODBCParametrEdit()) {
                return new StringBuffer().append("openODBCParametrEdit(").append(this.asOpenODBCParametrEdit()).append(")")
                    .ToString();
            }
            else if (this.isOpenODBCParametrAdd()) {
                return new StringBuffer().append("openODBCParametrAdd(").append(this.asOpenODBCParametrAdd()).append(")")
                    .ToString();
            }
            else if (this.isOpenDsnFileChooser()) {
                return new StringBuffer().append("openDsnFileChooser(").append(this.asOpenDsnFileChooser()).append(")").ToString();
            }
            else if (this.isSetDatasources()) {
                return new StringBuffer().append("setDatasources(").append(this.asSetDatasources()).append(")").ToString();
            }
            else if (this.isSetSelectedDS()) {
                return new StringBuffer().append("setSelectedDS(").append(this.asSetSelectedDS()).append(")").ToString();
            }
            else if (this.isSetSelectedParam()) {
                return new StringBuffer().append("setSelectedParam(").append(this.asSetSelectedParam()).append(")").ToString();
            }
            else if (this.isSetDSName()) {
                return new StringBuffer().append("setDSName(").append(this.asSetDSName()).append(")").ToString();
            }
            else if (this.isSetODBCName()) {
                return new StringBuffer().append("setODBCName(").append(this.asSetODBCName()).append(")").ToString();
            }
            else if (this.isSetODBCDriverKind()) {
                return new StringBuffer().append("setODBCDriverKind(").append(this.asSetODBCDriverKind()).append(")").ToString();
            }
            else if (this.isSetODBCParameters()) {
                return new StringBuffer().append("setODBCParameters(").append(this.asSetODBCParameters()).append(")").ToString();
            }
            else if (this.isSetSelDSChangesEnabledExtCmd()) {
                return new StringBuffer().append("setSelDSChangesEnabledExtCmd(").append(this.asSetSelDSChangesEnabledExtCmd())
                    .append(")").ToString();
            }
            else if (this.isSetSelParamChangesEnabledExtCmd()) {
                return new StringBuffer().append("setSelParamChangesEnabledExtCmd(").append(this.asSetSelParamChangesEnabledExtCmd())
                    .append(")").ToString();
            }
            else {
                // Reached only for a variant outside 0 to 12, which the factories never create.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Two commands are equal when their variants match and their payloads are both null or
        /// equal by the payload's own Equals. A null argument gives false, and the same reference
        /// gives true at once.
        /// </summary>
        public virtual bool eq(DataSourceMultiDSStepExtCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.variant == obj.variant) {
                if (this.value == null) {
                    return obj.value == null;
                }
                return obj.value != null && this.value.Equals(obj.value);
            }
            return false;
        }

        /// <summary>
        /// Only another DataSourceMultiDSStepExtCmd (or a subclass of it) can be equal; any other
        /// object, and null, gives false.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is DataSourceMultiDSStepExtCmd && this.eq((DataSourceMultiDSStepExtCmd)obj);
        }

        /// <summary>
        /// The hash combines a value derived from the variant with the payload's hash. Equal
        /// commands have equal variants and equal payloads, which keeps the hash consistent with
        /// eq.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Worked example: variant 5 gives 5*(5-79)+1601 = -370+1601 = 1231, and variant 0
                // gives 1601.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // String payloads are hashed through StringImpl.hashCode; every other payload,
                    // the boxed booleans included, goes through ObjectImpl.hashCode.
                    h ^= this.value is string ? StringImpl.hashCode((string)this.value) : ObjectImpl.hashCode(this.value);
                }
                else {
                    // Only variant 0 has a null payload, so its hash is 1601 ^ TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A result of zero would look like not yet computed and be recomputed on every
                // call, so TYPE_HASH is stored in its place.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this instance and then returns the shallow copy from
        /// Object.MemberwiseClone. The copy includes the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    /// <summary>
    /// Ordered list of commands backed by an ObjectArray. Every add, put, insert, remove and move
    /// wraps the ObjectArray that the same-named ObjectArray method returns in a new instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceMultiDSStepExtCmds : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list. AccST starts from it.
        /// </summary>
        public static readonly DataSourceMultiDSStepExtCmds EMPTY = new DataSourceMultiDSStepExtCmds();
        /// <summary>
        /// Holds the elements. Through this class it only gets non-null commands, since add, put
        /// and insert check the element before delegating.
        /// </summary>
        private readonly ObjectArray arr;
        private DataSourceMultiDSStepExtCmds(ObjectArray arr) {
            this.arr = arr;
        }

        /// <summary>
        /// A public way to get an empty list; it builds on ObjectArray.ZERO, just as EMPTY does.
        /// </summary>
        public DataSourceMultiDSStepExtCmds() : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality is decided entirely by ObjectArray.Equals on the two backing arrays.
        /// </summary>
        public virtual bool eq(DataSourceMultiDSStepExtCmds obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is DataSourceMultiDSStepExtCmds && this.eq((DataSourceMultiDSStepExtCmds)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// Rejects a null element through SchemaException.ensure, then appends it through
        /// ObjectArray.add.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmds add(DataSourceMultiDSStepExtCmd elem) {
            SchemaException.ensure(elem != null);
            return new DataSourceMultiDSStepExtCmds(this.arr.add(elem));
        }

        /// <summary>
        /// Replaces the element at index i. Index checks, if any, are left to ObjectArray.put.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmds put(int i, DataSourceMultiDSStepExtCmd elem) {
            SchemaException.ensure(elem != null);
            return new DataSourceMultiDSStepExtCmds(this.arr.put(i, elem));
        }

        /// <summary>
        /// Inserts at pos after the same null check as add. How pos is handled is up to
        /// ObjectArray.insert.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmds insert(int pos, DataSourceMultiDSStepExtCmd elem) {
            SchemaException.ensure(elem != null);
            return new DataSourceMultiDSStepExtCmds(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// Removes the element at index through ObjectArray.remove and wraps the result.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmds remove(int index) {
            return new DataSourceMultiDSStepExtCmds(this.arr.remove(index));
        }

        /// <summary>
        /// Moves one element from oldpos to newpos through ObjectArray.move.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmds move(int oldpos, int newpos) {
            return new DataSourceMultiDSStepExtCmds(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time, keeping their order. For example, [a] concat [b,
        /// c] goes from [a] to [a, b] and then to [a, b, c], building a new instance per element;
        /// an empty obj returns this unchanged.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmds concat(DataSourceMultiDSStepExtCmds obj) {
            DataSourceMultiDSStepExtCmds r = this;
            {
                int index5106 = 0;
                for (; index5106 < obj.size(); index5106++) {
                    r = r.add(obj.get(index5106));
                }
            }
            return r;
        }

        /// <summary>
        /// Casts the stored object back to DataSourceMultiDSStepExtCmd. This holds because only
        /// commands are ever added.
        /// </summary>
        public virtual DataSourceMultiDSStepExtCmd get(int ix) {
            return (DataSourceMultiDSStepExtCmd)this.arr.get(ix);
        }

        /// <summary>
        /// The search is done by ObjectArray.find, so its match rule and not-found result come from
        /// there.
        /// </summary>
        public virtual int find(DataSourceMultiDSStepExtCmd elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Prints the elements in brackets, separated by commas. For example, two commands print as
        /// [runMultiDSStepInitialFocusExtCmd, setDSName(x)], and an empty list prints as [].
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("[");
            {
                int index5107 = 0;
                for (; index5107 < this.size(); index5107++) {
                    b.append(this.get(index5107));
                    // Adds the separator only before another element follows, so there is no
                    // trailing comma.
                    if (index5107 < this.size() - 1) {
                        b.append(", ");
                    }
                }
            }
            b.append("]");
            return b.ToString();
        }

        /// <summary>
        /// Taken from the backing array, matching eq, which also compares only the arrays.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Callback that receives commands one at a time; AccST implements it to collect them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface AccIntfFunc {
            void post(DataSourceMultiDSStepExtCmd cmd);
        }

        /// <summary>
        /// Collects posted commands into a DataSourceMultiDSStepExtCmds. The call order is:
        /// construct, post any number of times, then getResult once.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepExtCmds+AccIntfFunc;")]
        public class AccST : DataSourceMultiDSStepExtCmds.AccIntfFunc {
            /// <summary>
            /// The list built so far. It is set to null by getResult, which marks the accumulator
            /// as used up.
            /// </summary>
            private DataSourceMultiDSStepExtCmds resOrNull;
            /// <summary>
            /// Hands over the result and clears the field. After that, both a second getResult and
            /// any later post fail the BaseErr.ensure check on null.
            /// </summary>
            public virtual DataSourceMultiDSStepExtCmds getResult() {
                DataSourceMultiDSStepExtCmds r = this.resOrNull;
                this.resOrNull = null;
                BaseErr.ensure(r != null);
                return r;
            }

            /// <summary>
            /// Appends through DataSourceMultiDSStepExtCmds.add, so a null cmd is rejected by its
            /// SchemaException.ensure check.
            /// </summary>
            public virtual void post(DataSourceMultiDSStepExtCmd cmd) {
                DataSourceMultiDSStepExtCmds r = this.resOrNull;
                BaseErr.ensure(r != null);
                r = r.add(cmd);
                this.resOrNull = r;
            }

            /// <summary>
            /// Starts from EMPTY, so calling getResult with no posts returns the empty list.
            /// </summary>
            public AccST() {
                this.resOrNull = DataSourceMultiDSStepExtCmds.EMPTY;
            }

            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Uses ObjectImpl.jloToString rather than listing the collected commands.
            /// </summary>
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
    /// <summary>
    /// Immutable state record of six fields. The create method and each setter check the four
    /// reference fields for non-null; each setter builds a new instance that copies the other five
    /// fields.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceMultiDSStepState : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Lazily cached hash, in which zero means not yet computed, as in
        /// DataSourceMultiDSStepExtCmd.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 905061666;
        private readonly MultiDataSourceInput input;
        private readonly DatabaseServerOption lastHistoryChosen;
        private readonly DataSourceErrorTable stepErrors;
        private readonly DsnFileChooserParams dsnFileChooserParams;
        private readonly bool selDSChangesEnabled;
        private readonly bool selParamChangesEnabled;
        /// <summary>
        /// Does no checks of its own. It is called only from create and the setters, which do the
        /// non-null checks first.
        /// </summary>
        private DataSourceMultiDSStepState(MultiDataSourceInput input, DatabaseServerOption lastHistoryChosen, DataSourceErrorTable stepErrors, DsnFileChooserParams dsnFileChooserParams, bool selDSChangesEnabled, bool selParamChangesEnabled) {
            this.hash = 0;
            this.input = input;
            this.lastHistoryChosen = lastHistoryChosen;
            this.stepErrors = stepErrors;
            this.dsnFileChooserParams = dsnFileChooserParams;
            this.selDSChangesEnabled = selDSChangesEnabled;
            this.selParamChangesEnabled = selParamChangesEnabled;
        }

        /// <summary>
        /// Rejects a null input, lastHistoryChosen, stepErrors or dsnFileChooserParams. Either
        /// boolean value is accepted.
        /// </summary>
        public static DataSourceMultiDSStepState create(MultiDataSourceInput input, DatabaseServerOption lastHistoryChosen, DataSourceErrorTable stepErrors, DsnFileChooserParams dsnFileChooserParams, bool selDSChangesEnabled, bool selParamChangesEnabled) {
            SchemaException.ensure(input != null);
            SchemaException.ensure(lastHistoryChosen != null);
            SchemaException.ensure(stepErrors != null);
            SchemaException.ensure(dsnFileChooserParams != null);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new DataSourceMultiDSStepState(input, lastHistoryChosen, stepErrors, dsnFileChooserParams, selDSChangesEnabled, selParamChangesEnabled);
        }

        public virtual MultiDataSourceInput getInput() {
            return this.input;
        }

        public virtual DatabaseServerOption getLastHistoryChosen() {
            return this.lastHistoryChosen;
        }

        public virtual DataSourceErrorTable getStepErrors() {
            return this.stepErrors;
        }

        public virtual DsnFileChooserParams getDsnFileChooserParams() {
            return this.dsnFileChooserParams;
        }

        public virtual bool getSelDSChangesEnabled() {
            return this.selDSChangesEnabled;
        }

        public virtual bool getSelParamChangesEnabled() {
            return this.selParamChangesEnabled;
        }

        /// <summary>
        /// Replaces only input. The cached hash starts over at zero in the new instance.
        /// </summary>
        public virtual DataSourceMultiDSStepState setInput(MultiDataSourceInput input) {
            SchemaException.ensure(input != null);
            return new DataSourceMultiDSStepState(input, this.lastHistoryChosen, this.stepErrors, this.dsnFileChooserParams,
                this.selDSChangesEnabled, this.selParamChangesEnabled);
        }

        public virtual DataSourceMultiDSStepState setLastHistoryChosen(DatabaseServerOption lastHistoryChosen) {
            SchemaException.ensure(lastHistoryChosen != null);
            return new DataSourceMultiDSStepState(this.input, lastHistoryChosen, this.stepErrors, this.dsnFileChooserParams,
                this.selDSChangesEnabled, this.selParamChangesEnabled);
        }

        public virtual DataSourceMultiDSStepState setStepErrors(DataSourceErrorTable stepErrors) {
            SchemaException.ensure(stepErrors != null);
            return new DataSourceMultiDSStepState(this.input, this.lastHistoryChosen, stepErrors, this.dsnFileChooserParams,
                this.selDSChangesEnabled, this.selParamChangesEnabled);
        }

        public virtual DataSourceMultiDSStepState setDsnFileChooserParams(DsnFileChooserParams dsnFileChooserParams) {
            SchemaException.ensure(dsnFileChooserParams != null);
            return new DataSourceMultiDSStepState(this.input, this.lastHistoryChosen, this.stepErrors, dsnFileChooserParams,
                this.selDSChangesEnabled, this.selParamChangesEnabled);
        }

        public virtual DataSourceMultiDSStepState setSelDSChangesEnabled(bool selDSChangesEnabled) {
            SchemaException.ensure(true);
            return new DataSourceMultiDSStepState(this.input, this.lastHistoryChosen, this.stepErrors, this.dsnFileChooserParams,
                selDSChangesEnabled, this.selParamChangesEnabled);
        }

        public virtual DataSourceMultiDSStepState setSelParamChangesEnabled(bool selParamChangesEnabled) {
            SchemaException.ensure(true);
            return new DataSourceMultiDSStepState(this.input, this.lastHistoryChosen, this.stepErrors, this.dsnFileChooserParams,
                this.selDSChangesEnabled, selParamChangesEnabled);
        }

        public override bool Equals(object obj) {
            return obj is DataSourceMultiDSStepState && this.eq((DataSourceMultiDSStepState)obj);
        }

        /// <summary>
        /// Compares the fields in declaration order and stops at the first one that differs. The
        /// same reference returns true without comparing fields.
        /// </summary>
        public virtual bool eq(DataSourceMultiDSStepState obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (DataSourceMultiDSStepState.eqInput(this, obj) && DataSourceMultiDSStepState.eqLastHistoryChosen(this, obj) && 
                DataSourceMultiDSStepState.eqStepErrors(this, obj) && DataSourceMultiDSStepState.eqDsnFileChooserParams(this, obj) && 
                DataSourceMultiDSStepState.eqSelDSChangesEnabled(this, obj) && 
                DataSourceMultiDSStepState.eqSelParamChangesEnabled(this, obj)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two null fields count as equal, one null field does not match, and otherwise the field's
        /// own eq decides. Instances built through create or the setters never hold null here.
        /// </summary>
        private static bool eqInput(DataSourceMultiDSStepState o1, DataSourceMultiDSStepState o2) {
            MultiDataSourceInput f1 = o1.getInput();
            MultiDataSourceInput f2 = o2.getInput();
            if (f1 == null) {
                if (f2 != null) {
                    return false;
                }
            }
            else if (f2 == null || !f1.eq(f2)) {
                return false;
            }
            return true;
        }

        private static bool eqLastHistoryChosen(DataSourceMultiDSStepState o1, DataSourceMultiDSStepState o2) {
            DatabaseServerOption f1 = o1.getLastHistoryChosen();
            DatabaseServerOption f2 = o2.getLastHistoryChosen();
            if (f1 == null) {
                if (f2 != null) {
                    return false;
                }
            }
            else if (f2 == null || !f1.eq(f2)) {
                return false;
            }
            return true;
        }

        private static bool eqStepErrors(DataSourceMultiDSStepState o1, DataSourceMultiDSStepState o2) {
            DataSourceErrorTable f1 = o1.getStepErrors();
            DataSourceErrorTable f2 = o2.getStepErrors();
            if (f1 == null) {
                if (f2 != null) {
                    return false;
                }
            }
            else if (f2 == null || !f1.eq(f2)) {
                return false;
            }
            return true;
        }

        private static bool eqDsnFileChooserParams(DataSourceMultiDSStepState o1, DataSourceMultiDSStepState o2) {
            DsnFileChooserParams f1 = o1.getDsnFileChooserParams();
            DsnFileChooserParams f2 = o2.getDsnFileChooserParams();
            if (f1 == null) {
                if (f2 != null) {
                    return false;
                }
            }
            else if (f2 == null || !f1.eq(f2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The boolean fields are compared with plain ==.
        /// </summary>
        private static bool eqSelDSChangesEnabled(DataSourceMultiDSStepState o1, DataSourceMultiDSStepState o2) {
            bool f1 = o1.getSelDSChangesEnabled();
            bool f2 = o2.getSelDSChangesEnabled();
            return f1 == f2;
        }

        private static bool eqSelParamChangesEnabled(DataSourceMultiDSStepState o1, DataSourceMultiDSStepState o2) {
            bool f1 = o1.getSelParamChangesEnabled();
            bool f2 = o2.getSelParamChangesEnabled();
            return f1 == f2;
        }

        /// <summary>
        /// Prints each field as name=value inside braces, for example {input=...,
        /// lastHistoryChosen=..., stepErrors=..., dsnFileChooserParams=...,
        /// selDSChangesEnabled=true, selParamChangesEnabled=false}.
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("input=");
            b.append(this.getInput());
            b.append(", ");
            b.append("lastHistoryChosen=");
            b.append(this.getLastHistoryChosen());
            b.append(", ");
            b.append("stepErrors=");
            b.append(this.getStepErrors());
            b.append(", ");
            b.append("dsnFileChooserParams=");
            b.append(this.getDsnFileChooserParams());
            b.append(", ");
            b.append("selDSChangesEnabled=");
            b.append(this.getSelDSChangesEnabled());
            b.append(", ");
            b.append("selParamChangesEnabled=");
            b.append(this.getSelParamChangesEnabled());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// XORs each reference field's hash, offset by its own constant, into TYPE_HASH, then XORs
        /// in one of two constants per boolean. The reference fields are dereferenced directly,
        /// which relies on the non-null checks in create and the setters.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int to = TYPE_HASH;
                to ^= this.input.GetHashCode() + -1604934534;
                to ^= this.lastHistoryChosen.GetHashCode() + -711107872;
                to ^= this.stepErrors.GetHashCode() + 200555175;
                to ^= this.dsnFileChooserParams.GetHashCode() + 248966102;
                // true and false give different constants, so flipping only selDSChangesEnabled
                // changes the hash.
                to ^= this.selDSChangesEnabled ? 737803895 : -737803896;
                to ^= this.selParamChangesEnabled ? 1557506945 : -1557506946;
                // A computed zero is replaced by TYPE_HASH, because zero is the not-yet-computed
                // marker.
                this.hash = to != 0 ? to : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this instance and then returns the shallow copy from
        /// Object.MemberwiseClone. The copy shares the field objects and the cached hash.
        /// </summary>
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
