/*
 * Models the sixteen commands of a data source dialog as one immutable value type. Its integer
 * variant picks the case and its single Object field holds that case's payload; commands are built
 * only through factories and read through paired is and as methods. Around it sit two handler
 * shapes, a single function that takes a whole command and an interface with one method per case,
 * each offered both as a state-returning transition and as a plain consumer. The converter classes
 * turn either shape into the other, by rebuilding the command through its factory in one direction
 * and by testing the variant and unpacking the payload in the other. InvokerST keeps a current
 * DataSourceDialogState and one outgoing-command accumulator, passes each received command through
 * the handler and stores the returned state, so callers create an invoker, send commands through
 * getIntf or getMMIntf, then read getResult and getExternalCmds.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.config;
using genrap.ui.appLogic.dialog.types;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.mgrs.types
{

    /// <summary>
    /// Immutable tagged union of the data source wizard commands. The variant number (0 to 15)
    /// selects the case, and value holds that case's payload, or null for the payload-free cases.
    /// The factory methods are the only way to build one.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceCmd : ImmObject
    {
        /// <summary>
        /// Holds the same number that GetHashCode writes out as a literal, both where it mixes into
        /// payload-free cases and where it replaces a zero result. Keep the constant and the
        /// literal equal when changing either.
        /// </summary>
        private const int TYPE_HASH = 1590183541;

        /// <summary>
        /// Cached hash code. Zero means not yet computed, so GetHashCode never stores zero as a
        /// real result.
        /// </summary>
        private int hash;

        /// <summary>
        /// createInitCmd returns this one object on every call, so repeated calls give
        /// reference-equal commands and eq succeeds on its first reference test. Its hash seed is
        /// 0*(0-79)+1601 = 1601 before the type constant is mixed in.
        /// </summary>
        private static readonly DataSourceCmd CONST_INITCMD = new DataSourceCmd(0);
          
        /// <summary>
        /// Shared next command, variant 10. Its hash seed is 10*(10-79)+1601 = -690+1601 = 911.
        /// </summary>
        private static readonly DataSourceCmd CONST_NEXTCMD = new DataSourceCmd(10);
          
        /// <summary>
        /// Shared prev command, variant 11. Its hash seed is 11*(11-79)+1601 = -748+1601 = 853.
        /// </summary>
        private static readonly DataSourceCmd CONST_PREVCMD = new DataSourceCmd(11);

        /// <summary>
        /// Shared flip command, variant 15. Its hash seed is 15*(15-79)+1601 = -960+1601 = 641. The
        /// four payload-free seeds (1601, 911, 853, 641) are all below 2048, while the type
        /// constant is above 2^30. Their XOR with it therefore always keeps high bits set, and the
        /// zero replacement in GetHashCode never applies to these cases.
        /// </summary>
        private static readonly DataSourceCmd CONST_FLIPRETRIEVEMETADATACMD = new DataSourceCmd(15);

        /// <summary>
        /// Case tag. The numbers must stay in step across the create*, is* and as* methods, and
        /// with the hash formula.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload for the cases that carry data. It is null only when built through the
        /// one-argument constructor.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Used for payload-free cases (init, next, prev, flip metadata). Equality then depends on
        /// the variant alone.
        /// </summary>
        private DataSourceCmd(int variant)
        {
            // Zero marks the cache as empty, so the first GetHashCode call computes the real
            // value.
            hash = 0;
            this.variant = variant;
            // This constructor is called only by the four static fields above, with variants 0,
            // 10, 11 and 15. A null payload therefore appears only on those cases, and eq and
            // GetHashCode take their null branches for them alone.
            value = null;
        }

        /// <summary>
        /// Payload cases reject a null value through SchemaException.ensure. Passing null to any
        /// create* method that takes an argument fails here rather than later in an as* accessor.
        /// </summary>
        private DataSourceCmd(int variant, Object value)
        {
            hash = 0;
            // The check runs before any field is set, so a failed check yields no command object
            // at all.
            SchemaException.ensure(value != null);
            this.variant = variant;
            // The payload reference is stored as given. The command stays unchanged only as long
            // as that payload object is not changed elsewhere.
            this.value = value;
        }

        /// <summary>
        /// No allocation happens: the shared variant-0 instance is returned.
        /// </summary>
        public static DataSourceCmd createInitCmd()
        {
            return CONST_INITCMD;
        }

        public static DataSourceCmd createFirstStepCmd(DataSourceFirstStepCmd value)
        {
            // Variant 1. Its hash seed is 1*(1-79)+1601 = 1523, which is then XORed with the
            // payload's hash.
            return new DataSourceCmd(1, value);
        }

        public static DataSourceCmd createMssqlStepCmd(DataSourceDBStepCmd value)
        {
            // Variant 2 carries a DataSourceDBStepCmd, the same payload type as variant 4. An
            // MSSQL command and a DB2 command with equal payloads are still unequal, because eq
            // compares the variant first.
            return new DataSourceCmd(2, value);
        }

        public static DataSourceCmd createOracleStepCmd(OracleDBStepCmd value)
        {
            // Variant 3. Its hash seed is 3*(3-79)+1601 = -228+1601 = 1373.
            return new DataSourceCmd(3, value);
        }

        public static DataSourceCmd createDb2StepCmd(DataSourceDBStepCmd value)
        {
            // Variant 4, the second case that carries DataSourceDBStepCmd. Only the variant number
            // tells it apart from the MSSQL case.
            return new DataSourceCmd(4, value);
        }

        public static DataSourceCmd createXmlStepCmd(DataSourceXmlStepCmd value)
        {
            // Variant 5. Its hash seed is 5*(5-79)+1601 = -370+1601 = 1231.
            return new DataSourceCmd(5, value);
        }

        public static DataSourceCmd createLotusStepCmd(DataSourceLotusStepCmd value)
        {
            // Variant 6. Its hash seed is 6*(6-79)+1601 = -438+1601 = 1163.
            return new DataSourceCmd(6, value);
        }

        public static DataSourceCmd createMultiDSStepCmd(DataSourceMultiDSStepCmd value)
        {
            // Variant 7. Its hash seed is 7*(7-79)+1601 = -504+1601 = 1097.
            return new DataSourceCmd(7, value);
        }

        public static DataSourceCmd createSqlCommandsStepCmd(SqlCommandsCmd value)
        {
            // Variant 8 stores an SqlCommandsCmd. The factory, test and accessor for it all carry
            // SqlCommandsStep in their names, and they pair with each other through the number 8,
            // not through the payload type's name.
            return new DataSourceCmd(8, value);
        }

        public static DataSourceCmd createChooseFromHistoryListCmd(DatabaseServerOption value)
        {
            // Variant 9. The payload is a DatabaseServerOption, and its hash seed is 9*(9-79)+1601
            // = -630+1601 = 971.
            return new DataSourceCmd(9, value);
        }

        public static DataSourceCmd createNextCmd()
        {
            // Returns the shared variant-10 instance.
            return CONST_NEXTCMD;
        }

        public static DataSourceCmd createPrevCmd()
        {
            // Returns the shared variant-11 instance.
            return CONST_PREVCMD;
        }

        /// <summary>
        /// The bool is boxed as java.lang.Boolean because value is an Object.
        /// asSetChangesEnabledCmd unboxes it with the same type, so the two must change together.
        /// </summary>
        public static DataSourceCmd createSetChangesEnabledCmd(bool value)
        {
            // Unlike the payload-free cases, each call allocates a new command and a new Boolean.
            // Equality between two such commands therefore goes through the Boolean's Equals, not
            // through reference identity. The hash seed for variant 12 is 12*(12-79)+1601 = 797.
            return new DataSourceCmd(12, new java.lang.Boolean(value));
        }

        public static DataSourceCmd createSetConfigCmd(FullConfig value)
        {
            // Variant 13. Its hash seed is 13*(13-79)+1601 = -858+1601 = 743.
            return new DataSourceCmd(13, value);
        }

        public static DataSourceCmd createCloseCmd(DialogResult value)
        {
            // Variant 14. The payload is the DialogResult given, and its hash seed is
            // 14*(14-79)+1601 = -910+1601 = 691.
            return new DataSourceCmd(14, value);
        }

        public static DataSourceCmd createFlipRetrieveMetaDataCmd()
        {
            // Returns the shared variant-15 instance.
            return CONST_FLIPRETRIEVEMETADATACMD;
        }


        /// <summary>
        /// Each is method compares the variant with one fixed number, and the factories use each
        /// number from 0 to 15 exactly once. So for any command built by a factory, exactly one of
        /// the sixteen tests is true.
        /// </summary>
        public virtual bool isInitCmd()
        {
            return variant == 0;
        }

        public virtual bool isFirstStepCmd()
        {
            return variant == 1;
        }

        /// <summary>
        /// Every as* accessor checks the variant first. Calling the wrong accessor fails through
        /// SchemaException.ensure instead of producing a bad cast.
        /// </summary>
        public virtual DataSourceFirstStepCmd asFirstStepCmd()
        {
            SchemaException.ensure(isFirstStepCmd());
            // The value is non-null here, because variant 1 is built only through the two-argument
            // constructor, which rejects null.
            return (DataSourceFirstStepCmd) value;
        }

        public virtual bool isMssqlStepCmd()
        {
            return variant == 2;
        }

        public virtual DataSourceDBStepCmd asMssqlStepCmd()
        {
            // The cast alone cannot tell MSSQL from DB2, since both store DataSourceDBStepCmd.
            // This variant test is what makes asMssqlStepCmd fail on a DB2 command.
            SchemaException.ensure(isMssqlStepCmd());
            return (DataSourceDBStepCmd) value;
        }

        public virtual bool isOracleStepCmd()
        {
            return variant == 3;
        }

        public virtual OracleDBStepCmd asOracleStepCmd()
        {
            // Variant 3 alone stores an OracleDBStepCmd, so the cast below matches the factory's
            // parameter type.
            SchemaException.ensure(isOracleStepCmd());
            return (OracleDBStepCmd) value;
        }

        public virtual bool isDb2StepCmd()
        {
            return variant == 4;
        }

        public virtual DataSourceDBStepCmd asDb2StepCmd()
        {
            // This is the DB2 counterpart of asMssqlStepCmd. The same payload type is returned,
            // and the variant test here is what separates the two cases.
            SchemaException.ensure(isDb2StepCmd());
            return (DataSourceDBStepCmd) value;
        }

        public virtual bool isXmlStepCmd()
        {
            return variant == 5;
        }

        public virtual DataSourceXmlStepCmd asXmlStepCmd()
        {
            // The payload was typed DataSourceXmlStepCmd by createXmlStepCmd, the only producer of
            // variant 5.
            SchemaException.ensure(isXmlStepCmd());
            return (DataSourceXmlStepCmd) value;
        }

        public virtual bool isLotusStepCmd()
        {
            return variant == 6;
        }

        public virtual DataSourceLotusStepCmd asLotusStepCmd()
        {
            // The payload is the DataSourceLotusStepCmd given to createLotusStepCmd.
            SchemaException.ensure(isLotusStepCmd());
            return (DataSourceLotusStepCmd) value;
        }

        public virtual bool isMultiDSStepCmd()
        {
            return variant == 7;
        }

        public virtual DataSourceMultiDSStepCmd asMultiDSStepCmd()
        {
            // The payload is the DataSourceMultiDSStepCmd given to createMultiDSStepCmd.
            SchemaException.ensure(isMultiDSStepCmd());
            return (DataSourceMultiDSStepCmd) value;
        }

        public virtual bool isSqlCommandsStepCmd()
        {
            return variant == 8;
        }

        public virtual SqlCommandsCmd asSqlCommandsStepCmd()
        {
            // The payload is the SqlCommandsCmd given to createSqlCommandsStepCmd, which uses
            // variant 8.
            SchemaException.ensure(isSqlCommandsStepCmd());
            return (SqlCommandsCmd) value;
        }

        public virtual bool isChooseFromHistoryListCmd()
        {
            return variant == 9;
        }

        public virtual DatabaseServerOption asChooseFromHistoryListCmd()
        {
            // The payload is the DatabaseServerOption given to createChooseFromHistoryListCmd.
            SchemaException.ensure(isChooseFromHistoryListCmd());
            return (DatabaseServerOption) value;
        }

        /// <summary>
        /// Variants 10 and 11 have only a test and no as method, because they carry no payload.
        /// </summary>
        public virtual bool isNextCmd()
        {
            return variant == 10;
        }

        public virtual bool isPrevCmd()
        {
            return variant == 11;
        }

        public virtual bool isSetChangesEnabledCmd()
        {
            return variant == 12;
        }

        /// <summary>
        /// Unboxes the java.lang.Boolean stored by createSetChangesEnabledCmd. The cast assumes
        /// exactly that type.
        /// </summary>
        public virtual bool asSetChangesEnabledCmd()
        {
            SchemaException.ensure(isSetChangesEnabledCmd());
            return ((java.lang.Boolean) value).booleanValue();
        }

        public virtual bool isSetConfigCmd()
        {
            return variant == 13;
        }

        public virtual FullConfig asSetConfigCmd()
        {
            // The payload is the FullConfig given to createSetConfigCmd, variant 13.
            SchemaException.ensure(isSetConfigCmd());
            return (FullConfig) value;
        }

        public virtual bool isCloseCmd()
        {
            return variant == 14;
        }

        public virtual DialogResult asCloseCmd()
        {
            // The payload is the DialogResult given to createCloseCmd, variant 14.
            SchemaException.ensure(isCloseCmd());
            return (DialogResult) value;
        }

        /// <summary>
        /// Like next and prev, this case has a test only, and its value is null.
        /// </summary>
        public virtual bool isFlipRetrieveMetaDataCmd()
        {
            return variant == 15;
        }

        /// <summary>
        /// Checks that the variant is one of the 16 known cases and throws Err.errM otherwise. This
        /// guards against a variant number that no is* method recognises.
        /// </summary>
        public virtual void match()
        {
            // Since at most one test can be true, the order of these checks does not change the
            // outcome. A new variant needs its own test added before the throw, or match will
            // reject it.
            if (isInitCmd())
                return;
            if (isFirstStepCmd())
                return;
            if (isMssqlStepCmd())
                return;
            if (isOracleStepCmd())
                return;
            if (isDb2StepCmd())
                return;
            if (isXmlStepCmd())
                return;
            if (isLotusStepCmd())
                return;
            if (isMultiDSStepCmd())
                return;
            if (isSqlCommandsStepCmd())
                return;
            if (isChooseFromHistoryListCmd())
                return;
            if (isNextCmd())
                return;
            if (isPrevCmd())
                return;
            if (isSetChangesEnabledCmd())
                return;
            if (isSetConfigCmd())
                return;
            if (isCloseCmd())
                return;
            if (isFlipRetrieveMetaDataCmd()) return;
            // Err.errM is handed the command itself.
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but also runs each payload accessor. This confirms the payload cast succeeds
        /// for every case that carries data.
        /// </summary>
        public virtual void matchUnpack()
        {
            // The init case carries no payload, so it has nothing to unpack.
            if (isInitCmd())
            {
            }
            else
            {
                // Each accessor's result is discarded. Only its variant check and its cast are
                // exercised.
                if (isFirstStepCmd())
                {
                    asFirstStepCmd();
                    return;
                }
                if (isMssqlStepCmd())
                {
                    asMssqlStepCmd();
                    return;
                }
                if (isOracleStepCmd())
                {
                    asOracleStepCmd();
                    return;
                }
                if (isDb2StepCmd())
                {
                    asDb2StepCmd();
                    return;
                }
                if (isXmlStepCmd())
                {
                    asXmlStepCmd();
                    return;
                }
                if (isLotusStepCmd())
                {
                    asLotusStepCmd();
                    return;
                }
                if (isMultiDSStepCmd())
                {
                    asMultiDSStepCmd();
                    return;
                }
                if (isSqlCommandsStepCmd())
                {
                    asSqlCommandsStepCmd();
                    return;
                }
                if (isChooseFromHistoryListCmd())
                {
                    asChooseFromHistoryListCmd();
                    return;
                }
                // Next and prev return without an accessor call, since they have no payload.
                if (isNextCmd())
                    return;
                if (isPrevCmd())
                    return;
                // This is the one case where the check also unboxes the stored java.lang.Boolean
                // through its cast.
                if (isSetChangesEnabledCmd())
                {
                    asSetChangesEnabledCmd();
                    return;
                }
                if (isSetConfigCmd())
                {
                    asSetConfigCmd();
                    return;
                }
                if (isCloseCmd())
                {
                    asCloseCmd();
                    return;
                }
                // The flip case has no payload, so it returns at once, and the throw below is
                // reached only for a variant outside 0 to 15.
                if (isFlipRetrieveMetaDataCmd()) return;
                throw Err.errM(this);
            }
        }
        #region Java Methods
        
        /// <summary>
        /// Payload-free cases print a bare name. Payload cases print "name(payload)" using the
        /// payload's own string form, for example "setChangesEnabledCmd(true)".
        /// </summary>
        public override String ToString()
        {
            // The cases are tested in variant order, and each string starts with the same case
            // name that the per-case handler interfaces use as a method name.
            if (isInitCmd())
            {
                return "initCmd";
            }
            if (isFirstStepCmd())
            {
                // The cast selects StringBuffer.append(Object), so the payload's own string
                // conversion is written between the parentheses.
                return new StringBuffer().append("firstStepCmd(").append((Object) asFirstStepCmd()).append(")").ToString();
            }
            if (isMssqlStepCmd())
            {
                // This prints mssqlStepCmd, not the payload type's name. It keeps MSSQL and DB2
                // commands apart in output, even though they share a payload type.
                return new StringBuffer().append("mssqlStepCmd(").append((Object) asMssqlStepCmd()).append(")").ToString();
            }
            if (isOracleStepCmd())
            {
                return new StringBuffer().append("oracleStepCmd(").append((Object) asOracleStepCmd()).append(")").ToString();
            }
            if (isDb2StepCmd())
            {
                // Same as the MSSQL branch, with the db2StepCmd label.
                return new StringBuffer().append("db2StepCmd(").append((Object) asDb2StepCmd()).append(")").ToString();
            }
            if (isXmlStepCmd())
            {
                return new StringBuffer().append("xmlStepCmd(").append((Object) asXmlStepCmd()).append(")").ToString();
            }
            if (isLotusStepCmd())
            {
                return new StringBuffer().append("lotusStepCmd(").append((Object) asLotusStepCmd()).append(")").ToString();
            }
            if (isMultiDSStepCmd())
            {
                // The statement only spans two lines; the output still has the form
                // multiDSStepCmd(payload).
                return new StringBuffer().append("multiDSStepCmd(").append((Object) asMultiDSStepCmd()).append(")")
                    .ToString();
            }
            if (isSqlCommandsStepCmd())
            {
                return new StringBuffer().append("sqlCommandsStepCmd(").append((Object) asSqlCommandsStepCmd())
                    .append(")").ToString();
            }
            if (isChooseFromHistoryListCmd())
            {
                // The output has the form chooseFromHistoryListCmd(payload), where the payload is
                // the DatabaseServerOption's string form.
                return new StringBuffer().append("chooseFromHistoryListCmd(").append((Object) asChooseFromHistoryListCmd())
                    .append(")").ToString();
            }
            if (isNextCmd())
            {
                // Payload-free cases return a literal without building a buffer.
                return "nextCmd";
            }
            if (isPrevCmd())
            {
                return "prevCmd";
            }
            if (isSetChangesEnabledCmd())
            {
                // No cast is used here, so the unboxed bool goes to append(bool) and prints true
                // or false, for example setChangesEnabledCmd(false).
                return new StringBuffer().append("setChangesEnabledCmd(").append(asSetChangesEnabledCmd()).append(")")
                    .ToString();
            }
            if (isSetConfigCmd())
            {
                return new StringBuffer().append("setConfigCmd(").append((Object) asSetConfigCmd()).append(")").ToString();
            }
            if (isCloseCmd())
            {
                // The output has the form closeCmd(payload), using the DialogResult's own string
                // form.
                return new StringBuffer().append("closeCmd(").append((Object) asCloseCmd()).append(")").ToString();
            }
            if (isFlipRetrieveMetaDataCmd())
            {
                // The flip case prints a bare name, like init, next and prev.
                return "flipRetrieveMetaDataCmd";
            }
            // Reached only when the variant matches no known case.
            throw SchemaException.err();
        }

        /// <summary>
        /// Two commands are equal when they share a variant and their payloads are both null or are
        /// Equals to each other. A null argument gives false.
        /// </summary>
        public virtual bool eq(DataSourceCmd obj)
        {
            // Returning early keeps obj.variant and obj.value from being read through a null
            // reference.
            if (obj == null)
            {
                return false;
            }
            // The reference check comes first as a shortcut. The null checks keep value.Equals
            // from being called on a null receiver and keep a null payload from ever equalling a
            // non-null one.
            return this == (Object) obj || variant == obj.variant && ((value == null)
                ? (obj.value == null)
                : (obj.value != null && value.Equals(obj.value)));
        }

        /// <summary>
        /// The is test is false for null, so Equals(null) returns false without reaching eq.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Accepts only DataSourceCmd instances, so comparison with any other type is false.
            return obj is DataSourceCmd && eq((DataSourceCmd) obj);
        }

        /// <summary>
        /// Computed lazily and cached in hash. The hash is consistent with eq because it mixes in
        /// only variant and value.
        /// </summary>
        public override int GetHashCode()
        {
            // There is no lock. Concurrent first calls may each compute the value, but they reach
            // the same number because variant and value never change.
            if (hash == 0)
            {
                // Seeds the hash from the variant alone. For example, variant 1 gives 1*(1-78...
                // more precisely 1*(1-79)+1601 = -78+1601 = 1523, and variant 2 gives 2*(-77)+1601
                // = 1447.
                int i = variant * (variant - 79) + 1601;
                // A null payload occurs only on variants 0, 10, 11 and 15, so this branch covers
                // the twelve payload cases.
                if (value != null)
                {
                    // The local copy lets the type test and the cast work on one fixed reference.
                    Object v = value;
                    // Strings use the Java string hash so the result matches the Java-side hash.
                    // Other payloads use the Java object hash.
                    i ^= (v is String) ? StringImpl.hashCode((String) v) : ObjectImpl.hashCode(v);
                }
                else
                {
                    // Payload-free cases mix in the type constant so they differ from the bare
                    // variant seed.
                    i ^= 1590183541;
                }
                // A computed value of zero is replaced with the type constant. Zero is reserved to
                // mean "not cached", and storing it would force recomputation on every call.
                hash = (i != 0) ? i : 1590183541;
            }
            // Equal commands give equal hashes. eq requires the same variant, which gives the same
            // seed, and payloads that are Equals, which must then hash alike under their own
            // hashing.
            return hash;
        }


        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public new virtual Object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the shallow copy, so an exception from it, declared by
            // the attribute as CloneNotSupportedException, stops the copy. A copy shares the
            // payload reference and keeps the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Single-method consumer of commands: one invoke call per command.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMST
        {
            /// <summary>
            /// The consumer receives the whole command and must tell the case apart itself through
            /// the is and as methods.
            /// </summary>
            void invoke(DataSourceCmd cmd);
        }

        /// <summary>
        /// State transition as one function. It takes the current dialog state and a command,
        /// returns the next state, and passes outgoing commands to the deliverer.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface NianioFunc
        {
            /// <summary>
            /// The handler gets the state as it stands before the command and returns the state
            /// that replaces it. Outgoing commands go to the deliverer, not into the return value.
            /// </summary>
            DataSourceDialogState invoke(DataSourceDialogState state, DataSourceCmd cmd,
                DataSourceExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// The same transition as NianioFunc, split into one method per case. Each payload arrives
        /// already unpacked, with the bool given unboxed.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface NianioMMFunc
        {
            /// <summary>
            /// The payload-free cases take no value parameter, and all sixteen methods return the
            /// next state.
            /// </summary>
            DataSourceDialogState initCmd(DataSourceDialogState state, DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState firstStepCmd(DataSourceDialogState state, DataSourceFirstStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState mssqlStepCmd(DataSourceDialogState state, DataSourceDBStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState oracleStepCmd(DataSourceDialogState state, OracleDBStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState db2StepCmd(DataSourceDialogState state, DataSourceDBStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState xmlStepCmd(DataSourceDialogState state, DataSourceXmlStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState lotusStepCmd(DataSourceDialogState state, DataSourceLotusStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState multiDSStepCmd(DataSourceDialogState state, DataSourceMultiDSStepCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState sqlCommandsStepCmd(DataSourceDialogState state, SqlCommandsCmd value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState chooseFromHistoryListCmd(DataSourceDialogState state, DatabaseServerOption value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState nextCmd(DataSourceDialogState state, DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState prevCmd(DataSourceDialogState state, DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState setChangesEnabledCmd(DataSourceDialogState state, bool value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState setConfigCmd(DataSourceDialogState state, FullConfig value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState closeCmd(DataSourceDialogState state, DialogResult value,
                DataSourceExtCmds.AccIntfFunc deliverer);

            DataSourceDialogState flipRetrieveMetaDataCmd(DataSourceDialogState state,
                DataSourceExtCmds.AccIntfFunc deliverer);
        }

        /// <summary>
        /// Converts between the single-function and per-case handler forms. Each direction wraps
        /// the handler it is given, so behaviour is the same whichever form the caller supplies.
        /// </summary>
        [JavaFlags(41)]
        public class NianioConvFunc
        {
            #region Java Methods

            /// <summary>
            /// The returned wrapper holds mm and calls its invoke once per case method. Wrapping
            /// back with asNianioFunc gives a new double wrapper, not the original handler.
            /// </summary>
            public static NianioMMFunc asNianioMMFunc(NianioFunc mm)
            {
                return new MyNianioMMFunc(mm);
            }

            public static NianioFunc asNianioFunc(NianioMMFunc mm)
            {
                // Every invoke on the result tests the command's variant and calls exactly one
                // method of mm.
                return new MyNianioFunc(mm);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual Object MemberwiseClone()
            {
                // Same ordering as the command's MemberwiseClone: ObjectImpl.clone is called
                // before the shallow copy.
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString()
            {
                // ObjectImpl.jloToString gives the plain object description, since this class has
                // no fields of its own to show.
                return ObjectImpl.jloToString(this);
            }

            #endregion

            /// <summary>
            /// Adapts a single-function handler to the per-case interface. Each method rebuilds the
            /// command through its factory and forwards it to invoke.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceCmd+NianioMMFunc;")]
            private class MyNianioMMFunc : NianioMMFunc
            {
                /// <summary>
                /// This is the single-function handler that receives every rebuilt command.
                /// </summary>
                private readonly NianioFunc mm;

                public MyNianioMMFunc(NianioFunc mm)
                {
                    // The handler is stored without a check. A null handler surfaces only when the
                    // first case method forwards to it.
                    this.mm = mm;
                }

                public virtual DataSourceDialogState initCmd(DataSourceDialogState state,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // Payload-free methods pass the shared constant, so the handler sees the same
                    // instance each time.
                    return mm.invoke(state, DataSourceCmd.createInitCmd(), deliverer);
                }

                public virtual DataSourceDialogState firstStepCmd(DataSourceDialogState state,
                    DataSourceFirstStepCmd value, DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // Payload methods here go through the factory, so a null payload fails in the
                    // constructor's check before the handler runs.
                    return mm.invoke(state, DataSourceCmd.createFirstStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState mssqlStepCmd(DataSourceDialogState state, DataSourceDBStepCmd value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // This forwards as variant 2. If it forwarded through createDb2StepCmd, the
                    // handler would see a DB2 command, because the payload type is the same.
                    return mm.invoke(state, DataSourceCmd.createMssqlStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState oracleStepCmd(DataSourceDialogState state, OracleDBStepCmd value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createOracleStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState db2StepCmd(DataSourceDialogState state, DataSourceDBStepCmd value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // This forwards as variant 4, the DB2 case.
                    return mm.invoke(state, DataSourceCmd.createDb2StepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState xmlStepCmd(DataSourceDialogState state, DataSourceXmlStepCmd value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createXmlStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState lotusStepCmd(DataSourceDialogState state,
                    DataSourceLotusStepCmd value, DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createLotusStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState multiDSStepCmd(DataSourceDialogState state,
                    DataSourceMultiDSStepCmd value, DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createMultiDSStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState sqlCommandsStepCmd(DataSourceDialogState state,
                    SqlCommandsCmd value, DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createSqlCommandsStepCmd(value), deliverer);
                }

                public virtual DataSourceDialogState chooseFromHistoryListCmd(DataSourceDialogState state,
                    DatabaseServerOption value, DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // The history option is wrapped as variant 9 before forwarding.
                    return mm.invoke(state, DataSourceCmd.createChooseFromHistoryListCmd(value), deliverer);
                }

                public virtual DataSourceDialogState nextCmd(DataSourceDialogState state,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // Forwards the shared variant-10 command.
                    return mm.invoke(state, DataSourceCmd.createNextCmd(), deliverer);
                }

                public virtual DataSourceDialogState prevCmd(DataSourceDialogState state,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createPrevCmd(), deliverer);
                }

                public virtual DataSourceDialogState setChangesEnabledCmd(DataSourceDialogState state, bool value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // The bool is boxed again into a new Boolean and a new command on every call.
                    return mm.invoke(state, DataSourceCmd.createSetChangesEnabledCmd(value), deliverer);
                }

                public virtual DataSourceDialogState setConfigCmd(DataSourceDialogState state, FullConfig value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createSetConfigCmd(value), deliverer);
                }

                public virtual DataSourceDialogState closeCmd(DataSourceDialogState state, DialogResult value,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    return mm.invoke(state, DataSourceCmd.createCloseCmd(value), deliverer);
                }

                public virtual DataSourceDialogState flipRetrieveMetaDataCmd(DataSourceDialogState state,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    // Forwards the shared variant-15 command.
                    return mm.invoke(state, DataSourceCmd.createFlipRetrieveMetaDataCmd(), deliverer);
                }

                #region Java Methods

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public new virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                #endregion
            }

            /// <summary>
            /// Adapts a per-case handler to the single-function interface. It dispatches on the
            /// variant and unpacks the payload.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceCmd+NianioFunc;")]
            private class MyNianioFunc : NianioFunc
            {
                /// <summary>
                /// This is the per-case handler that receives each unpacked payload.
                /// </summary>
                private readonly NianioMMFunc mm;

                public MyNianioFunc(NianioMMFunc mm)
                {
                    this.mm = mm;
                }

                /// <summary>
                /// Dispatch order follows the variant numbering. Each case is tested once, and an
                /// unknown variant reaches the throw at the end.
                /// </summary>
                public virtual DataSourceDialogState invoke(DataSourceDialogState state, DataSourceCmd cmd,
                    DataSourceExtCmds.AccIntfFunc deliverer)
                {
                    if (cmd.isInitCmd())
                    {
                        return mm.initCmd(state, deliverer);
                    }
                    if (cmd.isFirstStepCmd())
                    {
                        // asFirstStepCmd repeats the variant test that just passed. Its check
                        // cannot fail here, because the command's variant does not change between
                        // the two calls.
                        return mm.firstStepCmd(state, cmd.asFirstStepCmd(), deliverer);
                    }
                    if (cmd.isMssqlStepCmd())
                    {
                        // MSSQL and DB2 go to different methods even with the same payload type,
                        // because the split happens on the variant.
                        return mm.mssqlStepCmd(state, cmd.asMssqlStepCmd(), deliverer);
                    }
                    if (cmd.isOracleStepCmd())
                    {
                        return mm.oracleStepCmd(state, cmd.asOracleStepCmd(), deliverer);
                    }
                    if (cmd.isDb2StepCmd())
                    {
                        return mm.db2StepCmd(state, cmd.asDb2StepCmd(), deliverer);
                    }
                    if (cmd.isXmlStepCmd())
                    {
                        return mm.xmlStepCmd(state, cmd.asXmlStepCmd(), deliverer);
                    }
                    if (cmd.isLotusStepCmd())
                    {
                        return mm.lotusStepCmd(state, cmd.asLotusStepCmd(), deliverer);
                    }
                    if (cmd.isMultiDSStepCmd())
                    {
                        return mm.multiDSStepCmd(state, cmd.asMultiDSStepCmd(), deliverer);
                    }
                    if (cmd.isSqlCommandsStepCmd())
                    {
                        return mm.sqlCommandsStepCmd(state, cmd.asSqlCommandsStepCmd(), deliverer);
                    }
                    if (cmd.isChooseFromHistoryListCmd())
                    {
                        // The DatabaseServerOption payload is handed on as is.
                        return mm.chooseFromHistoryListCmd(state, cmd.asChooseFromHistoryListCmd(), deliverer);
                    }
                    if (cmd.isNextCmd())
                    {
                        return mm.nextCmd(state, deliverer);
                    }
                    if (cmd.isPrevCmd())
                    {
                        return mm.prevCmd(state, deliverer);
                    }
                    if (cmd.isSetChangesEnabledCmd())
                    {
                        // The stored Boolean is unboxed, so the handler receives a plain bool.
                        return mm.setChangesEnabledCmd(state, cmd.asSetChangesEnabledCmd(), deliverer);
                    }
                    if (cmd.isSetConfigCmd())
                    {
                        return mm.setConfigCmd(state, cmd.asSetConfigCmd(), deliverer);
                    }
                    if (cmd.isCloseCmd())
                    {
                        return mm.closeCmd(state, cmd.asCloseCmd(), deliverer);
                    }
                    if (cmd.isFlipRetrieveMetaDataCmd())
                    {
                        // The handler's returned state is passed back unchanged in every branch;
                        // this wrapper adds no state of its own.
                        return mm.flipRetrieveMetaDataCmd(state, deliverer);
                    }
                    // Reached only for a variant outside the 16 known cases.
                    throw Err.errM(cmd);
                }

                #region Java Methods

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public new virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                #endregion
            }
        }

        /// <summary>
        /// Per-case form of MMST. It has one void method per command and no state or deliverer.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface MMIntfST
        {
            /// <summary>
            /// MMIntfST has the same sixteen cases as NianioMMFunc, without state, deliverer or
            /// return value.
            /// </summary>
            void initCmd();

            void firstStepCmd(DataSourceFirstStepCmd value);

            void mssqlStepCmd(DataSourceDBStepCmd value);

            void oracleStepCmd(OracleDBStepCmd value);

            void db2StepCmd(DataSourceDBStepCmd value);

            void xmlStepCmd(DataSourceXmlStepCmd value);

            void lotusStepCmd(DataSourceLotusStepCmd value);

            void multiDSStepCmd(DataSourceMultiDSStepCmd value);

            void sqlCommandsStepCmd(SqlCommandsCmd value);

            void chooseFromHistoryListCmd(DatabaseServerOption value);

            void nextCmd();

            void prevCmd();

            /// <summary>
            /// The bool arrives unboxed, matching setChangesEnabledCmd in NianioMMFunc.
            /// </summary>
            void setChangesEnabledCmd(bool value);

            void setConfigCmd(FullConfig value);

            void closeCmd(DialogResult value);

            void flipRetrieveMetaDataCmd();
        }

        /// <summary>
        /// Converts between the single-invoke and per-case consumer forms, in the same way
        /// NianioConvFunc does for state transitions.
        /// </summary>
        [JavaFlags(41)]
        public class MMConvST
        {
            #region Java Methods

            /// <summary>
            /// Each call on the result builds the matching command through its factory and passes
            /// it to mm.invoke.
            /// </summary>
            public static MMIntfST asIntf(MMST mm)
            {
                return new MyMMIntf(mm);
            }

            public static MMST asSimple(MMIntfST mm)
            {
                // Each invoke on the result tests the command and calls exactly one per-case
                // method of mm.
                return new MyMM(mm);
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            #endregion

            /// <summary>
            /// Adapts a per-case consumer to single invoke by testing cases in variant order.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceCmd+MMST;")]
            private class MyMM : MMST
            {
                /// <summary>
                /// This per-case consumer receives the unpacked payloads.
                /// </summary>
                private readonly MMIntfST mm;

                public MyMM(MMIntfST mm)
                {
                    this.mm = mm;
                }

                public virtual void invoke(DataSourceCmd cmd)
                {
                    // The nested else chain behaves like the flat early-return chain in
                    // MyNianioFunc. Exactly one branch runs for variants 0 to 15.
                    if (cmd.isInitCmd())
                    {
                        mm.initCmd();
                    }
                    else
                    {
                        if (cmd.isFirstStepCmd())
                        {
                            mm.firstStepCmd(cmd.asFirstStepCmd());
                        }
                        else
                        {
                            if (cmd.isMssqlStepCmd())
                            {
                                // The split on the variant keeps MSSQL commands apart from DB2
                                // commands here too.
                                mm.mssqlStepCmd(cmd.asMssqlStepCmd());
                            }
                            else
                            {
                                if (cmd.isOracleStepCmd())
                                {
                                    mm.oracleStepCmd(cmd.asOracleStepCmd());
                                }
                                else
                                {
                                    if (cmd.isDb2StepCmd())
                                    {
                                        mm.db2StepCmd(cmd.asDb2StepCmd());
                                    }
                                    else
                                    {
                                        if (cmd.isXmlStepCmd())
                                        {
                                            mm.xmlStepCmd(cmd.asXmlStepCmd());
                                        }
                                        else
                                        {
                                            if (cmd.isLotusStepCmd())
                                            {
                                                mm.lotusStepCmd(cmd.asLotusStepCmd());
                                            }
                                            else
                                            {
                                                if (cmd.isMultiDSStepCmd())
                                                {
                                                    mm.multiDSStepCmd(cmd.asMultiDSStepCmd());
                                                }
                                                else
                                                {
                                                    if (cmd.isSqlCommandsStepCmd())
                                                    {
                                                        mm.sqlCommandsStepCmd(cmd.asSqlCommandsStepCmd());
                                                    }
                                                    else
                                                    {
                                                        if (cmd.isChooseFromHistoryListCmd())
                                                        {
                                                            mm.chooseFromHistoryListCmd(
                                                                cmd.asChooseFromHistoryListCmd());
                                                        }
                                                        else
                                                        {
                                                            if (cmd.isNextCmd())
                                                            {
                                                                mm.nextCmd();
                                                            }
                                                            else
                                                            {
                                                                if (cmd.isPrevCmd())
                                                                {
                                                                    mm.prevCmd();
                                                                }
                                                                else
                                                                {
                                                                    if (cmd.isSetChangesEnabledCmd())
                                                                    {
                                                                        // The bool is unboxed from the stored Boolean before
                                                                        // the call.
                                                                        mm.setChangesEnabledCmd(
                                                                            cmd.asSetChangesEnabledCmd());
                                                                    }
                                                                    else
                                                                    {
                                                                        if (cmd.isSetConfigCmd())
                                                                        {
                                                                            mm.setConfigCmd(cmd.asSetConfigCmd());
                                                                        }
                                                                        else
                                                                        {
                                                                            if (cmd.isCloseCmd())
                                                                            {
                                                                                mm.closeCmd(cmd.asCloseCmd());
                                                                            }
                                                                            else
                                                                            {
                                                                                if (cmd.isFlipRetrieveMetaDataCmd())
                                                                                {
                                                                                    // The flip case calls its method with no argument.
                                                                                    mm.flipRetrieveMetaDataCmd();
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Reached only when no case matches. Unlike the
                                                                                    // other dispatchers, it throws without the command.
                                                                                    throw Err.err();
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                #region Java Methods

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public new virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                #endregion
            }

            /// <summary>
            /// Adapts a single-invoke consumer to the per-case interface by building each command
            /// through its factory.
            /// </summary>
            [JavaFlags(42)]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceCmd+MMIntfST;")]
            private class MyMMIntf : MMIntfST
            {
                /// <summary>
                /// This is the single-invoke consumer that receives every rebuilt command.
                /// </summary>
                private readonly MMST mm;

                public MyMMIntf(MMST mm)
                {
                    this.mm = mm;
                }

                public virtual void initCmd()
                {
                    // Passes the shared init command. The payload-free methods below reuse their
                    // shared instances the same way.
                    mm.invoke(DataSourceCmd.createInitCmd());
                }

                public virtual void firstStepCmd(DataSourceFirstStepCmd value)
                {
                    // The factory rejects a null payload before mm is called.
                    mm.invoke(DataSourceCmd.createFirstStepCmd(value));
                }

                public virtual void mssqlStepCmd(DataSourceDBStepCmd value)
                {
                    mm.invoke(DataSourceCmd.createMssqlStepCmd(value));
                }

                public virtual void oracleStepCmd(OracleDBStepCmd value)
                {
                    mm.invoke(DataSourceCmd.createOracleStepCmd(value));
                }

                public virtual void db2StepCmd(DataSourceDBStepCmd value)
                {
                    mm.invoke(DataSourceCmd.createDb2StepCmd(value));
                }

                public virtual void xmlStepCmd(DataSourceXmlStepCmd value)
                {
                    mm.invoke(DataSourceCmd.createXmlStepCmd(value));
                }

                public virtual void lotusStepCmd(DataSourceLotusStepCmd value)
                {
                    mm.invoke(DataSourceCmd.createLotusStepCmd(value));
                }

                public virtual void multiDSStepCmd(DataSourceMultiDSStepCmd value)
                {
                    mm.invoke(DataSourceCmd.createMultiDSStepCmd(value));
                }

                public virtual void sqlCommandsStepCmd(SqlCommandsCmd value)
                {
                    mm.invoke(DataSourceCmd.createSqlCommandsStepCmd(value));
                }

                public virtual void chooseFromHistoryListCmd(DatabaseServerOption value)
                {
                    mm.invoke(DataSourceCmd.createChooseFromHistoryListCmd(value));
                }

                public virtual void nextCmd()
                {
                    mm.invoke(DataSourceCmd.createNextCmd());
                }

                public virtual void prevCmd()
                {
                    mm.invoke(DataSourceCmd.createPrevCmd());
                }

                public virtual void setChangesEnabledCmd(bool value)
                {
                    // The bool is boxed into a new command on each call.
                    mm.invoke(DataSourceCmd.createSetChangesEnabledCmd(value));
                }

                public virtual void setConfigCmd(FullConfig value)
                {
                    mm.invoke(DataSourceCmd.createSetConfigCmd(value));
                }

                public virtual void closeCmd(DialogResult value)
                {
                    mm.invoke(DataSourceCmd.createCloseCmd(value));
                }

                public virtual void flipRetrieveMetaDataCmd()
                {
                    mm.invoke(DataSourceCmd.createFlipRetrieveMetaDataCmd());
                }

                #region Java Methods

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public new virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                #endregion
            }
        }

        /// <summary>
        /// Runs a handler against a mutable current state. Each command received through either
        /// interface replaces state with the handler's result. Outgoing commands collect in one
        /// accumulator that all calls share.
        /// </summary>
        [JavaFlags(41)]
        public class InvokerST
        {
            /// <summary>
            /// State is the only mutable field here. Both inner adapter classes overwrite it
            /// through their invoker reference after every command.
            /// </summary>
            private DataSourceDialogState state;

            /// <summary>
            /// This is the single-invoke entry point, built once in the constructor and returned by
            /// getIntf.
            /// </summary>
            private readonly MMST mm;

            /// <summary>
            /// This is the per-case entry point, built once in the constructor and returned by
            /// getMMIntf.
            /// </summary>
            private readonly MMIntfST mmIntf;

            /// <summary>
            /// This accumulator is passed as the deliverer to every handler call, so AccST is also
            /// usable where a DataSourceExtCmds.AccIntfFunc is expected.
            /// </summary>
            private readonly DataSourceExtCmds.AccST acc;

            #region Java Methods

            /// <summary>
            /// The given function drives the single-invoke interface, and its converted form drives
            /// the per-case one. Both paths therefore reach the same logic and update the same
            /// state.
            /// </summary>
            public static InvokerST create(DataSourceDialogState state, NianioFunc func)
            {
                // Trace for getMMIntf().nextCmd(): InvokerST.MyMMIntf calls the converted handler
                // with the current state and acc. The converter builds the shared next command and
                // calls func.invoke, and the returned state is stored back in this invoker.
                return new InvokerST(state, func, NianioConvFunc.asNianioMMFunc(func));
            }

            /// <summary>
            /// Mirror of the other overload: the per-case handler is used directly and converted
            /// for the single-invoke path.
            /// </summary>
            public static InvokerST create(DataSourceDialogState state, NianioMMFunc func)
            {
                // Trace for getIntf().invoke(cmd): MyIntf calls the converted function. It tests
                // cmd's variant, unpacks the payload and calls the matching method of func, and
                // the returned state is stored here.
                return new InvokerST(state, NianioConvFunc.asNianioFunc(func), func);
            }

            /// <summary>
            /// Both inner objects receive this invoker and read state and acc only when a command
            /// arrives. So the order of assignments in this constructor does not affect them.
            /// </summary>
            private InvokerST(DataSourceDialogState state, NianioFunc func, NianioMMFunc mmFunc)
            {
                // One accumulator is created per invoker and passed to every call. getExternalCmds
                // therefore reports the commands from all calls made so far.
                acc = new DataSourceExtCmds.AccST();
                this.state = state;
                // The single-invoke adapter gets this invoker as its back-reference, so it can
                // replace state after each call.
                mm = new MyIntf(this, func);
                // The per-case adapter shares the same back-reference, so both entry points act on
                // one state and one accumulator.
                mmIntf = new MyMMIntf(this, mmFunc);
            }

            /// <summary>
            /// Returns the state left by the most recent command, or the initial state if none has
            /// been sent.
            /// </summary>
            public virtual DataSourceDialogState getResult()
            {
                return state;
            }

            public virtual MMST getIntf()
            {
                // The same adapter object is returned on every call.
                return mm;
            }

            public virtual MMIntfST getMMIntf()
            {
                // The same per-case adapter object is returned on every call.
                return mmIntf;
            }

            /// <summary>
            /// Reads the accumulated outgoing commands from the shared accumulator.
            /// </summary>
            public virtual DataSourceExtCmds getExternalCmds()
            {
                // Call this after the commands of interest have been sent, since handlers add to
                // acc while they run.
                return acc.getResult();
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            #endregion

            [JavaFlags(34)]
            [InnerAttribute]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceCmd+MMST;")]
            private class MyIntf : MMST
            {
                /// <summary>
                /// This is the single-function handler, either the one given to create or the
                /// converter wrapping a per-case handler.
                /// </summary>
                private readonly NianioFunc func;

                /// <summary>
                /// This back-reference to the owning invoker is set once in the constructor and
                /// used for every state read and write.
                /// </summary>
                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private InvokerST invoker;

                public MyIntf(InvokerST @this, NianioFunc func)
                {
                    invoker = @this;
                    // Produces the Java null-receiver failure when no enclosing invoker is given.
                    // The field has already been assigned, but construction does not complete.
                    if (@this == null)
                    {
                        ObjectImpl.getClass(@this);
                    }
                    this.func = func;
                }

                /// <summary>
                /// The state is read and written back in one step. Commands must therefore be sent
                /// one at a time for each state to build on the last.
                /// </summary>
                public virtual void invoke(DataSourceCmd cmd)
                {
                    invoker.state = func.invoke(invoker.state, cmd, invoker.acc);
                }

                #region Java Methods

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public new virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                #endregion
            }

            [JavaFlags(34)]
            [InnerAttribute]
            [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceCmd+MMIntfST;")]
            private class MyMMIntf : MMIntfST
            {
                /// <summary>
                /// This is the per-case handler, either the one given to create or the converter
                /// wrapping a single-function handler.
                /// </summary>
                private readonly NianioMMFunc func;

                [EditorBrowsable(EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private InvokerST invoker;

                /// <summary>
                /// This follows the same pattern as MyIntf, with an explicit reference to the
                /// owning invoker.
                /// </summary>
                public MyMMIntf(InvokerST @this, NianioMMFunc func)
                {
                    invoker = @this;
                    // Same null-enclosing-instance check as in MyIntf.
                    if (@this == null)
                    {
                        ObjectImpl.getClass(@this);
                    }
                    this.func = func;
                }

                public virtual void initCmd()
                {
                    // Every per-case method replaces the invoker's state with the handler's result
                    // and shares the invoker's accumulator.
                    invoker.state = func.initCmd(invoker.state, invoker.acc);
                }

                public virtual void firstStepCmd(DataSourceFirstStepCmd value)
                {
                    // Passes the payload straight through. On this path a command object is built
                    // only if func is the converter from a single-function handler.
                    invoker.state = func.firstStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void mssqlStepCmd(DataSourceDBStepCmd value)
                {
                    // Each remaining method follows the same read, call and store pattern, and
                    // differs only in which handler method is called and whether a value is
                    // passed.
                    invoker.state = func.mssqlStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void oracleStepCmd(OracleDBStepCmd value)
                {
                    invoker.state = func.oracleStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void db2StepCmd(DataSourceDBStepCmd value)
                {
                    invoker.state = func.db2StepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void xmlStepCmd(DataSourceXmlStepCmd value)
                {
                    invoker.state = func.xmlStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void lotusStepCmd(DataSourceLotusStepCmd value)
                {
                    invoker.state = func.lotusStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void multiDSStepCmd(DataSourceMultiDSStepCmd value)
                {
                    invoker.state = func.multiDSStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void sqlCommandsStepCmd(SqlCommandsCmd value)
                {
                    invoker.state = func.sqlCommandsStepCmd(invoker.state, value, invoker.acc);
                }

                public virtual void chooseFromHistoryListCmd(DatabaseServerOption value)
                {
                    invoker.state = func.chooseFromHistoryListCmd(invoker.state, value, invoker.acc);
                }

                public virtual void nextCmd()
                {
                    // Payload-free cases pass only the current state and the accumulator.
                    invoker.state = func.nextCmd(invoker.state, invoker.acc);
                }

                public virtual void prevCmd()
                {
                    invoker.state = func.prevCmd(invoker.state, invoker.acc);
                }

                public virtual void setChangesEnabledCmd(bool value)
                {
                    // The bool is passed without boxing. It is boxed only if func is the converter
                    // that rebuilds a command.
                    invoker.state = func.setChangesEnabledCmd(invoker.state, value, invoker.acc);
                }

                public virtual void setConfigCmd(FullConfig value)
                {
                    invoker.state = func.setConfigCmd(invoker.state, value, invoker.acc);
                }

                public virtual void closeCmd(DialogResult value)
                {
                    // The DialogResult is handed to the handler unchanged, and the returned state
                    // replaces the current one.
                    invoker.state = func.closeCmd(invoker.state, value, invoker.acc);
                }

                public virtual void flipRetrieveMetaDataCmd()
                {
                    // This is the last case in variant order, matching the last test in each of
                    // the dispatchers.
                    invoker.state = func.flipRetrieveMetaDataCmd(invoker.state, invoker.acc);
                }

                #region Java Methods

                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public new virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }

                #endregion
            }
        }
    }
}
