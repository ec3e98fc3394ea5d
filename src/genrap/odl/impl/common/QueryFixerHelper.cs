/*
 * Builds the diagnostic messages a query fixer reports, as static factories that each wrap a
 * category-specific payload (privileges, types, functions, entities, attributes, relationships,
 * parameters, stack positions, expressions) in a QueryFixerMsg through that category's create
 * method. The class holds no state beyond three prebuilt messages for cases that carry no data, so
 * its methods can be called at any time and in any order. The helpers themselves do not check the
 * names or indices they receive. Several first pack a stack index and an item index into an
 * ItemPosFixerMsg, so position errors share one shape.
 */
using ocean.common;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.fixer;

namespace genrap.odl.impl.common
{
    public class QueryFixerHelper
    {
        /// <summary>
        /// These three shared messages take no arguments and are built once when the type is
        /// initialised, so callers reuse the same instances instead of creating a new one per
        /// error.
        /// </summary>
        public static readonly QueryFixerMsg NO_SQL_WHERE_ACCESS = QueryFixerMsg.createPrivileges(PrivilegesFixerMsgType.createNoSQLWhereAccess());
        public static readonly QueryFixerMsg NO_SQL_ACCESS = QueryFixerMsg.createPrivileges(PrivilegesFixerMsgType.createNoSQLAccess());

        public static readonly QueryFixerMsg INCORRECT_TYPES = QueryFixerMsg.createTypes(TypesFixerMsgType.createIncorrect());

        public static QueryFixerMsg mkNoFunction(string function)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createFunctions(
                    FunctionsFixerMsgType.createNoFunction(function));

            return msg;
        }

        /// <summary>
        /// mkNoEntity, mkNoEntityReference, mkCyclicReference, mkEntityExpressionNotAllowed and
        /// mkIncorrectBaseEntity all produce Entities-category messages, so a consumer that
        /// switches on category handles them together.
        /// </summary>
        public static QueryFixerMsg mkNoEntity(string entity)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createEntities(
                    EntitiesFixerMsgType.createNoEntity(entity));

