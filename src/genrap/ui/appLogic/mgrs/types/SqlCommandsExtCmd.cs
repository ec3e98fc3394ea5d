/*
 * Represents one command out of a closed set of seven kinds as a tagged value: an integer variant
 * from 0 to 6 picks the kind and an object field carries its payload. Factory methods set the
 * variant and store the argument, boxing booleans as java.lang.Boolean. The is methods test the
 * variant; the as methods check it with SchemaException.ensure and then cast the payload back.
 * match and matchUnpack walk the variants in order and throw through ocean.common.Err.errM for a
 * variant outside 0–6. Apart from the cached hash, instances are immutable.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SqlCommandsExtCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Mixed into the hash of the payload-free variant, and stored when the computed hash is
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -300762801;
        
        private int hash;
        
        /// <summary>
        /// Shared instance for the payload-free variant 6.
        /// </summary>
        private static readonly SqlCommandsExtCmd CONST_RUNSQLCOMMNADSSTEPINITIALFOCUSEXTCMD = new SqlCommandsExtCmd(6);
        
        /// <summary>
        /// Kind tag as set by the factories: 0 selected command, 1 commands, 2 command text, 3
        /// up-enabled, 4 down-enabled, 5 remove-enabled, 6 initial focus.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload for variants 0–5; it is null only for variant 6, which is built through the
        /// single-argument constructor.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Used only for the payload-free variant, and leaves value null.
        /// </summary>
        private SqlCommandsExtCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Rejects a null payload, so createSetSelectedSqlCommand, createSetSqlCommands and
        /// createSetSqlCommandText fail when given null.
        /// </summary>
        private SqlCommandsExtCmd(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static SqlCommandsExtCmd createSetSelectedSqlCommand(SQLCommandEntryOption value) {
            return new SqlCommandsExtCmd(0, value);
        }
        
        public static SqlCommandsExtCmd createSetSqlCommands(genrap.odl.intf.types.server.SQLCommands value) {
            return new SqlCommandsExtCmd(1, value);
        }
        
        public static SqlCommandsExtCmd createSetSqlCommandText(string value) {
            return new SqlCommandsExtCmd(2, value);
        }
        
        /// <summary>
        /// The bool is boxed so every payload fits the single object field, and the matching as
        /// accessor unboxes it again; variants 4 and 5 work the same way.
        /// </summary>
        public static SqlCommandsExtCmd createSetUpSqlCommandEnabled(bool value) {
            return new SqlCommandsExtCmd(3, new java.lang.Boolean(value));
        }
        
        public static SqlCommandsExtCmd createSetDownSqlCommandEnabled(bool value) {
            return new SqlCommandsExtCmd(4, new java.lang.Boolean(value));
        }
        
        public static SqlCommandsExtCmd createSetRemoveSqlCommandEnabled(bool value) {
            return new SqlCommandsExtCmd(5, new java.lang.Boolean(value));
        }
        
        public static SqlCommandsExtCmd createRunSqlCommnadsStepInitialFocusExtCmd() {
            return CONST_RUNSQLCOMMNADSSTEPINITIALFOCUSEXTCMD;
        }
        
        public virtual bool isSetSelectedSqlCommand() {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails through ensure on any other variant, so callers should test
        /// isSetSelectedSqlCommand first; after that check the cast cannot meet a payload of
        /// another kind. The other as accessors follow the same rule.
        /// </summary>
        public virtual SQLCommandEntryOption asSetSelectedSqlCommand() {
            schema.runtime.err.SchemaException.ensure(this.isSetSelectedSqlCommand());
            return ((SQLCommandEntryOption)(value));
        }
        
        public virtual bool isSetSqlCommands() {
            return variant == 1;
        }
        
        public virtual genrap.odl.intf.types.server.SQLCommands asSetSqlCommands() {
            schema.runtime.err.SchemaException.ensure(this.isSetSqlCommands());
            return ((genrap.odl.intf.types.server.SQLCommands)(value));
        }
        
        public virtual bool isSetSqlCommandText() {
            return variant == 2;
        }
        
        public virtual string asSetSqlCommandText() {
            schema.runtime.err.SchemaException.ensure(this.isSetSqlCommandText());
            // Turns the stored object back into a string through VerifierFix.genCastToString
            // rather than a plain cast.
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }
        
        public virtual bool isSetUpSqlCommandEnabled() {
            return variant == 3;
        }
        
        public virtual bool asSetUpSqlCommandEnabled() {
            schema.runtime.err.SchemaException.ensure(this.isSetUpSqlCommandEnabled());
            return ((java.lang.Boolean)(value)).booleanValue();
        }
        
        public virtual bool isSetDownSqlCommandEnabled() {
            return variant == 4;
        }
        
        public virtual bool asSetDownSqlCommandEnabled() {
            schema.runtime.err.SchemaException.ensure(this.isSetDownSqlCommandEnabled());
            return ((java.lang.Boolean)(value)).booleanValue();
        }
        
        public virtual bool isSetRemoveSqlCommandEnabled() {
            return variant == 5;
        }
        
        public virtual bool asSetRemoveSqlCommandEnabled() {
            schema.runtime.err.SchemaException.ensure(this.isSetRemoveSqlCommandEnabled());
            return ((java.lang.Boolean)(value)).booleanValue();
        }
        
        public virtual bool isRunSqlCommnadsStepInitialFocusExtCmd() {
            return variant == 6;
        }
        
        /// <summary>
        /// Returns for each of the seven known variants and throws for any other value; it checks
        /// only the tag and never reads the payload.
        /// </summary>
        public virtual void match() {
            if (this.isSetSelectedSqlCommand()) {
                return;
            }
            if (this.isSetSqlCommands()) {
                return;
            }
            if (this.isSetSqlCommandText()) {
                return;
            }
            if (this.isSetUpSqlCommandEnabled()) {
                return;
            }
            if (this.isSetDownSqlCommandEnabled()) {
                return;
            }
            if (this.isSetRemoveSqlCommandEnabled()) {
                return;
            }
            if (this.isRunSqlCommnadsStepInitialFocusExtCmd()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Like match, but it also calls the matched variant's as accessor, so that accessor's
        /// ensure check and cast run on the payload; the returned values are discarded. Variant 6
        /// has no accessor to call.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isSetSelectedSqlCommand()) {
                this.asSetSelectedSqlCommand();
                return;
            }
            if (this.isSetSqlCommands()) {
                this.asSetSqlCommands();
                return;
            }
            if (this.isSetSqlCommandText()) {
                this.asSetSqlCommandText();
                return;
            }
            if (this.isSetUpSqlCommandEnabled()) {
                this.asSetUpSqlCommandEnabled();
                return;
            }
            if (this.isSetDownSqlCommandEnabled()) {
                this.asSetDownSqlCommandEnabled();
                return;
            }
            if (this.isSetRemoveSqlCommandEnabled()) {
                this.asSetRemoveSqlCommandEnabled();
                return;
            }
            if (this.isRunSqlCommnadsStepInitialFocusExtCmd()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Prints the kind name with the payload in parentheses, e.g. setUpSqlCommandEnabled(true)
        /// for createSetUpSqlCommandEnabled(true); variant 6 prints its bare name. An unknown
        /// variant throws a SchemaException.
        /// </summary>
        public override string ToString() {
            if (this.isSetSelectedSqlCommand()) {
                return new java.lang.StringBuffer().append("setSelectedSqlCommand(").append(this.asSetSelectedSqlCommand()).append(")").ToString();
            }
            if (this.isSetSqlCommands()) {
                return new java.lang.StringBuffer().append("setSqlCommands(").append(this.asSetSqlCommands()).append(")").ToString();
            }
            if (this.isSetSqlCommandText()) {
                return new java.lang.StringBuffer().append("setSqlCommandText(").append(this.asSetSqlCommandText()).append(")").ToString();
            }
            if (this.isSetUpSqlCommandEnabled()) {
                return new java.lang.StringBuffer().append("setUpSqlCommandEnabled(").append(this.asSetUpSqlCommandEnabled()).append(")").ToString();
            }
            if (this.isSetDownSqlCommandEnabled()) {
                return new java.lang.StringBuffer().append("setDownSqlCommandEnabled(").append(this.asSetDownSqlCommandEnabled()).append(")").ToString();
            }
            if (this.isSetRemoveSqlCommandEnabled()) {
                return new java.lang.StringBuffer().append("setRemoveSqlCommandEnabled(").append(this.asSetRemoveSqlCommandEnabled()).append(")").ToString();
            }
            if (this.isRunSqlCommnadsStepInitialFocusExtCmd()) {
                return "runSqlCommnadsStepInitialFocusExtCmd";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Two commands are equal if they are the same reference, or have the same variant and both
        /// payloads null, or have the same variant and the payload's own Equals holds. Both
        /// branches test the variant first, so payloads of different kinds are never compared.
        /// </summary>
        public virtual bool eq(SqlCommandsExtCmd obj) {
            if (obj == null) {
                return false;
            }
            if (((object)(this)) == ((object)(obj))) {
                return true;
            }
            if ((this.variant == obj.variant) 
                        && (this.value == null) 
                        && (obj.value == null)) {
                return true;
            }
            if ((this.variant == obj.variant) 
                        && (this.value != null) 
                        && (obj.value != null) 
                        && value.Equals(obj.value)) {
                return true;
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return ((obj is SqlCommandsExtCmd) && this.eq(((SqlCommandsExtCmd)(obj))));
        }
        
        /// <summary>
        /// Starts from variant*(variant-79)+1601, giving 1601 for variant 0, 1523 for variant 1 and
        /// 1163 for variant 6. It then XORs in the payload hash (the string hash for text,
        /// ObjectImpl.hashCode otherwise), or TYPE_HASH when there is no payload. The result is
        /// cached, and a zero result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int r = variant * (variant - 79) + 1601;
                if (value != null) {
                    object v = value;
                    r = r ^
                        ((v is string) 
                            ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(v))) 
                            : com.ms.vjsharp.lang.ObjectImpl.hashCode(v));
                }
                else {
                    r ^= TYPE_HASH;
                }
                hash = (r != 0) ? r : TYPE_HASH;
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
