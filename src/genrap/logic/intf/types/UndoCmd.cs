/*
 * Pairs an undo command kind with a PageBreaks value in an immutable object. Both fields are
 * required: create and each setter call SchemaException.ensure on the incoming value, and the
 * setters return a new UndoCmd with one field replaced. Equality compares the kind and then the
 * page breaks with their eq methods, and the hash is computed on first use and then cached.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UndoCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1373334934;
        private int hash;
        private readonly UndoCmdKind cmdKind;
        private readonly genrap.geom.intf.types.PageBreaks pbreaks;
        /// <summary>
        /// Private and unchecked. It is reached only through create and the setters, which have
        /// already rejected nulls.
        /// </summary>
        private UndoCmd(UndoCmdKind cmdKind, genrap.geom.intf.types.PageBreaks pbreaks) {
            hash = 0;
            this.cmdKind = cmdKind;
            this.pbreaks = pbreaks;
        }
        public static UndoCmd create(UndoCmdKind cmdKind, genrap.geom.intf.types.PageBreaks pbreaks) {
            schema.runtime.err.SchemaException.ensure(cmdKind != null);
            schema.runtime.err.SchemaException.ensure(pbreaks != null);
            return new UndoCmd(cmdKind, pbreaks);
        }
        public virtual UndoCmdKind getCmdKind() {
            return cmdKind;
        }
        public virtual genrap.geom.intf.types.PageBreaks getPbreaks() {
            return pbreaks;
        }
        /// <summary>
        /// Keeps the current pbreaks and swaps in the new kind, leaving this object unchanged.
        /// </summary>
        public virtual UndoCmd setCmdKind(UndoCmdKind cmdKind) {
            schema.runtime.err.SchemaException.ensure(cmdKind != null);
            return new UndoCmd(cmdKind, pbreaks);
        }
        public virtual UndoCmd setPbreaks(genrap.geom.intf.types.PageBreaks pbreaks) {
            schema.runtime.err.SchemaException.ensure(pbreaks != null);
            return new UndoCmd(cmdKind, pbreaks);
        }
        public override bool Equals(object obj) {
            return obj is UndoCmd && eq((UndoCmd)obj);
        }
        public virtual bool eq(UndoCmd obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // The kind is compared first, so the page breaks are compared only when the kinds
            // match.
            return eqCmdKind(this, obj) && eqPbreaks(this, obj);
        }
        private static bool eqCmdKind(UndoCmd o1, UndoCmd o2) {
            UndoCmdKind first = o1.getCmdKind();
            UndoCmdKind second = o2.getCmdKind();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        private static bool eqPbreaks(UndoCmd o1, UndoCmd o2) {
            genrap.geom.intf.types.PageBreaks first = o1.getPbreaks();
            genrap.geom.intf.types.PageBreaks second = o2.getPbreaks();
            if (first == null) {
                return second == null;
            }
            return second != null && first.eq(second);
        }
        /// <summary>
        /// Renders as {cmdKind=..., pbreaks=...}, using each field's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("cmdKind=");
            buffer.append((object)getCmdKind());
            buffer.append(", ");
            buffer.append("pbreaks=");
            buffer.append((object)getPbreaks());
            buffer.append("}");
            return buffer.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int result = TYPE_HASH;
                // Calls GetHashCode on both fields without null checks, relying on the ensure
                // calls that guard every path to the constructor.
                result ^= cmdKind.GetHashCode() + -1519852386;
                result ^= pbreaks.GetHashCode() + 1126536308;
                // Zero is mapped to TYPE_HASH, so a cached zero cannot be mistaken for a hash that
                // is not yet computed.
                hash = result != 0 ? result : TYPE_HASH;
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
