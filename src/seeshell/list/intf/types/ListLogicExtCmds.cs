/*
 * Holds an ordered list of ListLogicExtCmd values on top of an ObjectArray. Each change, such as
 * add, put, insert, remove or move, returns a new list wrapping the array from the matching
 * ObjectArray call, and this field is never reassigned. The nested AccST builds such a list step
 * by step. It starts from EMPTY, post appends each command, and getResult hands back the finished
 * list once.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace seeshell.list.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListLogicExtCmds : ImmObject
    {
        /// <summary>
        /// Sink that receives commands one by one; AccST implements it by collecting them into a
        /// list.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(ListLogicExtCmd cmd);
        }

        [JavaFlags(41)]
        [JavaInterfaces("1;seeshell/list/intf/types/ListLogicExtCmds+AccIntfFunc;")]
        public class AccST : AccIntfFunc
        {
            /// <summary>
            /// Current list, or null once getResult has taken it; after that, any post or a second
            /// getResult fails its ensure check.
            /// </summary>
            private ListLogicExtCmds resOrNull;

            /// <summary>
            /// Returns the collected list and clears the field, so each AccST yields at most one
            /// result.
            /// </summary>
            public virtual ListLogicExtCmds getResult()
            {
                ListLogicExtCmds res = resOrNull;
                resOrNull = null;
                Err.ensure(res != null);
                return res;
            }

            public virtual void post(ListLogicExtCmd cmd)
            {
                ListLogicExtCmds arg = resOrNull;
                Err.ensure(arg != null);
                // add returns a new list with cmd at the end, and that list replaces the old one
                // in the field.
                ListLogicExtCmds res = arg.add(cmd);
                resOrNull = res;
            }

            public AccST()
                : base()
            {
                resOrNull = EMPTY;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public new virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Shared empty list wrapping ObjectArray.ZERO; the public constructor builds an equal one.
        /// </summary>
        public static readonly ListLogicExtCmds EMPTY = new ListLogicExtCmds();

        private readonly ObjectArray arr;

        private ListLogicExtCmds(ObjectArray arr)
            : base()
        {
            this.arr = arr;
        }

        public ListLogicExtCmds()
            : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates to ObjectArray.Equals on the two backing arrays, so equality follows element
        /// order and content as that class defines it.
        /// </summary>
        public virtual bool eq(ListLogicExtCmds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is ListLogicExtCmds && eq((ListLogicExtCmds)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual ListLogicExtCmds add(ListLogicExtCmd elem)
        {
            // Null commands are refused here, as in put and insert.
            SchemaException.ensure(elem != null);
            return new ListLogicExtCmds(arr.add(elem));
        }

        public virtual ListLogicExtCmds put(int i, ListLogicExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ListLogicExtCmds(arr.put(i, elem));
        }

        public virtual ListLogicExtCmds insert(int pos, ListLogicExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new ListLogicExtCmds(arr.insert(pos, elem));
        }

        public virtual ListLogicExtCmds remove(int index)
        {
            return new ListLogicExtCmds(arr.remove(index));
        }

        public virtual ListLogicExtCmds move(int oldpos, int newpos)
        {
            return new ListLogicExtCmds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the other list's commands one at a time, making a new list for each element: [a]
        /// concat [b, c] gives [a, b] and then [a, b, c]. An empty argument returns this same
        /// instance.
        /// </summary>
        public virtual ListLogicExtCmds concat(ListLogicExtCmds obj)
        {
            ListLogicExtCmds result = this;
            for (int i = 0; i < obj.size(); ++i)
            {
                result = result.add(obj.get(i));
            }
            return result;
        }

        public virtual ListLogicExtCmd get(int ix)
        {
            return (ListLogicExtCmd)arr.get(ix);
        }

        public virtual int find(ListLogicExtCmd elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Joins each command's ToString with commas inside brackets, for example [setFocus(true),
        /// setSelAnchor(2)], while an empty list prints [].
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.append(get(i));
                if (i < size() - 1)
                {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Delegates to the backing array so that lists equal by eq produce the same hash.
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            // Runs ObjectImpl.clone on this instance before the shallow copy, so the copy shares
            // the same backing ObjectArray.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
