/*
 * Wraps an ObjectArray as an immutable list of InFdExternalLogicCmd. Every change returns a new
 * list built around the array operation's result. Elements given to add, put and insert must be
 * non-null. The nested AccST collects commands posted one at a time, starting from EMPTY, and
 * hands back the built list once through getResult.
 */
namespace seeshell.textbox.intf.types {
    using System;
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InFdExternalLogicCmds : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty list over ObjectArray.ZERO, and the starting value for every AccST.
        /// </summary>
        public static readonly seeshell.textbox.intf.types.InFdExternalLogicCmds EMPTY = new seeshell.textbox.intf.types.InFdExternalLogicCmds();
        private readonly ObjectArray arr;
        private  InFdExternalLogicCmds ( ObjectArray arr )  {
            this.arr = arr;
        }
        public  InFdExternalLogicCmds ()  : this(ObjectArray.ZERO) {        }
        /// <summary>
        /// Compares the two wrapped arrays with the array's own Equals.
        /// </summary>
        public virtual bool eq ( seeshell.textbox.intf.types.InFdExternalLogicCmds obj )  {
            return arr.Equals((object)obj.arr);
        }
        /// <summary>
        /// The type test rejects null and other types before eq reads the argument's array.
        /// </summary>
        public override bool Equals ( object obj )  {
            int result;
            if ( ! (obj is seeshell.textbox.intf.types.InFdExternalLogicCmds) || ! eq((seeshell.textbox.intf.types.InFdExternalLogicCmds)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public virtual int size ( )  {
            return arr.size();
        }
        /// <summary>
        /// Checks that the element is non-null, then returns a new list with it appended.
        /// </summary>
        public virtual InFdExternalLogicCmds add ( InFdExternalLogicCmd elem )  {
            int hasElem;
            if ( elem == null ) {
                hasElem = 0;
            }
            else {
                hasElem = 1;
            }
            SchemaException.ensure(1 == hasElem);
            return new InFdExternalLogicCmds(arr.add((object)elem));
        }
        public virtual InFdExternalLogicCmds put ( int i, InFdExternalLogicCmd elem )  {
            int hasElem;
            if ( elem == null ) {
                hasElem = 0;
            }
            else {
                hasElem = 1;
            }
            SchemaException.ensure(1 == hasElem);
            return new InFdExternalLogicCmds(arr.put(i, (object)elem));
        }
        public virtual InFdExternalLogicCmds insert ( int pos, InFdExternalLogicCmd elem )  {
            int hasElem;
            if ( elem == null ) {
                hasElem = 0;
            }
            else {
                hasElem = 1;
            }
            SchemaException.ensure(1 == hasElem);
            return new InFdExternalLogicCmds(arr.insert(pos, (object)elem));
        }
        /// <summary>
        /// No null check is needed here because no element is passed in.
        /// </summary>
        public virtual InFdExternalLogicCmds remove ( int index )  {
            return new InFdExternalLogicCmds(arr.remove(index));
        }
        public virtual InFdExternalLogicCmds move ( int oldpos, int newpos )  {
            return new InFdExternalLogicCmds(arr.move(oldpos, newpos));
        }
        /// <summary>
        /// Appends the argument's elements one at a time, in order. Concatenating [a] with [b, c]
        /// builds [a, b] and then [a, b, c], creating a new list per element. Each element passes
        /// add's non-null check again.
        /// </summary>
        public virtual InFdExternalLogicCmds concat ( InFdExternalLogicCmds obj )  {
            seeshell.textbox.intf.types.InFdExternalLogicCmds result = this;
            for ( int i = 0; i < obj.size(); i++ ) {
                result = result.add(obj.get(i));
            }
            return result;
        }
        public virtual InFdExternalLogicCmd get ( int ix )  {
            return (InFdExternalLogicCmd)arr.get(ix);
        }
        public virtual int find ( InFdExternalLogicCmd elem )  {
            return arr.find((object)elem);
        }
        /// <summary>
        /// Joins elements with ", " and no trailing separator, so two elements print as [x, y] and
        /// an empty list as [].
        /// </summary>
        public override string ToString ( )  {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("[");
            for ( int i = 0; i < size(); i++ ) {
                builder.Append(get(i));
                if ( i < size() - 1) {
                    builder.Append(", ");
                }
            }
            builder.Append("]");
            return builder.ToString();
        }
        /// <summary>
        /// Uses the array's hash, which keeps it consistent with eq comparing the arrays.
        /// </summary>
        public override int GetHashCode ( )  {
            return arr.GetHashCode();
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone ( ) /* throws java.lang.CloneNotSupportedException */ {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Single-use accumulator: call post any number of times, then call getResult once.
        /// </summary>
        [com.ms.vjsharp.cor.JavaInterfaces("1;seeshell/textbox/intf/types/InFdExternalLogicCmds+AccIntfFunc;")]
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class AccST : seeshell.textbox.intf.types.InFdExternalLogicCmds.AccIntfFunc {
            /// <summary>
            /// Holds the list built so far; it becomes null after getResult, which makes any later
            /// post or getResult fail Err.ensure.
            /// </summary>
            private InFdExternalLogicCmds resOrNull;
            /// <summary>
            /// Takes the list and clears the field before checking, so a second call fails even
            /// though the first succeeded.
            /// </summary>
            public virtual InFdExternalLogicCmds getResult ( )  {
                InFdExternalLogicCmds result = resOrNull;
                resOrNull = null;
                int present;
                if ( result == null ) {
                    present = 0;
                }
                else {
                    present = 1;
                }
                Err.ensure(1 == present);
                return result;
            }
            /// <summary>
            /// Fails if getResult has already been called; otherwise replaces the held list with
            /// one that has cmd appended, and add rejects a null cmd.
            /// </summary>
            public virtual void post ( InFdExternalLogicCmd cmd )  {
                InFdExternalLogicCmds current = resOrNull;
                int present;
                if ( current == null ) {
                    present = 0;
                }
                else {
                    present = 1;
                }
                Err.ensure(1 == present);
                current = current.add(cmd);
                resOrNull = current;
            }
            public  AccST ()  {
                resOrNull = InFdExternalLogicCmds.EMPTY;
            }
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone ( ) /* throws java.lang.CloneNotSupportedException */ {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString ( )  {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
        /// <summary>
        /// Callback through which commands are handed to a collector; AccST is one implementation.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(1545)]
        [com.ms.vjsharp.cor.JavaInterface]
        public interface AccIntfFunc {
            void post ( InFdExternalLogicCmd cmd );
        }
    }
}