            return msg;
        }

        public static QueryFixerMsg mkNoEntityReference(string reference)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createEntities(
                    EntitiesFixerMsgType.createNoReference(reference));

            return msg;
        }

        public static QueryFixerMsg mkCyclicReference(string reference)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createEntities(
                    EntitiesFixerMsgType.createCyclicReference(reference));

            return msg;
        }

        /// <summary>
        /// Argument order is entity first, then attribute, matching AttributeFixerMsg.create; for
        /// example mkNoAttr("Order", "total") yields a message naming entity Order and attribute
        /// total.
        /// </summary>
        public static QueryFixerMsg mkNoAttr(string entity, string attr)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createAttributes(
                    AttributesFixerMsgType.createNoAttribute(
                        AttributeFixerMsg.create(entity, attr)));

            return msg;
        }

        /// <summary>
        /// The forward flag is carried as given, next to entity and relationship, in one
        /// RelationshipFixerMsg.
        /// </summary>
        public static QueryFixerMsg mkUnkRelationship(string entity, RelationshipType relationship, bool forward)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createRelationships(
                    RelationshipsFixerMsgType.createUnkRelationship(
                        RelationshipFixerMsg.create(
                            entity,
                            relationship,
                            forward)));

            return msg;
        }

        /// <summary>
        /// Although it takes a link, this message goes into the Attributes category, not
        /// Relationships.
        /// </summary>
        public static QueryFixerMsg mkNoSingularLink(string link)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createAttributes(
                    AttributesFixerMsgType.createNoSingularLink(link));

            return msg;
        }
        /// <summary>
        /// The three parameter helpers share ParamFixerMsg.create(param, kind); only this one also
        /// records an entity name inside the kind.
        /// </summary>
        public static QueryFixerMsg mkUnkParamEntity(string param, string entity)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createParameters(
                    ParamFixerMsg.create(param,
                        ParamFixerMsgType.createUnknownEntity(entity)));

            return msg;
        }

        public static QueryFixerMsg mkUnkEntityParam(string param)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createParameters(
                    ParamFixerMsg.create(param,
                        ParamFixerMsgType.createUnknownEntityParam()));

            return msg;
        }

        public static QueryFixerMsg mkUnkValueParam(string param)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createParameters(
                    ParamFixerMsg.create(param,
                        ParamFixerMsgType.createUnknownValueParam()));

            return msg;
        }

        /// <summary>
        /// stackIx is stored as passed; no range check happens here.
        /// </summary>
        public static QueryFixerMsg mkPosOutsideStack(int stackIx)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createPosOutsideStack(stackIx));

            return msg;
        }

        /// <summary>
        /// Takes a ready ItemPosFixerMsg, whereas mkLocalPositionOutside builds the same Stack
        /// message from a LocalEnvRef; the local is named msg_ so it does not clash with the
        /// parameter.
        /// </summary>
        public static QueryFixerMsg mkPosOutsideItems(ItemPosFixerMsg msg)
        {
            QueryFixerMsg msg_ =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createPosOutsideItems(msg));

            return msg_;
        }

        public static QueryFixerMsg mkNoGroupAtStackPos(int stackIx)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createNoGroupAtPos(stackIx));

            return msg;
        }

        /// <summary>
        /// Packs the two indices into one ItemPosFixerMsg with the stack index first; for example
        /// (2, 5) gives a position of stack 2, item 5.
        /// </summary>
        public static QueryFixerMsg mkNoEntityItemAtItemsPos(int stackIx, int itemIx)
        {
            ItemPosFixerMsg msg0 = ItemPosFixerMsg.create(stackIx, itemIx);
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createNoEntityItemAtPos(msg0));

            return msg;
        }

        public static QueryFixerMsg mkNoExpressionReference(string reference)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createExpressions(
                    ExpressionsFixerMsgType.createNoReference(reference));

            return msg;
        }

        public static QueryFixerMsg mkEntityExpressionNotAllowed()
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createEntities(
                    EntitiesFixerMsgType.createEntityExpressionNotAllowed());

            return msg;
        }

        public static QueryFixerMsg mkNoPrivilegeGroup(string group)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createPrivileges(
                    PrivilegesFixerMsgType.createNoGroupDefinition(group));

            return msg;
        }

        /// <summary>
        /// Unlike mkNoEntityItemAtItemsPos, this also records the entity name ent, and its payload
        /// comes from StackFixerMsgType.mkNoPkEntityItemAtPos rather than a create method.
        /// </summary>
        public static QueryFixerMsg mkNoPkEntityItemAtPos(string ent, int stackIx, int itemIx)
        {
            QueryFixerMsg msg =
              QueryFixerMsg.createStack(
                  StackFixerMsgType.mkNoPkEntityItemAtPos(ent, ItemPosFixerMsg.create(stackIx, itemIx))
              );

            return msg;
        }

        /// <summary>
        /// Passes the raw indices straight to the factory instead of wrapping them in an
        /// ItemPosFixerMsg here.
        /// </summary>
        public static QueryFixerMsg mkUnkEntityItemAtPos(int stackIx, int itemIx)
        {
            QueryFixerMsg msg =
              QueryFixerMsg.createStack(
                  StackFixerMsgType.mkUnkEntityItemAtPos(stackIx, itemIx)
              );

            return msg;
        }

        /// <summary>
        /// Both the entity and the attribute are recorded, so the message identifies the exact
        /// attribute.
        /// </summary>
        public static QueryFixerMsg mkNoAttrAcess(string ent, string attribute)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createPrivileges(
                    PrivilegesFixerMsgType.mkNoAttrAccess(ent, attribute));

            return msg;
        }

        public static QueryFixerMsg mkNoEntityAccess(string entityName)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createPrivileges(
                    PrivilegesFixerMsgType.createNoEntityAccess(entityName));

            return msg;
        }

        public static QueryFixerMsg mkNoFuncAccess(string func)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createPrivileges(
                    PrivilegesFixerMsgType.createNoFuncAccess(func));

            return msg;
        }


        /// <summary>
        /// Reads the stack and item indices off giRef, so giRef must be non-null; the result has
        /// the same shape as mkPosOutsideItems.
        /// </summary>
        public static QueryFixerMsg mkLocalPositionOutside(LocalEnvRef giRef)
        {
            ItemPosFixerMsg msg0 = ItemPosFixerMsg.create(giRef.getStackIx(), giRef.getItemIx());
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createPosOutsideItems(msg0));

            return msg;
        }

        public static QueryFixerMsg mkVRLocalPositionOutside(LocalEnvRef @ref)
        {
            ItemPosFixerMsg msg0 = ItemPosFixerMsg.create(@ref.getStackIx(), @ref.getItemIx());
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createVRPosOutsideItems(msg0));

            return msg;
        }

        public static QueryFixerMsg mkVrNoValueItemAtItemsPos(int stackIx, int itemIx)
        {
            ItemPosFixerMsg msg0 = ItemPosFixerMsg.create(stackIx, itemIx);
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createVRNoValueItemAtPos(msg0));

            return msg;
        }

        public static QueryFixerMsg mkVRPosOutsideStack(int stackIx)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createStack(
                    StackFixerMsgType.createVRPosOutsideStack(stackIx));

            return msg;
        }

        /// <summary>
        /// Parameters arrive in (attribute, entity) order but AttributeFixerMsg.create takes
        /// (entity, attribute), so each pair is swapped; for example ("id", "A", "aId", "B") gives
        /// a join pairing A.id first with B.aId second.
        /// </summary>
        public static QueryFixerMsg mkIncorrectJoinColumnsType(string attr1, string fromName, string attr2, string toName)
        {
            AttributeFixerMsg msg0 = AttributeFixerMsg.create(fromName, attr1);
            AttributeFixerMsg msg1 = AttributeFixerMsg.create(toName, attr2);
            JoinFixerMsg msg2 = JoinFixerMsg.create(msg0, msg1);
            QueryFixerMsg msg =
                QueryFixerMsg.createRelationships(
                    RelationshipsFixerMsgType.createIncorrectJoinColumnsType(msg2));

            return msg;
        }

        /// <summary>
        /// Takes the Functions value itself rather than a name string, unlike mkNoFunction.
        /// </summary>
        public static QueryFixerMsg incArgNum(Functions function)
        {
            QueryFixerMsg msg =
                QueryFixerMsg.createFunctions(
                    FunctionsFixerMsgType.createIncorrectNumberOfArguments(function));

            return msg;
        }

        /// <summary>
        /// Both entity names go into one IncorrectBaseEntityMsg, base entity first.
        /// </summary>
        public static QueryFixerMsg mkIncorrectBaseEntity(string baseEntity, string filterEntity)
        {
            QueryFixerMsg msg =
             QueryFixerMsg.createEntities(
                 EntitiesFixerMsgType.createIncorrectBaseEntity(IncorrectBaseEntityMsg.create(baseEntity, filterEntity)));

            return msg;
        }


    }
}
