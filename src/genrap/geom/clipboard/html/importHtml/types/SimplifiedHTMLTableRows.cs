/*
 * An immutable ordered list of table rows that works the same way as the cell list, backed by an
 * ObjectArray. add, put and insert check for a null row before the array is touched. Every change
 * wraps the array's result in a new list, so earlier lists keep their contents. concat repeats add
 * for each row of the other list, and get casts stored elements back to the row type. Equality,
 * hash and find are handed to the array.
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
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "<Pending>")]
    public class SimplifiedHTMLTableRows : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly SimplifiedHTMLTableRows EMPTY = new SimplifiedHTMLTableRows();

        /// <summary>
        /// The backing array. It starts as ObjectArray.ZERO for EMPTY and for lists made by the
        /// public constructor.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;


        /// <summary>
        /// Private, so outside code cannot wrap an arbitrary array as a row list.
        /// </summary>
        private SimplifiedHTMLTableRows(schema.runtime.@internal.datatypes.ObjectArray arr)
        {
            this.arr = arr;
        }

        /// <summary>
        /// Generated constructor
        /// </summary>
        public SimplifiedHTMLTableRows() :
                this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTableRows obj)
        {
            // Dereferences obj without a null test, so callers must pass a non-null list. Equals
            // satisfies this through its is test.
            return arr.Equals(obj.arr);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is SimplifiedHTMLTableRows) && eq((SimplifiedHTMLTableRows)obj));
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
        public virtual SimplifiedHTMLTableRows add(SimplifiedHTMLTableRow elem)
        {
            // Only non-null rows are added, so every row a later get returns from these paths is
            // non-null.
            SchemaException.ensure(elem != null);

            return new SimplifiedHTMLTableRows(arr.add(elem));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRows put(int i, SimplifiedHTMLTableRow elem)
        {
            SchemaException.ensure(elem != null);

            return new SimplifiedHTMLTableRows(arr.put(i, elem));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRows insert(int pos, SimplifiedHTMLTableRow elem)
        {
            SchemaException.ensure(elem != null);

            return new SimplifiedHTMLTableRows(arr.insert(pos, elem));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRows remove(int index)
        {
            // Drops the row at index. There is no element to check, so the index goes straight to
            // the array.
            return new SimplifiedHTMLTableRows(arr.remove(index));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRows move(int oldpos, int newpos)
        {
            // Moves the row at oldpos to newpos and wraps the reordered array in a new list.
            return new SimplifiedHTMLTableRows(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRows concat(SimplifiedHTMLTableRows obj)
        {
            // Starts from this list and adds each row of obj in order, so the result holds this
            // list's rows followed by those of obj. An empty obj gives back this instance itself.
            // Each added row passes add's null check again.
            SimplifiedHTMLTableRows tmp = this;
            for (int i = 0; i < obj.size(); i++)
            {
                tmp = tmp.add(obj.get(i));
            }
            return tmp;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRow get(int ix)
        {
            // Casts back to the row type, which matches what add, put and insert store.
            SimplifiedHTMLTableRow obj = (SimplifiedHTMLTableRow)arr.get(ix);

            return obj;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual int find(SimplifiedHTMLTableRow elem)
        {
            return arr.find(elem);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override string ToString()
        {
            StringBuilder __tmp_b = new StringBuilder();

            // Each row prints as its braced form between outer brackets, for example [{cells=[],
            // style=null}]. An empty list prints [].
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
            // Delegates to the array's hash, which keeps it in step with eq.
            return arr.GetHashCode();
        }

    }
}
