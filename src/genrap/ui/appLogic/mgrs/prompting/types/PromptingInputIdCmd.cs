/*
 * Pairs a non-null string input key with a non-null PromptingInputCmd as an immutable value.
 * create and both setters check their argument and build a new instance, so no instance holds a
 * null field and each setter leaves the original unchanged. Equality compares the key with string
 * Equals and the command with its eq. The hash combines both fields and is cached after the first
 * call.
 */
using System;
using com.ms.vjsharp.cor;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingInputIdCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int) (1304918771));
        /// <summary>
        /// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly String inputKey;
        private readonly PromptingInputCmd cmd;

        /// Primary constructor. 
        private PromptingInputIdCmd(String inputKey, PromptingInputCmd cmd) {
            hash = 0;
            this.inputKey = inputKey;
            this.cmd = cmd;
        }

        public static PromptingInputIdCmd create(String inputKey, PromptingInputCmd cmd) {
            schema.runtime.err.SchemaException.ensure(inputKey != null);
            schema.runtime.err.SchemaException.ensure(cmd != null);
            return new PromptingInputIdCmd(inputKey, cmd);
        }

        public virtual String getInputKey() {
            return this.inputKey;
        }

        public virtual PromptingInputCmd getCmd() {
            return this.cmd;
        }

        /// <summary>
        /// Each setter checks only the field it replaces and carries the other across; that field
        /// is already non-null because every instance passes through these checks.
        /// </summary>
        public virtual PromptingInputIdCmd setInputKey(String inputKey) {
            schema.runtime.err.SchemaException.ensure(inputKey != null);
            return new PromptingInputIdCmd(inputKey, this.cmd);
        }

        public virtual PromptingInputIdCmd setCmd(PromptingInputCmd cmd) {
            schema.runtime.err.SchemaException.ensure(cmd != null);
            return new PromptingInputIdCmd(this.inputKey, cmd);
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingInputIdCmd))) || !this.eq(((PromptingInputIdCmd) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingInputIdCmd obj) {
            if (obj == null) {
                return false;
            }
            else if (((Object)this == (Object)obj)) {
                return true;
            }
            // The key is compared first; because && short-circuits, the command is compared only
            // when the keys match.
            return eqInputKey(this, obj) && eqCmd(this, obj);
        }

        private static bool eqInputKey(PromptingInputIdCmd o1, PromptingInputIdCmd o2) {
            String v1;
            String v2;
            v1 = o1.getInputKey();
            v2 = o2.getInputKey();
            // Every instance built through create or the setters has a non-null key, so in
            // practice this reduces to v1.Equals(v2).
            return
                  (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.Equals(v2))));
        }

        private static bool eqCmd(PromptingInputIdCmd o1, PromptingInputIdCmd o2) {
            PromptingInputCmd v1;
            PromptingInputCmd v2;
            v1 = o1.getCmd();
            v2 = o2.getCmd();
            // Uses PromptingInputCmd.eq, which matches on variant number and then on the wrapped
            // value's Equals.
            return
                  (((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2))));
        }

        /// Used for debugging etc. 
        public override string ToString() {
            java.lang.StringBuffer sb;
            sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("inputKey=");
            sb.append(this.getInputKey());
            sb.append(", ");
            sb.append("cmd=");
            sb.append((Object) this.getCmd());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            int r;
            // First get copy of 'hash' variable, which is meant as an
            // "approximation" if the value, in a multiprocessor environment,
            // is concurrently written by another thread. We intentionally do not
            // use locking here since the worst thing that can happen is a race
            // condition resulting in several computations of the same,
            // not-yet-cached, hash code.
            if ((r = this.hash) == 0) {
                r = TYPE_HASH;
                // Dereferences inputKey and cmd without null checks, which relies on the non-null
                // rule enforced by create and the setters. Each field's hash is offset by its own
                // constant before it is XORed into TYPE_HASH.
                r ^= ((com.ms.vjsharp.lang.StringImpl.hashCode(this.inputKey) + unchecked((int) (-1028687995))));
                r ^= ((this.cmd.GetHashCode() + unchecked((int) (1227373034))));
                // A computed value of 0 is stored as TYPE_HASH, because 0 in the cache means "not
                // computed" and would otherwise cause a recomputation on every call.
                this.hash = ((r != 0) ? r : TYPE_HASH);
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
// Calls ObjectImpl.clone on this instance, then returns the shallow copy from
// base.MemberwiseClone, which shares the key and command references with the original.
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
