/*
 * Decides whether a privilege group grants access to an entity, an attribute or a function. Each
 * check returns true for a null group. Otherwise a match in the group's negative privileges is
 * checked first and can deny. Then the group's kind decides: a positive kind grants only what it
 * lists, and a negative kind grants whatever was not denied. Any kind or attribute form that is
 * neither case raises Err.err().
 */
using ocean.common;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
namespace genrap.melvoro.impl {
   public class PrivilegesFunc {
      /// <summary>
      /// A negative rule denies the entity only when it covers all attributes; a rule naming some
      /// attributes leaves the entity allowed, and those attributes are then refused by
      /// checkAttrPrivileges.
      /// </summary>
      public static bool checkEntityPrivileges (
            PrivilegeGroup groupOrNull,
            EntityRef ent )  {
         if(groupOrNull == null)
            return true;
         PrivilegeGroup group = groupOrNull;
         string entityName = ent.getEntityName();
         Privileges negativeP = group.getNegativeP();
         EntityPrivilege negativeRule = negativeP.getEntities().tryGet(entityName);
         if(negativeRule != null) {
            AttrPrivileges negAttrs = negativeRule.getAttrs();
            if(negAttrs.isAll()) return false;
            else if(!negAttrs.isSome()) throw Err.err();
         }
         PrivilegeKind kind = group.getPrivilegeKind();
         if(kind.isPositive())
            return kind.asPositive().getEntities().tryGet(entityName) != null;
         else if(kind.isNegative())
            return true;
         else throw Err.err();
      }
      /// <summary>
      /// Example: a positive kind lists entity E with attributes [a], and a negative rule for E
      /// lists [b]; attribute a passes, b is denied at the negative step, and c fails the positive
      /// lookup.
      /// </summary>
      public static bool checkAttrPrivileges (
            PrivilegeGroup groupOrNull,
            EntityRef ent,
            AttrRef attr )  {
         if(groupOrNull == null)
            return true;
         PrivilegeGroup group = groupOrNull;
         Privileges negativeP = group.getNegativeP();
         string entityName = ent.getEntityName();
         EntityPrivilege negativeRule = negativeP.getEntities().tryGet(entityName);
         if(negativeRule != null) {
            AttrPrivileges negAttrs = negativeRule.getAttrs();
            if(negAttrs.isAll()) return false;
            else if(negAttrs.isSome()) {
               if(negAttrs.asSome().find(attr) >= 0) return false;
            }
            else throw Err.err();
         }
         PrivilegeKind kind = group.getPrivilegeKind();
         if(kind.isPositive()) {
            EntityPrivilege positiveRule = kind.asPositive().getEntities().tryGet(entityName);
            // Under a positive kind, an entity missing from the list denies every one of its
            // attributes.
            if(positiveRule == null) return false;
            AttrPrivileges posAttrs = positiveRule.getAttrs();
            if(posAttrs.isAll()) return true;
            else if(posAttrs.isSome()) return posAttrs.asSome().find(attr) >= 0;
            else throw Err.err();
         }
         else if(kind.isNegative())
            return true;
         else throw Err.err();
      }
      public static bool checkFunctionPrivileges (
            PrivilegeGroup groupOrNull,
            FunctionRef func )  {
         if(groupOrNull == null)
            return true;
         PrivilegeGroup group = groupOrNull;
         PrivilegeKind kind = group.getPrivilegeKind();
         // Functions have no attribute level, so a function listed in the negative set is denied
         // outright, whatever the kind.
         if(group.getNegativeP().getFunctions().find(func) >= 0) return false;
         if(kind.isPositive())
            return kind.asPositive().getFunctions().find(func) >= 0;
         else if(kind.isNegative())
            return true;
         else throw Err.err();
      }
   }
}
