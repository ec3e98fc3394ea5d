/*
 * Evaluates a compressed RS query against XML-mapped tree data and returns the result as a
 * TreeData of named fields; it also steps through entity key values and refreshes indexes. Every
 * operation goes through one TreeDataWalker held in a readonly field, which supplies the data and
 * is passed, along with this computer, to XmlValueExprComputer and XmlIterExprComputer. A query
 * run first checks the mapping: SQL gives null or no work, XML is used to uncompress the query and
 * schema, and any other kind throws. Walker state can be captured with convert and turned back
 * into a computer by the static tryComputeRSQuery.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl_common;
using genrap.odl_common.types;
using genrap.odl_xml.engine.cache;
using genrap.odl_xml.types;
using ocean.common;

namespace genrap.odl_xml.engine
{
    
    public class  XmlQueryComputer
        
    {/*XmlQueryComputer*/
        
        /// <summary>
        /// Set once by a constructor and never reassigned; the public constructor stores whatever
        /// it receives, including null, so each use passes it through Err.errN first.
        /// </summary>
        private readonly TreeDataWalker dataWalkerOrNull;
        
        /// <summary>
        /// Used by tryCreateXmlQueryComputer to build a walker over the given data. create receives
        /// this before the field is assigned, so anything create calls back on this computer would
        /// see dataWalkerOrNull still unset.
        /// </summary>
        private XmlQueryComputer(TreeData data, ERSchema er, EntitiesXMLMapping xmlMapping)
        {/*XmlQueryComputer*/
            dataWalkerOrNull = TreeDataWalker.create(data, er, xmlMapping, this);
        }/*XmlQueryComputer*/
        
        /// <summary>
        /// Wraps an existing walker, such as one rebuilt from a TreeDataWalkerState in the static
        /// tryComputeRSQuery.
        /// </summary>
        public /*public*/ XmlQueryComputer(TreeDataWalker dataWalkerOrNull)
        {/*XmlQueryComputer*/
            this.dataWalkerOrNull = dataWalkerOrNull;
        }/*XmlQueryComputer*/
        
        public /*public*/ virtual TreeDataWalker tryGetWalker()
        {/*tryGetWalker*/
            return dataWalkerOrNull;
        }/*tryGetWalker*/
      
       
       /// <summary>
       /// Chooses by mapping kind: a SQL mapping returns null with no walker built, an XML mapping
       /// supplies its entities mapping to the private constructor, and any other mapping throws
       /// through Err.errM. Callers must therefore handle a null result for SQL mappings.
       /// </summary>
       public /*public*/ static XmlQueryComputer tryCreateXmlQueryComputer(TreeData data, 
            ERSchema er, Mapping mapping)
        {/*tryCreateXmlQueryComputer*/
            EntitiesXMLMapping Local_xmlMapping;
            XmlQueryComputer Local_result;
            if (mapping.isSql())
            {/*tryCreateXmlQueryComputer*/
                Local_result = null;
            }/*tryCreateXmlQueryComputer*/
            else
            {/*tryCreateXmlQueryComputer*/
                if (mapping.isXml())
                {/*tryCreateXmlQueryComputer*/
                    Local_xmlMapping = mapping.asXml().getEntities();
                }/*tryCreateXmlQueryComputer*/
                else
                {/*tryCreateXmlQueryComputer*/
                    throw Err.errM(mapping);
                }/*tryCreateXmlQueryComputer*/
                Local_result = new XmlQueryComputer(data, er, Local_xmlMapping);
            }/*tryCreateXmlQueryComputer*/
            return Local_result;
        }/*tryCreateXmlQueryComputer*/
      
        
        /// <summary>
        /// Asks the walker for the first key value of the named entity; the result comes straight
        /// from tryFirstKey, so its meaning when the entity has no rows is whatever the walker
        /// returns.
        /// </summary>
        public /*public*/ virtual String tryFindFirstKeyValue(String entity)
        {/*tryFindFirstKeyValue*/
            TreeDataWalker Local_dataWalker = dataWalkerOrNull;
            Err.errN(Local_dataWalker);
            return Local_dataWalker.tryFirstKey(entity);
        }/*tryFindFirstKeyValue*/
        
        
        /// <summary>
        /// Moves one key back from current within the entity; the previous, next and last lookups
        /// all share the same check-then-delegate shape as tryFindFirstKeyValue.
        /// </summary>
        public /*public*/ virtual String tryFindPreviousKeyValue(String current, String entity)
        {/*tryFindPreviousKeyValue*/
            TreeDataWalker Local_dataWalker = dataWalkerOrNull;
            Err.errN(Local_dataWalker);
            return Local_dataWalker.tryPreviousKey(current, entity);
        }/*tryFindPreviousKeyValue*/
        
        public /*public*/ virtual String tryFindNextKeyValue(String current, String entity)
        {/*tryFindNextKeyValue*/
            TreeDataWalker Local_dataWalker = dataWalkerOrNull;
            Err.errN(Local_dataWalker);
            return Local_dataWalker.tryNextKey(current, entity);
        }/*tryFindNextKeyValue*/
        
        public /*public*/ virtual String tryFindLastKeyValue(String entity)
        {/*tryFindLastKeyValue*/
            TreeDataWalker Local_dataWalker = dataWalkerOrNull;
            Err.errN(Local_dataWalker);
            return Local_dataWalker.tryLastKey(entity);
        }/*tryFindLastKeyValue*/
        
        /// <summary>
        /// Does nothing for a SQL mapping and throws for an unknown mapping kind. For XML, the
        /// query is uncompressed with the relations view of the mapping, its user-defined relations
        /// are checked by UserdefRelsExtractor, and the result is fed to the walker's update.
        /// </summary>
        public /*public*/ virtual void updateIndexes(ODDLSchema oddl, RSQuery rsQuery)
        {/*updateIndexes*/
            EntitiesAsRels Local_relsMapping;
            Mapping mapping = oddl.getMapping();
            if (mapping.isSql())
            {/*updateIndexes*/
            }/*updateIndexes*/
            else
            {/*updateIndexes*/
                if (mapping.isXml())
                {/*updateIndexes*/
                    Local_relsMapping = mapping.asXml().getEntitiesAsRels();
                }/*updateIndexes*/
                else
                {/*updateIndexes*/
                    throw Err.errM(mapping);
                }/*updateIndexes*/
                // The walker is only checked after uncompression, so a missing walker is reported
                // even when the query itself uncompresses cleanly.
                RSQuery Local_q2 = RSQueryUncompressor.uncompressRSQuery(oddl.getEr(), Local_relsMapping, rsQuery);
                TreeDataWalker Local_dataWalker = dataWalkerOrNull;
                Err.errN(Local_dataWalker);
                Local_dataWalker.update(UserdefRelsExtractor.checkUserDefRels(Local_q2));
            }/*updateIndexes*/
        }/*updateIndexes*/
        
        /// <summary>
        /// Runs a query from stored walker state: the state is converted back into a walker,
        /// wrapped in a fresh computer, and handed to the instance tryComputeRSQuery. Pairs with
        /// convert, which produces such a state.
        /// </summary>
        public /*public*/ static TreeData tryComputeRSQuery(ODDLSchema oddl, RSQuery rsQuery, RSQueryArgs args,
                TreeDataWalkerState walkerState)
        {/*tryComputeRSQuery*/
            TreeData Local_result = new XmlQueryComputer(TreeDataWalker.convert(walkerState))
                    .tryComputeRSQuery(oddl, rsQuery, args);
            return Local_result;
        }/*tryComputeRSQuery*/
        
        /// <summary>
        /// Captures the walker of an existing computer as a TreeDataWalkerState that the static
        /// tryComputeRSQuery can later turn back into a walker.
        /// </summary>
        public /*public*/ static TreeDataWalkerState convert(XmlQueryComputer computer)
        {/*convert*/
            TreeDataWalker Local_dataWalker = computer.dataWalkerOrNull;
            Err.errN(Local_dataWalker);
            return TreeDataWalker.convert(Local_dataWalker);
        }/*convert*/
        
        /// <summary>
        /// Returns null for a SQL mapping and throws for any kind other than SQL or XML. For XML
        /// both mapping views are needed: the relations view to uncompress the query and schema,
        /// and the entities view to evaluate against the data.
        /// </summary>
        public /*public*/ virtual TreeData tryComputeRSQuery(ODDLSchema oddl, RSQuery rsQuery,
                RSQueryArgs args)
        {/*tryComputeRSQuery*/
            EntitiesAsRels Local_relsMapping;
            EntitiesXMLMapping Local_xmlMapping;
            Mapping mapping = oddl.getMapping();
            if (mapping.isSql())
            {/*tryComputeRSQuery*/
                return null;
            }/*tryComputeRSQuery*/
            else
            {/*tryComputeRSQuery*/
                if (mapping.isXml())
                {/*tryComputeRSQuery*/
                    Local_relsMapping = mapping.asXml().getEntitiesAsRels();
                    Local_xmlMapping = mapping.asXml().getEntities();
                }/*tryComputeRSQuery*/
                else
                {/*tryComputeRSQuery*/
                    throw Err.errM(mapping);
                }/*tryComputeRSQuery*/
            }/*tryComputeRSQuery*/
            RSQuery Local_q2 = RSQueryUncompressor.uncompressRSQuery(oddl.getEr(), Local_relsMapping, rsQuery);
            // The schema is uncompressed alongside the query so that the expanded query is
            // evaluated against a schema of matching shape.
            ERSchema Local_er = RSQueryUncompressor.uncompressSchema(oddl.getEr(), Local_relsMapping, Local_xmlMapping);
            // Today's date is computed once per run and passed down as a value, so every
            // expression in one query sees the same date string.
            String Local_today = DateOperationsComputer.computeToday();
            // Evaluation starts from the root node of the uncompressed query with an empty
            // environment stack, since no enclosing iteration exists yet.
            TreeData Local_result = processRootNode(Local_er, Local_xmlMapping, Local_q2.getRoot(), args, 
                    Local_q2.getParams(), Local_q2.getValueParams(), XmlEnvStack.EMPTY, StringNullOrError
                            .createString(Local_today));
            return Local_result;
        }/*tryComputeRSQuery*/
        
        /// <summary>
        /// Builds the node result in two passes over the root: first each variable, then each
        /// iteration, each stored under its key. Variables are always added, possibly as null or
        /// error fields; an iteration is added only when it yields a field.
        /// </summary>
        public /*public*/ virtual TreeData processRootNode(ERSchema er, EntitiesXMLMapping xmlMapping, 
                RSQueryNode root, RSQueryArgs args, RSQueryParams params1,
                RSQueryValueParams valueParams,
                XmlEnvStack stack, StringNullOrError today)
        {/*processRootNode*/
            XmlQueryComputer functionThis = this;
            TreeData result = TreeData.EMPTY;
            QueryVars vars = root.getVars();
            QueryIters iters = root.getIters();
            TreeDataWalker localDataWalker = dataWalkerOrNull;
            Err.errN(localDataWalker);
            TreeData localData = localDataWalker.getData();
            // Value expressions become scalar fields and identifier expressions become ident
            // fields; any other expression kind throws, so a new kind needs a branch here.
            for (int localI1 = 0; localI1 < vars.size(); localI1++)
            {/*processRootNode*/
                QueryVar var = vars.get(localI1);
                QueryVarExpr expr = var.getExpr();
                FieldData localField1;
                if (expr.isValueExpr())
                {/*processRootNode*/
                    localField1 = functionThis.computeValue(er, xmlMapping, localData, expr, args, params1, 
                            valueParams, stack, today);
                }/*processRootNode*/
                else
                {/*processRootNode*/
                    if (expr.isIdentExpr())
                    {/*processRootNode*/
                        localField1 = functionThis.computeIdent(er, xmlMapping, localData, expr, args, params1, 
                                valueParams, stack, today);
                    }/*processRootNode*/
                    else
                        throw Err.errM(expr);
                }/*processRootNode*/
                // put returns the TreeData to keep, so result is reassigned on each step.
                result = result.put(var.getKey(), localField1);
            }/*processRootNode*/
            for (int localI21 = 0; localI21 < iters.size(); localI21++)
            {/*processRootNode*/
                FieldData localField21 = functionThis.tryComputeIterExpr(er, xmlMapping, localData, 
                        iters.get(localI21).getExpr(), iters.get(localI21).getNode(), args, params1, 
                        valueParams, stack, today);
                // tryComputeIterExpr may return null, in which case the iteration key is left out
                // of the result rather than stored as a null field.
                if (localField21 != null)
                {/*processRootNode*/
                    result = result.put(iters.get(localI21).getKey(), localField21);
                }/*processRootNode*/
            }/*processRootNode*/
            return result;
        }/*processRootNode*/
        
        /// <summary>
        /// Shared by computeIdent and computeValue: evaluation is delegated to
        /// XmlValueExprComputer, which receives the walker and this computer, and the outcome is a
        /// string, a null or an error.
        /// </summary>
        private /*private*/ StringNullOrError computeExprValue(ERSchema er, EntitiesXMLMapping xmlMapping, 
                TreeData data, QueryVarExpr expr, RSQueryArgs args, RSQueryParams params1, 
                RSQueryValueParams valueParams, XmlEnvStack stack, StringNullOrError today)
        {/*computeExprValue*/
            TreeDataWalker localDataWalker = dataWalkerOrNull;
            Err.errN(localDataWalker);
            StringNullOrError Local_result = XmlValueExprComputer.computeExpr(expr, er, xmlMapping, data, args, 
                    params1, valueParams, stack, localDataWalker, this, today );
            return Local_result;
        }/*computeExprValue*/
        
        /// <summary>
        /// Maps the evaluated value into an ident field. For example, a string "42" becomes an
        /// ident holding a one-element array with "42"; an error stays an error field, a null stays
        /// a null field, and any other state throws.
        /// </summary>
        private /*private*/ FieldData computeIdent(ERSchema er, EntitiesXMLMapping xmlMapping, TreeData data, 
                QueryVarExpr expr, RSQueryArgs args, RSQueryParams params1, RSQueryValueParams valueParams, 
                XmlEnvStack stack, StringNullOrError today)
        {/*computeIdent*/
            XmlQueryComputer functionThis = this;
            StringNullOrError localValue = functionThis.computeExprValue(er, xmlMapping, data, expr, args, params1, 
                    valueParams, stack, today);
            FieldData Local_result;
            if (localValue.isString())
            {/*computeIdent*/
                Local_result = FieldData.createIdent(DataValueArray.EMPTY.add(localValue.asString()));
            }/*computeIdent*/
            else
            {/*computeIdent*/
                if (localValue.isErr())
                {/*computeIdent*/
                    Local_result = FieldData.createError(localValue.asErr());
                }/*computeIdent*/
                else
                {/*computeIdent*/
                    if (localValue.isNull())
                    {/*computeIdent*/
                        Local_result = FieldData.createNull();
                    }/*computeIdent*/
                    else
                    {/*computeIdent*/
                        throw Err.errM(localValue);
                    }/*computeIdent*/
                }/*computeIdent*/
            }/*computeIdent*/
            return Local_result;
        }/*computeIdent*/
      
       
       /// <summary>
       /// Evaluates the expression like computeIdent but keeps a string as a plain scalar through
       /// convert rather than an ident array.
       /// </summary>
       private /*private*/ FieldData computeValue(ERSchema er, EntitiesXMLMapping xmlMapping, 
                TreeData data, QueryVarExpr expr, RSQueryArgs args, RSQueryParams params1, 
                RSQueryValueParams valueParams, XmlEnvStack stack, StringNullOrError today)
        {/*computeValue*/
            XmlQueryComputer functionThis = this;
            StringNullOrError localValue = functionThis.computeExprValue(er, xmlMapping, data, expr, args, params1, 
                    valueParams, stack, today);
            return functionThis.convert(localValue);
        }/*computeValue*/
        
        /// <summary>
        /// Same three-way mapping as computeIdent, except that a string becomes a scalar field; an
        /// unrecognised state throws.
        /// </summary>
        private /*private*/ FieldData convert(StringNullOrError value)
        {/*convert*/
            FieldData Local_result;
            if (value.isString())
            {/*convert*/
                FieldData c = FieldData.createScalar(value.asString());
                Local_result = c;
            }/*convert*/
            else
            {/*convert*/
                if (value.isErr())
                {/*convert*/
                    Local_result = FieldData.createError(value.asErr());
                }/*convert*/
                else
                {/*convert*/
                    if (value.isNull())
                    {/*convert*/
                        Local_result = FieldData.createNull();
                    }/*convert*/
                    else
                    {/*convert*/
                        throw Err.errM(value);
                    }/*convert*/
                }/*convert*/
            }/*convert*/
            return Local_result;
        }/*convert*/
        
        /// <summary>
        /// Delegates to XmlIterExprComputer with the iteration's own query node, passing the walker
        /// and this computer; a null result means the iteration produced no field.
        /// </summary>
        private /*private*/ FieldData tryComputeIterExpr(ERSchema er, EntitiesXMLMapping xmlMapping, 
                TreeData data, OrderedForExpr expr, RSQueryNode root, RSQueryArgs args, 
                RSQueryParams params1, RSQueryValueParams valueParams, XmlEnvStack stack, 
                StringNullOrError today)
        {/*tryComputeIterExpr*/
            TreeDataWalker localDataWalker = dataWalkerOrNull;
            Err.errN(localDataWalker);
            FieldData Local_result = XmlIterExprComputer.tryComputeIterExpr(expr, root, er, xmlMapping, 
                    data, args, params1, valueParams, stack, localDataWalker, this, today);
            return Local_result;
        }/*tryComputeIterExpr*/
        
        /// <summary>
        /// Runs ObjectImpl.clone on this object before returning the shallow copy from the base
        /// method.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override String ToString()
        {
            // Text form comes from ObjectImpl.jloToString rather than from any field of this
            // class.
            return ObjectImpl.jloToString(this);
        }
    
    }/*XmlQueryComputer*/
}
