/*
 * Holds an immutable ordered list of DataSourceExtCmd values backed by an ObjectArray. Each change
 * wraps the array returned by the matching ObjectArray operation in a new DataSourceExtCmds and
 * leaves the receiver unchanged. EMPTY and the public constructor start from ObjectArray.ZERO. The
 * nested AccST accumulator collects commands through post and hands the finished list over once
 * through getResult.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;

    public class DataSourceExtCmds : schema.runtime.datatypes.ImmObject
    {
        private readonly ObjectArray arr;

        public static readonly DataSourceExtCmds EMPTY = new DataSourceExtCmds();

        private DataSourceExtCmds(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DataSourceExtCmds()
            : this(ObjectArray.ZERO)
        {
        }
        #region Na ImmObject

        public virtual bool eq(DataSourceExtCmds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is DataSourceExtCmds && eq((DataSourceExtCmds)obj));
        }
        #endregion

        #region Na kolekcje

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null elements are refused by the ensure check, as they are in put and insert, so get can
        /// cast each stored entry back to DataSourceExtCmd.
        /// </summary>
        public virtual DataSourceExtCmds add(DataSourceExtCmd elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new DataSourceExtCmds(arr.add(elem));
        }

        public virtual DataSourceExtCmds put(int i, DataSourceExtCmd elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new DataSourceExtCmds(arr.put(i, elem));
        }

        public virtual DataSourceExtCmds insert(int pos, DataSourceExtCmd elem)
        {
            SchemaException.ensure(!ReferenceEquals(elem, null));
            return new DataSourceExtCmds(arr.insert(pos, elem));
        }

        public virtual DataSourceExtCmds remove(int index)
        {
            return new DataSourceExtCmds(arr.remove(index));
        }

        public virtual DataSourceExtCmds move(int oldpos, int newpos)
        {
            return new DataSourceExtCmds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, making a new wrapper for each element.
        /// For example, [a] concat [b, c] gives [a, b, c], and neither input changes.
        /// </summary>
        public virtual DataSourceExtCmds concat(DataSourceExtCmds obj)
        {
            DataSourceExtCmds res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual DataSourceExtCmd get(int ix)
        {
            return (DataSourceExtCmd)arr.get(ix);
        }

        public virtual int find(DataSourceExtCmd elem)
        {
            return arr.find(elem);
        }

        #endregion

        /// <summary>
        /// Output looks like [x, y]: the separator is added only between elements, so an empty list
        /// prints [].
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer res = new java.lang.StringBuffer();
            res.append("[");
            for (int i = 0; i < size(); i++)
            {
                res.append((object)get(i));
                if (i < size() - 1)
                    res.append(", ");
            }
            res.append("]");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public class AccST : AccIntfFunc
        {
            private DataSourceExtCmds resOrNull;

            /// <summary>
            /// Returns the collected list and sets the field to null, so a second getResult or any
            /// later post fails its ensure check; each accumulator yields one result.
            /// </summary>
            public virtual DataSourceExtCmds getResult()
            {
                DataSourceExtCmds res = resOrNull;
                resOrNull = null;
                Err.ensure(!ReferenceEquals(res, null));
                return res;
            }

            /// <summary>
            /// Each post replaces the held list with a new one that has cmd appended, which keeps
            /// earlier lists unchanged.
            /// </summary>
            public virtual void post(DataSourceExtCmd cmd)
            {
                DataSourceExtCmds ex = resOrNull;
                Err.ensure(!ReferenceEquals(ex, null));
                ex = ex.add(cmd);
                resOrNull = ex;
            }


            /// <summary>
            /// Starts from EMPTY, so getResult before any post returns an empty list.
            /// </summary>
            public AccST()
            {
                resOrNull = DataSourceExtCmds.EMPTY;
            }
        }

        public interface AccIntfFunc
        {
            void post(DataSourceExtCmd cmd);
        }
    }
}
