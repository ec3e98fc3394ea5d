/*
 * Corrects tree data against a report schema by handing both to OdlRsFunc.fixTreeData and
 * returning its result unchanged.
 */
using TreeDataFixerIntf = genrap.logic.intf.TreeDataFixerIntf;
using TreeData = genrap.odl.intf.types.datatypes.TreeData;
using OdlRsFunc = genrap.odl_rs.OdlRsFunc;
using ReportSchema = genrap.reportschema.document.ReportSchema;

namespace genrap.logic.impl
{
    public class TreeDataFixerImpl : TreeDataFixerIntf {
        public virtual TreeData fixTreeData(TreeData td, ReportSchema rs) {
            return OdlRsFunc.fixTreeData(td, rs);
        }
    }
}
