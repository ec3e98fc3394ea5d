/*
 * Keeps an immutable, ordered list of RTFOptionsExtCmd values on top of an ObjectArray. The add,
 * put, insert, remove, move and concat methods each return a new list and leave this one
 * unchanged. The nested AccST offers a mutable way to build such a list: commands are posted to it
 * one at a time and collected once with getResult.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.ui.appLogic;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Packet: genrap.ui.appLogic.mgrs
    /// Ast: RTFOptionsExtCmds
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFOptionsExtCmds : ImmObject {
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        /// <summary>
        /// Shared empty list, which is also the starting value of every AccST.
        /// </summary>
        public static readonly RTFOptionsExtCmds EMPTY = new RTFOptionsExtCmds();

        private RTFOptionsExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public RTFOptionsExtCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        public virtual bool eq(RTFOptionsExtCmds obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return ((obj is RTFOptionsExtCmds) && this.eq(((RTFOptionsExtCmds) obj)));
        }

        public virtual int size() {
            return this.arr.size();
        }

        public virtual RTFOptionsExtCmds add(RTFOptionsExtCmd elem) {
            SchemaException.ensure(!(elem == null));
            // Null commands are refused here, as in put and insert, so no null command enters the
            // list through these methods.
            return new RTFOptionsExtCmds(this.arr.add(elem));
        }

        public virtual RTFOptionsExtCmds put(int i, RTFOptionsExtCmd elem) {
            SchemaException.ensure(!(elem == null));
            return new RTFOptionsExtCmds(this.arr.put(i, elem));
        }

        public virtual RTFOptionsExtCmds insert(int pos, RTFOptionsExtCmd elem) {
            SchemaException.ensure(!(elem == null));
            return new RTFOptionsExtCmds(this.arr.insert(pos, elem));
        }

        public virtual RTFOptionsExtCmds remove(int index) {
            return new RTFOptionsExtCmds(this.arr.remove(index));
        }

        public virtual RTFOptionsExtCmds move(int oldpos, int newpos) {
            return new RTFOptionsExtCmds(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements in order by repeated add; for example, [a] concat [b, c] gives
        /// [a, b, c]. When obj is empty, this same instance is returned.
        /// </summary>
        public virtual RTFOptionsExtCmds concat(RTFOptionsExtCmds obj) {
            RTFOptionsExtCmds res = this;
            for (int ix = 0; (ix < obj.size()); ++ix) {
                res = res.add(obj.get(ix));
            }
            return res;
        }

        public virtual RTFOptionsExtCmd get(int ix) {
            return ((RTFOptionsExtCmd) this.arr.get(ix));
        }

        public virtual int find(RTFOptionsExtCmd elem) {
            return this.arr.find(elem);
        }

        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append(((Object) "["));
            for (int i = 0; (i < this.size()); ++i) {
                buf.append(this.get(i));
                // The separator is written only between elements, so two commands print as [x, y]
                // and an empty list prints as [].
                if ((i < (this.size() - 1))) {
                    buf.append(((Object) ", "));
                }
            }
            buf.append(((Object) "]"));
            return buf.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        /// <summary>
        /// Packet: genrap.ui.appLogic.mgrs
        /// Ast: RTFOptionsExtCmds.AccIntfFunc
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc {
            /// <summary>
            /// Sink that receives commands one at a time.
            /// </summary>
            void post(RTFOptionsExtCmd cmd);
        }
        
        /// <summary>
        /// Packet: genrap.ui.appLogic.mgrs
        /// Ast: RTFOptionsExtCmds.AccST
        /// </summary>
        [JavaFlags(41)]
        [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/RTFOptionsExtCmds+AccIntfFunc;")]
        public class AccST : RTFOptionsExtCmds.AccIntfFunc {
            /// <summary>
            /// Holds the list built so far. getResult sets it to null, after which both post and
            /// getResult fail their checks.
            /// </summary>
            private RTFOptionsExtCmds resOrNull;

            /// <summary>
            /// Hands out the collected list once. The field is cleared before the check, so a
            /// second call fails.
            /// </summary>
            public virtual RTFOptionsExtCmds getResult() {
                RTFOptionsExtCmds res = this.resOrNull;
                this.resOrNull = null;
                Err.ensure(!(res == null));
                return res;
            }
            
            /// <summary>
            /// Each post replaces the held list with a new one that has cmd appended; add refuses a
            /// null cmd.
            /// </summary>
            public virtual void post(RTFOptionsExtCmd cmd) {
                RTFOptionsExtCmds res_0 = this.resOrNull;
                Err.ensure(!(res_0 == null));
                res_0 = res_0.add(cmd);
                this.resOrNull = res_0;
            }

            /// <summary>
            /// Starts from the shared empty list so that posting can begin at once.
            /// </summary>
            public AccST() : base() {
                this.resOrNull = RTFOptionsExtCmds.EMPTY;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
