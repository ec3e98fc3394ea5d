/*
 * An immutable table row that pairs a required cell list with an optional row style. create and
 * setCells reject a null cell list, and setStyle carries the current cells over, so cells is never
 * null. Each setter returns a new row. Equality compares cells first and then style, with two
 * missing styles counting as equal. The hash is computed once and cached, with zero reserved to
 * mean not yet computed.
 */
using schema.runtime.err;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace genrap.geom.clipboard.html.importHtml.types
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "out", Justification = "<Pending>")]
    public class SimplifiedHTMLTableRow : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the row hash, and also the value stored if the combined hash is zero.
        /// </summary>
        private const int TYPE_HASH = (-1166862481);

        /// <summary>
        /// Cached hash, which stays zero until GetHashCode first runs on this row.
        /// </summary>
        private volatile int hash;


        private readonly SimplifiedHTMLTableCells cells;


        private readonly SimplifiedHTMLTableRowStyle style;

        private SimplifiedHTMLTableRow(
        SimplifiedHTMLTableCells cells,
        SimplifiedHTMLTableRowStyle style
        )
        {
            hash = (0);
            this.cells = cells;
            this.style = style;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public static SimplifiedHTMLTableRow create(
        SimplifiedHTMLTableCells cells,
        SimplifiedHTMLTableRowStyle styleOrNull
        )
        {
            // cells is required, but the style may be null to mean the row has no style of its
            // own.
            SchemaException.ensure(cells != null);

            return new SimplifiedHTMLTableRow(
            cells,
            styleOrNull
            );
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableCells getCells()
        {
            return cells;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRowStyle tryGetStyle()
        {
            // Returns null when the row carries no style.
            return style;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRow setCells(
        SimplifiedHTMLTableCells cells)
        {
            // This is the same rule create applies. GetHashCode depends on it because it hashes
            // cells without a null test.
            SchemaException.ensure(cells != null);

            return new SimplifiedHTMLTableRow(
            cells,
            style);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRow setStyle(
        SimplifiedHTMLTableRowStyle styleOrNull)
        {
            // Passing null removes the style, and the current cells are kept.
            return new SimplifiedHTMLTableRow(
            cells,
            styleOrNull);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is SimplifiedHTMLTableRow) && eq((SimplifiedHTMLTableRow)obj));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTableRow obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;

            // Cells are compared first, through the cell list's eq, which compares the backing
            // arrays. Style is compared only if the cells match.
            return
            eqCells(this, obj) &&
            eqStyle(this, obj);
        }

        private static bool eqCells(SimplifiedHTMLTableRow o1, SimplifiedHTMLTableRow o2)
        {
            SimplifiedHTMLTableCells v1 = o1.getCells();
            SimplifiedHTMLTableCells v2 = o2.getCells();

            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        private static bool eqStyle(SimplifiedHTMLTableRow o1, SimplifiedHTMLTableRow o2)
        {
            SimplifiedHTMLTableRowStyle v1 = o1.tryGetStyle();
            SimplifiedHTMLTableRowStyle v2 = o2.tryGetStyle();

            // Two null styles count as equal and one null style counts as different. When both are
            // set, the style's own eq compares their heights.
            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        /// <summary>
        /// Produces {cells=[...], style=...}, nesting the cell list's bracketed text and printing
        /// null for a missing style.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __tmp_b = new StringBuilder();

            __tmp_b.Append("{");
            __tmp_b.Append("cells=");
            __tmp_b.Append((object)this.getCells() ?? "null");
            __tmp_b.Append(", ");
            __tmp_b.Append("style=");
            __tmp_b.Append((object)this.tryGetStyle() ?? "null");
            __tmp_b.Append("}");

            return __tmp_b.ToString();
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int tmp = TYPE_HASH;
                // The cell-list hash plus a constant is XORed into the seed. For a row with no
                // style, the style term on the next line is its constant alone.
                tmp = tmp ^ (this.cells.GetHashCode() + -1610747903);
                tmp = tmp ^ (this.style == null ? -1595512223 : this.style.GetHashCode() + -1595512223);

                // A zero result is swapped for TYPE_HASH, so a stored hash never matches the value
                // that means not yet computed.
                hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            return hash;
        }

    }
}
