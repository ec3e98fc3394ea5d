/*
 * Bundles query arguments to set with a logic command into one immutable value. Every construction
 * path goes through create or a setter that first requires its argument to be non-null, so both
 * fields are always set. The setters copy the untouched field into a new instance. Comparison runs
 * argsToSet and then logicCmd through each type's eq, and the hash is derived from both fields on
 * first use and cached.
 */
namespace genrap.logic.intf.appliers {
    using genrap;

    public class PasteWithParam : schema.runtime.datatypes.ImmObject {
        private int m_hash;
        /// <summary>
        /// Query arguments compared with RSQueryArgs.eq and hashed with their GetHashCode.
        /// </summary>
        private readonly genrap.odl.intf.types.query.RSQueryArgs m_argsToSet;
        /// <summary>
        /// Wrapped command; equality uses LogicCmd.eq on it, so two wrappers match only if their
        /// commands match by that rule.
        /// </summary>
        private readonly genrap.logic.intf.appliers.LogicCmd m_logicCmd;

        private PasteWithParam(genrap.odl.intf.types.query.RSQueryArgs argsToSet,
                              genrap.logic.intf.appliers.LogicCmd logicCmd) {
            this.m_hash = 0;
            this.m_argsToSet = argsToSet;
            this.m_logicCmd = logicCmd;
        }

        /// <summary>
        /// Both arguments must be non-null; a null makes SchemaException.ensure fail before any
        /// object is built.
        /// </summary>
        public static genrap.logic.intf.appliers.PasteWithParam create(genrap.odl.intf.types.query.RSQueryArgs argsToSet,
                                                                      genrap.logic.intf.appliers.LogicCmd logicCmd) {
            schema.runtime.err.SchemaException.ensure(argsToSet != null);
            schema.runtime.err.SchemaException.ensure(logicCmd != null);
            return new genrap.logic.intf.appliers.PasteWithParam(argsToSet, logicCmd);
        }

        public virtual genrap.odl.intf.types.query.RSQueryArgs getArgsToSet() {
            return m_argsToSet;
        }

        public virtual genrap.logic.intf.appliers.LogicCmd getLogicCmd() {
            return m_logicCmd;
        }

        /// <summary>
        /// Builds a new wrapper with the replaced arguments and the same command, leaving this one
        /// as it was.
        /// </summary>
        public virtual genrap.logic.intf.appliers.PasteWithParam setArgsToSet(genrap.odl.intf.types.query.RSQueryArgs argsToSet) {
            schema.runtime.err.SchemaException.ensure(argsToSet != null);
            return new genrap.logic.intf.appliers.PasteWithParam(argsToSet, m_logicCmd);
        }

        public virtual genrap.logic.intf.appliers.PasteWithParam setLogicCmd(genrap.logic.intf.appliers.LogicCmd logicCmd) {
            schema.runtime.err.SchemaException.ensure(logicCmd != null);
            return new genrap.logic.intf.appliers.PasteWithParam(m_argsToSet, logicCmd);
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PasteWithParam)) 
                        && eq((genrap.logic.intf.appliers.PasteWithParam)obj));
        }

        /// <summary>
        /// The argument comparison runs first, and a mismatch there skips the command comparison.
        /// </summary>
        public virtual bool eq(genrap.logic.intf.appliers.PasteWithParam obj) {
            if (obj == null) {
                return false;
            } else if (((object)this == (object)obj)) {
                return true;
            } else if (!eqArgsToSet(this, obj)) {
                return false;
            } else if (!eqLogicCmd(this, obj)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Treats two null values as equal and one null as unequal; otherwise defers to
        /// RSQueryArgs.eq.
        /// </summary>
        private static bool eqArgsToSet(genrap.logic.intf.appliers.PasteWithParam o1, genrap.logic.intf.appliers.PasteWithParam o2) {
            var v1 = o1.getArgsToSet();
            var v2 = o2.getArgsToSet();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqLogicCmd(genrap.logic.intf.appliers.PasteWithParam o1, genrap.logic.intf.appliers.PasteWithParam o2) {
            var v1 = o1.getLogicCmd();
            var v2 = o2.getLogicCmd();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Renders as {argsToSet=..., logicCmd=...}; a null field would print as nothing between
        /// the separators.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("argsToSet=");
            sb.Append(getArgsToSet());
            sb.Append(", ");
            sb.Append("logicCmd=");
            sb.Append(getLogicCmd());
            sb.Append("}");
            return sb.ToString();
        }

        const int TYPE_HASH = -279345612;

        /// <summary>
        /// Lazily fills m_hash with TYPE_HASH XOR (args hash + one offset) XOR (command hash +
        /// another offset). A zero result is replaced with TYPE_HASH so the 0 sentinel keeps
        /// meaning "uncomputed".
        /// </summary>
        public override int GetHashCode() {
            if (m_hash == 0) {
                int r = TYPE_HASH;
                r ^= m_argsToSet.GetHashCode() + -1351871046;
                r ^= m_logicCmd.GetHashCode() + 523020876;
                m_hash = (r != 0 ? r : TYPE_HASH);
            }
            return m_hash;
        }

    }

}
