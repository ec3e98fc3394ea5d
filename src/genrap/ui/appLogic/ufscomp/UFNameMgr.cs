/*
 * Manages the user-facing steps for naming schema elements and choosing their formats. It reads
 * current state from the logic, document and configuration models, and every change it makes goes
 * through logicMM. editUFName lets the user switch an element between a custom and the default
 * name, and for a UF expression it renames the expression itself. promptForUFName decides, by
 * element kind and the view settings, whether to skip, assign a name automatically, or ask through
 * UFNameDialog. promptForUFFormat edits the format of an existing name, and autoAddUFNames sends
 * converted elements to logicMM in one batch.
 */
using ocean.common;
using ocean.models;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.fd;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.appLogic.ufscomp.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using genrap.melvoro.types;

namespace genrap.ui.appLogic.ufscomp
{
    public class UFNameMgr
    {
        private readonly CompsFactory cFactory;
        private readonly ParentComp pc;
        private readonly Model logicM;
        private readonly LogicCmd.MMIntf logicMM;
        private readonly Model docM;
        private readonly ErrorDialog errorDialog;
        private readonly Dictionary dictionary;
        private readonly Model configM;
        private readonly UFFolderMgr folderMgr;
        private readonly SystemSettingsRetrieverIntf sysRetr;

        public UFNameMgr(CompsFactory cFactory, ParentComp pc, UFFolderMgr folderMgr, Model logicM, LogicCmd.MMIntf logicMM, Model docM, Model configM, ErrorDialog errorDialog, Dictionary dictionary, SystemSettingsRetrieverIntf sysRetr)
        {
            this.cFactory = cFactory;
            this.pc = pc;
            this.folderMgr = folderMgr;
            this.logicM = logicM;
            this.logicMM = logicMM;
            this.docM = docM;
            this.errorDialog = errorDialog;
            this.dictionary = dictionary;
            this.configM = configM;
            this.sysRetr = sysRetr;
        }

        private ERSchema getERSchema()
        {
            DocumentOption documentOption = (DocumentOption)this.docM.get();
            return ODDLHelper.getERSchema(documentOption);
        }

        /// <summary>
        /// Opens the name editor only when the other elements' names still give the element a
        /// default name. The format and fields stored with the current name are kept when a custom
        /// name is written.
        /// </summary>
        public virtual void editUFName(UFSchemaElem elem)
        {
            ElemName elemName;
            var ufn = UFNFactory.create();
            var ufNames = this.getUFNames(this.logicM);
            // otherNames lacks the element's own entry, so defaultName is the name the element
            // would have without a custom one. If that is null, the method returns without showing
            // anything.
            var otherNames = ufn.removeUFName(ufNames, elem);
            var defaultName = ufn.tryGetUFName(otherNames, elem);
            if (defaultName == null)
            {
                return;
            }
            UFName customName;
            // An element with its own entry opens the editor on that custom name; one without it
            // opens the editor on the default.
            if (ufn.hasUFName(ufNames, elem))
            {
                customName = ufn.tryGetUFName(ufNames, elem);
                Err.errN(customName);
                elemName = ElemName.createCustom(customName);
            }
            else
            {
                elemName = ElemName.createDefault();
            }
            ElemNameOption value = NewUFNameDialog.show(this.pc, this.cFactory, this.getEntitiesIndex(), elemName, defaultName, elem, ufNames, this.getERSchema(), this.dictionary);
            // A value of Default removes the element's entry so it falls back to the default name.
            // A value of None means the dialog was dismissed and nothing changes.
            if (value.isValue())
            {
                elemName = value.asValue();
                if (elemName.isCustom())
                {
                    var format = ufn.getUFFormat(ufNames, elem);
                    var fields = UFNHelpers.getEntityUFFields(ufNames, elem);
                    // A UF expression is named by its attribute, so renaming it rebuilds the
                    // expression and moves its folder entry. It cannot be handled by a plain
                    // setUFName.
                    var ufExpr = this.tryAsUfExpr(elem);
                    if (ufExpr == null)
                    {
                        this.logicMM.setUFName(elem, elemName.asCustom(), format, fields);
                    }
                    else
                    {
                        this.udpateNameForUFExpr(ufExpr, elemName.asCustom(), format, fields);
                        this.updateFolderForUFExpr(ufExpr, elemName.asCustom());
                    }
                }
                else if (elemName.isDefault())
                {
                    this.logicMM.removeUFName(elem);
                }
                else
                {
                    throw Err.errM(elemName);
                }
            }
            else
            {
                if (value.isNone())
                {
                    return;
                }
                throw Err.errM(value);
            }
        }

