/*
 * Pairs a string key with a PromptingDialogValueChange as an immutable value with structural
 * equality and a cached hash. Both fields are checked non-null on create and by each setter. The
 * setters return a new instance with one field replaced and leave the original unchanged.
 */
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using schema.runtime.err;


namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingDialogValueChangedCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 252945041;

        /// <summary>
        /// Cached hash code, where zero means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly string key;
        private readonly PromptingDialogValueChange change;

        private PromptingDialogValueChangedCmd(string key, PromptingDialogValueChange change) {
            
            hash = 0;
            
            this.key = key;
            this.change = change;
            return;
        }

        /// <summary>
        /// Public factory; both arguments must be non-null, which is checked through
        /// SchemaException.ensure before construction.
        /// </summary>
        public static PromptingDialogValueChangedCmd create(string key, PromptingDialogValueChange change) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(change != null);
            return new PromptingDialogValueChangedCmd(key, change);
        }

        public virtual string getKey() {
            return key;
        }

        public virtual PromptingDialogValueChange getChange() {
            return change;
        }

        public virtual PromptingDialogValueChangedCmd setKey(string key) {
            SchemaException.ensure(key != null);
            return new PromptingDialogValueChangedCmd(key, change);
        }

        public virtual PromptingDialogValueChangedCmd setChange(PromptingDialogValueChange change) {
            SchemaException.ensure(change != null);
            return new PromptingDialogValueChangedCmd(key, change);
        }

        public override bool Equals(object obj) {
            return obj is PromptingDialogValueChangedCmd && eq((PromptingDialogValueChangedCmd)obj);
        }

        public virtual bool eq(PromptingDialogValueChangedCmd obj) {
            if (obj == null) {
                return false;
            }
            // Keys compare by string content through StringImpl.equals and changes through
            // PromptingDialogValueChange.eq, so separately built commands with the same key and an
            // equal change are equal.
            return (this == obj) || (eqKey(this, obj) && eqChange(this, obj));
        }

        private static bool eqKey(PromptingDialogValueChangedCmd o1, PromptingDialogValueChangedCmd o2) {
            return (o1.getKey() == null) ? o2.getKey() == null : (o2.getKey() != null && StringImpl.equals(o1.getKey(), o2.getKey()));
        }

        private static bool eqChange(PromptingDialogValueChangedCmd o1, PromptingDialogValueChangedCmd o2) {
            return (o1.getChange() == null) ? o2.getChange() == null : ((o2.getChange() != null) && o1.getChange().eq(o2.getChange()));
        }

        /// <summary>
        /// Produces {key=..., change=...}, with the change rendered by its own ToString, for
        /// example change=toggleSet for a toggle.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("change=");
            sb.append(this.getChange());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;

                // Each field's hash is offset by its own constant before mixing, and a zero result
                // is replaced by TYPE_HASH so that later calls still hit the cache.
                h ^= StringImpl.hashCode(key) + 1227380495;
                h ^= change.GetHashCode() + 1608867072;

                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
