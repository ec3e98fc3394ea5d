/*
 * Returns every selection unchanged, null included, wherever a CondSelMapper is needed.
 */
using genrap.manip.impl.structmanip.intf;
using genrap.reportschema.document;
namespace genrap.manip.impl.structmanip.mappers
{
public class MapperIdentCond
    : CondSelMapper
{
    public RSCondSel tryMap(RSCondSel selOrNull)
{
return selOrNull;
}
}
}