        private void updateFolderForUFExpr(EntityAttrRef ufExpr, UFName name)
        {
            this.folderMgr.updateFolderForUFExpr(ufExpr, name);
        }

        private EntitiesIndex getEntitiesIndex()
        {
            return ((DocumentOption)this.docM.get()).getStore().getOddlValue().getIndex().getEntities();
        }

        /// <summary>
        /// Moves a UF expression to a new attribute key and keeps its format and fields. For
        /// example, renaming the expression on attribute "a" of entity E to "b" removes the
        /// expression keyed (E, a) and the attribute name for (E, a). It then stores the expression
        /// with attribute "b" and names UF expression (E, b) "b".
        /// </summary>
        private void udpateNameForUFExpr(EntityAttrRef entityAttrRef, UFName name, ExprFormat exprFormat, DefaultFields df)
        {
            var ufExprs = this.getUFExprs();
            var entity = entityAttrRef.getEntity();
            var attr = entityAttrRef.getAttr();
            var exprsIntf = UFNFactory.createUFExprs();
            var oldExpr = exprsIntf.tryGetUFExpr(ufExprs, entity, attr);
            // The expression must already exist; the method stops here with an error otherwise.
            Err.errN(oldExpr);
            EntityAttrRefs entityAttrRefs = EntityAttrRefs.EMPTY.add(EntityAttrRef.create(entity, attr));
            // The old entries are removed before the new ones are set, because the new expression
            // and name are keyed by the new attribute.
            this.logicMM.removeUFExprs(entityAttrRefs);
            this.removeAttrUFName(entity, attr);
            string attrName;
            if (name.isNormal())
            {
                attrName = name.asNormal();
            }
            else if (name.isRel())
            {
                attrName = oldExpr.getAttr().getKey();
            }
            else
            {
                throw Err.errM(name);
            }
            UFExpr newExpr = oldExpr.setAttr(AttrRef.create(attrName));
            this.logicMM.setUFExpr(newExpr);
            UFSchemaElem newElem = UFSchemaElem.createUfExpr(EntityAttrRef.create(entity, AttrRef.create(attrName)));
            this.logicMM.setUFName(newElem, UFName.createNormal(attrName), exprFormat, df);
        }

        private void removeAttrUFName(EntityRef ent, AttrRef attr)
        {
            logicMM.removeUFName(UFSchemaElem.createAttr(EntityAttrRef.create(ent, attr)));
        }

        private UFSchema getUFSchema()
        {
            return ((ExtLogic)this.logicM.get()).getUfs();
        }

        private UFExprs getUFExprs()
        {
            return this.getUFSchema().getExprs();
        }

        private EntityAttrRef tryAsUfExpr(UFSchemaElem elem)
        {
            EntityAttrRef result;
            if (elem.isEntity() || elem.isAttr() || elem.isLink() || elem.isUserdefRel() || elem.isFun())
            {
                result = null;
            }
            else if (elem.isUfExpr())
            {
                result = elem.asUfExpr();
            }
            else
            {
                throw Err.errM(elem);
            }
            return result;
        }

