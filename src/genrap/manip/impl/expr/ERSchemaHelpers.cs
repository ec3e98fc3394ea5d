/*
 * Resolves the entity a link path ends at, and only the last link matters. Its relationship is
 * looked up in the ER schema, and its direction picks the to-entity when forward and the
 * from-entity when backward. An empty path returns the start, and an unknown relationship returns
 * null.
 */
namespace genrap.manip.impl.expr
{
public class ERSchemaHelpers
{
    public static genrap.odl.intf.types.query.EntityRefOption tryResolveTarget(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.EntityRefOption start, genrap.odl.intf.types.expr.LinkPath path)
    {
        if (path.size() == 0)
            return start;
        genrap.odl.intf.types.expr.RelLink lastRel = path.get(path.size() - 1);
        genrap.odl.intf.types.expr.Relationship rel = genrap.odl.helpers.RelLinkHelper.tryGetRelationship(lastRel, er.getRels());
        if (rel == null)
            return null;
        genrap.odl.intf.types.expr.EntityRef ret = lastRel.getForward() ? rel.getEntTo() : rel.getEntFrom();
        return genrap.odl.intf.types.query.EntityRefOption.createEntity(ret);
    }
}
}
