// Access rights of the current privilege group of a schema: which entities, attributes and
// functions a query may use and whether free SQL and SQL conditions are allowed. A positive
// group lists what is allowed, a negative one what is denied.
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;

namespace genrap.odl.impl.utils
{
	public class PrivilegesChecker
	{
		/// <summary>
		/// Allowed list (positive group) or null for a negative group; the denied list applies to
		/// both kinds.
		/// </summary>
		private readonly Privileges positiveOrNull;
		private readonly Privileges negative;
		private readonly DangerousFuncs forbidden;

		private PrivilegesChecker(Privileges positiveOrNull, Privileges negative, DangerousFuncs forbidden)
		{
			this.positiveOrNull = positiveOrNull;
			this.negative = negative;
			this.forbidden = forbidden;
		}

		/// <summary>
		/// null when no group is selected (nothing is restricted). A selected group the schema does
		/// not define allows nothing.
		/// </summary>
		public static PrivilegesChecker tryCreate(SchemaPrivileges privileges)
		{
			GroupOption curr = privileges.getCurrGroup();
			if (curr.isNone())
			{
				return null;
			}
			PrivilegeGroup groupOrNull = privileges.getPrivilegeGroups().tryGet(curr.asGroup().getGroupName());
			if (groupOrNull == null)
			{
				Privileges nothing = Privileges.create(Entities.create(), FunctionRefs.EMPTY);
				return new PrivilegesChecker(nothing, nothing, DangerousFuncs.create(true, true));
			}
			PrivilegeKind kind = groupOrNull.getPrivilegeKind();
			Privileges positive = kind.isPositive() ? kind.asPositive() : null;
			return new PrivilegesChecker(positive, groupOrNull.getNegativeP(), groupOrNull.getForbidden());
		}

		private static bool contains(FunctionRefs functions, FunctionRef name)
		{
			for (int i = 0; i < functions.size(); i++)
			{
				if (functions.get(i).getFn().Equals(name.getFn()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Whether the entity privilege covers the attribute (all attributes, or it is listed).
		/// </summary>
		private static bool covers(EntityPrivilege entity, AttrRef attr)
		{
			AttrPrivileges attrs = entity.getAttrs();
			if (attrs.isAll())
			{
				return true;
			}
			AttrRefs some = attrs.asSome();
			for (int i = 0; i < some.size(); i++)
			{
				if (some.get(i).getKey().Equals(attr.getKey()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Allowed when a positive group lists it (a negative group lists nothing to allow) and the
		/// group's denied list does not name it; denial wins.
		/// </summary>
		public virtual bool checkFunction(FunctionRef name)
		{
			bool allowed = positiveOrNull == null || contains(positiveOrNull.getFunctions(), name);
			return allowed && !contains(negative.getFunctions(), name);
		}

		/// <summary>
		/// A denied list takes an entity away only when it names all of its attributes; naming some
		/// attributes denies just those.
		/// </summary>
		public virtual bool checkEntity(string entityName)
		{
			bool allowed = positiveOrNull == null || positiveOrNull.getEntities().hasKey(entityName);
			EntityPrivilege deniedOrNull = negative.getEntities().tryGet(entityName);
			return allowed && (deniedOrNull == null || !deniedOrNull.getAttrs().isAll());
		}

		public virtual bool checkAttr(string entityName, AttrRef attr)
		{
			bool allowed = true;
			if (positiveOrNull != null)
			{
				EntityPrivilege allowedOrNull = positiveOrNull.getEntities().tryGet(entityName);
				allowed = allowedOrNull != null && covers(allowedOrNull, attr);
			}
			EntityPrivilege deniedOrNull = negative.getEntities().tryGet(entityName);
			return allowed && (deniedOrNull == null || !covers(deniedOrNull, attr));
		}

		/// <summary>
		/// Free SQL (SQL entities, SQL expressions).
		/// </summary>
		public virtual bool checkSQL()
		{
			return !forbidden.getSql();
		}

		/// <summary>
		/// SQL conditions in filters.
		/// </summary>
		public virtual bool checkWhere()
		{
			return !forbidden.getWhere();
		}
	}
}
