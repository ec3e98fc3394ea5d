// A source cell placed on the column grid, with its definition and the spans it really takes.
namespace genrap.geom.converter.rtfimport.impl
{
    using System;

    using schema.runtime.err;
    using schema.runtime.datatypes;
    using genrap.convertschema.rtf;

    public class PresentCell : ImmObject
    {
        private readonly RtfCell content;
        private readonly RtfCellDef style;
        /// <summary>
        /// realColSpan and realRowSpan are taken as given. Neither the constructor nor create
        /// checks their range.
        /// </summary>
        private readonly int realColSpan;
        private readonly int realRowSpan;

        private PresentCell(RtfCell content, RtfCellDef style, int realColSpan, int realRowSpan)
        {
            this.content = content;
            this.style = style;
            this.realColSpan = realColSpan;
            this.realRowSpan = realRowSpan;
        }

        /// <summary>
        /// Only content and style are checked for null. The spans are plain ints.
        /// </summary>
        public static PresentCell create(RtfCell content, RtfCellDef style, int realColSpan, int realRowSpan)
        {
            SchemaException.ensure(content != null);
            SchemaException.ensure(style != null);
            return new PresentCell(content, style, realColSpan, realRowSpan);
        }

        public virtual RtfCell getContent()
        {
            return this.content;
        }

        public virtual RtfCellDef getStyle()
        {
            return this.style;
        }

        public virtual int getRealColSpan()
        {
            return this.realColSpan;
        }

        public virtual int getRealRowSpan()
        {
            return this.realRowSpan;
        }

        /// <summary>
        /// This returns a new cell with only the row span changed. Content, style and column span
        /// are kept.
        /// </summary>
        public virtual PresentCell setRealRowSpan(int realRowSpan)
        {
            return create(this.content, this.style, this.realColSpan, realRowSpan);
        }

        public virtual bool eq(PresentCell obj)
        {
            // Content is compared with Equals and style with eq. Both spans must match exactly.
            return obj != null && this.content.Equals(obj.content) && this.style.eq(obj.style)
                && this.realColSpan == obj.realColSpan && this.realRowSpan == obj.realRowSpan;
        }

        public override bool Equals(Object obj)
        {
            return obj is PresentCell && this.eq((PresentCell)obj);
        }

        public override int GetHashCode()
        {
            // The spans are combined as colSpan times 31 plus rowSpan before the XOR. Example:
            // spans 2 and 3 give 65.
            return this.content.GetHashCode() ^ this.style.GetHashCode() ^ (this.realColSpan * 31 + this.realRowSpan);
        }

        public override String ToString()
        {
            return "{content=" + this.content + ", style=" + this.style + ", realColSpan=" + this.realColSpan + ", realRowSpan=" + this.realRowSpan + "}";
        }
    }
}
