/*
 * An immutable ordered list of table cells backed by an ObjectArray. Each operation that changes
 * the list (add, put, insert, remove and move) wraps whatever the array operation returns in a new
 * list and leaves this list's field untouched. add, put and insert refuse null cells. concat is
 * built on add, get casts stored elements back to the cell type, and equality, hashing and search
 * are handed to the array.
 */
using schema.runtime.err;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace genrap.geom.clipboard.html.importHtml.types
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "out", Justification = "<Pending>")]
    public class SimplifiedHTMLTableCells : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly SimplifiedHTMLTableCells EMPTY = new SimplifiedHTMLTableCells();

        /// <summary>
        /// The only storage for the list. Both EMPTY and the public constructor start it at
        /// ObjectArray.ZERO.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;


        /// <summary>
        /// Private, so the only way a list wraps an array is through this class's own operations
        /// and the empty constructor.
        /// </summary>
        private SimplifiedHTMLTableCells(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Generated constructor
        /// </summary>
        public SimplifiedHTMLTableCells() :
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTableCells obj)
        {
            // Reads obj.arr without a null test, so obj must not be null. Equals only calls it
            // after its is test has ruled null out.
            return arr.Equals(obj.arr);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is SimplifiedHTMLTableCells) && eq((SimplifiedHTMLTableCells)obj));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual int size()
        {
            return arr.size();
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells add(SimplifiedHTMLTableCell elem)
        {
            // Rejects null before the array sees it, so every element entered through add, put or
            // insert is non-null.
            SchemaException.ensure(elem != null);

            return new SimplifiedHTMLTableCells(arr.add(elem));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells put(int i, SimplifiedHTMLTableCell elem)
        {
            SchemaException.ensure(elem != null);

            return new SimplifiedHTMLTableCells(arr.put(i, elem));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells insert(int pos, SimplifiedHTMLTableCell elem)
        {
            SchemaException.ensure(elem != null);

            return new SimplifiedHTMLTableCells(arr.insert(pos, elem));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells remove(int index)
        {
            // remove and move take no new element, so they need no null check and pass their
            // indexes straight to the array.
            return new SimplifiedHTMLTableCells(arr.remove(index));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells move(int oldpos, int newpos)
        {
            return new SimplifiedHTMLTableCells(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells concat(SimplifiedHTMLTableCells obj)
        {
            // Appends the elements of obj one at a time through add, so each one passes the null
            // check again and one intermediate list is built per element. An empty obj returns
            // this same instance. Since obj is never changed, list.concat(list) on [a, b] gives
            // [a, b, a, b].
            SimplifiedHTMLTableCells tmp = this;
            for (int i = 0; i < obj.size(); i++)
            {
                tmp = tmp.add(obj.get(i));
            }
            return tmp;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCell get(int ix)
        {
            // The cast expects the array to hold cells, which is the case for every element
            // entered through add, put and insert.
            SimplifiedHTMLTableCell obj = (SimplifiedHTMLTableCell)arr.get(ix);

            return obj;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual int find(SimplifiedHTMLTableCell elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override string ToString()
        {
            StringBuilder __tmp_b = new StringBuilder();

            // Prints the elements in order between brackets, separated by a comma and space, and
            // an empty list prints []. No separator is written after the last index, size() - 1.
            __tmp_b.Append("[");
            for (int i = 0; i < size(); i++)
            {
                __tmp_b.Append(get(i));

                if (i < size() - 1)
                {
                    __tmp_b.Append(", ");
                }
            }
            __tmp_b.Append("]");

            return __tmp_b.ToString();
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the array's hash so it agrees with eq, which also compares the arrays.
            return arr.GetHashCode();
        }

    }
}
