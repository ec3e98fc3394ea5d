/*
 * Chains two conditional-selection mappers: each selection goes through firstMapper, and that
 * result goes through secondMapper.
 */
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
    public class MapperCombinerCond : CondSelMapper
    {
        private readonly CondSelMapper firstMapper;
        private readonly CondSelMapper secondMapper;

        public MapperCombinerCond(CondSelMapper firstMapper, CondSelMapper secondMapper)
        {
            this.firstMapper = firstMapper;
            this.secondMapper = secondMapper;
        }

        public virtual RSCondSel tryMap(RSCondSel selOrNull)
        {
            RSCondSel mappedSel;
            if (selOrNull == null)
            {
                mappedSel = null;
            }
            else
            {
                // A null input, or a null from firstMapper, ends the chain with null, and
                // secondMapper is not called.
                RSCondSel sel1 = this.firstMapper.tryMap(selOrNull);
                if (sel1 == null)
                {
                    mappedSel = null;
                }
                else
                {
                    mappedSel = this.secondMapper.tryMap(sel1);
                }
            }

            return mappedSel;
        }
    }
}
