/*
 * Keeps a stack of planner cores in a Cores list whose last element is the top, and addresses
 * entries by a core number counted down from that top, so 0 is the most recently pushed core.
 * getCore and pop return CoreObj values built with the stack's own ODDL and AliasGen. push, pop
 * and setCore replace the cores field with whatever add, remove or put return. A push raises every
 * existing entry's number by one, the same shift Env.increaseCoreRefs applies to the core numbers
 * an environment holds.
 */
namespace genrap.odl_sql.engine.planner.common {
    public class CoreStack {
        private readonly genrap.odl_sql.engine.planner.common.ODDL oddl;
        private readonly genrap.odl_sql.engine.planner.common.AliasGen gen;
        private genrap.odl_sql.engine.planner.types.Cores cores;
        private CoreStack(genrap.odl_sql.engine.planner.types.Cores cores, genrap.odl_sql.engine.planner.common.ODDL oddl, genrap.odl_sql.engine.planner.common.AliasGen gen) {
            this.cores = cores;
            this.oddl = oddl;
            this.gen = gen;
        }
        public static genrap.odl_sql.engine.planner.common.CoreStack wrap(genrap.odl_sql.engine.planner.types.Cores cores, genrap.odl_sql.engine.planner.common.ODDL oddl, genrap.odl_sql.engine.planner.common.AliasGen gen) {
            return new genrap.odl_sql.engine.planner.common.CoreStack(cores, oddl, gen);
        }
        public virtual genrap.odl_sql.engine.planner.types.Cores unwrap() {
            return this.cores;
        }
        /// <summary>
        /// Converts the core number to a list index: with three cores, core 0 maps to index 2 (the
        /// top) and core 2 maps to index 0 (the bottom).
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.common.CoreObj getCore(int coreRef) {
            int ix = this.cores.size() - 1 - coreRef;
            return genrap.odl_sql.engine.planner.common.CoreObj.wrap(this.cores.get(ix), this.oddl, this.gen);
        }
        /// <summary>
        /// Uses the same top-relative index as getCore, so setCore(0, c) replaces the top entry
        /// with c's unwrapped core.
        /// </summary>
        public virtual void setCore(int coreRef, genrap.odl_sql.engine.planner.common.CoreObj core) {
            int ix = this.cores.size() - 1 - coreRef;
            this.cores = this.cores.put(ix, core.unwrap());
        }
        public virtual void push(genrap.odl_sql.engine.planner.common.CoreObj obj) {
            this.cores = this.cores.add(obj.unwrap());
        }
        public virtual genrap.odl_sql.engine.planner.common.ODDL getODDL() {
            return this.oddl;
        }
        /// <summary>
        /// The stack must be non-empty; the top is read before it is removed so it can still be
        /// wrapped and returned.
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.common.CoreObj pop() {
            int lastIx = this.cores.size() - 1;
            genrap.odl_sql.engine.planner.types.Core top = this.cores.get(lastIx);
            this.cores = this.cores.remove(lastIx);
            return genrap.odl_sql.engine.planner.common.CoreObj.wrap(top, this.oddl, this.gen);
        }
        /// <summary>
        /// Builds a one-entry stack whose ODDL and AliasGen come from that core.
        /// </summary>
        public static genrap.odl_sql.engine.planner.common.CoreStack create(genrap.odl_sql.engine.planner.common.CoreObj core) {
            return genrap.odl_sql.engine.planner.common.CoreStack.wrap(genrap.odl_sql.engine.planner.types.Cores.EMPTY.add(core.unwrap()), core.getODDL(), core.getAliasGen());
        }
        public static genrap.odl_sql.engine.planner.common.CoreStack createEmpty(genrap.odl_sql.engine.planner.common.ODDL oddl, genrap.odl_sql.engine.planner.common.AliasGen gen) {
            return genrap.odl_sql.engine.planner.common.CoreStack.wrap(genrap.odl_sql.engine.planner.types.Cores.EMPTY, oddl, gen);
        }
        /// <summary>
        /// Removes the top entry and stores it into the given CoreObj through set.
        /// </summary>
        public virtual void popInto(genrap.odl_sql.engine.planner.common.CoreObj core) {
            core.set(this.pop());
        }
        /// <summary>
        /// Lists entries from the top down, labelling each with its core number, so two cores print
        /// as stack[0] for the top and then stack[1]; an empty stack prints as CoreStack[].
        /// </summary>
        public override string ToString() {
            string res = "CoreStack[";
            int i;
            for (i = this.cores.size() - 1; i >= 0; i -= 1) {
                if (this.cores.size() >= 1) {
                    res = new java.lang.StringBuffer().append(res).append("\n").ToString();
                }
                res = new java.lang.StringBuffer().append(res).append("  stack[").append(this.cores.size() - i - 1).append("] : ").append((object)this.cores.get(i)).ToString();
            }
            if (this.cores.size() >= 1) {
                res = new java.lang.StringBuffer().append(res).append("\n").ToString();
            }
            res = new java.lang.StringBuffer().append(res).append("]").ToString();
            return res;
        }
        public virtual genrap.odl_sql.engine.planner.common.AliasGen getAliasGen() {
            return this.gen;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
