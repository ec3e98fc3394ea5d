/*
 * Represents one command for the data source dialog as an immutable tagged union: an int tag from
 * 0 to 21 picks the kind of command, and an object payload carries its argument. The static create
 * methods are the only way to build an instance. Each one fixes the tag and wraps bool arguments
 * in java.lang.Boolean, and the payload-free close-dialog command is one shared instance.
 * Consumers test the tag with an is method, then read the payload with the matching as method,
 * which checks the tag before casting. Equality and the lazily cached hash code both combine the
 * tag with the payload, and ToString prints the tag's name with its payload.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    using ocean.common;
    using schema.runtime.err;

    /// <summary>
    /// DataSourceExtCmd
    /// </summary>
    public class DataSourceExtCmd : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into the hash when the payload is null, and used as the hash whenever the computed
        /// value comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -263443394;
        /// <summary>
        /// Lazily cached hash code, where zero means not yet computed; for that reason GetHashCode
        /// never keeps zero as a real result.
        /// </summary>
        private int hash;
        /// <summary>
        /// Tag selecting the command kind, numbered 0 to 21 in the order of the create methods. It
        /// decides which is method answers true and also feeds the hash, so renumbering a variant
        /// changes its hash codes as well as its dispatch.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload typed by the tag: a boxed java.lang.Boolean for the enabled and flip commands,
        /// the argument object for the other payload-carrying tags, and null only for tag 19.
        /// </summary>
        private readonly object value;

        // prevent public creation
        private DataSourceExtCmd(int variant)
        {
            // Only the close-dialog command is built through this constructor, so it is the one
            // command whose payload is null.
            this.variant = variant;
            this.value = null;
        }

        // prevent public creation
        private DataSourceExtCmd(int variant, object value)
        {
            // Every payload-carrying tag needs a non-null value; the check is handed to
            // SchemaException.ensure before any field is set.
            SchemaException.ensure(!ReferenceEquals(value, null));
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// One close-dialog command has no payload to tell instances apart, so this single instance
        /// serves every caller of createCloseDialogExtCmd.
        /// </summary>
        private static readonly DataSourceExtCmd CONST_CLOSEDIALOGEXTCMD = new DataSourceExtCmd(19);

        #region Opcje

        /// <summary>
        /// Tags are given out as 0 to 21 in declaration order, and each is method below tests the
        /// same number its create method uses.
        /// </summary>
        public static DataSourceExtCmd createFirstStepExtCmd(DataSourceFirstStepExtCmd value)
        {
            return new DataSourceExtCmd(0, value);
        }

        /// <summary>
        /// Tags 1 and 3 take the same payload type, so only the tag tells an MSSQL step from a DB2
        /// step; eq keeps them apart because it compares tags first.
        /// </summary>
        public static DataSourceExtCmd createMssqlStepExtCmd(DataSourceDBStepExtCmd value)
        {
            return new DataSourceExtCmd(1, value);
        }

        /// <summary>
        /// Oracle steps take their own payload type, unlike the MSSQL and DB2 steps that share
        /// DataSourceDBStepExtCmd.
        /// </summary>
        public static DataSourceExtCmd createOracleStepExtCmd(OracleDBStepExtCmd value)
        {
            return new DataSourceExtCmd(2, value);
        }

        public static DataSourceExtCmd createDb2StepExtCmd(DataSourceDBStepExtCmd value)
        {
            return new DataSourceExtCmd(3, value);
        }

        public static DataSourceExtCmd createXmlStepExtCmd(DataSourceXmlStepExtCmd value)
        {
            return new DataSourceExtCmd(4, value);
        }

        public static DataSourceExtCmd createLotusStepExtCmd(DataSourceLotusStepExtCmd value)
        {
            return new DataSourceExtCmd(5, value);
        }

        public static DataSourceExtCmd createMultiDSStepExtCmd(DataSourceMultiDSStepExtCmd value)
        {
            return new DataSourceExtCmd(6, value);
        }

        public static DataSourceExtCmd createSqlCommandsExtCmd(SqlCommandsExtCmd value)
        {
            return new DataSourceExtCmd(7, value);
        }

        public static DataSourceExtCmd createSetDefaultButtonExtCmd(DataSourceDefaultButtonType value)
        {
            return new DataSourceExtCmd(8, value);
        }

        public static DataSourceExtCmd createChooseFromHistoryListExtCmd(genrap.config.DatabaseServerOption value)
        {
            return new DataSourceExtCmd(9, value);
        }

        public static DataSourceExtCmd createSetHeaderExtCmd(DataSourceHeader value)
        {
            return new DataSourceExtCmd(10, value);
        }

        public static DataSourceExtCmd createChangeStepExtCmd(DataSourceStep value)
        {
            return new DataSourceExtCmd(11, value);
        }

        public static DataSourceExtCmd createSetOkEnabledExtCmd(bool value)
        {
            // The bool is boxed in java.lang.Boolean so the payload stays an object; the matching
            // as method unboxes it with booleanValue.
            return new DataSourceExtCmd(12, new java.lang.Boolean(value));
        }

        public static DataSourceExtCmd createSetNextEnabledExtCmd(bool value)
        {
            return new DataSourceExtCmd(13, new java.lang.Boolean(value));
        }

        public static DataSourceExtCmd createSetPrevEnabledExtCmd(bool value)
        {
            return new DataSourceExtCmd(14, new java.lang.Boolean(value));
        }

        public static DataSourceExtCmd createSetInitialFocusExtCmd(DataSourceKind value)
        {
            return new DataSourceExtCmd(15, value);
        }

        public static DataSourceExtCmd createSetCurrentHistoryExtCmd(DatabaseServerOptionList value)
        {
            return new DataSourceExtCmd(16, value);
        }

        public static DataSourceExtCmd createSetHistoryEnabledExtCmd(bool value)
        {
            return new DataSourceExtCmd(17, new java.lang.Boolean(value));
        }

        public static DataSourceExtCmd createCreateServerResultExtCmd(ServerResultOption value)
        {
            return new DataSourceExtCmd(18, value);
        }

        public static DataSourceExtCmd createCloseDialogExtCmd()
        {
            // Returns the cached instance rather than a new one, so every close-dialog command is
            // the same reference and reference comparison in eq succeeds at once.
            return CONST_CLOSEDIALOGEXTCMD;
        }

        public static DataSourceExtCmd createSetChangesEnabledExtCmd(bool value)
        {
            return new DataSourceExtCmd(20, new java.lang.Boolean(value));
        }

        public static DataSourceExtCmd createFlipRetrieveMetaDataExtCmd(bool value)
        {
            return new DataSourceExtCmd(21, new java.lang.Boolean(value));
        }

        #endregion

        #region Test i na DataSourceExtCmd

        /// <summary>
        /// Each is method only compares the tag; its as method runs that test through the ensure
        /// check before the cast, so the payload is cast only under the tag that stored it.
        /// </summary>
        public virtual bool isFirstStepExtCmd()
        {
            return (variant == 0);
        }
        public virtual DataSourceFirstStepExtCmd asFirstStepExtCmd()
        {
            SchemaException.ensure(isFirstStepExtCmd());
            return (DataSourceFirstStepExtCmd)(value);
        }

        public virtual bool isMssqlStepExtCmd()
        {
            return (variant == 1);
        }
        /// <summary>
        /// Casts to the same type as asDb2StepExtCmd; only the preceding tag check keeps a DB2
        /// command from being read as an MSSQL step.
        /// </summary>
        public virtual DataSourceDBStepExtCmd asMssqlStepExtCmd()
        {
            SchemaException.ensure(isMssqlStepExtCmd());
            return (DataSourceDBStepExtCmd)(value);
        }

        public virtual bool isOracleStepExtCmd()
        {
            return (variant == 2);
        }
        public virtual OracleDBStepExtCmd asOracleStepExtCmd()
        {
            SchemaException.ensure(isOracleStepExtCmd());
            return (OracleDBStepExtCmd)(value);
        }

        public virtual bool isDb2StepExtCmd()
        {
            return (variant == 3);
        }
        public virtual DataSourceDBStepExtCmd asDb2StepExtCmd()
        {
            SchemaException.ensure(isDb2StepExtCmd());
            return (DataSourceDBStepExtCmd)(value);
        }

        public virtual bool isXmlStepExtCmd()
        {
            return (variant == 4);
        }
        public virtual DataSourceXmlStepExtCmd asXmlStepExtCmd()
        {
            SchemaException.ensure(isXmlStepExtCmd());
            return (DataSourceXmlStepExtCmd)(value);
        }

        public virtual bool isLotusStepExtCmd()
        {
            return (variant == 5);
        }
        public virtual DataSourceLotusStepExtCmd asLotusStepExtCmd()
        {
            SchemaException.ensure(isLotusStepExtCmd());
            return (DataSourceLotusStepExtCmd)(value);
        }

        public virtual bool isMultiDSStepExtCmd()
        {
            return (variant == 6);
        }
        public virtual DataSourceMultiDSStepExtCmd asMultiDSStepExtCmd()
        {
            SchemaException.ensure(isMultiDSStepExtCmd());
            return (DataSourceMultiDSStepExtCmd)(value);
        }

        public virtual bool isSqlCommandsExtCmd()
        {
            return (variant == 7);
        }
        public virtual SqlCommandsExtCmd asSqlCommandsExtCmd()
        {
            SchemaException.ensure(isSqlCommandsExtCmd());
            return (SqlCommandsExtCmd)(value);
        }

        public virtual bool isSetDefaultButtonExtCmd()
        {
            return (variant == 8);
        }
        public virtual DataSourceDefaultButtonType asSetDefaultButtonExtCmd()
        {
            SchemaException.ensure(isSetDefaultButtonExtCmd());
            return (DataSourceDefaultButtonType)(value);
        }

        public virtual bool isChooseFromHistoryListExtCmd()
        {
            return (variant == 9);
        }
        public virtual genrap.config.DatabaseServerOption asChooseFromHistoryListExtCmd()
        {
            SchemaException.ensure(isChooseFromHistoryListExtCmd());
            return (genrap.config.DatabaseServerOption)(value);
        }

        public virtual bool isSetHeaderExtCmd()
        {
            return (variant == 10);
        }
        public virtual DataSourceHeader asSetHeaderExtCmd()
        {
            SchemaException.ensure(isSetHeaderExtCmd());
            return (DataSourceHeader)(value);
        }

        public virtual bool isChangeStepExtCmd()
        {
            return (variant == 11);
        }
        public virtual DataSourceStep asChangeStepExtCmd()
        {
            SchemaException.ensure(isChangeStepExtCmd());
            return (DataSourceStep)(value);
        }

        public virtual bool isSetOkEnabledExtCmd()
        {
            return (variant == 12);
        }
        public virtual bool asSetOkEnabledExtCmd()
        {
            SchemaException.ensure(isSetOkEnabledExtCmd());
            // Unboxes the java.lang.Boolean stored by createSetOkEnabledExtCmd; the other
            // bool-carrying tags, 13, 14, 17, 20 and 21, read their payload the same way.
            return ((java.lang.Boolean)(value)).booleanValue();
        }

        public virtual bool isSetNextEnabledExtCmd()
        {
            return (variant == 13);
        }
        public virtual bool asSetNextEnabledExtCmd()
        {
            SchemaException.ensure(isSetNextEnabledExtCmd());
            return ((java.lang.Boolean)(value)).booleanValue();
        }

        public virtual bool isSetPrevEnabledExtCmd()
        {
            return (variant == 14);
        }
        public virtual bool asSetPrevEnabledExtCmd()
        {
            SchemaException.ensure(isSetPrevEnabledExtCmd());
            return ((java.lang.Boolean)(value)).booleanValue();
        }

        public virtual bool isSetInitialFocusExtCmd()
        {
            return (variant == 15);
        }
        public virtual DataSourceKind asSetInitialFocusExtCmd()
        {
            SchemaException.ensure(isSetInitialFocusExtCmd());
            return (DataSourceKind)(value);
        }

        public virtual bool isSetCurrentHistoryExtCmd()
        {
            return (variant == 16);
        }
        public virtual DatabaseServerOptionList asSetCurrentHistoryExtCmd()
        {
            SchemaException.ensure(isSetCurrentHistoryExtCmd());
            return (DatabaseServerOptionList)(value);
        }

        public virtual bool isSetHistoryEnabledExtCmd()
        {
            return (variant == 17);
        }
        public virtual bool asSetHistoryEnabledExtCmd()
        {
            SchemaException.ensure(isSetHistoryEnabledExtCmd());
            return ((java.lang.Boolean)(value)).booleanValue();
        }

        public virtual bool isCreateServerResultExtCmd()
        {
            return (variant == 18);
        }
        public virtual ServerResultOption asCreateServerResultExtCmd()
        {
            SchemaException.ensure(isCreateServerResultExtCmd());
            return (ServerResultOption)(value);
        }

        /// <summary>
        /// Tag 19 has no as method because its payload is always null.
        /// </summary>
        public virtual bool isCloseDialogExtCmd()
        {
            return (variant == 19);
        }

        public virtual bool isSetChangesEnabledExtCmd()
        {
            return (variant == 20);
        }
        public virtual bool asSetChangesEnabledExtCmd()
        {
            SchemaException.ensure(isSetChangesEnabledExtCmd());
            return ((java.lang.Boolean)(value)).booleanValue();
        }

        public virtual bool isFlipRetrieveMetaDataExtCmd()
        {
            return (variant == 21);
        }
        public virtual bool asFlipRetrieveMetaDataExtCmd()
        {
            SchemaException.ensure(isFlipRetrieveMetaDataExtCmd());
            return ((java.lang.Boolean)(value)).booleanValue();
        }

        /// <summary>
        /// Walks the tags in numeric order and takes no action for any known one; a tag outside 0
        /// to 21 reaches the final branch, which throws the error that Err.errM builds for this
        /// command.
        /// </summary>
        public virtual void match()
        {
            if (isFirstStepExtCmd())
            {
                // Nothing
            }
            else if (isMssqlStepExtCmd())
            {
                // Nothing
            }
            else if (isOracleStepExtCmd())
            {
                // Nothing
            }
            else if (isDb2StepExtCmd())
            {
                // Nothing
            }
            else if (isXmlStepExtCmd())
            {
                // Nothing
            }
            else if (isLotusStepExtCmd())
            {
                // Nothing
            }
            else if (isMultiDSStepExtCmd())
            {
                // Nothing
            }
            else if (isSqlCommandsExtCmd())
            {
                // Nothing
            }
            else if (isSetDefaultButtonExtCmd())
            {
                // Nothing
            }
            else if (isChooseFromHistoryListExtCmd())
            {
                // Nothing
            }
            else if (isSetHeaderExtCmd())
            {
                // Nothing
            }
            else if (isChangeStepExtCmd())
            {
                // Nothing
            }
            else if (isSetOkEnabledExtCmd())
            {
                // Nothing
            }
            else if (isSetNextEnabledExtCmd())
            {
                // Nothing
            }
            else if (isSetPrevEnabledExtCmd())
            {
                // Nothing
            }
            else if (isSetInitialFocusExtCmd())
            {
                // Nothing
            }
            else if (isSetCurrentHistoryExtCmd())
            {
                // Nothing
            }
            else if (isSetHistoryEnabledExtCmd())
            {
                // Nothing
            }
            else if (isCreateServerResultExtCmd())
            {
                // Nothing
            }
            else if (isCloseDialogExtCmd())
            {
                // Nothing
            }
            else if (isSetChangesEnabledExtCmd())
            {
                // Nothing
            }
            else if (isFlipRetrieveMetaDataExtCmd())
            {
                // Nothing
            }
            else
            {
                // Reached only by a tag that no create method sets, since both constructors are
                // private.
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Uses the same dispatch as match, but each branch reads the payload through its as
        /// method, so the tag check and cast run for every payload-carrying tag; tag 19 has nothing
        /// to read.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isFirstStepExtCmd())
            {
                DataSourceFirstStepExtCmd st = asFirstStepExtCmd();
            }
            else if (isMssqlStepExtCmd())
            {
                DataSourceDBStepExtCmd st = asMssqlStepExtCmd();
            }
            else if (isOracleStepExtCmd())
            {
                OracleDBStepExtCmd st = asOracleStepExtCmd();
            }
            else if (isDb2StepExtCmd())
            {
                DataSourceDBStepExtCmd st = asDb2StepExtCmd();
            }
            else if (isXmlStepExtCmd())
            {
                DataSourceXmlStepExtCmd st = asXmlStepExtCmd();
            }
            else if (isLotusStepExtCmd())
            {
                DataSourceLotusStepExtCmd st = asLotusStepExtCmd();
            }
            else if (isMultiDSStepExtCmd())
            {
                DataSourceMultiDSStepExtCmd st = asMultiDSStepExtCmd();
            }
            else if (isSqlCommandsExtCmd())
            {
                SqlCommandsExtCmd st = asSqlCommandsExtCmd();
            }
            else if (isSetDefaultButtonExtCmd())
            {
                DataSourceDefaultButtonType st = asSetDefaultButtonExtCmd();
            }
            else if (isChooseFromHistoryListExtCmd())
            {
                genrap.config.DatabaseServerOption st = asChooseFromHistoryListExtCmd();
            }
            else if (isSetHeaderExtCmd())
            {
                DataSourceHeader st = asSetHeaderExtCmd();
            }
            else if (isChangeStepExtCmd())
            {
                DataSourceStep st = asChangeStepExtCmd();
            }
            else if (isSetOkEnabledExtCmd())
            {
                bool st = asSetOkEnabledExtCmd();
            }
            else if (isSetNextEnabledExtCmd())
            {
                bool st = asSetNextEnabledExtCmd();
            }
            else if (isSetPrevEnabledExtCmd())
            {
                bool st = asSetPrevEnabledExtCmd();
            }
            else if (isSetInitialFocusExtCmd())
            {
                DataSourceKind st = asSetInitialFocusExtCmd();
            }
            else if (isSetCurrentHistoryExtCmd())
            {
                DatabaseServerOptionList st = asSetCurrentHistoryExtCmd();
            }
            else if (isSetHistoryEnabledExtCmd())
            {
                bool st = asSetHistoryEnabledExtCmd();
            }
            else if (isCreateServerResultExtCmd())
            {
                ServerResultOption st = asCreateServerResultExtCmd();
            }
            else if (isCloseDialogExtCmd())
            {
                // Nothing
            }
            else if (isSetChangesEnabledExtCmd())
            {
                bool st = asSetChangesEnabledExtCmd();
            }
            else if (isFlipRetrieveMetaDataExtCmd())
            {
                bool st = asFlipRetrieveMetaDataExtCmd();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the variant name with the payload in parentheses, for example
        /// setOkEnabledExtCmd(true), or closeDialogExtCmd with no parentheses. Bool payloads print
        /// as the literals true or false; other payloads go through string concatenation and so use
        /// their own ToString.
        /// </summary>
        public override string ToString()
        {
            if (isFirstStepExtCmd())
                return "firstStepExtCmd(" + asFirstStepExtCmd() + ")";
            else if (isMssqlStepExtCmd())
                return "mssqlStepExtCmd(" + asMssqlStepExtCmd() + ")";
            else if (isOracleStepExtCmd())
                return "oracleStepExtCmd(" + asOracleStepExtCmd() + ")";
            else if (isDb2StepExtCmd())
                return "db2StepExtCmd(" + asDb2StepExtCmd() + ")";
            else if (isXmlStepExtCmd())
                return "xmlStepExtCmd(" + asXmlStepExtCmd() + ")";
            else if (isLotusStepExtCmd())
                return "lotusStepExtCmd(" + asLotusStepExtCmd() + ")";
            else if (isMultiDSStepExtCmd())
                return "multiDSStepExtCmd(" + asMultiDSStepExtCmd() + ")";
            else if (isSqlCommandsExtCmd())
                return "sqlCommandsExtCmd(" + asSqlCommandsExtCmd() + ")";
            else if (isSetDefaultButtonExtCmd())
                return "setDefaultButtonExtCmd(" + asSetDefaultButtonExtCmd() + ")";
            else if (isChooseFromHistoryListExtCmd())
                return "chooseFromHistoryListExtCmd(" + asChooseFromHistoryListExtCmd() + ")";
            else if (isSetHeaderExtCmd())
                return "setHeaderExtCmd(" + asSetHeaderExtCmd() + ")";
            else if (isChangeStepExtCmd())
                return "changeStepExtCmd(" + asChangeStepExtCmd() + ")";
            else if (isSetOkEnabledExtCmd())
                return "setOkEnabledExtCmd(" + (asSetOkEnabledExtCmd() ? "true" : "false") + ")";
            else if (isSetNextEnabledExtCmd())
                return "setNextEnabledExtCmd(" + (asSetNextEnabledExtCmd() ? "true" : "false") + ")";
            else if (isSetPrevEnabledExtCmd())
                return "setPrevEnabledExtCmd(" + (asSetPrevEnabledExtCmd() ? "true" : "false") + ")";
            else if (isSetInitialFocusExtCmd())
                return "setInitialFocusExtCmd(" + asSetInitialFocusExtCmd() + ")";
            else if (isSetCurrentHistoryExtCmd())
                return "setCurrentHistoryExtCmd(" + asSetCurrentHistoryExtCmd() + ")";
            else if (isSetHistoryEnabledExtCmd())
                return "setHistoryEnabledExtCmd(" + (asSetHistoryEnabledExtCmd() ? "true" : "false") + ")";
            else if (isCreateServerResultExtCmd())
                return "createServerResultExtCmd(" + asCreateServerResultExtCmd() + ")";
            else if (isCloseDialogExtCmd())
                return "closeDialogExtCmd";
            else if (isSetChangesEnabledExtCmd())
                return "setChangesEnabledExtCmd(" + (asSetChangesEnabledExtCmd() ? "true" : "false") + ")";
            else if (isFlipRetrieveMetaDataExtCmd())
                return "flipRetrieveMetaDataExtCmd(" + (asFlipRetrieveMetaDataExtCmd() ? "true" : "false") + ")";
            else
                throw SchemaException.err();
        }

        #endregion

        #region Na ImmObject

        /// <summary>
        /// Two commands are equal when their tags match and their payloads are both null or equal
        /// by Equals. A null argument gives false, and the same reference gives true without
        /// comparing payloads. For example, two createSetOkEnabledExtCmd(true) calls give two
        /// instances with Boolean payloads that compare equal, while createMssqlStepExtCmd(x) and
        /// createDb2StepExtCmd(x) differ by tag.
        /// </summary>
        public virtual bool eq(DataSourceExtCmd obj)
        {
            if (ReferenceEquals(obj, null))
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // The null branch matters only for tag 19; any other tag compares its payload with the
            // payload's own Equals.
            return variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(object obj)
        {
            // The type test also turns away null, so Equals(null) is false without reaching eq.
            return (obj is DataSourceExtCmd && eq((DataSourceExtCmd)obj));
        }

        /// <summary>
        /// Computes the hash on the first call and returns the cached field afterwards, since tag
        /// and payload never change after construction.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The tag base is variant * (variant - 79) + 1601, for example 1601 for tag 0, 797
                // for tag 12 (12 * -67 + 1601) and 461 for tag 19 (19 * -60 + 1601).
                hash = variant * (variant - 79) + 1601;

                if (value != null)
                {
                    // String payloads are hashed through StringImpl.hashCode and all other
                    // payloads through ObjectImpl.hashCode; the payload hash is XORed into the tag
                    // base.
                    hash ^= (!(value is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)(value)));
                }
                else
                {
                    // Only the close-dialog command takes this branch, so its hash is 461 XOR
                    // TYPE_HASH.
                    hash ^= TYPE_HASH;
                }

                // A stored zero could not be told from the not-yet-computed state and would be
                // recomputed on every call, so it is replaced by TYPE_HASH.
                if (hash == 0)
                {
                    hash = TYPE_HASH;
                }
            }
            return hash;
        }


        #endregion

    }

}
