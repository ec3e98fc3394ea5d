/*
 * Holds an ordered sequence of DataSourceLotusStepExtCmd values in an ObjectArray and never
 * changes it in place: add, put, insert, remove, move and concat each wrap the array returned by
 * the matching ObjectArray call in a new instance, and the receiver keeps its old array. Equality
 * and hashing go straight to the wrapped array. The nested AccST collects commands one post at a
 * time and hands the finished sequence out once through getResult.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public class DataSourceLotusStepExtCmds : ImmObject
    {
        /// <summary>
        /// Shared empty sequence; AccST starts every accumulation from it.
        /// </summary>
        public static readonly DataSourceLotusStepExtCmds EMPTY = new DataSourceLotusStepExtCmds();

        private readonly ObjectArray arr;

        private DataSourceLotusStepExtCmds(ObjectArray arr)
        {
            this.arr = arr;
        }

        public DataSourceLotusStepExtCmds() : this(ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Compares the two wrapped arrays with ObjectArray.Equals; Equals below checks the runtime
        /// type first, so the cast there cannot fail.
        /// </summary>
        public virtual bool eq(DataSourceLotusStepExtCmds obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return obj is DataSourceLotusStepExtCmds && eq((DataSourceLotusStepExtCmds)obj);
        }

        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Null elements are refused here and in put and insert before the array is touched; the
        /// result is a new sequence.
        /// </summary>
        public virtual DataSourceLotusStepExtCmds add(DataSourceLotusStepExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new DataSourceLotusStepExtCmds(arr.add(elem));
        }
        
        public virtual DataSourceLotusStepExtCmds put(int i, DataSourceLotusStepExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new DataSourceLotusStepExtCmds(arr.put(i, elem));
        }

        public virtual DataSourceLotusStepExtCmds insert(int pos, DataSourceLotusStepExtCmd elem)
        {
            SchemaException.ensure(elem != null);
            return new DataSourceLotusStepExtCmds(arr.insert(pos, elem));
        }

        public virtual DataSourceLotusStepExtCmds remove(int index)
        {
            return new DataSourceLotusStepExtCmds(arr.remove(index));
        }

        public virtual DataSourceLotusStepExtCmds move(int oldpos, int newpos)
        {
            return new DataSourceLotusStepExtCmds(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one by one through add, so each one passes the null check; for
        /// example, [a] concat [b, c] gives [a, b, c], and an empty obj returns this same instance.
        /// </summary>
        public virtual DataSourceLotusStepExtCmds concat(DataSourceLotusStepExtCmds obj)
        {
            DataSourceLotusStepExtCmds res = this;
            for (int i = 0; i < obj.size(); i++)
            {
                res = res.add(obj.get(i));
            }
            return res;
        }

        public virtual DataSourceLotusStepExtCmd get(int ix)
        {
            return (DataSourceLotusStepExtCmd) arr.get(ix);
        }

        public virtual int find(DataSourceLotusStepExtCmd elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Produces "[x, y]" for two commands and "[]" when empty; no separator is added after the
        /// last element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < size(); i++)
            {
                sb.Append(get(i));
                if (i < size() - 1) sb.Append(", ");
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Accumulator: construct it, call post any number of times, then call getResult exactly
        /// once.
        /// </summary>
        public class AccST : AccIntfFunc
        {
            private DataSourceLotusStepExtCmds resOrNull;

            public virtual DataSourceLotusStepExtCmds getResult()
            {
                // Reads and then clears the slot, so a second getResult, or a post after it, fails
                // the non-null check.
                DataSourceLotusStepExtCmds result = resOrNull;
                resOrNull = null;
                ocean.common.Err.ensure(result != null);
                return result;
            }

            public virtual void post(DataSourceLotusStepExtCmd cmd)
            {
                DataSourceLotusStepExtCmds current = resOrNull;
                ocean.common.Err.ensure(current != null);
                // add returns a new sequence, so the field must be reassigned for the post to take
                // effect.
                current = current.add(cmd);
                resOrNull = current;
            }

            public AccST()
            {
                resOrNull = DataSourceLotusStepExtCmds.EMPTY;
            }

            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

        public interface AccIntfFunc
        {
            void post(DataSourceLotusStepExtCmd cmd);
        }
    }
}
