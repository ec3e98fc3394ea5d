/*
 * Keeps an immutable ordered list of SqlCommandsExtCmd backed by an ObjectArray. Every change
 * returns a new list wrapping whatever array the ObjectArray operation returns. The nested AccST
 * collects commands posted one at a time into such a list and hands the result out once through
 * getResult.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SqlCommandsExtCmds : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty list, used as the starting value of every AccST.
        /// </summary>
        public static readonly SqlCommandsExtCmds EMPTY = new SqlCommandsExtCmds();
        
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
        
        /// <summary>
        /// Wraps the given array as it is; callers pass the result of an ObjectArray operation.
        /// </summary>
        private SqlCommandsExtCmds(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        
        public SqlCommandsExtCmds() : 
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }
        
        /// <summary>
        /// Whether two lists are equal is decided by ObjectArray.Equals on their backing arrays.
        /// </summary>
        public virtual bool eq(SqlCommandsExtCmds obj) {
            return this.arr.Equals(obj.arr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is SqlCommandsExtCmds) 
                        && this.eq(((SqlCommandsExtCmds)(obj))));
        }
        
        public virtual int size() {
            return this.arr.size();
        }
        
        /// <summary>
        /// Null elements are rejected here and in put and insert, so a list built only through
        /// these methods holds no nulls.
        /// </summary>
        public virtual SqlCommandsExtCmds add(SqlCommandsExtCmd elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new SqlCommandsExtCmds(this.arr.add(elem));
        }
        
        public virtual SqlCommandsExtCmds put(int i, SqlCommandsExtCmd elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new SqlCommandsExtCmds(this.arr.put(i, elem));
        }
        
        public virtual SqlCommandsExtCmds insert(int pos, SqlCommandsExtCmd elem) {
            schema.runtime.err.SchemaException.ensure((elem != null));
            return new SqlCommandsExtCmds(this.arr.insert(pos, elem));
        }
        
        public virtual SqlCommandsExtCmds remove(int index) {
            return new SqlCommandsExtCmds(this.arr.remove(index));
        }
        
        public virtual SqlCommandsExtCmds move(int oldpos, int newpos) {
            return new SqlCommandsExtCmds(this.arr.move(oldpos, newpos));
        }
        
        /// <summary>
        /// Appends each element of obj in order through repeated add, creating one intermediate
        /// list per element; an empty obj returns this unchanged.
        /// </summary>
        public virtual SqlCommandsExtCmds concat(SqlCommandsExtCmds obj) {
            SqlCommandsExtCmds res = this;
            for (int i = 0; (i < obj.size()); i++) {
                res = res.add(obj.get(i));
            }
            return res;
        }
        
        public virtual SqlCommandsExtCmd get(int ix) {
            // Casts back from the untyped array, which holds the right type because add, put and
            // insert accept only SqlCommandsExtCmd.
            SqlCommandsExtCmd res = ((SqlCommandsExtCmd)(this.arr.get(ix)));
            return res;
        }
        
        public virtual int find(SqlCommandsExtCmd elem) {
            return this.arr.find(elem);
        }
        
        /// <summary>
        /// Formats as [a, b, c] using each command's ToString, with no separator after the last
        /// element.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < this.size()); i++) {
                sb.append(this.get(i));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/SqlCommandsExtCmds+AccIntfFunc;")]
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class AccST : SqlCommandsExtCmds.AccIntfFunc {
            
            /// <summary>
            /// The list collected so far, or null once getResult has taken it.
            /// </summary>
            private SqlCommandsExtCmds resOrNull;
            
            /// <summary>
            /// Hands out the collected list and clears the field, so a second getResult, or a post
            /// after it, fails the ensure check.
            /// </summary>
            public virtual SqlCommandsExtCmds getResult() {
                SqlCommandsExtCmds res = this.resOrNull;
                this.resOrNull = null;
                ocean.common.Err.ensure((res != null));
                return res;
            }
            
            /// <summary>
            /// Adds cmd to the current list and replaces the stored reference with the new
            /// immutable list; add rejects a null cmd.
            /// </summary>
            public virtual void post(SqlCommandsExtCmd cmd) {
                SqlCommandsExtCmds res = this.resOrNull;
                ocean.common.Err.ensure((res != null));
                res = res.add(cmd);
                this.resOrNull = res;
            }
            
            /// <summary>
            /// Starts collecting from the shared EMPTY list.
            /// </summary>
            public AccST() : 
                    base() {
                this.resOrNull = SqlCommandsExtCmds.EMPTY;
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        
        /// <summary>
        /// Lets a producer post commands without knowing how they are gathered; AccST is the
        /// implementation here, and it adds each posted command to its list.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface()]
        public interface AccIntfFunc {
            
            void post(SqlCommandsExtCmd cmd);
        }
    }
}
