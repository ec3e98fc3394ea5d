/*
 * Resolves a link's Relationship. An inline user-defined relationship takes precedence, and
 * otherwise the result comes from rels.tryGet by relationship name.
 */
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.erschema;

namespace genrap.odl.impl.common {

public class RelLinkHelper {

  public static Relationship tryGetRelationship(RelLink relLink, RelationshipDefs rels) {
    UserDefRel userdefRelOrNull = relLink.tryGetUserDefRel();
    if (userdefRelOrNull != null) return userdefRelOrNull.getRel();
    return rels.tryGet(relLink.getRelRef().getRelName());
  }
}

}
