// A slot of the column grid, either a placed source cell (present) or a placeholder covered by a span (empty).
namespace genrap.geom.converter.rtfimport.impl
{
    using System;

    using schema.runtime.err;
    using schema.runtime.datatypes;
    using genrap.geom.converter.rtfimport.types;

    /// <summary>
    /// variant tells which kind the cell is: 0 is empty and 1 is present. value holds the matching
    /// EmptyCell or PresentCell.
    /// </summary>
    public class IntermediateCell : ImmObject
    {
        private readonly int variant;
        private readonly Object value;

        private IntermediateCell(int variant, Object value)
        {
            // value is never null, so the casts, Equals, GetHashCode and ToString can rely on it.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static IntermediateCell createEmpty(EmptyCell value)
        {
            return new IntermediateCell(0, value);
        }

        public static IntermediateCell createPresent(PresentCell value)
        {
            return new IntermediateCell(1, value);
        }

        public virtual bool isEmpty()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// asEmpty and asPresent raise an error when the cell is the other kind.
        /// </summary>
        public virtual EmptyCell asEmpty()
        {
            SchemaException.ensure(isEmpty());
            return (EmptyCell)this.value;
        }

        public virtual bool isPresent()
        {
            return this.variant == 1;
        }

        public virtual PresentCell asPresent()
        {
            SchemaException.ensure(isPresent());
            return (PresentCell)this.value;
        }

        public virtual bool eq(IntermediateCell obj)
        {
            // Two cells are equal only when their variants match and their values are Equals.
            return obj != null && this.variant == obj.variant && this.value.Equals(obj.value);
        }

        public override bool Equals(Object obj)
        {
            return obj is IntermediateCell && this.eq((IntermediateCell)obj);
        }

        public override int GetHashCode()
        {
            // The variant is mixed into the hash. Example: a value with hash 5 gives 5 when empty
            // and 36 when present.
            return this.variant * 31 + this.value.GetHashCode();
        }

        public override String ToString()
        {
            return (isEmpty() ? "empty(" : "present(") + this.value + ")";
        }
    }
}
