/*
 * Holds a table of the simplified HTML model made of three required parts: a table style, its
 * column groups, and its rows of cells. create and every set method check their argument for null
 * through SchemaException.ensure, so each table built through them has all three parts. A set
 * method returns a new table with one part replaced. Equality compares the parts in order with
 * their own eq methods, and the hash is computed lazily and cached.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimplifiedHTMLTable : ImmObject
    {
        /// <summary>
        /// Seeds the hash mix and stands in for a mix that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1989938795;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Non-null in every instance produced by create or the set methods. GetHashCode relies on
        /// this.
        /// </summary>
        private readonly SimplifiedHTMLTableStyle style;
        private readonly SimplifiedHTMLColGroups colGroups;
        private readonly SimplifiedHTMLTableRows cells;

        /// <summary>
        /// Stores the parts without checks. The null checks live in create and in the set methods
        /// that call it.
        /// </summary>
        private SimplifiedHTMLTable(
            SimplifiedHTMLTableStyle style, 
            SimplifiedHTMLColGroups colGroups, 
            SimplifiedHTMLTableRows cells) : base()
        {
            this.hash = 0;
            this.style = style;
            this.colGroups = colGroups;
            this.cells = cells;
        }

        /// <summary>
        /// Checks style, then colGroups, then cells for null, each through SchemaException.ensure.
        /// The first null part fails before any object is made.
        /// </summary>
        public static SimplifiedHTMLTable create(
            SimplifiedHTMLTableStyle style, 
            SimplifiedHTMLColGroups colGroups, 
            SimplifiedHTMLTableRows cells)
        {
            int num;
            if (style != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            int num2;
            if (colGroups != null)
            {
                num2 = 1;
            }
            else
            {
                num2 = 0;
            }
            SchemaException.ensure(num2 != 0);
            int num3;
            if (cells != null)
            {
                num3 = 1;
            }
            else
            {
                num3 = 0;
            }
            SchemaException.ensure(num3 != 0);
            return new SimplifiedHTMLTable(style, colGroups, cells);
        }

        /// <summary>
        /// Never null for a table built through create or the set methods.
        /// </summary>
        public virtual SimplifiedHTMLTableStyle getStyle()
        {
            return this.style;
        }

        public virtual SimplifiedHTMLColGroups getColGroups()
        {
            return this.colGroups;
        }

        public virtual SimplifiedHTMLTableRows getCells()
        {
            return this.cells;
        }

        /// <summary>
        /// Rejects a null style like create does, and keeps the other two parts from this table.
        /// </summary>
        public virtual SimplifiedHTMLTable setStyle(SimplifiedHTMLTableStyle style)
        {
            int num;
            if (style != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            return new SimplifiedHTMLTable(style, this.colGroups, this.cells);
        }

        /// <summary>
        /// Rejects a null colGroups, and keeps the style and cells from this table.
        /// </summary>
        public virtual SimplifiedHTMLTable setColGroups(SimplifiedHTMLColGroups colGroups)
        {
            int num;
            if (colGroups != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            return new SimplifiedHTMLTable(this.style, colGroups, this.cells);
        }

        /// <summary>
        /// Rejects null cells, and keeps the style and column groups from this table.
        /// </summary>
        public virtual SimplifiedHTMLTable setCells(SimplifiedHTMLTableRows cells)
        {
            int num;
            if (cells != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            SchemaException.ensure(num != 0);
            return new SimplifiedHTMLTable(this.style, this.colGroups, cells);
        }

        /// <summary>
        /// True only for a SimplifiedHTMLTable that matches under eq. Any other object or null
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            int num;
            if ((obj is SimplifiedHTMLTable) && this.eq((SimplifiedHTMLTable)obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return num != 0;
        }

        /// <summary>
        /// A null argument is unequal and the same reference is equal. Otherwise style, column
        /// groups and cells must all match.
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTable obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            int num;
            // Stops at the first differing part, in the order style, colGroups, cells.
            if ((!SimplifiedHTMLTable.eqStyle(this, obj) || !SimplifiedHTMLTable.eqColGroups(this, obj)) || 
                !SimplifiedHTMLTable.eqCells(this, obj))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Uses the same null rule as the other optional-field comparisons (both null equal, one
        /// null unequal), then SimplifiedHTMLTableStyle.eq.
        /// </summary>
        private static bool eqStyle(SimplifiedHTMLTable o1, SimplifiedHTMLTable o2)
        {
            SimplifiedHTMLTableStyle style = o1.getStyle();
            SimplifiedHTMLTableStyle style2 = o2.getStyle();
            int num;
            if (style == null)
            {
                if (style2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((style2 == null) || !style.eq(style2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Same null rule, with SimplifiedHTMLColGroups.eq deciding when both are set.
        /// </summary>
        private static bool eqColGroups(SimplifiedHTMLTable o1, SimplifiedHTMLTable o2)
        {
            SimplifiedHTMLColGroups colGroups = o1.getColGroups();
            SimplifiedHTMLColGroups groups2 = o2.getColGroups();
            int num;
            if (colGroups == null)
            {
                if (groups2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((groups2 == null) || !colGroups.eq(groups2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Same null rule, with SimplifiedHTMLTableRows.eq deciding when both are set.
        /// </summary>
        private static bool eqCells(SimplifiedHTMLTable o1, SimplifiedHTMLTable o2)
        {
            SimplifiedHTMLTableRows cells = o1.getCells();
            SimplifiedHTMLTableRows rows2 = o2.getCells();
            int num;
            if (cells == null)
            {
                if (rows2 != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((rows2 == null) || !cells.eq(rows2))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Builds the form {style=S, colGroups=G, cells=C} from each part's string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("style=");
            buffer.append(this.getStyle());
            buffer.append(", ");
            buffer.append("colGroups=");
            buffer.append(this.getColGroups());
            buffer.append(", ");
            buffer.append("cells=");
            buffer.append(this.getCells());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = TYPE_HASH;
                // Calls GetHashCode on each part with no null test, relying on the non-null
                // guarantee from create and the set methods. Each part adds its own constant
                // before the XOR.
                num ^= this.style.GetHashCode() + -1595512223;
                num ^= this.colGroups.GetHashCode() + 1600298020;
                num ^= this.cells.GetHashCode() + -1610747903;
                // A zero mix becomes TYPE_HASH so the cache is not recomputed.
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone before the base shallow copy, so the copy shares all three parts
        /// and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
