/*
 * Builds localized one-line descriptions for the item at the caret in an expression editor:
 * attributes, relation references, entity and value parameters, named expressions, and built-in
 * and database functions. Each public method looks the item up through ExpressionCreatorIntf or a
 * lookup table, fills a Dictionary message with ConstModel arguments, and most of them turn a null
 * message into "". Attribute and reference descriptions share one path. getEntityNameFromStack
 * reads the entity at the caret's stack level, then resolveEntityName follows reference links from
 * StackContext.getRefs() to the entity the name is checked against. Variants of the option types
 * that no branch handles are raised through ocean.common.Err.errM.
 */
using System;
using genrap.lang.helpers;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ufn.intf.types;
using genrap.ui.lang;
using genrap.odl.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.ctrls.exprcreator
{
    /// <summary>
    /// Holds no state; every member is static and takes its context as arguments.
    /// </summary>
    public class ExpressionCreatorDescriptionFinder
    {
        /// <summary>
        /// Describes attribute name against the entity in scope at the caret. If the stack gives no
        /// entity, it returns the unknown-expression message. Otherwise it resolves the entity
        /// through the reference chain and checks two sources in turn: the UFNames attribute index
        /// first, then the entity definitions. If neither matches, it falls back to the
        /// unknown-attribute message.
        /// </summary>
        public static string getAttributeDesc(ExpressionCreatorIntf ecIntf, Dictionary dict, UFNames ufn, string name, StackContext helper, EnvStack stack)
        {
            // An empty result means the level is past the end of the stack, the item is a value,
            // or the entity is unknown.
            string entityName = getEntityNameFromStack(stack, helper.getLevel());
            string result;
            if (entityName.Equals(""))
            {
                result = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogUnknownExpr(), new ocean.models.ConstModel(name)).get());
                if (result == null)
                {
                    result = "";
                }
            }
            else
            {
                // tryGet gives null when no attribute of that name is indexed, which sends the
                // lookup to the entity-definition branch below.
                UFAttrArray attrs = ufn.getAttr().getByName().tryGet(name);
                if (attrs != null)
                {
                    // The limit is the full link count, so every link is followed. For example,
                    // with links [a, b] from entity X, the attribute is looked up on the entity
                    // reached after a and then b.
                    entityName = resolveEntityName(ecIntf, entityName, helper.getRefs(), helper.getRefs().getLinks().size());
                    for (int i = 0; i < attrs.size(); i++)
                    {
                        String attrType = attrs.get(i).getAttr().getKey();
                        String attrEntityName = ecIntf.getEntityLabel(EntityRef.create(attrs.get(i).getEnt().getEntityName()));
                        // Entities are compared by display label, not by name, and the first
                        // attribute in array order whose entity label matches wins.
                        if (attrEntityName.Equals(ecIntf.getEntityLabel(EntityRef.create(entityName))))
                        {
                            // The type label is looked up with the attribute's own key and entity
                            // name, and the last argument is that entity's label.
                            result = getAttributeInfo(dict, name, ecIntf.getAttributeTypeLabel(attrType, attrs.get(i).getEnt().getEntityName()), ecIntf.getEntityLabel(attrs.get(i).getEnt()));
                            return result;
                        }
                    }
                    result = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogAttrUnknown(), new ocean.models.ConstModel(name)).get());
                    if (result == null)
                    {
                        result = "";
                    }
                }
                else
                {
                    EntityDefs entities = ecIntf.getEntities();
                    entityName = resolveEntityName(ecIntf, entityName, helper.getRefs(), helper.getRefs().getLinks().size());
                    foreach (EntityDefs.Entry entity in entities.getAll())
                    {
                        // Null entries are skipped. A match needs the entry key to equal the
                        // resolved name and its attribute set to contain name.
                        if (entity != null && entity.value.getAttr().hasKey(name) && entity.key
                            .Equals(entityName))
                        {
                            // In this branch name itself is used as the attribute key for the type
                            // label.
                            result = getAttributeInfo(dict, name, ecIntf.getAttributeTypeLabel(name, entityName), ecIntf.getEntityLabel(EntityRef.create(entityName)));
                            return result;
                        }
                    }
                    result = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogAttrUnknown(), new ocean.models.ConstModel(name)).get());
                    if (result == null)
                    {
                        result = "";
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the message for the first entity parameter whose name equals name, filled with
        /// the name, the referenced entity's label and field. Value parameters are passed over, and
        /// "" is returned when nothing matches.
        /// </summary>
        public static string getEntityParamDesc(ExpressionCreatorIntf ecIntf, Dictionary dict, string name, string field)
        {
            VEParams @params = ecIntf.getParams(ecIntf.createMelvoRoIntf());
            for (int i = 0; i < @params.size(); i++)
            {
                VEParam param = @params.get(i);
                if (param.isEntity())
                {
                    EntityParam entityParam = param.asEntity();
                    if (entityParam.getName().Equals(name))
                    {
                        String ret = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogEntityParam(),
                            new ocean.models.Model[]
                            {
                                new ocean.models.ConstModel(name),
                                new ocean.models.ConstModel(ecIntf.getEntityLabel(entityParam.getRef())),
                                new ocean.models.ConstModel(field)
                            }).get());
                        if (ret == null)
                        {
                            ret = "";
                        }
                        return ret;
                    }

                }
                else if (!param.isValue())
                {
                    // A parameter that is neither an entity nor a value has no handling here.
                    throw ocean.common.Err.errM(param);
                }
            }
            return "";
        }

        /// <summary>
        /// Gives "" when name is not in the function dictionary; otherwise it returns the spec's
        /// own description.
        /// </summary>
        public static string getFunctionDesc(FunctionDict fdict, string name)
        {
            String ret = "";
            FunctionSpec spec = fdict.tryGet(name);
            if (spec != null)
            {
                ret = spec.getDesc();
            }
            return ret;
        }

        /// <summary>
        /// Returns the entity name stored at stack position index. It gives "" when index is not
        /// below the stack size, when the item is a value, or when the entity is unknown. Any other
        /// item kind raises an error.
        /// </summary>
        private static string getEntityNameFromStack(EnvStack stack, int index)
        {
            if (stack.size() > index)
            {
                EnvItem item = stack.get(index).getItem();
                if (item.isEntity())
                {
                    EntityRefOption entOpt = item.asEntity();
                    EntityRef entityRef = tryGetEntity(entOpt);
                    if (entityRef != null)
                    {
                        return entityRef.getEntityName();
                    }
                }
                else if (!item.isValue())
                {
                    throw ocean.common.Err.errM(item);
                }
            }

            return "";
        }

        /// <summary>
        /// Matches value parameters by getParam(), while the text shows getName(). Entity
        /// parameters are skipped, and any other kind raises an error.
        /// </summary>
        public static string getParamDesc(ExpressionCreatorIntf ecIntf, Dictionary dict, string name)
        {
            VEParams @params = ecIntf.getParams(ecIntf.createMelvoRoIntf());
            for (int i = 0; i < @params.size(); i++)
            {
                VEParam param = @params.get(i);
                if (param.isEntity())
                {
                    continue;
                }
                if (param.isValue())
                {
                    ValueParam valueParam = param.asValue();
                    if (valueParam.getParam().Equals(name))
                    {
                        string desc = dict.get(OtherlabelDictLabelKeys.getParameter()).get() + " " + valueParam.getName();
                        if (valueParam.getIsList())
                        {
                            String label = ((String)dict.get(OtherlabelDictLabelKeys.getOddlParamIsList()).get());
                            if (label == null)
                            {
                                label = "";
                            }
                            // ToLower uses the current culture. A missing list label still leaves
                            // the brackets, as " []".
                            desc += " [" + label.ToLower() + "]";
                        }

                        return desc;
                    }
                }
                else
                {
                    throw ocean.common.Err.errM(param);
                }
            }
            return "";
        }

        /// <summary>
        /// Describes a named expression from the environment as "&lt;expr label&gt; name =
        /// &lt;body&gt;". It returns "" when name is not a named expression.
        /// </summary>
        public static string getPlainDesc(ExpressionCreatorIntf ecIntf, Dictionary dict, CaretHelperResult helper)
        {
            String name = helper.getName();
            NamedExpr varExpr = ecIntf.getEnv().getExprs().tryGet(name);
            if (varExpr == null)
            {
                return "";
            }

            NamedExprKind kind = varExpr.getKind();
            ocean.common.StringBuild b = new ocean.common.StringBuild();
            b.append(dict.get(OtherlabelDictLabelKeys.getExpr()).get() + " " + name + " = ");
            if (kind.isUnsupported())
            {
                // For an unsupported expression kind, the text after " = " stays empty when the
                // label is missing.
                String label = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogUnknownExpr()).get());
                if (label != null)
                {
                    b.append(label);
                }
            }
            else if (kind.isVarRef())
            {
                ValueExpr expr = kind.asVarRef().getExpr();
                b.append(ecIntf.printExpr(expr));
            }
            else if (kind.isBaseRef())
            {
                ForExpr expr = kind.asBaseRef();
                String print = ecIntf.printExpr(expr);
                b.append(print);
            }
            else
            {
                throw ocean.common.Err.errM(kind);
            }

            // dispose hands back the accumulated text.
            return b.dispose();
        }

        /// <summary>
        /// Describes the link at the current position of the reference chain. Only links before
        /// that position are followed to find the entity the link leaves from. For example, with
        /// chain [a, b] and current 1, it follows a and then looks for b on the entity reached.
        /// </summary>
        public static string getRefsDesc(ExpressionCreatorIntf ecIntf, Dictionary dict, string name, StackContext helper, EnvStack stack)
        {
            // With no links the caret is not on a reference.
            if (helper.getRefs().getLinks().size() == 0)
            {
                return "";
            }

            String entityName = getEntityNameFromStack(stack, helper.getLevel());
            int index = helper.getRefs().getCurrent();
            RefLink refs = helper.getRefs().getLinks().get(index);
            // At position 0 the stack entity is already the source; a limit of 0 would leave it
            // unchanged anyway.
            if (index > 0)
            {
                entityName = resolveEntityName(ecIntf, entityName, helper.getRefs(), index);
            }

            if (entityName.Equals(""))
            {
                String ret = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogRefUnknown(), new ocean.models.ConstModel(name)).get());
                if (ret == null)
                {
                    ret = "";
                }
                return ret;
            }
            else
            {
                EntityRelArray ers = ecIntf.getRefs(ecIntf.createMelvoRoIntf(), EntityRef.create(entityName));
                for (int i = 0; i < ers.size(); i++)
                {
                    EntityRel er = ers.get(i);
                    string refLink = ecIntf.getRelLabel(er.getLink());
                    // A match needs both the label and the direction of the current link, so a
                    // forward and a reverse relation with the same label are told apart. The
                    // message gets the name, the source entity label and the target entity label.
                    if ((refLink.Equals(name) && er.getLink().getForward() == refs.getForward()))
                    {
                        string ret = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogRefInfo(),
                            new ocean.models.Model[]
                            {
                                new ocean.models.ConstModel(name), new ocean.models.ConstModel(ecIntf.getEntityLabel(EntityRef.create(entityName))),
                                new ocean.models.ConstModel(ecIntf.getEntityLabel(EntityRef.create(er.getToEntity().getEntityName())))
                            }).get());
                        if (ret == null)
                        {
                            ret = "";
                        }

                        return ret;
                    }

                }
                String ret1 = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogRefUnknown(), new ocean.models.ConstModel(name)).get());
                if (ret1 == null)
                {
                    ret1 = "";
                }
                return ret1;
            }
        }

        /// <summary>
        /// Returns "" for an unknown database function. Otherwise it uses one of two messages, with
        /// or without arguments, chosen by parameter count.
        /// </summary>
        public static string getdbFunctionDesc(ExpressionCreatorIntf ecIntf, FunctionDefs dbFunctions, Dictionary dict, string name)
        {
            Function func = dbFunctions.tryGet(name);
            if (func == null)
            {
                return "";
            }
            else
            {
                if (func.getParams().size() == 0)
                {
                    return ((dict.get(MessageDictLabelKeys.getExpressionDialogDbFunction(),
                        new ocean.models.Model[]
                        {
                            new ocean.models.ConstModel(name),
                            new ocean.models.ConstModel(getReturnTypeLabel(ecIntf, dict, func.getReturnType()))
                        }).get())).ToString();
                }
                else
                {
                    // Builds "name:typeLabel," for each parameter. For example, parameters x and y
                    // give "x:<x type>,y:<y type>,".
                    ocean.common.StringBuild build = new ocean.common.StringBuild();
                    for (int i = 0; i < func.getParams().size(); i++)
                    {
                        build.append(func.getParams().get(i).getName());
                        build.append(":" + ecIntf.getTypeLabel(func.getParams().get(i).getType()));
                        build.append(",");
                    }
                    String @params = build.dispose();
                    // The Substring call drops the trailing comma; the string is never empty here
                    // because this branch has at least one parameter.
                    return ((dict.get(MessageDictLabelKeys.getExpressionDialogDbFunctionWithArguments(),
                        new ocean.models.Model[]
                        {
                            new ocean.models.ConstModel(name),
                            new ocean.models.ConstModel(getReturnTypeLabel(ecIntf, dict, func.getReturnType())),
                            new ocean.models.ConstModel(@params.Substring(0, @params.Length - 1))
                        }).get())).ToString();
                }
            }
        }

        /// <summary>
        /// Simple types use the interface's type label. Table and unknown types take fixed
        /// dictionary labels, and any other kind raises an error.
        /// </summary>
        private static string getReturnTypeLabel(ExpressionCreatorIntf ecIntf, Dictionary dict, ReturnType type)
        {
            if (type.isSimple())
            {
                return ecIntf.getTypeLabel(type.asSimple());
            }
            else if (type.isTable())
            {
                return (dict.get(OtherlabelDictLabelKeys.getMetadataFunctionTableType())
                    .get()).ToString();
            }
            else if (type.isUnknown())
            {
                return (dict.get(ControlconstDictLabelKeys.getUnknownType())
                    .get()).ToString();
            }
            else
            {
                throw ocean.common.Err.errM(type);
            }
        }

        /// <summary>
        /// An unknown entity becomes null, which getEntityNameFromStack reports as "".
        /// </summary>
        private static EntityRef tryGetEntity(EntityRefOption entOpt)
        {
            if (entOpt.isEntity())
            {
                return entOpt.asEntity();
            }
            else if (entOpt.isUnknown())
            {
                return null;
            }
            else
            {
                throw ocean.common.Err.errM(entOpt);
            }
        }

        /// <summary>
        /// Starting from stackEntity, follows the first limit links, re-querying the relations of
        /// the current entity at each step. It moves to the target of a relation whose label and
        /// direction match link i. When several match, the last one in the array wins. When none
        /// matches, the entity stays put and the next link is tried from it, so an empty start
        /// stays "" only if no relation is found for it.
        /// </summary>
        private static string resolveEntityName(ExpressionCreatorIntf ecIntf, string stackEntity, Refs relNames, int limit)
        {
            string entityName = stackEntity;
            for (int i = 0; i < limit; i++)
            {
                EntityRelArray ers = ecIntf.getRefs(ecIntf.createMelvoRoIntf(), EntityRef.create(entityName));
                for (int j = 0; j < ers.size(); j++)
                {
                    EntityRel er = ers.get(j);
                    String refLink = ecIntf.getRelLabel(er.getLink());
                    if ((refLink.Equals(relNames.getLinks().get(i).getLink()) && er.getLink().getForward() == relNames.getLinks()
                        .get(i).getForward()))
                    {
                        entityName = er.getToEntity().getEntityName();
                    }
                }
            }

            return entityName;
        }

        /// <summary>
        /// Fills the attribute-info message with the attribute name, type label and entity label,
        /// which is passed as dataSet. It returns "" when the message is null.
        /// </summary>
        private static string getAttributeInfo(Dictionary dict, string name, string type, string dataSet)
        {
            string ret = ((String)dict.get(MessageDictLabelKeys.getExpressionDialogAttrInfo(),
                new ocean.models.Model[]
                {
                    new ocean.models.ConstModel(name),
                    new ocean.models.ConstModel(type),
                    new ocean.models.ConstModel(dataSet)
                }).get());
            if (ret == null)
            {
                return "";
            }
            else
            {
                return ret;
            }
        }
    }
}
