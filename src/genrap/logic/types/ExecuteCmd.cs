/*
 * Bundles a required LogicCmds with an optional RemoteCmd into one immutable command value. The
 * logic command is checked for null in create and setLogicCmd, while the remote command may be
 * null throughout. That is why its accessor is named tryGet and why the comparison, text and hash
 * paths all handle null. Each set method returns a new instance and leaves this one unchanged.
 */
namespace genrap.logic.types
{
    using System;
    using genrap.logic.intf.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /*
      type ExecuteCmd {
        LogicCmds logicCmd,
        S_RemoteCmd remoteCmd
      }
    */
    public class ExecuteCmd : ImmObject
    {
        private const int TYPE_HASH = -1762148955; // = ExecuteCmd.class.getName().hashCode()
        private int hash;

        private /*ure*/ readonly LogicCmds logicCmd;
        /// <summary>
        /// May be null when there is no remote part.
        /// </summary>
        private /*ure*/ readonly RemoteCmd remoteCmd;

        private ExecuteCmd(LogicCmds logicCmd, RemoteCmd remoteCmd)
        {
            this.hash = 0;
            this.logicCmd = logicCmd;
            this.remoteCmd = remoteCmd;
        }

        public static ExecuteCmd create(LogicCmds logicCmd, RemoteCmd remoteCmdOrNull)
        {
            SchemaException.ensure(logicCmd != null);
            return new ExecuteCmd(logicCmd, remoteCmdOrNull);
        }

        public virtual LogicCmds getLogicCmd()
        {
            return this.logicCmd;
        }

        public virtual RemoteCmd tryGetRemoteCmd()
        {
            return this.remoteCmd;
        }

        public virtual ExecuteCmd setLogicCmd(LogicCmds logicCmd)
        {
            SchemaException.ensure(logicCmd != null);
            return new ExecuteCmd(logicCmd, this.remoteCmd);
        }

        public virtual ExecuteCmd setRemoteCmd(RemoteCmd remoteCmdOrNull)
        {
            // Passing null clears the remote command in the returned copy.
            return new ExecuteCmd(this.logicCmd, remoteCmdOrNull);
        }

        public override bool Equals(Object obj)
        {
            return ((obj is ExecuteCmd) && this.eq(((ExecuteCmd)obj)));
        }

        public virtual bool eq(ExecuteCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqLogicCmd(this, obj) && eqRemoteCmd(this, obj));
        }

        static private bool eqLogicCmd(ExecuteCmd o1, ExecuteCmd o2)
        {
            LogicCmds v1 = o1.getLogicCmd();
            LogicCmds v2 = o2.getLogicCmd();
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }

        static private bool eqRemoteCmd(ExecuteCmd o1, ExecuteCmd o2)
        {
            RemoteCmd v1 = o1.tryGetRemoteCmd();
            RemoteCmd v2 = o2.tryGetRemoteCmd();
            // Two commands without a remote part count as equal here, but a null remote and a
            // non-null remote never do.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }

        public override String ToString()
        {

            // Writes the word null for a missing remote command instead of calling ToString on it.
            return "{" + "logicCmd=" + this.getLogicCmd() + ", " + "remoteCmd=" + (this.tryGetRemoteCmd() == null ? "null" : this.tryGetRemoteCmd().ToString()) + "}";
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= ((this.logicCmd.GetHashCode() + 523020876));
                // A missing remote command contributes only the constant, so it hashes as if the
                // remote hash were 0.
                result ^= (this.remoteCmd != null) ? (this.remoteCmd.GetHashCode() + 2044221380) : 2044221380;
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            return this.hash;
        }

    }
}
