/*
 * Holds an ordered, immutable list of dialog commands on top of an ObjectArray. Every edit returns
 * a new list object that wraps the array returned by the ObjectArray call. The edits that take an
 * element reject null. EMPTY is a shared empty list. AccST lets code post commands one at a time
 * and collect the built list once at the end. Equality, hashing and size all delegate to the
 * underlying array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    /// <summary>
    /// PLSE:intf:no
    /// <br />
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingDialogExtCmds : ImmObject {
        
        /// <summary>
        /// Shared empty list that every AccST starts from; the public constructor builds another
        /// list around the same ObjectArray.ZERO.
        /// </summary>
        public static readonly PromptingDialogExtCmds EMPTY = new PromptingDialogExtCmds();
        
        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc {
            
            void post(PromptingDialogExtCmd cmd);
        }
        
        /// <summary>
        /// Accumulates commands: post appends to the held list, and getResult hands the list over
        /// and clears the field. The required order is any number of posts followed by exactly one
        /// getResult.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingDialogExtCmds+AccIntfFunc;")]
        [JavaFlags(41)]
        public class AccST : AccIntfFunc {
            
            private PromptingDialogExtCmds resOrNull;
            
            public virtual PromptingDialogExtCmds getResult() {
                PromptingDialogExtCmds res = this.resOrNull;
                // The field is cleared before the check, so a second getResult, or a post after
                // getResult, fails Err.ensure; collecting again needs a new AccST.
                this.resOrNull = null;
                Err.ensure(!(res == null));
                return res;
            }

            public virtual void post(PromptingDialogExtCmd cmd) {
                PromptingDialogExtCmds res = this.resOrNull;
                Err.ensure(!(res == null));
                // add returns a new list rather than changing res, so the field must be reassigned
                // for the post to take effect.
                res = res.add(cmd);
                this.resOrNull = res;
            }
            
            public AccST() {
                this.resOrNull = EMPTY;
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        private readonly ObjectArray arr;

        private PromptingDialogExtCmds(ObjectArray arr) {
            this.arr = arr;
        }

        public PromptingDialogExtCmds()
            : this(ObjectArray.ZERO) {
        }

        /// <summary>
        /// Equality is whatever ObjectArray.Equals decides for the two wrapped arrays; Equals
        /// checks the type before calling this.
        /// </summary>
        public virtual bool eq(PromptingDialogExtCmds obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return obj is PromptingDialogExtCmds && eq(((PromptingDialogExtCmds) obj));
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual PromptingDialogExtCmds add(PromptingDialogExtCmd elem) {
            SchemaException.ensure(!(elem == null));
            return new PromptingDialogExtCmds(this.arr.add(elem));
        }

        public virtual PromptingDialogExtCmds put(int i, PromptingDialogExtCmd elem) {
            SchemaException.ensure(!(elem == null));
            return new PromptingDialogExtCmds(this.arr.put(i, elem));
        }

        public virtual PromptingDialogExtCmds insert(int pos, PromptingDialogExtCmd elem) {
            SchemaException.ensure(!(elem == null));
            return new PromptingDialogExtCmds(this.arr.insert(pos, elem));
        }

        public virtual PromptingDialogExtCmds remove(int index) {
            return new PromptingDialogExtCmds(this.arr.remove(index));
        }

        public virtual PromptingDialogExtCmds move(int oldpos, int newpos) {
            return new PromptingDialogExtCmds(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one in order, each add producing a new list. For example
        /// [a] concat [b, c] gives [a, b, c], and an empty obj returns this list itself.
        /// </summary>
        public virtual PromptingDialogExtCmds concat(PromptingDialogExtCmds obj) {
            PromptingDialogExtCmds result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual PromptingDialogExtCmd get(int ix) {
            // Casts the stored element back; elements enter only through add, put and insert, and
            // each of these takes a non-null PromptingDialogExtCmd.
            return ((PromptingDialogExtCmd) (this.arr.get(ix)));
        }

        public virtual int find(PromptingDialogExtCmd elem) {
            return this.arr.find(elem);
        }
        
        public override string ToString() {
            // Joins the elements with ", " inside brackets: an empty list gives [] and a list of
            // two gives something like [fetchData(...), close].
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            for (int i = 0; i < size(); i++) {
                buf.append(get(i));
                if (i < (size() - 1)) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        
        /// <summary>
        /// Delegates to the array, just as eq compares only the arrays.
        /// </summary>
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
