/*
 * Immutable ordered list of BackgroundStyleExtCmd values backed by an ObjectArray. Every editing
 * method returns a new wrapper around the array that the ObjectArray operation returns, and the
 * readonly field itself is never reassigned. Equality and hashing are delegated to the backing
 * array. The nested AccST accumulator builds such a list through repeated posts, starting from
 * EMPTY, and hands the result out once.
 */
using System;

using java.lang;
using java.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.backgrounds.types
{

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleExtCmds : ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly BackgroundStyleExtCmds EMPTY = new BackgroundStyleExtCmds();

        /// <summary>
        /// Backing store, set once per instance; the public constructor starts it at
        /// ObjectArray.ZERO.
        /// </summary>
        private readonly ObjectArray arr;

        /// <summary>
        /// Wraps an array that already exists; every editing method uses this constructor to return
        /// its result.
        /// </summary>
        private BackgroundStyleExtCmds(ObjectArray arr)
        {
            this.arr = arr;
        }

        public BackgroundStyleExtCmds()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(BackgroundStyleExtCmds obj)
        {
            // Two lists are equal exactly when their backing arrays report equal, so element
            // comparison follows whatever ObjectArray.Equals does.
            return arr.Equals(obj.arr);
        }

        public override bool Equals(Object obj)
        {
            return obj is BackgroundStyleExtCmds && eq((BackgroundStyleExtCmds)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual BackgroundStyleExtCmds add(BackgroundStyleExtCmd elem)
        {
            // Null elements are rejected through SchemaException.ensure before the array is
            // touched, so add, put and insert can never store a null.
            SchemaException.ensure(elem != null);
            return new BackgroundStyleExtCmds(arr.add(elem));
        }

        public virtual BackgroundStyleExtCmds put(int i, BackgroundStyleExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new BackgroundStyleExtCmds(arr.put(i, elem));
        }

        public virtual BackgroundStyleExtCmds insert(int pos, BackgroundStyleExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new BackgroundStyleExtCmds(arr.insert(pos, elem));
        }

        public virtual BackgroundStyleExtCmds remove(int index)
        {
            return new BackgroundStyleExtCmds(arr.remove(index));
        }

        public virtual BackgroundStyleExtCmds move(int oldpos, int newpos)
        {
            return new BackgroundStyleExtCmds(arr.move(oldpos, newpos));
        }

        public virtual BackgroundStyleExtCmds concat(BackgroundStyleExtCmds obj)
        {
            // Starts from the receiver and appends each element of obj in order, so each step
            // yields a new wrapper; for example, two elements plus three gives three add calls and
            // a result of size 5.
            BackgroundStyleExtCmds res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual BackgroundStyleExtCmd get(int ix)
        {
            // Elements enter only through add, put and insert, which take BackgroundStyleExtCmd,
            // so this cast matches what was stored.
            return (BackgroundStyleExtCmd)arr.get(ix);
        }

        public virtual int find(BackgroundStyleExtCmd elem)
        {
            return arr.find(elem);
        }

        public override String ToString()
        {
            StringBuffer res = new StringBuffer();
            res.append("[");
            for (int i = 0; i < size(); i++)
            {
                res.append(get(i));
                // The separator is skipped after the last index, so two elements print as "[a, b]"
                // and an empty list prints as "[]".
                if (i < size()-1) res.append(", ");
            }
            res.append("]");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Sink that receives commands one at a time; AccST is the implementation shown here.
        /// </summary>
        [JavaInterface, JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(BackgroundStyleExtCmd cmd);
        }

        [JavaFlags(41), JavaInterfaces("1;genrap/ui/appLogic/mgrs/backgrounds/types/BackgroundStyleExtCmds+AccIntfFunc;")]
        public class AccST : AccIntfFunc
        {
            /// <summary>
            /// The list built so far; null marks that getResult has already handed it out.
            /// </summary>
            private BackgroundStyleExtCmds resOrNull;

            public virtual BackgroundStyleExtCmds getResult()
            {
                BackgroundStyleExtCmds res = resOrNull;
                // Clearing the field makes the accumulator single-use: after getResult, both post
                // and another getResult fail Err.ensure.
                resOrNull = null;
                Err.ensure(res != null);
                return res;
            }

            public virtual void post(BackgroundStyleExtCmd cmd)
            {
                BackgroundStyleExtCmds curr = resOrNull;
                Err.ensure(curr != null);
                // Each post replaces the held list with one that is longer by one, so posting a
                // and then b yields [a, b].
                curr = curr.add(cmd);
                resOrNull = curr;
            }

            public AccST()
            {
                resOrNull = BackgroundStyleExtCmds.EMPTY;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
