/*
 * Keeps PromptingInputCmd values in an immutable, ordered list over a shadow object array. Every
 * editing method (add, put, insert, remove, move) passes the change to the array and wraps the
 * array it returns in a new instance; this instance's readonly field is never reassigned. concat
 * is built from add, and get and find read back through the array. The nested AccST accumulator
 * collects commands posted one at a time through the AccIntfFunc interface and hands out the
 * finished list once.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using TShadow = schema.runtime.@internal.datatypes.ObjectArray;
namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingInputCmds : ImmObject {
        public static readonly PromptingInputCmds EMPTY = new PromptingInputCmds(TShadow.ZERO);
        private readonly TShadow arr;

        private PromptingInputCmds(TShadow arr) {
            this.arr = arr;
        }

        public PromptingInputCmds() : this(TShadow.ZERO) {
        }

        /// Primary flavor for toplevel. 
        public virtual bool eq(PromptingInputCmds obj) {
            // Unlike Equals, this dereferences obj without a null check, so callers must pass a
            // non-null value; the answer is whatever the wrapped arrays' Equals reports.
            return this.arr.Equals(obj.arr);
        }

        /// Alternative 'Equals' function which uses specialized 'eq' function. 
        public override bool Equals(Object obj) {
            bool r;
            if ((((obj == null) || !(obj is PromptingInputCmds))) || !this.eq(((PromptingInputCmds) obj))) {
                r = false;
            }
            else {
                r = true;
            }
            return r;
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual PromptingInputCmds add(PromptingInputCmd elem) {
            // add, put and insert refuse null elements, and their typed parameters keep every
            // stored entry a non-null PromptingInputCmd, which get's cast relies on.
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PromptingInputCmds(this.arr.add(elem));
        }

        public virtual PromptingInputCmds put(int i, PromptingInputCmd elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PromptingInputCmds(this.arr.put(i, elem));
        }

        public virtual PromptingInputCmds insert(int pos, PromptingInputCmd elem) {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new PromptingInputCmds(this.arr.insert(pos, elem));
        }

        /// <summary>
        /// remove and move bring in no new element, so they need no null check.
        /// </summary>
        public virtual PromptingInputCmds remove(int index) {
            return new PromptingInputCmds(this.arr.remove(index));
        }

        public virtual PromptingInputCmds move(int oldpos, int newpos) {
            return new PromptingInputCmds(this.arr.move(oldpos, newpos));
        }

        public virtual PromptingInputCmds concat(PromptingInputCmds obj) {
            // Appends obj's elements to this in their order through add, making one new instance
            // per element. An empty obj returns this same instance, and a null obj throws at
            // obj.size().
            PromptingInputCmds that;
            int i;
            that = this;
            for (i = 0; i < obj.size(); ++i) {
                that = that.add(obj.get(i));
            }
            return that;
        }

        public virtual PromptingInputCmd get(int ix) {
            return ((PromptingInputCmd) this.arr.get(ix));
        }

        public virtual int find(PromptingInputCmd elem) {
            return this.arr.find(elem);
        }

        /// Used for debugging etc. 
        public override string ToString() {
            int i;
            java.lang.StringBuffer sb;
            sb = new java.lang.StringBuffer();
            sb.append("[");
            for (i = 0; i < this.size(); ++i) {
                sb.append((Object) this.get(i));
                if (i < (this.size() - 1)) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable accumulator that starts from EMPTY. post replaces resOrNull with the list plus
        /// one command, and getResult hands out the list and clears the field.
        /// </summary>
        [JavaInterfaces("1;genrap/ui/appLogic/mgrs/prompting/types/PromptingInputCmds+AccIntfFunc;")]
        [JavaFlags(41)]
        public class AccST : AccIntfFunc {
            private PromptingInputCmds resOrNull;

            public virtual PromptingInputCmds getResult() {
                PromptingInputCmds r;
                r = this.resOrNull;
                // Clearing the field makes the accumulator single-use: a second getResult, or a
                // post after getResult, fails the non-null check.
                this.resOrNull = null;
                ocean.common.Err.ensure(r != null);
                return r;
            }

            public virtual void post(PromptingInputCmd cmd) {
                PromptingInputCmds res;
                res = this.resOrNull;
                ocean.common.Err.ensure(res != null);
                // Commands keep the order in which they were posted, so getResult returns them
                // first-posted first.
                res = res.add(cmd);
                this.resOrNull = res;
            }

            public AccST() {
                this.resOrNull = PromptingInputCmds.EMPTY;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Single-method interface through which commands are posted; AccST implements it by adding
        /// each command to its list.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc {
            void post(PromptingInputCmd cmd);
        }
    }
}
