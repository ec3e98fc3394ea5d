// One source row of an imported table, its default cell margins and its cells laid on the column grid.
namespace genrap.geom.converter.rtfimport.impl
{
    using System;

    using schema.runtime.err;
    using schema.runtime.datatypes;
    using genrap.convertschema.rtf;

    public class IntermediateRow : ImmObject
    {
        private readonly RtfMargins margins;
        private readonly IntermediateCells cells;

        /// <summary>
        /// The private constructor does no checks. create refuses null margins or cells, and
        /// setCells goes through create.
        /// </summary>
        private IntermediateRow(RtfMargins margins, IntermediateCells cells)
        {
            this.margins = margins;
            this.cells = cells;
        }

        public static IntermediateRow create(RtfMargins margins, IntermediateCells cells)
        {
            SchemaException.ensure(margins != null);
            SchemaException.ensure(cells != null);
            return new IntermediateRow(margins, cells);
        }

        public virtual RtfMargins getMargins()
        {
            return this.margins;
        }

        public virtual IntermediateCells getCells()
        {
            return this.cells;
        }

        /// <summary>
        /// setCells keeps the margins and returns a new row, leaving this one unchanged.
        /// </summary>
        public virtual IntermediateRow setCells(IntermediateCells cells)
        {
            return create(this.margins, cells);
        }

        public virtual bool eq(IntermediateRow obj)
        {
            // Margins are compared with Equals and cells with eq. Both must match.
            return obj != null && this.margins.Equals(obj.margins) && this.cells.eq(obj.cells);
        }

        public override bool Equals(Object obj)
        {
            return obj is IntermediateRow && this.eq((IntermediateRow)obj);
        }

        public override int GetHashCode()
        {
            // The hash XORs the hash codes of the margins and of the cells.
            return this.margins.GetHashCode() ^ this.cells.GetHashCode();
        }

        public override String ToString()
        {
            return "{margins=" + this.margins + ", cells=" + this.cells + "}";
        }
    }
}
