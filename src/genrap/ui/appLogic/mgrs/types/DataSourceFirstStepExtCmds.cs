/*
 * Holds an immutable, ordered list of DataSourceFirstStepExtCmd values backed by an ObjectArray.
 * Every change method returns a new list and leaves this one unchanged. AccST is the mutable
 * collector that step functions post to: it starts from EMPTY and replaces its list with
 * list.add(cmd) on each post. It hands the list out once through getResult, after which both post
 * and getResult fail Err.ensure.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using CloneNotSupportedException = java.lang.CloneNotSupportedException;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataSourceFirstStepExtCmds : ImmObject
    {
        /// <summary>
        /// The only operation a step function receives for emitting external commands; each post
        /// appends one command at the end.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1545)]
        public interface AccIntfFunc
        {
            void post(DataSourceFirstStepExtCmd cmd);
        }

        [JavaFlags(41)]
        [JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceFirstStepExtCmds+AccIntfFunc;")]
        public class AccST : AccIntfFunc
        {
            /// <summary>
            /// Taking the result clears resOrNull, which makes the collector single-use: a second
            /// getResult, or any post after it, fails Err.ensure.
            /// </summary>
            public virtual DataSourceFirstStepExtCmds getResult()
            {
                var dataSourceFirstStepExtCmds = resOrNull;
                resOrNull = null;
                int hasResult;
                if (dataSourceFirstStepExtCmds == null)
                {
                    hasResult = 0;
                }
                else
                {
                    hasResult = 1;
                }

                Err.ensure(hasResult != 0);
                return dataSourceFirstStepExtCmds;
            }

            /// <summary>
            /// Fails once the result has been taken. Otherwise it appends by building a new list,
            /// because the list itself never changes.
            /// </summary>
            public virtual void post(DataSourceFirstStepExtCmd cmd)
            {
                var dataSourceFirstStepExtCmds = resOrNull;
                int hasResult;
                if (dataSourceFirstStepExtCmds == null)
                {
                    hasResult = 0;
                }
                else
                {
                    hasResult = 1;
                }

                Err.ensure(hasResult != 0);
                dataSourceFirstStepExtCmds = dataSourceFirstStepExtCmds.add(cmd);
                resOrNull = dataSourceFirstStepExtCmds;
            }

            public AccST()
            {
                resOrNull = EMPTY;
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            private DataSourceFirstStepExtCmds resOrNull;
        }

        /// <summary>
        /// Wraps the given array directly; callers pass the fresh array returned by an ObjectArray
        /// operation.
        /// </summary>
        private DataSourceFirstStepExtCmds(ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Starts from ObjectArray.ZERO, the empty array, so size() is 0.
        /// </summary>
        public DataSourceFirstStepExtCmds()
            : this(ObjectArray.ZERO)
        {
        }

        public virtual bool eq(DataSourceFirstStepExtCmds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            int result;
            if (!(obj is DataSourceFirstStepExtCmds) || !eq((DataSourceFirstStepExtCmds) obj))
            {
                result = 0;
            }
            else
            {
                result = 1;
            }

            return result != 0;
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Rejects null through SchemaException.ensure before touching the array, so the list never
        /// holds null; put and insert below keep the same rule.
        /// </summary>
        public virtual DataSourceFirstStepExtCmds add(DataSourceFirstStepExtCmd elem)
        {
            int hasElem;
            if (elem == null)
            {
                hasElem = 0;
            }
            else
            {
                hasElem = 1;
            }

            SchemaException.ensure(hasElem != 0);
            return new DataSourceFirstStepExtCmds(arr.add(elem));
        }

        public virtual DataSourceFirstStepExtCmds put(int i, DataSourceFirstStepExtCmd elem)
        {
            int hasElem;
            if (elem == null)
            {
                hasElem = 0;
            }
            else
            {
                hasElem = 1;
            }

            SchemaException.ensure(hasElem != 0);
            return new DataSourceFirstStepExtCmds(arr.put(i, elem));
        }

        public virtual DataSourceFirstStepExtCmds insert(int pos, DataSourceFirstStepExtCmd elem)
        {
            int hasElem;
            if (elem == null)
            {
                hasElem = 0;
            }
            else
            {
                hasElem = 1;
            }

            SchemaException.ensure(hasElem != 0);
            return new DataSourceFirstStepExtCmds(arr.insert(pos, elem));
        }

        public virtual DataSourceFirstStepExtCmds remove(int index)
        {
            return new DataSourceFirstStepExtCmds(arr.remove(index));
        }

        public virtual DataSourceFirstStepExtCmds move(int oldpos, int newpos)
        {
            return new DataSourceFirstStepExtCmds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each one passes the null check and
        /// every step creates a new list. For example, lists of sizes 2 and 3 give a 5-element list
        /// with this list's elements first.
        /// </summary>
        public virtual DataSourceFirstStepExtCmds concat(DataSourceFirstStepExtCmds obj)
        {
            var dataSourceFirstStepExtCmds = this;
            for (var i = 0; i < obj.size(); i++)
            {
                dataSourceFirstStepExtCmds = dataSourceFirstStepExtCmds.add(obj.get(i));
            }

            return dataSourceFirstStepExtCmds;
        }

        /// <summary>
        /// The cast holds because add, put and insert accept only DataSourceFirstStepExtCmd
        /// elements.
        /// </summary>
        public virtual DataSourceFirstStepExtCmd get(int ix)
        {
            return (DataSourceFirstStepExtCmd) arr.get(ix);
        }

        public virtual int find(DataSourceFirstStepExtCmd elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Writes ", " only between elements, so a two-element list prints as [a, b] and an empty
        /// list prints as [].
        /// </summary>
        public override string ToString()
        {
            var stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (var i = 0; i < size(); i++)
            {
                stringBuffer.append(get(i));
                if (i < size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }

            stringBuffer.append("]");
            return stringBuffer.ToString();
        }

        /// <summary>
        /// Taken from the backing array, matching eq, which also compares only the arrays.
        /// </summary>
        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Shared empty list that every new AccST starts from; sharing it is possible because the
        /// list is never modified in place.
        /// </summary>
        public static readonly DataSourceFirstStepExtCmds EMPTY = new DataSourceFirstStepExtCmds();

        private readonly ObjectArray arr;
    }
}
