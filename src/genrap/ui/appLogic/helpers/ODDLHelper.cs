/*
 * Gives shorthand access to the schema and server state held in a document's store. Every
 * DocumentOption accessor follows the same chain: getStore, then getOddlValue, then
 * getSchema().getSchema(), and then either the mapping or the ER part. It also turns option and
 * status variants into plain values, and maps data types to SQL parameter type names. Unexpected
 * variants raise Err errors instead of returning a default.
 */
namespace genrap.ui.appLogic.helpers {
    using genrap.ufn.intf.types;
    using genrap.odl.intf.types.erschema;
    using genrap.logic.intf.appliers;
    using genrap.odl.intf.types.server;
    using ocean.common;
    using genrap.odl.intf.types.datatypes;
    
    
    public class ODDLHelper {
        /// <summary>
        /// Built once as an ER schema with empty entity, relationship and function definitions,
        /// plus an SQL mapping made of empty parts. isEmptyODDL compares against it with eq.
        /// </summary>
        private static readonly ODDLSchema EMPTY_ODDL = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY), Mapping.createSql(SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY)));
        
        public ODDLHelper() {
        }
        
        public static ERSchema includeUFExprs(ERSchema er, UFExprs exprs) {
            return genrap.ufn.UFNFactory.createUFExprs().addUFExprs(er, exprs);
        }
        
        /// <summary>
        /// Returns the wrapped Logic, null for the None variant, and throws for any other variant.
        /// </summary>
        public static Logic tryGetLogic(LogicOption logOpt) {
            Logic rerturn;
            if (logOpt.isLogic()) {
                rerturn = logOpt.asLogic();
            }
            else {
                if (!logOpt.isNone()) {
                    throw Err.err();
                }
                rerturn = null;
            }
            return rerturn;
        }
        
        public static Mapping getMapping(DocumentOption doco) {
            return doco.getStore().getOddlValue().getSchema().getSchema().getMapping();
        }
        
        public static ERSchema getERSchema(DocumentOption doco) {
            return doco.getStore().getOddlValue().getSchema().getSchema().getEr();
        }
        
        public static ERSchema getERSchema(ODDLValue value) {
            return value.getSchema().getSchema().getEr();
        }
        
        public static ODDLValue getODDLValue(DocumentOption option) {
            return option.getStore().getOddlValue();
        }
        
        public static ODDLState getODDLState(DocumentOption docOpt) {
            return docOpt.getStore().getServerState().getOddlState();
        }
        
        public static bool isNoneServer(Server s) {
            return s.eq(Server.createNone());
        }
        
        /// <summary>
        /// Compares the whole schema, both its ER part and its mapping, so a document whose mapping
        /// differs from the empty one counts as not empty.
        /// </summary>
        public static bool isEmptyODDL(DocumentOption document) {
            return document.getStore().getOddlValue().getSchema().getSchema().eq(EMPTY_ODDL);
        }
        
        /// <summary>
        /// Ok maps to false and Error to true. Any other status throws instead of being treated as
        /// either.
        /// </summary>
        public static bool isErrorStatus(OperationStatus opStat) {
            bool customRerturn;
            if (opStat.isOk()) {
                customRerturn = false;
            }
            else {
                if (!opStat.isError()) {
                    throw Err.errM(opStat);
                }
                customRerturn = true;
            }
            return customRerturn;
        }
        
        /// <summary>
        /// Integer and decimal map to "numeric", and datetime maps to "datetime". Boolean, string
        /// and the error type all map to "varchar". Any other type throws.
        /// </summary>
        public static string getFunctionParamSqlType(DataType type) {
            string typeOfParam;
            if (type.isInteger()) {
                typeOfParam = "numeric";
            }
            else if (type.isBoolean()) {
                typeOfParam = "varchar";
            }
            else if (type.isDecimal()) {
                typeOfParam = "numeric";
            }
            else if (type.isString()) {
                typeOfParam = "varchar";
            }
            else if (type.isDatetime()) {
                typeOfParam = "datetime";
            }
            else {
                if (!type.isError()) {
                    throw Err.errM(type);
                }
                typeOfParam = "varchar";
            }
            return typeOfParam;
        }
    }
}
