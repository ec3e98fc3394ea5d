/*
 * Resolves the relationship behind a link and decides whether a link path yields at most one row
 * at each step. A link's own user-defined relationship takes precedence over a lookup by name in
 * the schema definitions.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;

using ocean.common;

namespace genrap.odl.helpers {
  /** Helpers for RelLink */
  public class RelLinkHelper {
    /** Gets actual relationship definition by name in a link */
    public static Relationship tryGetRelationship(RelLink relLink, RelationshipDefs rels) {
      UserDefRel userDefRel = relLink.tryGetUserDefRel();
      Relationship result;
      if (userDefRel != null) {
        result = userDefRel.getRel();
      }
      else {
        result = rels.tryGet(relLink.getRelRef().getRelName());
      }
      return result;
    }

    //------------------------------------------------------------
    /**
     * The result does not contain multipath segments,
     * realtion outputs from many-side.
     */
    public static bool isSinglePath(RelationshipDefs defs, LinkPath path) {
      for (int i = 0; i < path.size(); i++) {
        Relationship rel = tryGetRelationship(path.get(i), defs);
        if (rel == null) {
          // An unresolved relationship throws instead of being treated as single.
          throw Err.err();
        }
        RelLink link = path.get(i);
        // A forward link checks the quantity on the target side and a backward link checks the
        // source side. For example, following a one-to-many relationship forward returns false,
        // while following it backward does not.
        if (link.getForward() && isToMany(rel.getQtyTo()) ||
            !(link.getForward()) && isToMany(rel.getQtyFrom())) {
          return false;
        }
      }
      return true;
    }

    //------------------------------------------------------------
    private static bool isToMany(RelQty qty) {
      bool result;
      // One and one-or-none both count as single.
      if (qty.isOne()) {
        result = false;
      }
      else if (qty.isOneOrNone()) {
        result = false;
      }
      else if (qty.isMany()) {
        result = true;
      }
      else {
        throw Err.errM(qty);
      }
      return result;
    }

    //------------------------------------------------------------
  }
}
