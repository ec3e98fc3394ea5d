/*
 * Represents an immutable list of string elements backed by an ObjectArray; EMPTY and the public
 * constructor both start from ObjectArray.ZERO. The editing methods add, put, insert, remove, move
 * and concat each return a new path wrapping the array that the ObjectArray operation returns. The
 * arr field is readonly, so a path always refers to the same array. Elements entering through add,
 * put and insert are checked to be non-null. Equality and hashing defer to the backing array.
 */
using System;
using System.Text;

namespace genrap.reportschema.document
{
    public class ReposedReportPath : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty path, built through the public constructor.
        /// </summary>
        public static readonly genrap.reportschema.document.ReposedReportPath EMPTY = new genrap.reportschema.document.ReposedReportPath();

        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private ReposedReportPath(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        public ReposedReportPath() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Delegates to the backing array's Equals.
        /// </summary>
        public virtual bool eq(genrap.reportschema.document.ReposedReportPath obj)
        {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj)
        {
            return (obj is genrap.reportschema.document.ReposedReportPath && eq((genrap.reportschema.document.ReposedReportPath)obj));
        }

        public virtual int size()
        {
            return arr.size();
        }

        public virtual genrap.reportschema.document.ReposedReportPath add(string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ReposedReportPath(arr.add(elem));
        }

        public virtual genrap.reportschema.document.ReposedReportPath put(int i, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ReposedReportPath(arr.put(i, elem));
        }

        public virtual genrap.reportschema.document.ReposedReportPath insert(int pos, string elem)
        {
            schema.runtime.err.SchemaException.ensure(elem != null);
            return new ReposedReportPath(arr.insert(pos, elem));
        }

        public virtual genrap.reportschema.document.ReposedReportPath remove(int index)
        {
            return new ReposedReportPath(arr.remove(index));
        }

        public virtual genrap.reportschema.document.ReposedReportPath move(int oldpos, int newpos)
        {
            return new ReposedReportPath(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time through add, so each element is checked again for
        /// null and an intermediate path is built for each step. For example, [a] concat [b, c]
        /// goes [a] -&gt; [a, b] -&gt; [a, b, c]. When obj is empty, this same instance is
        /// returned.
        /// </summary>
        public virtual genrap.reportschema.document.ReposedReportPath concat(genrap.reportschema.document.ReposedReportPath obj)
        {
            genrap.reportschema.document.ReposedReportPath res = this;
            {
                int i = 0;
                while (i < obj.size())
                {
                    res = res.add(obj.get(i));
                    i++;
                }
            }
            return res;
        }

        public virtual string get(int ix)
        {
            // The cast holds because elements only enter through the string-typed add, put and
            // insert methods.
            return ((string)arr.get(ix));
        }

        public virtual int find(string elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Prints the elements separated by commas inside brackets, such as [a, b]; an empty path
        /// prints [].
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            {
                int i = 0;
                while (i < size())
                {
                    buf.Append(get(i));
                    // No separator is written after the last element.
                    if (i < size() - 1)
                    {
                        buf.Append(", ");
                    }
                    i++;
                }
            }
            buf.Append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
    }
}