        /// <summary>
        /// Returns false only when the user aborts the naming dialog. Every other path, including
        /// assigning a name automatically or skipping, returns true so the caller can continue.
        /// </summary>
        public virtual bool promptForUFName(UFSchemaElem ufElem)
        {
            var ufNames = this.getUFNames(this.logicM);
            bool result;
            // An element that already has its own entry needs nothing more.
            if (UFNFactory.create().hasUFName(ufNames, ufElem))
            {
                result = true;
            }
            else
            {
                var viewHelper = this.getViewHelper();
                if (ufElem.isUserdefRel())
                {
                    result = true;
                }
                else
                {
                    UFNameDialogResult dialogResult;
                    UFName ufName;
                    // A link backed by a user-defined relation is accepted as is. Other links fall
                    // through to the ask-the-user step below.
                    if (ufElem.isLink())
                    {
                        if (ufElem.asLink().getRelLink().tryGetUserDefRel() != null)
                        {
                            result = true;
                            return result;
                        }
                    }
                    else if (ufElem.isAttr())
                    {
                        // When the view settings allow automatic names, attributes, entities and
                        // functions get their own key, entity name or function name without a
                        // dialog.
                        if (viewHelper.autoAddUFName())
                        {
                            UFName attrName = UFName.createNormal(ufElem.asAttr().getAttr().getKey());
                            this.doSetUFName(ufElem, ufNames, attrName);
                            result = true;
                            return result;
                        }
                    }
                    else if (ufElem.isEntity())
                    {
                        if (viewHelper.autoAddUFName())
                        {
                            UFName entityName = UFName.createNormal(ufElem.asEntity().getEntityName());
                            this.doSetUFName(ufElem, ufNames, entityName);
                            result = true;
                            return result;
                        }
                    }
                    else
                    {
                        // UF expressions are accepted without a name prompt, and any element kind
                        // not handled above raises an error.
                        if (ufElem.isUfExpr())
                        {
                            result = true;
                            return result;
                        }
                        if (ufElem.isFun())
                        {
                            if (viewHelper.autoAddUFName())
                            {
                                ufName = UFName.createNormal(ufElem.asFun().getFn());
                                this.doSetUFName(ufElem, ufNames, ufName);
                                result = true;
                                return result;
                            }
                        }
                        else
                        {
                            throw Err.err();
                        }
                    }
                    // Reached by plain links, and by attributes, entities and functions when
                    // automatic naming is off. If asking is also turned off, the element is
                    // accepted unnamed.
                    if (!viewHelper.askForUFName())
                    {
                        result = true;
                    }
                    else
                    {
                        // The name the current set gives for the element fills the dialog. Without
                        // one there is nothing to edit, so the element is accepted.
                        ufName = UFNFactory.create().tryGetUFName(ufNames, ufElem);
                        if (ufName == null)
                        {
                            result = true;
                        }
                        else
                        {
                            // Name set is read again from logicM rather than reusing ufNames, so
                            // the dialog checks the current logic state.
                            dialogResult = UFNameDialog.showDialog(this.pc, this.cFactory, this.getEntitiesIndex(), ufElem, ufName, this.getERSchema(), this.getUFNames(this.logicM), this.errorDialog, this.dictionary);
                            if (dialogResult.isContent())
                            {
                                UFName chosenName = dialogResult.asContent();
                                this.doSetUFName(ufElem, ufNames, chosenName);
                                result = true;
                            }
                            else if (dialogResult.isNone())
                            {
                                result = true;
                            }
                            else if (dialogResult.isAbort())
                            {
                                result = false;
                            }
                            else
                            {
                                throw Err.err();
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the name with whatever format and default fields the name set already holds for
        /// the element, so naming does not reset its formatting.
        /// </summary>
        private void doSetUFName(UFSchemaElem ufElem, UFNames ufn, UFName ufName)
        {
            var format = UFNFactory.create().getUFFormat(ufn, ufElem);
            var fields = UFNHelpers.getEntityUFFields(ufn, ufElem);
            logicMM.setUFName(ufElem, ufName, format, fields);
        }

        public virtual void promptForUFFormat(UFSchemaElem ufElem)
        {
            bool formattable;
            // Only links not backed by a user-defined relation, plus entities, attributes, UF
            // expressions and functions, can carry a format. Other elements return quietly, and an
            // unknown kind raises an error.
            if (ufElem.isEntity() || ufElem.isAttr() || ufElem.isUfExpr() || ufElem.isFun())
            {
                formattable = true;
            }
            else if (ufElem.isLink())
            {
                formattable = ufElem.asLink().getRelLink().tryGetUserDefRel() == null;
            }
            else if (ufElem.isUserdefRel())
            {
                formattable = false;
            }
            else
            {
                throw Err.errM(ufElem);
            }
            if (!formattable)
            {
                return;
            }
            UFNames uFNames = this.getUFNames(this.logicM);
            UFName uFName = UFNFactory.create().tryGetUFName(uFNames, ufElem);
            // An element with no name has no format to edit.
            if (uFName == null)
            {
                return;
            }
            string fn;
            if (uFName.isNormal())
            {
                fn = uFName.asNormal();
            }
            else if (uFName.isRel())
            {
                // A relation name has no plain text, so the format dialog receives an empty name.
                fn = "";
            }
            else
            {
                throw Err.errM(uFName);
            }
            DefaultFields df = UFNHelpers.getEntityUFFields(uFNames, ufElem);
            ExprFormat exprFormat = UFNFactory.create().getUFFormat(uFNames, ufElem);
            // The format dialog opens only when a format exists. A null result from the dialog is
            // treated as cancelled, and the name is then written back with the new format only
            // otherwise.
            if (exprFormat != null)
            {
                ExprFormat exprFormat2 = ExprFormatDialog.tryShow(this.pc, this.cFactory, exprFormat, fn, true, this.dictionary, this.sysRetr);
                if (exprFormat2 != null)
                {
                    this.logicMM.setUFName(ufElem, uFName, exprFormat2, df);
                }
            }
        }

        /// <summary>
        /// Every read goes through the enhanced view of the logic's name schema, so callers see the
        /// same name set the checks and dialogs use.
        /// </summary>
        private UFNames getUFNames(Model logicM)
        {
            return UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
        }

        private MelvoRoIntfFunc getViewHelper()
        {
            return MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck((UFSCompConfig)this.configM.get());
        }

        /// <summary>
        /// Converts all elements into one list and calls autoSetUFNames once, even when the input
        /// is empty. Each add returns a new list, which is why the variable is reassigned.
        /// </summary>
        public virtual void autoAddUFNames(UFNameableElems elems)
        {
            UFSchemaElems uFSchemaElems = UFSchemaElems.EMPTY;
            for (int i = 0; i < elems.size(); i++)
            {
                uFSchemaElems = uFSchemaElems.add(this.toUFSchemaElem(elems.get(i)));
            }
            this.logicMM.autoSetUFNames(uFSchemaElems);
        }

        /// <summary>
        /// Only entities, attributes, links and functions can be converted; any other nameable
        /// element raises an error. An attribute is rebuilt from its owning entity and attribute
        /// reference, and a link from its relation link, source entity and target entity.
        /// </summary>
        private UFSchemaElem toUFSchemaElem(UFNameableElem elem)
        {
            UFSchemaElem result;
            if (elem.isEntity())
            {
                result = UFSchemaElem.createEntity(elem.asEntity().getEntity());
            }
            else if (elem.isAttr())
            {
                result = UFSchemaElem.createAttr(EntityAttrRef.create(elem.asAttr().getEntity().getEntity(), elem.asAttr().getAttr()));
            }
            else if (elem.isLink())
            {
                result = UFSchemaElem.createLink(UFRelLink.create(elem.asLink().getRelLink(), elem.asLink().getFromEnt(), elem.asLink().getToEnt().getEntity()));
            }
            else if (elem.isFun())
            {
                result = UFSchemaElem.createFun(elem.asFun().getName());
            }
            else
            {
                throw Err.errM(elem);
            }
            return result;
        }
    }
}
