/*
 * Holds an immutable snapshot of four values: a commands collection, a selected entry option, a
 * command string and a last-server value. Changes produce new copies instead of altering the
 * object. create and each set method reject null through SchemaException.ensure, so any instance
 * built through them has all four fields non-null; the private constructor itself checks nothing.
 * Equality compares the four fields one at a time, each through its own eq (the string by
 * content). GetHashCode mixes the four field hashes once and caches the result in the hash field.
 */
namespace genrap.ui.appLogic.mgrs.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SQLCommandsStepState : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 998402927;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed; it is the only non-readonly field and is
        /// written lazily by GetHashCode.
        /// </summary>
        private int hash;
        
        private readonly genrap.odl.intf.types.server.SQLCommands commands;
        
        private readonly SQLCommandEntryOption selectedCmd;
        
        private readonly string command;
        
        private readonly LastServer lastServer;
        
        /// <summary>
        /// Stores the arguments as given with no null checks; within this class, create and the set
        /// methods check before calling it.
        /// </summary>
        private SQLCommandsStepState(genrap.odl.intf.types.server.SQLCommands commands, SQLCommandEntryOption selectedCmd, 
                string command, LastServer lastServer) {
            this.hash = 0;
            this.commands = commands;
            this.selectedCmd = selectedCmd;
            this.command = command;
            this.lastServer = lastServer;
        }
        
        /// <summary>
        /// Factory entry point: each ensure fails before construction if its argument is null, so a
        /// null in any of the four positions never reaches an instance.
        /// </summary>
        public static SQLCommandsStepState create(genrap.odl.intf.types.server.SQLCommands commands, SQLCommandEntryOption selectedCmd, 
                string command, LastServer lastServer) {
            schema.runtime.err.SchemaException.ensure((commands != null));
            schema.runtime.err.SchemaException.ensure((selectedCmd != null));
            schema.runtime.err.SchemaException.ensure((command != null));
            schema.runtime.err.SchemaException.ensure((lastServer != null));
            return new SQLCommandsStepState(commands, selectedCmd, command, lastServer);
        }
        
        public virtual genrap.odl.intf.types.server.SQLCommands getCommands() {
            return this.commands;
        }
        
        public virtual SQLCommandEntryOption getSelectedCmd() {
            return this.selectedCmd;
        }
        
        public virtual string getCommand() {
            return this.command;
        }
        
        public virtual LastServer getLastServer() {
            return this.lastServer;
        }
        
        /// <summary>
        /// Returns a new state with only commands replaced, leaving the receiver unchanged; the
        /// copy starts with its hash uncomputed. The three set methods below follow the same
        /// pattern for their own field.
        /// </summary>
        public virtual SQLCommandsStepState setCommands(genrap.odl.intf.types.server.SQLCommands commands) {
            schema.runtime.err.SchemaException.ensure((commands != null));
            return new SQLCommandsStepState(commands, this.selectedCmd, this.command, this.lastServer);
        }
        
        public virtual SQLCommandsStepState setSelectedCmd(SQLCommandEntryOption selectedCmd) {
            schema.runtime.err.SchemaException.ensure((selectedCmd != null));
            return new SQLCommandsStepState(this.commands, selectedCmd, this.command, this.lastServer);
        }
        
        public virtual SQLCommandsStepState setCommand(string command) {
            schema.runtime.err.SchemaException.ensure((command != null));
            return new SQLCommandsStepState(this.commands, this.selectedCmd, command, this.lastServer);
        }
        
        public virtual SQLCommandsStepState setLastServer(LastServer lastServer) {
            schema.runtime.err.SchemaException.ensure((lastServer != null));
            return new SQLCommandsStepState(this.commands, this.selectedCmd, this.command, lastServer);
        }
        
        /// <summary>
        /// Only another SQLCommandsStepState can be equal; anything else, including null, gives
        /// false before eq is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is SQLCommandsStepState) 
                        && this.eq(((SQLCommandsStepState)(obj))));
        }
        
        /// <summary>
        /// Returns false on null and true on the same reference; otherwise all four field
        /// comparisons must hold, and the first one that fails stops the rest.
        /// </summary>
        public virtual bool eq(SQLCommandsStepState obj) {
            if (obj == null) {
                return false;
            }
            if (((object)(this)) == ((object)(obj))) {
                return true;
            }
            if ((SQLCommandsStepState.eqCommands(this, obj) 
                        && SQLCommandsStepState.eqSelectedCmd(this, obj) 
                        && SQLCommandsStepState.eqCommand(this, obj) 
                        && SQLCommandsStepState.eqLastServer(this, obj))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the field's own eq decides.
        /// The three helpers below repeat this pattern for their fields.
        /// </summary>
        private static bool eqCommands(SQLCommandsStepState o1, SQLCommandsStepState o2) {
            genrap.odl.intf.types.server.SQLCommands x1 = o1.getCommands();
            genrap.odl.intf.types.server.SQLCommands x2 = o2.getCommands();
            if ((x1 == null) 
                        && (x2 == null)) {
                return true;
            }
            if ((x1 != null) 
                        && (x2 != null) 
                        && x1.eq(x2)) {
                return true;
            }
            return false;
        }
        
        private static bool eqSelectedCmd(SQLCommandsStepState o1, SQLCommandsStepState o2) {
            SQLCommandEntryOption x1 = o1.getSelectedCmd();
            SQLCommandEntryOption x2 = o2.getSelectedCmd();
            if ((x1 == null) 
                        && (x2 == null)) {
                return true;
            }
            if ((x1 != null) 
                        && (x2 != null) 
                        && x1.eq(x2)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// The two strings are compared by content through StringImpl.equals, not by reference.
        /// </summary>
        private static bool eqCommand(SQLCommandsStepState o1, SQLCommandsStepState o2) {
            string x1 = o1.getCommand();
            string x2 = o2.getCommand();
            if ((x1 == null) 
                        && (x2 == null)) {
                return true;
            }
            if ((x1 != null) 
                        && (x2 != null) 
                        && com.ms.vjsharp.lang.StringImpl.equals(x1, x2)) {
                return true;
            }
            return false;
        }
        
        private static bool eqLastServer(SQLCommandsStepState o1, SQLCommandsStepState o2) {
            LastServer x1 = o1.getLastServer();
            LastServer x2 = o2.getLastServer();
            if ((x1 == null) 
                        && (x2 == null)) {
                return true;
            }
            if ((x1 != null) 
                        && (x2 != null) 
                        && x1.eq(x2)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Renders as {commands=..., selectedCmd=..., command=..., lastServer=...}, using each
        /// field's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("commands=");
            sb.append(this.getCommands());
            sb.append(", ");
            sb.append("selectedCmd=");
            sb.append(this.getSelectedCmd());
            sb.append(", ");
            sb.append("command=");
            sb.append(this.getCommand());
            sb.append(", ");
            sb.append("lastServer=");
            sb.append(this.getLastServer());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Runs only on the first call. Each field's hash is offset by its own constant and XORed
        /// into a running value that starts at TYPE_HASH, so equal states give equal hashes. The
        /// fields are dereferenced directly, which depends on the non-null rule enforced by create
        /// and the set methods.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int r = TYPE_HASH;
                r = r ^ (this.commands.GetHashCode() + -2101919784);
                r = r ^ (this.selectedCmd.GetHashCode() + -283159217);
                r = r ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.command) + -1453277189);
                r = r ^ (this.lastServer.GetHashCode() + -168556855);
                // A zero result would read as "not computed" on the next call, so TYPE_HASH is
                // stored in its place.
                this.hash = (r != 0) ? r : TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Calls ObjectImpl.clone on this first, then returns the shallow field-by-field copy
            // made by the base MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
