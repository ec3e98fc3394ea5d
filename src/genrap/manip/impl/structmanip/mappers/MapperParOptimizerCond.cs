// Conditional-selection mapper for a paragraph optimisation: after the text elements of
// paragraph pos that share one font are merged (the run starting at element l + 1, up to index
// max), selection ends inside the run move onto the merged element and later ones move left.
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip.mappers
{
    public class MapperParOptimizerCond : CondSelMapper
    {
        private readonly RSReportContPtr context;
        private readonly int pos;
        private readonly RSPar par;
        private readonly int l;
        private readonly int max;

        public MapperParOptimizerCond(RSReportContPtr context, int pos, RSPar par, int l, int max)
        {
            this.context = context;
            this.pos = pos;
            this.par = par;
            this.l = l;
            this.max = max;
        }

        /// <summary>
        /// Only normal selections can end inside a paragraph; table and grid selections stay.
        /// </summary>
        public virtual RSCondSel tryMap(RSCondSel selOrNull)
        {
            if (selOrNull == null || !selOrNull.isNormal())
            {
                return selOrNull;
            }
            RSNormalCondSel sel = selOrNull.asNormal();
            RSSelPtr begin = map(sel.getBegin());
            RSSelPtr end = map(sel.getEnd());
            if (begin == sel.getBegin() && end == sel.getEnd())
            {
                return selOrNull;
            }
            return RSCondSel.createNormal(RSNormalCondSel.create(begin, end));
        }

        private RSSelPtr map(RSSelPtr ptr)
        {
            if (ptr.getPos() != pos || !ptr.getElemPtr().isPar())
            {
                return ptr;
            }
            RSSelParPtr parPtr = ptr.getElemPtr().asPar();
            int elemIx;
            if (parPtr.isTextElem())
            {
                elemIx = parPtr.asTextElem().getParElemPos();
            }
            else if (parPtr.isOtherElem())
            {
                elemIx = parPtr.asOtherElem();
            }
            else
            {
                return ptr;
            }
            // The run is [left, right): left = l + 1, right one past its last merged element.
            int left = l + 1;
            int right = left + 1;
            if (left < 0 || right >= par.getElems().size() || right > max)
            {
                return ptr;
            }
            RSFont font = par.getElems().get(left).getFont();
            while (right < par.getElems().size() && right <= max
                   && par.getElems().get(left).getKind().isText()
                   && par.getElems().get(right).getKind().isText()
                   && par.getElems().get(right).getFont().eq(font))
            {
                right++;
            }
            if (right - left < 2 || elemIx <= left)
            {
                return ptr;
            }
            RSSelParPtr mapped;
            if (elemIx >= right)
            {
                // Past the run: the removed elements shift it left.
                int newIx = elemIx - (right - 1 - left);
                mapped = parPtr.isTextElem()
                    ? RSSelParPtr.mkTextElem(newIx, parPtr.asTextElem().getCharPos())
                    : RSSelParPtr.createOtherElem(newIx);
            }
            else
            {
                // Inside the run: onto the merged element, after the text of the elements before.
                int textLen = 0;
                for (int i = left; i < elemIx; i++)
                {
                    textLen += par.getElems().get(i).getKind().asText().Length;
                }
                mapped = RSSelParPtr.mkTextElem(left, textLen + parPtr.asTextElem().getCharPos());
            }
            return RSSelPtr.create(pos, RSSelElemPtr.createPar(mapped));
        }
    }
}
