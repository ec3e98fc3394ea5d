/*
 * Runs a dialog that creates a new query parameter or edits an existing one, then folds the
 * dialog's data into updated parameter, argument and prompt sets. The static show builds the
 * wizard object. Its constructor copies the incoming sets into the working result and puts one
 * parameter data record into a state model. Both steps read that record through paramM and write
 * it back through setParam. A new parameter goes through FirstStep (type, entity, list flag) and
 * then SecondStep (name, value, prompt), while an edit opens SecondStep on its own. Only an OK
 * close makes createResult build the returned value.
 */
using System;
using genrap.odl.intf.types;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.logic.intf.types;
using mgr = genrap.ui.appLogic.mgrs;
using helpers = genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.framework;
using genrap.ui.appLogic.dialog;
using genrap.ui.framework.types;
using genrap.ui.appLogic.layouts;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.compLib.@base;
using genrap.odl.intf.types.erschema;

namespace genrap.ui.appLogic.mgrs
{
    /// <summary>
    /// The wizard object exists for one dialog run. Among its own fields, only result is reassigned
    /// after construction. The parameter record being edited lives inside stateSM, and every step
    /// and filter reaches it through paramM.
    /// </summary>
    public class OddlParamsWizard
    {
        /// <summary>
        /// Constant flag models used wherever an enabled state is fixed: navigation buttons, the
        /// name field in read-only mode, and the radio buttons that are always selectable.
        /// </summary>
        static readonly ocean.models.Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
        static readonly ocean.models.Model FALSE_M = new ocean.models.ConstModel(java.lang.Boolean.FALSE);
        /// <summary>
        /// Width of the name input in SecondStep.
        /// </summary>
        static readonly genrap.ui.framework.types.CharGraphicUnit length = helpers.CharGraphicUnitHelper.SMALL;
        /// <summary>
        /// Character count used to cut names shown in headers and in the entity type label.
        /// </summary>
        const int pxLength = 20;
        /// <summary>
        /// Starting type of a new parameter when no entity is given: single text, not a list.
        /// </summary>
        static readonly types.OddlParamType DEFAULT_TYPE = types.OddlParamType.create(types.OddlParamSimpleType.createText(), false);
        /// <summary>
        /// Entity parameters use this non-list type, both when created for a given entity and when
        /// an entity parameter is edited.
        /// </summary>
        static readonly types.OddlParamType ENTITY_TYPE = types.OddlParamType.create(types.OddlParamSimpleType.createEntity(), false);
        readonly ExpressionCreatorFactory ecFactory;
        readonly CompsFactory cFactory;
        readonly lang.Dictionary dictionary;
        readonly ParentComp pc;
        /// <summary>
        /// Holds the wizard state, whose parameter record is the one piece of data both steps edit.
        /// setParam replaces the record inside it, and paramM is a filtered, cached view of it.
        /// </summary>
        readonly ocean.models.SimpleModel stateSM;

        /// <summary>
        /// Reads of the current parameter record go through this model, and writes go through
        /// setParam. The cache compares records with ParamDataComparator, so setting an equal
        /// record is not seen as a change.
        /// </summary>
        readonly ocean.models.Model paramM;
        /// <summary>
        /// Entities the user may choose, recomputed from oddlM through EntitiesFilter: cropped,
        /// filtered by privilege and sorted by user-facing name.
        /// </summary>
        readonly ocean.models.Model entitiesM;
        readonly ocean.models.Model ufsM;
        readonly ocean.models.Model oddlM;
        readonly ocean.models.Model oddlStateM;
        readonly ocean.models.Model ufsConfM;

        readonly melvoro.intf.MelvoRoIntfFunc melvoRoIntf;
        readonly ufn.intf.UFNIntf ufnIntf;
        /// <summary>
        /// May be null. It is passed unchanged to every privilege check in asEntityRefsArray.
        /// </summary>
        readonly PrivilegeGroup privilegeGroupOrNull;
        /// <summary>
        /// Set only when an existing parameter is opened. It drives isEdit, name generation, the
        /// duplicate check, header text and rename handling in createResult.
        /// </summary>
        readonly string oldNameOrNull;
        /// <summary>
        /// Working copy of all parameter sets and arguments. Each set call returns a new value that
        /// is stored back here. The sub-dialogs read the current parameters and arguments from it.
        /// </summary>
        types.ParamsWithArgs result;
        /// <summary>
        /// User-facing names derived from ufsM, cached with an equals comparator. Prompt creation
        /// and both sub-dialogs read it, while getUFNames recomputes names directly from ufsM.
        /// </summary>
        readonly ocean.models.Model ufnM;
        /// <summary>
        /// Prompt set of all other parameters. The edited parameter's own prompt is taken out in
        /// the constructor and added back only when the prompt settings dialog is shown.
        /// </summary>
        readonly reportschema.document.ParameterPrompts promptSettingsWithoutThis;
        readonly appLogic.mgrs.prompting.dialogs.PromptingDS dataSource;
        readonly ocean.models.Model limitM;
        readonly ocean.models.Model privM;
        readonly ocean.common.ProcDispatcher uiThread;
        readonly bool readOnlyParamsMode;
        readonly ocean.common.ProcQueue promptQueue;

        /// <summary>
        /// True whenever the dialog was opened with a key for an existing parameter.
        /// </summary>
        bool isEdit()
        {
            return oldNameOrNull != null;
        }
        /// <summary>
        /// Public entry point. It returns a value option on OK and a none option on cancel. The
        /// working state lives in the wizard object created here and is dropped after the call.
        /// </summary>
        public static mgr::types.ParamsWithArgsOption show(ParentComp pc, CompsFactory cFactory, ExpressionCreatorFactory ecFactory, ocean.models.Model oddlM, ocean.models.Model oddlStateM, RSQueryArgs args, EntityParamChangesDict qparams, ValueParamChangesDict vparams, reportschema.document.ParameterPrompts prompt, ocean.models.Model ufsM, lang.Dictionary dictionary, ocean.models.Model ufsConfM, EntityRef entOrNull, ODDLParamKey keyOrNull,
            ufn.intf.types.UFNames ufn, bool userMode, appLogic.mgrs.prompting.dialogs.PromptingDS dataSource, ocean.common.ProcQueue queue, ocean.models.Model limitM, ocean.models.Model privM, ocean.common.ProcDispatcher uiThread, bool readOnlyParamsMode)
        {
            OddlParamsWizard engine = new OddlParamsWizard(pc, cFactory, ecFactory, oddlM, oddlStateM, args, qparams, vparams, prompt, ufsM, ufsConfM, dictionary, entOrNull, keyOrNull, ufn, userMode, dataSource, queue, limitM, privM, uiThread, readOnlyParamsMode);
            return engine.doShow();
        }

        /// <summary>
        /// Replaces the argument with the same name in place, keeping its position, or appends a
        /// new one when no argument matches.
        /// </summary>
        RSQueryArgs setParamValue(RSQueryArgs args, string paramName, RSQueryArgValue arg, types.OddlParamType type, DataTypeArray entTypeOrNull)
        {
            // Names are compared with string.Equals, so the match is exact and case-sensitive.
            // Only the first match is replaced. For example, with arguments [A, B], paramName B
            // replaces the item at index 1, and paramName C appends a third item.
            for (int i = 0, len = args.size(); i < len; i++)
            {
                string name = RSQueryArgHelper.getArgName(args.get(i));
                if (name.Equals(paramName))
                    return args.put(i, create(paramName, arg, type, entTypeOrNull));
            }
            return args.add(create(paramName, arg, type, entTypeOrNull));
        }

        /// <summary>
        /// Converts the argument returned by the value dialog back into a value of the parameter's
        /// type. The entity case needs a chosen entity, so its entity type must not be null.
        /// </summary>
        RSQueryArgValue extractValue(RSQueryArg arg, types.OddlParamType type, EntityRefOption entType)
        {
            // The simple type chooses the data type: text gives string, number gives decimal, date
            // gives datetime and bool gives boolean. create, createResult and getParameterKey use
            // the same mapping, so a value decoded here matches the argument built from it.
            DataType dt;

            types.OddlParamSimpleType st = type.getType();
            
            if (st.isText())
                dt = DataType.createString();
            else if (st.isNumber())
                dt = DataType.createDecimal();
            else if (st.isDate())
                dt = DataType.createDatetime();                
            else if (st.isBool())
                dt = DataType.createBoolean();
            else if (st.isEntity())
            {
                // Entity values are decoded with the entity's type array instead of a
                // ParamDataType, so the list flag plays no part in this branch.
                DataTypeArray entArgType = tryGetEntType(entType);
                ocean.common.Err.errN(entArgType);
                return RSQueryArgHelper.getEntityArgValue(arg, entArgType);
            }
            else throw ocean.common.Err.errM(st);

            // The list flag goes into the ParamDataType, so a list parameter is read back as a
            // list value.
            return RSQueryArgHelper.getValueArgValue(arg, ParamDataType.create(dt, type.getIsList()));
        }

        /// <summary>
        /// Builds a query argument for the parameter. For the entity type, entTypeOrNull must be
        /// set.
        /// </summary>
        RSQueryArg create(string paramName, RSQueryArgValue value, types.OddlParamType type, DataTypeArray entTypeOrNull)
        {
            // Same type mapping as extractValue, checked in a different order. Only the entity
            // branch needs entTypeOrNull.
            DataType dt;
            types.OddlParamSimpleType st = type.getType();
            if (st.isNumber())
                dt = DataType.createDecimal();
            else if (st.isBool())
                dt = DataType.createBoolean();
            else if (st.isDate())
                dt = DataType.createDatetime();
            else if (st.isText())
                dt = DataType.createString();
            else if (st.isEntity())
            {
                ocean.common.Err.errN(entTypeOrNull);
                return RSQueryArgHelper.createEntityArg(paramName, value, entTypeOrNull);
            }
            else
                throw ocean.common.Err.errM(st);

            return RSQueryArgHelper.createValueArg(paramName, value, ParamDataType.create(dt, type.getIsList()));
        }

        /// <summary>
        /// Replaces the value parameter's change record. On edit, the record under the old name
        /// must exist. Its original name is kept as the modification name, so the chain back to the
        /// document's name survives several renames.
        /// </summary>
        void setParamNameAndType(string name, DataType type, string oldOrNull, bool isList)
        {
            // Starts from the value parameter changes already in the working result, so earlier
            // edits in this run are kept.
            ValueParamChangesDict d = result.getVparams();
            string varModifName = name;
            if (oldOrNull != null)
            {
                // The record is looked up by the old name but removed by its own stored name. Its
                // old name, not the current one, becomes the modification name of the new record.
                ValueParamChanges c = d.tryGet(oldOrNull);
                ocean.common.Err.errN(c);
                d = d.remove(c.getName());
                varModifName = c.getOldName();
            }
            // For example, a document parameter A renamed earlier to B is stored as (B, old A).
            // Renaming it now to C removes B and stores (C, old A). A new parameter D is stored as
            // (D, old D).
            d = d.put(ValueParamChanges.create(name, type, isList, varModifName));
            this.result = result.setVparams(d);
        }

        /// <summary>
        /// Builds the final result from the current dialog data. The old argument is removed before
        /// the new value is written, so a renamed parameter does not leave its argument behind
        /// under the old name.
        /// </summary>
        types.ParamsWithArgs createResult()
        {
            // The record is read at OK time, so it reflects everything the steps wrote through
            // setParam.
            types.OddlParamData d = (types.OddlParamData)this.paramM.get();
            string name = appLogic.dialog.InputHelper.getString(d.getName());
            // removeOldValueParam must run before setParamValue. Otherwise the old argument would
            // stay, and a new name equal to a different old argument's name would overwrite that
            // argument instead.
            removeOldValueParam(name);
            // The entity type is computed from the record's entity choice. It is null when the
            // choice is unknown, which create accepts only for non-entity types.
            result = result.setArgs(setParamValue(result.getArgs(), name, d.getValue(), d.getType(), tryGetEntType(d.getEntType())));
            types.OddlParamSimpleType st = d.getType().getType();
            if (st.isText())
                setParamNameAndType(name, DataType.createString(), oldNameOrNull, d.getType().getIsList());
            else if (st.isNumber())
                setParamNameAndType(name, DataType.createDecimal(), oldNameOrNull, d.getType().getIsList());
            else if (st.isDate())
                setParamNameAndType(name, DataType.createDatetime(), oldNameOrNull, d.getType().getIsList());
            else if (st.isBool())
                setParamNameAndType(name, DataType.createBoolean(), oldNameOrNull, d.getType().getIsList());
            else if (st.isEntity())
            {
                // asRef rejects an unknown choice, so an entity parameter cannot be completed
                // without a chosen entity.
                EntityRef er = asRef(d.getEntType());
                // Entity parameter changes are read before the update and written back to result
                // only at the end of this branch, after the argument flags are set.
                EntityParamChangesDict d1 = result.getQparams();
                // For an edited entity parameter, the old change record is replaced, and its
                // original name is carried forward. Repeated renames therefore still point back to
                // the name the document first had. A new parameter uses its own name.
                string varModifName = oldNameOrNull;
                if (varModifName != null)
                {
                    EntityParamChanges c = d1.tryGet(varModifName);
                    ocean.common.Err.errN(c);
                    d1 = d1.remove(c.getName());
                    varModifName = c.getOldName();
                }
                else
                    varModifName = name;
                d1 = d1.put(EntityParamChanges.create(name, reportschema.document.RSEntityParam.create(name, er), varModifName));

                // If an argument value already exists under the original name, that argument is
                // marked as not to be updated. Otherwise it is marked for update.
                RSQueryArgValue valueOrNull = tryFindEntityArgValue(varModifName, er.getEntityName());
                if (valueOrNull != null)
                {
                    // The flag is stored under the final name, while the lookup above used the
                    // original name.
                    setArgsNotToUpdate(name);
                }
                else
                {
                    setArgsToUpdate(name);
                }
                // The rebuilt entity change set replaces the one in result.
                result = result.setQparams(d1);
            }
            else
                throw ocean.common.Err.errM(st);

            // The prompt, when present, is renamed to the final name, so it stays matched to the
            // parameter after a rename.
            reportschema.document.ParamPrompt promptOrNull = d.tryGetPrompt();
            if (promptOrNull != null)
            {
                promptOrNull = promptOrNull.setName(name);
                // The renamed prompt is put into the prompt changes under the final name. A
                // parameter that never had a prompt adds no prompt change.
                result = result.setPromptToUpdate(result.getPromptToUpdate().put(PromptChanges.create(name, promptOrNull)));
            }
            return result;
        }

        /// <summary>
        /// Returns null only when no entity is chosen. Any other option is an error.
        /// </summary>
        DataTypeArray tryGetEntType(EntityRefOption entType)
        {
            OddlParamsWizard that = this;
            // Builds the entity's argument type from the current schema and the chosen entity's
            // name.
            if (entType.isEntity())
                return RSQueryArgHelper.extractEntityArgType(that.getODDLSchema(), entType.asEntity().getEntityName());
            if (entType.isUnknown())
                return null;
            throw ocean.common.Err.errM(entType);
        }

        /// <summary>
        /// Unlike tryGetEntType, an unknown entity is an error here. Callers use it only when the
        /// type is entity.
        /// </summary>
        static EntityRef asRef(EntityRefOption entType)
        {
            if (entType.isEntity())
                return entType.asEntity();
            if (entType.isUnknown())
                throw ocean.common.Err.err();
            throw ocean.common.Err.errM(entType);
        }

        void setArgsToUpdate(string name)
        {
            // Adds the name to the set of arguments to update. setArgsNotToUpdate does the same
            // for the opposite set. Neither removes the name from the other set.
            result = result.setArgsToUpdate(result.getArgsToUpdate().put(ArgName.create(name)));
        }

        void setArgsNotToUpdate(string name)
        {
            result = result.setArgsNotToUpdate(result.getArgsNotToUpdate().put(ArgName.create(name)));
        }

        /// <summary>
        /// Acts only when an edited parameter was renamed. If the name is unchanged, setParamValue
        /// overwrites the argument in place.
        /// </summary>
        void removeOldValueParam(string name)
        {
            OddlParamsWizard that = this;
            string oldNameOrNull = that.oldNameOrNull;
            // For example, editing A and keeping the name A removes nothing, while renaming A to B
            // removes every argument named A.
            if (oldNameOrNull != null && !oldNameOrNull.Equals(name))
                that.removeOldArg(oldNameOrNull);
        }

        /// <summary>
        /// Rebuilds the argument list without any entry named oldName. Every matching entry is
        /// dropped, and the order of the others is kept.
        /// </summary>
        void removeOldArg(string oldName)
        {
            // Builds a fresh list instead of removing in place. For example, [X, Old, Y, Old] with
            // oldName Old gives [X, Y].
            RSQueryArgs res = RSQueryArgs.EMPTY;
            RSQueryArgs inputs = result.getArgs();
            for (int i = 0, cnt = inputs.size(); i < cnt; i++)
            {
                RSQueryArg item = inputs.get(i);
                string iName = RSQueryArgHelper.getArgName(item);
                if (!iName.Equals(oldName))
                    res = res.add(item);
            }
            result = result.setArgs(res);
        }

        /// <summary>
        /// An edit skips the type step and shows only the second step in an OK/Cancel dialog, whose
        /// engine is disposed here once the dialog closes. A new parameter goes through the
        /// two-step wizard. Any result other than OK or cancel is an error.
        /// </summary>
        types.ParamsWithArgsOption doShow()
        {
            OddlParamsWizard that = this;
            appLogic.dialog.types.DialogResult res;
            if (that.isEdit())
            {
                // On edit the second step is built directly. Its content goes to the OK/Cancel
                // dialog, and its engine is disposed when that dialog returns, whatever the
                // result.
                OddlParamsWizard.SecondStep second = new OddlParamsWizard.SecondStep(this);
                res = OkCancelDialog.show(pc, cFactory, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getParamProperties()), second.content, dictionary);
                second.engine.dispose();
            }
            else
                res = Wizard.show(pc, cFactory, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getNewOddlParam()), genrap.ui.framework.types.Dim.create(380, 230), new OddlParamsWizard.FirstStep(this), dictionary);

            // Only OK builds a result. On cancel nothing from the working result is returned.
            if (res.isOK())
                return types.ParamsWithArgsOption.createValue(that.createResult());
            if (res.isCANCEL())
                return types.ParamsWithArgsOption.createNone();
            throw ocean.common.Err.errM(res);
        }

        /// <summary>
        /// Returns the first argument whose name matches exactly, decoded with the given type, or
        /// null when no argument has that name.
        /// </summary>
        RSQueryArgValue tryFindValueArgValue(string arg, ParamDataType type)
        {
            RSQueryArgs inputs = result.getArgs();
            for (int i = 0, len = inputs.size(); i < len; i++)
            {
                string argName = RSQueryArgHelper.getArgName(inputs.get(i));
                if (argName.Equals(arg))
                    return RSQueryArgHelper.getValueArgValue(inputs.get(i), type);
            }
            return null;
        }

        /// <summary>
        /// Never returns null: with no existing argument, an empty value for the entity is built
        /// from the current schema.
        /// </summary>
        RSQueryArgValue findEntityArgValue(string arg, string entityName)
        {
            OddlParamsWizard that = this;
            RSQueryArgValue valueOrNull = that.tryFindEntityArgValue(arg, entityName);
            if (valueOrNull != null)
                return valueOrNull;
            return RSQueryArgHelper.getEmptyEntityArgValue(entityName, ((AppODDLSchema)that.oddlM.get()).getSchema());
        }

        /// <summary>
        /// The entity type comes from the entity name passed in, not from the argument, and is
        /// computed only when a matching argument is found.
        /// </summary>
        RSQueryArgValue tryFindEntityArgValue(string arg, string entityName)
        {
            OddlParamsWizard that = this;
            ODDLSchema erschema = that.getODDLSchema();
            RSQueryArgs inputs = result.getArgs();
            for (int i = 0, len = inputs.size(); i < len; i++)
            {
                string argName = RSQueryArgHelper.getArgName(inputs.get(i));
                if (argName.Equals(arg))
                {
                    DataTypeArray entType = RSQueryArgHelper.extractEntityArgType(erschema, entityName);
                    return RSQueryArgHelper.getEntityArgValue(inputs.get(i), entType);
                }
            }
            return null;
        }

        ODDLSchema getODDLSchema()
        {
            // Reads the schema from the current value of oddlM, so a change of that model is seen
            // on the next call.
            return ((AppODDLSchema)oddlM.get()).getSchema();
        }

        /// <summary>
        /// For an existing parameter, its argument must already be in the argument list. For a new
        /// one, the default value is required and becomes a one-item value.
        /// </summary>
        RSQueryArgValue getInputs(ValueParamChanges vparamOrNull, string valOrNull)
        {
            OddlParamsWizard that = this;
            if (vparamOrNull != null)
            {
                string name = vparamOrNull.getName();
                DataType type = vparamOrNull.getType();
                // The argument is looked up with the stored type and list flag of the value
                // parameter. valOrNull is not used on this path.
                RSQueryArgValue res = that.tryFindValueArgValue(name, ParamDataType.create(type, vparamOrNull.getList()));
                ocean.common.Err.errN(res);
                return res;
            }
            ocean.common.Err.errN(valOrNull);
            // A new parameter's value holds exactly the default. For example, a default string "x"
            // gives a value with the single item "x".
            DataValueArray dva = DataValueArray.EMPTY;
            dva = dva.add(valOrNull);
            return RSQueryArgValue.createValue(dva);
        }

        /// <summary>
        /// On edit the existing name is kept. Otherwise the first free name of the form base plus
        /// counter is used, starting at 1. For example, "Parameter" gives "Parameter1", or
        /// "Parameter2" when "Parameter1" already exists. The loop ends because the parameter sets
        /// are finite.
        /// </summary>
        appLogic.dialog.types.StringInput getInitName(string name)
        {
            OddlParamsWizard that = this;
            string oldNameOrNull = that.oldNameOrNull;
            if (oldNameOrNull != null)
                return appLogic.dialog.types.StringInput.createValid(oldNameOrNull);
            
            // For example, if the base is "Country" and "Country1" and "Country2" are taken, the
            // loop checks i = 1 and 2 and returns "Country3".
            for (int i = 1; ; i++)
            {
                oldNameOrNull = new java.lang.StringBuffer().append(name).append(i).ToString();
                if (!that.paramExists(oldNameOrNull))
                    return appLogic.dialog.types.StringInput.createValid(oldNameOrNull);
            }
        }

        appLogic.dialog.types.StringInput getInitName(EntityRefOption ero)
        {
            OddlParamsWizard that = this;
            // An entity parameter's name is generated from the entity's name, not from its
            // user-facing name.
            if (ero.isEntity())
                return that.getInitName(ero.asEntity().getEntityName());
            // With no entity available, the name starts empty.
            if (ero.isUnknown())
                return appLogic.dialog.types.StringInput.createValid("");
            throw ocean.common.Err.errM(ero);
        }

        /// <summary>
        /// Falls back to the first entity the user may pick. When none is available, the choice is
        /// unknown.
        /// </summary>
        EntityRefOption getInitEntity(EntityRef entOrNull)
        {
            if (entOrNull != null)
                return EntityRefOption.createEntity(entOrNull);

            // entitiesM is already filtered and sorted, so the fallback is the first entity in
            // user-facing name order.
            EntityRef[] arr = (EntityRef[])entitiesM.get();
            if (arr.Length > 0)
            {
                EntityRef uf0 = arr[0];
                ocean.common.Err.errN(uf0);
                return(EntityRefOption.createEntity(uf0));
            }
            return EntityRefOption.createUnknown();
        }

        UFNames getUFNames()
        {
            // Computes the enhanced names from the current ufsM value on every call, with no
            // cache.
            UFSchema ufs = (UFSchema)ufsM.get();
            return ufn.helpers.UFNHelpers.getEnhancedUFNames(ufs);
        }

        /// <summary>
        /// Turns the schema entries into references the current privilege group may see, sorted by
        /// user-facing name. An empty input gives an empty array.
        /// </summary>
        EntityRef[] asEntityRefsArray(EntityDefs.Entry[] all)
        {
            OddlParamsWizard that = this;
            // Two passes: the first asks the privilege check once per entity and records the
            // answer, so the result array can be sized exactly; the second fills it.
            bool[] arr = new bool[all.Length];
            int size = 0;
            for (int i = 0; i < all.Length; i++)
            {
                EntityDefs.Entry e = all[i];
                ocean.common.Err.errN(e);
                EntityRef r = EntityRef.create(e.key);
                // The privilege group may be null here and is passed on as it is.
                arr[i] = that.melvoRoIntf.checkEntity(that.privilegeGroupOrNull, r);
                if (arr[i])
                    size++;
            }

            EntityRef[]  ret = new EntityRef[size];
            int cnt = 0;
            for (int i = 0; i < all.Length; i++)
            {
                if (arr[i])
                {
                    // This second pass keeps only the entries the first pass marked. The array was
                    // sized from that count, so the number filled here always equals its length.
                    EntityDefs.Entry e = all[i];
                    if (e == null)
                        throw ocean.common.Err.err();
                    string key = e.key;
                    ret[cnt] = EntityRef.create(key);
                    cnt++;
                }
            }
            // sortByUFName sorts the array in place and returns the same array.
            return that.sortByUFName(ret);
        }

        EntityRef[] sortByUFName(EntityRef[] ret)
        {
            // Compares user-facing names in upper case with an ordinal comparison, so the order
            // ignores letter case.
            ocean.common.Sorter.sort(ret, new UFNameComparator(this));
            return ret;
        }

        /// <summary>
        /// The state is built in a fixed order. result must exist before the names and inputs are
        /// looked up, and the entity and names models must exist before getInitEntity and the
        /// entity list use them.
        /// </summary>
        OddlParamsWizard(ParentComp pc, CompsFactory cFactory, ExpressionCreatorFactory ecFactory, ocean.models.Model oddlM, ocean.models.Model oddlStateM, RSQueryArgs args, EntityParamChangesDict qparams, ValueParamChangesDict vparams, reportschema.document.ParameterPrompts prompts, ocean.models.Model ufsM, ocean.models.Model ufsConfM, lang.Dictionary dictionary, EntityRef entOrNull, ODDLParamKey keyOrNull, ufn.intf.types.UFNames ufn, bool userMode, appLogic.mgrs.prompting.dialogs.PromptingDS dataSource, ocean.common.ProcQueue promptQueue, ocean.models.Model limitM, ocean.models.Model privM, ocean.common.ProcDispatcher uiThread, bool readOnlyParamsMode)
        {
            OddlParamsWizard that = this;
            this.readOnlyParamsMode = readOnlyParamsMode;
            this.dataSource = dataSource;
            this.limitM = limitM;
            this.privM = privM;
            this.uiThread = uiThread;
            this.pc = pc;
            this.cFactory = cFactory;
            this.ecFactory = ecFactory;
            this.dictionary = dictionary;
            // The working result starts from the incoming parameters and arguments, with empty
            // sets for the arguments to update, the arguments not to update and the prompt
            // changes.
            result = types.ParamsWithArgs.create(qparams, args, vparams, ArgNamesDict.EMPTY, ArgNamesDict.EMPTY, PromptChangesDict.EMPTY);
            ufnIntf = genrap.ufn.UFNFactory.create();
            this.ufsConfM = ufsConfM;
            this.ufsM = ufsM;
            this.oddlM = oddlM;
            this.oddlStateM = oddlStateM;
            // Built from the ER schema of oddlM's current value and the current compiler config.
            // asEntityRefsArray uses it for every entity privilege check.
            melvoRoIntf = genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntf(ufn, that.getERSchema(oddlM), that.getUFSCompConfig());
            privilegeGroupOrNull = ufnIntf.tryGetGroup(that.tryGetSchemaPrivileges());
            // The entities filter calls back into cropEnts, cropEntsWitoutPK and
            // asEntityRefsArray, which use melvoRoIntf and privilegeGroupOrNull. Both are assigned
            // above this line.
            entitiesM = new ocean.models.FilterModel(oddlM, new OddlParamsWizard.EntitiesFilter(this, userMode, ufn));
            // The names model is filtered from ufsM and cached with an equals comparator, so an
            // equal names value counts as unchanged.
            ufnM = new ocean.models.CachedModel(new ocean.models.FilterModel(ufsM, new OddlParamsWizard.UFNamesFilter(this)), ocean.common.Comparators.getEqualsComparator());
            this.promptQueue = promptQueue;

            appLogic.dialog.types.StringInput iniName;
            RSQueryArgValue v;
            EntityRefOption ero;
            reportschema.document.ParamPrompt data;
            types.OddlParamType type;
            // A key means an existing parameter is being edited. Its prompt is taken out of the
            // prompt set, so promptSettingsWithoutThis holds only the other parameters.
            // oldNameOrNull records the name the parameter had when the dialog opened.
            if (keyOrNull != null)
            {
                if (keyOrNull.isValue())
                {
                    // The key's value name must match an existing value parameter in the incoming
                    // set.
                    ValueParamChanges vparam = vparams.tryGet(keyOrNull.asValue());
                    ocean.common.Err.errN(vparam);
                    iniName = appLogic.dialog.types.StringInput.createValid(vparam.getName());
                    type = that.getType(vparam);
                    string defaultValue = mgr::helpers.ParametersHelper.getDefaultValue(type.getType(), dictionary);
                    // Edited value parameters take their value from the existing argument of that
                    // name. The default computed above is passed along but not used on this path.
                    v = that.getInputs(vparam, defaultValue);
                    // A value parameter has no entity, but the entity choice still starts at the
                    // first available entity, so switching to the entity type later has a
                    // selection.
                    ero = that.getInitEntity(null);
                    // The prompt is read before it is removed from the set, so the dialog starts
                    // with the parameter's own prompt.
                    data = prompts.tryGet(vparam.getName());
                    if (prompts.hasKey(vparam.getName()))
                        prompts = prompts.remove(vparam.getName());
                    oldNameOrNull = vparam.getName();
                }
                else if (keyOrNull.isEntity())
                {
                    type = ENTITY_TYPE;
                    EntityParamChanges eparam = qparams.tryGet(keyOrNull.asEntity());
                    ocean.common.Err.errN(eparam);
                    iniName = appLogic.dialog.types.StringInput.createValid(eparam.getName());
                    // The entity choice starts at the parameter's stored entity, not at the first
                    // entity in the list.
                    ero = that.getInitEntity(eparam.getValue().getRef());
                    // If no argument exists under the parameter's name, an empty entity value is
                    // used.
                    v = that.findEntityArgValue(eparam.getName(), eparam.getValue().getRef().getEntityName());
                    data = prompts.tryGet(eparam.getName());
                    if (prompts.hasKey(eparam.getName()))
                        prompts = prompts.remove(eparam.getName());
                    oldNameOrNull = eparam.getName();
                }
                else
                    throw ocean.common.Err.errM(keyOrNull);
            }
            else
            {
                // A new parameter has no old name and no prompt. SecondStep builds a default
                // prompt on demand.
                oldNameOrNull = null;
                data = null;
                // A new parameter starts either as an entity parameter for the given entity, with
                // an empty entity value, or as a text parameter with the default value and a
                // generated name.
                if (entOrNull != null)
                {
                    type = ENTITY_TYPE;
                    ero = that.getInitEntity(entOrNull);
                    iniName = that.getInitName(ero);
                    v = RSQueryArgHelper.getEmptyEntityArgValue(entOrNull.getEntityName(), ((AppODDLSchema)that.oddlM.get()).getSchema());
                }
                else
                {
                    type = DEFAULT_TYPE;
                    ero = that.getInitEntity(null);
                    string defaultValue = mgr::helpers.ParametersHelper.getDefaultValue(type.getType(), dictionary);
                    // The base for generated names is the dictionary's parameter label.
                    iniName = that.getInitName((string)dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getParameter()).get());
                    v = that.getInputs(null, defaultValue);
                }
            }
            this.promptSettingsWithoutThis = prompts;
            // The state is created after all starting pieces are known. paramM, built next, reads
            // from it.
            this.stateSM = new ocean.models.SimpleModel(that.createState(iniName, type, ero, data, v));
            // The comparator makes the cached model treat equal parameter data as unchanged, so
            // setting identical data does not count as a change.
            this.paramM = new CachedModelBeta(that.getParamM(), new OddlParamsWizard.ParamDataComparator(this));
        }

        ERSchema getERSchema(ocean.models.Model oddl)
        {
            OddlParamsWizard that = this;
            ODDLSchema oddlSchema = that.getODDLSchema();
            return oddlSchema.getEr();
        }

        melvoro.types.UFSCompConfig getUFSCompConfig()
        {
            return (melvoro.types.UFSCompConfig)ufsConfM.get();
        }

        /// <summary>
        /// Wraps the starting record in a wizard state whose other two fields are fixed to false
        /// and an empty valid string.
        /// </summary>
        types.OddlParamsWizardState createState(appLogic.dialog.types.StringInput name, types.OddlParamType type, EntityRefOption entType, reportschema.document.ParamPrompt promptOrNull, RSQueryArgValue v)
        {
            types.OddlParamData pd = types.OddlParamData.create(name, type, entType, v, promptOrNull);
            return types.OddlParamsWizardState.create(pd, false, appLogic.dialog.types.StringInput.createValid(""));
        }

        ocean.models.Model getParamM()
        {
            return new ocean.models.FilterModel(stateSM.getModel(), new OddlParamsWizard.ParamFilter(this));
        }

        /// <summary>
        /// The only path that changes the parameter record. It keeps the state's other fields and
        /// replaces just the record, and paramM's cache then drops updates that equal the old
        /// record.
        /// </summary>
        void setParam(types.OddlParamData param)
        {
            types.OddlParamsWizardState st = (types.OddlParamsWizardState)stateSM.get();
            stateSM.set(st.setParam(param));
        }

        /// <summary>
        /// Integer value parameters are rejected. A boolean parameter is always treated as a single
        /// value, whatever its stored list flag. The error type is also rejected.
        /// </summary>
        types.OddlParamType getType(ValueParamChanges vparam)
        {
            DataType dt = vparam.getType();
            if (dt.isInteger())
                throw ocean.common.Err.err("Integer is decimal");
            // For example, a stored boolean with its list flag set opens as a single boolean
            // parameter.
            if (dt.isBoolean())
                return types.OddlParamType.create(types.OddlParamSimpleType.createBool(), false);
            if (dt.isDecimal())
                return types.OddlParamType.create(types.OddlParamSimpleType.createNumber(), vparam.getList());
            if (dt.isString())
                return types.OddlParamType.create(types.OddlParamSimpleType.createText(), vparam.getList());
            if (dt.isDatetime())
                return types.OddlParamType.create(types.OddlParamSimpleType.createDate(), vparam.getList());
            if (dt.isError())
                throw ocean.common.Err.err();
            throw ocean.common.Err.errM(dt);
        }

        SchemaPrivileges tryGetSchemaPrivileges()
        {
            ufn.intf.types.UFSchema schema = (ufn.intf.types.UFSchema)ufsM.get();
            return schema.tryGetPrivileges();
        }

        /// <summary>
        /// The old name gets a leading space. When this exceeds 20 characters, only the first 19
        /// are kept and "..." is added. For example, a 25-character name becomes 26 characters with
        /// the space, so the space, the first 18 characters and "..." are shown.
        /// </summary>
        ocean.models.Model getHeaderM(ocean.models.Model header)
        {
            string origName = oldNameOrNull == null ? "" : " " + oldNameOrNull;
            if (origName.Length > pxLength)
                origName = origName.Substring(0, 19) + "...";
            return new ocean.models.ConstModel(header.get().ToString() + origName);
        }

        /// <summary>
        /// Checks both value and entity parameters. The parameter being edited is removed from both
        /// sets first, so keeping its current name does not count as a duplicate.
        /// </summary>
        bool paramExists(string label)
        {
            // Checks the working result, so names added or renamed earlier in the same run count
            // too. For example, editing A, label A is free, while label B is taken if any value or
            // entity parameter B exists.
            ValueParamChangesDict vpcd = result.getVparams();
            EntityParamChangesDict epcd = result.getQparams();
            string name = oldNameOrNull;
            if (name != null)
            {
                vpcd = vpcd.remove(name);
                epcd = epcd.remove(name);
            }
            return vpcd.hasKey(label) || epcd.hasKey(label);
        }

        /// <summary>
        /// Builds the key the prompt settings dialog receives. Value types carry the list flag,
        /// while the entity type carries only the chosen entity, which must be known.
        /// </summary>
        static RSQueryParamKey getParameterKey(string name, types.OddlParamType type, EntityRefOption option)
        {
            RSQueryParamType ptype;
            types.OddlParamSimpleType st = type.getType();
            if (st.isText())
                ptype = RSQueryParamType.mkValue(DataType.createString(), type.getIsList());
            else if (st.isNumber())
                ptype = RSQueryParamType.mkValue(DataType.createDecimal(), type.getIsList());
            else if (st.isDate())
                ptype = RSQueryParamType.mkValue(DataType.createDatetime(), type.getIsList());
            else if (st.isBool())
                ptype = RSQueryParamType.mkValue(DataType.createBoolean(), type.getIsList());
            else if (st.isEntity())
                ptype = RSQueryParamType.createEntity(asRef(option));
            else
                throw ocean.common.Err.errM(st);
            return RSQueryParamKey.create(name, ptype);
        }

        /// <summary>
        /// Hands the entity-to-entity and entity-attribute maps of the user-facing names to the
        /// shared crop helper.
        /// </summary>
        EntityDefs cropEnts(EntityDefs ents, UFNames ufn)
        {
            UFEntityDict ent2ent = ufn.getEnt().getByEnt();
            UFAttrDictDict ent2attr2attr = ufn.getAttr().getByEntAttr();
            return genrap.ui.appLogic.helpers.EntityHelper.cropEnts(ents, ent2ent, ent2attr2attr);
        }

        /// <summary>
        /// Removes entities listed as having no primary key, and entries that are functions. The
        /// loop walks the array taken from the original set while the immutable set is rebuilt, so
        /// removals do not disturb the iteration.
        /// </summary>
        EntityDefs cropEntsWitoutPK(EntityDefs ents)
        {
            AppODDLSchema aod = (AppODDLSchema)oddlM.get();
            EntsWithoutPK witoutPK = aod.getEntsWithoutPK();
            FunctionDefs funcs = aod.getSchema().getEr().getFunctions();
            // The iteration runs over the array taken once from the original set, while ents is
            // reassigned after each removal.
            foreach (EntityDefs.Entry tk in ents.getAll())
            {
                if (tk == null)
                    throw ocean.common.Err.err();
                string key = tk.key;
                if (witoutPK.hasKey(key) || funcs.hasKey(key))
                    ents = ents.remove(key);
            }
            return ents;
        }

        /// <summary>
        /// Type step: the simple type, the entity for entity parameters, and the list flag. It
        /// never has a previous step, and OK is disabled here.
        /// </summary>
        private class FirstStep : appLogic.dialog.WizardStep
        {
            /// <summary>
            /// Starts as the empty procedure and is replaced in createContentPanel by the radio
            /// group's focus transfer.
            /// </summary>
            ocean.common.Proc initialFocusTransfer;
            readonly appLogic.dialog.DialogEngine engine;
            /// <summary>
            /// Enables the entity drop-down. The entity radio button's sub-component receives its
            /// setter.
            /// </summary>
            readonly ocean.models.SimpleModel entEnabledSM;
            readonly OddlParamsWizard wizard;
            public FirstStep(OddlParamsWizard wizard)
            {
                OddlParamsWizard.FirstStep that = this;
                this.wizard = wizard;
                this.initialFocusTransfer = appLogic.helpers.CompsHelper.EMPTY_PROC;
                this.entEnabledSM = new ocean.models.SimpleModel(java.lang.Boolean.TRUE);
                genrap.ui.framework.CompHandle content = that.createContentPanel();
                // The header is the type label followed by the old name from getHeaderM. With no
                // old name, it is the label alone.
                appLogic.dialog.DialogContent dc = new appLogic.dialog.DialogContent(wizard.getHeaderM(wizard.dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getOddlParamType())), content);
                this.engine = new appLogic.dialog.DialogEngine(wizard.cFactory, dc);
            }

            genrap.ui.framework.CompHandle createEntityList(ocean.models.Model values)
            {
                genrap.ui.compLib.@base.ListFilter lf = new OddlParamsWizard.FirstStep.EntityItemFilter(this);
                // The drop-down's selection follows the record's entity choice, mapped to a value
                // or none option by SelectedEntityFilter.
                ocean.models.Model all = new ocean.models.FilterModel(wizard.paramM, new OddlParamsWizard.FirstStep.SelectedEntityFilter(this));

                ocean.common.ArgProc afterInput = new OddlParamsWizard.FirstStep.EntitySetter(this);
                // The drop-down is 23 characters wide and lists the values model, here entitiesM.
                // EntitySetter runs after each pick.
                appLogic.dialog.InputField inputObj = appLogic.dialog.InputField.createDropDown(all, afterInput, null, genrap.ui.framework.types.CharGraphicUnit.create(23), entEnabledSM.getModel(), lf, values);
                return appLogic.comps.EditBox.createWithoutLabel(wizard.cFactory, inputObj);
            }

            genrap.ui.framework.CompHandle createContentPanel()
            {
                OddlParamsWizard.FirstStep that = this;
                Panel p = FrameworkCreator.createPanel(new appLogic.layouts.UniLayout(1, 0));
                // The entity radio button is enabled only while the entity list is not empty.
                ocean.models.Model entTypeEnab = new ocean.models.FilterModel(wizard.entitiesM, new OddlParamsWizard.FirstStep.EntitiesAvailableFilter(this));

                ocean.models.Model type = that.getTypeModel();
                ocean.common.ArgProc typeSetter = that.getTypeSetter();
                appLogic.comps.SubComponent sc = new appLogic.comps.SubComponent(that.createEntityList(wizard.entitiesM), entEnabledSM.getSetter(), appLogic.comps.types.Align.createLEFT());
                // Text, number, date and bool are always selectable. Only the entity option has an
                // enabled model and carries the entity drop-down as its sub-component.
                appLogic.comps.NewRadioButtonGroup.RadioButton[] rbs = { new appLogic.comps.NewRadioButtonGroup.RadioButton(mgr::types.OddlParamSimpleType.createText(), wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamTextType()), TRUE_M, null), new appLogic.comps.NewRadioButtonGroup.RadioButton(mgr::types.OddlParamSimpleType.createNumber(), wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamNumType()), TRUE_M, null), new appLogic.comps.NewRadioButtonGroup.RadioButton(mgr::types.OddlParamSimpleType.createDate(), wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamDateType()), TRUE_M, null), new appLogic.comps.NewRadioButtonGroup.RadioButton(mgr::types.OddlParamSimpleType.createBool(), wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamBoolType()), TRUE_M, null), new appLogic.comps.NewRadioButtonGroup.RadioButton(mgr::types.OddlParamSimpleType.createEntity(), wizard.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getOddlParamEntType()), entTypeEnab, sc) };
                genrap.ui.framework.CompHandle b1 = appLogic.comps.NewRadioButtonGroup.create(wizard.cFactory, wizard.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getOddlParamType()), type, typeSetter, rbs);
                // Focus starts on the type radio group when the step opens.
                that.initialFocusTransfer = b1.getFocusTransfer();
                appLogic.helpers.CompsHelper.addToPanel(p, b1);
                genrap.ui.compLib.@base.Action isListAct = that.getIsListAction();
                appLogic.comps.CheckBoxGroup.CheckBox[] cbs = { new appLogic.comps.CheckBoxGroup.CheckBox(isListAct, null) };
                genrap.ui.framework.CompHandle b = appLogic.comps.CheckBoxGroup.create(wizard.cFactory, wizard.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getOddlParamSpecialOptions()), cbs);
                // A blank text label is placed as a spacer between the type group and the options
                // group.
                appLogic.helpers.CompsHelper.addToPanel(p, wizard.cFactory.createTextLabel(new ocean.models.ConstModel(" ")));
                appLogic.helpers.CompsHelper.addToPanel(p, b);
                return p.getHandle();
            }

            genrap.ui.compLib.@base.Action getIsListAction()
            {
                OddlParamsWizard.FirstStep that = this;
                // The list checkbox shows the record's list flag, is enabled only for text, number
                // and date, and toggles through IsListToggle.
                genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(that.getIsListProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamIsList()), that.getIsListEnabledModel(), that.getIsListModel());
                return act;
            }

            ocean.models.Model getIsListModel()
            {
                return new ocean.models.FilterModel(wizard.paramM, new OddlParamsWizard.FirstStep.IsListFilter(this));
            }

            ocean.models.Model getIsListEnabledModel()
            {
                return new ocean.models.FilterModel(wizard.paramM, new OddlParamsWizard.FirstStep.IsListEnabledFilter(this));
            }

            ocean.common.Proc getIsListProc()
            {
                return new OddlParamsWizard.FirstStep.IsListToggle(this);
            }

            ocean.common.ArgProc getTypeSetter()
            {
                return new OddlParamsWizard.FirstStep.TypeSetter(this);
            }

            appLogic.dialog.types.StringInput getDefName()
            {
                // Uses getInitName, so in edit mode this returns the old name instead of a
                // generated one.
                return wizard.getInitName((string)wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getParameter()).get());
            }

            /// <summary>
            /// Entity parameters start with no value. The simple types start with the dictionary
            /// default as a one-item value.
            /// </summary>
            RSQueryArgValue getDefValue(types.OddlParamType type)
            {
                types.OddlParamSimpleType st = type.getType();
                if (st.isText() || st.isNumber() || st.isBool() || st.isDate())
                {
                    string def = mgr::helpers.ParametersHelper.getDefaultValue(st, wizard.dictionary);
                    // For example, a default string "x" gives a value with the single item "x".
                    return RSQueryArgValue.createValue(DataValueArray.EMPTY.add(def));
                }
                if (st.isEntity())
                    return RSQueryArgValue.createNone();
                throw ocean.common.Err.errM(st);
            }

            ocean.models.Model getTypeModel()
            {
                return new ocean.models.FilterModel(wizard.paramM, new OddlParamsWizard.FirstStep.TypeFilter(this));
            }

            public virtual ocean.common.Proc tryGetInitialFocusTransfer()
            {
                return initialFocusTransfer;
            }

            public virtual appLogic.dialog.WizardStep getNext()
            {
                // A new SecondStep is built each time Next is used.
                return new OddlParamsWizard.SecondStep(wizard);
            }

            public virtual appLogic.dialog.WizardStep getPrev()
            {
                // Back is disabled on this step, so reaching this call is an error.
                throw ocean.common.Err.err();
            }

            public virtual ocean.models.Model getNextEnabled()
            {
                // Next is enabled while the step's dialog engine reports valid input.
                return engine.getValidGetter();
            }

            public virtual ocean.models.Model getPrevEnabled()
            {
                return FALSE_M;
            }

            public virtual ocean.models.Model getOkEnabled()
            {
                return FALSE_M;
            }

            public virtual genrap.ui.framework.CompHandle getHeader()
            {
                return engine.getHeaderPanel();
            }

            public virtual genrap.ui.framework.CompHandle getContent()
            {
                return engine.getContentPanel();
            }

            public virtual void dispose()
            {
                engine.dispose();
            }

            public virtual appLogic.dialog.WizardStep tryGetAfterOk()
            {
                return null;
            }

            public class EntityItemFilter : genrap.ui.compLib.@base.ListFilter
            {
                readonly OddlParamsWizard.FirstStep step;

                public virtual genrap.ui.compLib.types.ListItem convert(object o)
                {
                    EntityRef er = (EntityRef)o;
                    // The user-facing names are computed anew for every item shown.
                    return genrap.ui.compLib.types.ListItem.create(ufn.UFNFactory.create().getEntityUFName(step.wizard.getUFNames(), er), (string)null, (string)null, (java.lang.Integer)null);
                }

                public EntityItemFilter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class SelectedEntityFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.FirstStep step;
                
                public virtual object filter(object o)
                {
                    types.OddlParamData pd = (types.OddlParamData)o;
                    EntityRefOption er = pd.getEntType();
                    // A chosen entity maps to a value option and an unknown choice to a none
                    // option. EntitySetter maps them back the same way.
                    if (er.isEntity())
                        return genrap.ui.compLib.@base.ObjectOption.createValue(er.asEntity());
                    if (er.isUnknown())
                        return genrap.ui.compLib.@base.ObjectOption.createNone();
                    throw ocean.common.Err.errM(er);
                }

                public SelectedEntityFilter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class EntitySetter : ocean.common.ArgProc
            {
                readonly OddlParamsWizard.FirstStep step;
                
                /// <summary>
                /// Picking another entity resets the value, which is none for the entity type, and
                /// regenerates the name from the new entity.
                /// </summary>
                public virtual void run(object o)
                {
                    // The drop-down hands over a value option for a picked entity or a none option
                    // when nothing is picked.
                    genrap.ui.compLib.@base.ObjectOption boo = (genrap.ui.compLib.@base.ObjectOption)o;
                    EntityRefOption ero;
                    if (boo.isValue())
                        ero = EntityRefOption.createEntity((EntityRef)boo.asValue());
                    else if (boo.isNone())
                        ero = EntityRefOption.createUnknown();
                    else
                        throw ocean.common.Err.errM(boo);

                    OddlParamsWizard.FirstStep.EntitySetter that = this;
                    types.OddlParamData d = (types.OddlParamData)that.step.wizard.paramM.get();
                    // The value is reset from the current type, so this also clears an entity
                    // value for a non-entity type.
                    d = d.setValue(that.step.getDefValue(d.getType()));
                    d = d.setEntType(ero);
                    d = d.setName(that.step.wizard.getInitName(ero));
                    that.step.wizard.setParam(d);
                }

                public EntitySetter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            /// <summary>
            /// The entity choice is enabled only when at least one entity is available.
            /// </summary>
            public class EntitiesAvailableFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.FirstStep step;
                
                public virtual object filter(object o)
                {
                    // For example, an empty entity array gives false, which disables the entity
                    // option.
                    return new java.lang.Boolean(((EntityRef[])o).Length != 0);
                }

                public EntitiesAvailableFilter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class IsListFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.FirstStep step;
                
                public virtual object filter(object o)
                {
                    types.OddlParamData d = (types.OddlParamData)o;
                    // Converts the record's list flag into the option form the checkbox action
                    // expects.
                    return appLogic.helpers.BoolOptionHelper.getOption(d.getType().getIsList());
                }

                public IsListFilter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class IsListEnabledFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.FirstStep step;
                
                /// <summary>
                /// Only text, number and date parameters can be lists. This must agree with
                /// TypeSetter.isListForbidden.
                /// </summary>
                public virtual object filter(object o)
                {
                    object eo;

                    types.OddlParamData pd = (types.OddlParamData)o;
                    types.OddlParamType type = pd.getType();
                    types.OddlParamSimpleType st = type.getType();

                    // For example, switching to bool disables the checkbox, and TypeSetter has
                    // already cleared the flag.
                    if (st.isText() || st.isNumber() || st.isDate())
                        eo = java.lang.Boolean.TRUE;
                    else if (st.isBool() || st.isEntity())
                        eo = java.lang.Boolean.FALSE;
                    else
                        throw ocean.common.Err.errM(st);
                    return eo;
                }

                public IsListEnabledFilter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class IsListToggle : ocean.common.Proc
            {
                readonly OddlParamsWizard.FirstStep step;
                
                /// <summary>
                /// Changing the list flag changes the parameter's data type, so any prompt made for
                /// the old type is dropped.
                /// </summary>
                public virtual void run()
                {
                    OddlParamsWizard.FirstStep.IsListToggle that = this;
                    types.OddlParamData d = (types.OddlParamData)that.step.wizard.paramM.get();
                    types.OddlParamType type = d.getType();
                    // For example, a single text parameter becomes a text list. The value is kept,
                    // but the prompt is cleared.
                    if (type.getIsList())
                        type = type.setIsList(false);
                    else
                        type = type.setIsList(true);
                    d = d.setType(type);
                    d = d.setPrompt(null);
                    that.step.wizard.setParam(d);
                }

                public IsListToggle(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class TypeSetter : ocean.common.ArgProc
            {
                readonly OddlParamsWizard.FirstStep step;
                
                /// <summary>
                /// Acts only on a real change of type. Bool and entity cannot be lists, so the list
                /// flag is cleared first. The value and name go back to the defaults, and the
                /// prompt is dropped because it was built for the old type.
                /// </summary>
                public virtual void run(object o)
                {
                    OddlParamsWizard.FirstStep.TypeSetter that = this;
                    types.OddlParamData d = (types.OddlParamData)that.step.wizard.paramM.get();
                    types.OddlParamSimpleType st = (types.OddlParamSimpleType)o;
                    // Choosing the type that is already selected does nothing, so the name, value
                    // and prompt stay.
                    if (!st.eq(d.getType().getType()))
                    {
                        if (that.isListForbidden(st))
                            d = d.setType(d.getType().setIsList(false));
                        // For example, going from a text list to bool first clears the list flag,
                        // then sets bool, so no bool list can arise.
                        d = d.setType(d.getType().setType(st));
                        d = d.setValue(that.step.getDefValue(d.getType()));
                        // Any name typed earlier is replaced by a generated one.
                        d = d.setName(that.step.getDefName());
                        d = d.setPrompt(null);
                        that.step.wizard.setParam(d);
                    }
                }

                bool isListForbidden(types.OddlParamSimpleType type)
                {
                    if (type.isText() || type.isNumber() || type.isDate())
                        return false;
                    if (type.isBool() || type.isEntity())
                        return true;
                    throw ocean.common.Err.errM(type);
                }

                public TypeSetter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }

            public class TypeFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.FirstStep step;
                
                public virtual object filter(object o)
                {
                    types.OddlParamData d = (types.OddlParamData)o;
                    // Gives the radio group only the simple type, without the list flag.
                    return d.getType().getType();
                }

                public TypeFilter(OddlParamsWizard.FirstStep step)
                {
                    this.step = step;
                }
            }
        }

        /// <summary>
        /// Name and value step. In the wizard it is the last step. On edit it is shown on its own.
        /// </summary>
        private class SecondStep : appLogic.dialog.WizardStep
        {
            ocean.common.Proc initialFocusTransfer;
            /// <summary>
            /// Public so that doShow can pass the content to the OK/Cancel dialog and dispose the
            /// engine in edit mode.
            /// </summary>
            public readonly appLogic.dialog.DialogContent content;
            public readonly appLogic.dialog.DialogEngine engine;

            /// <summary>
            /// Holds the prompting dialog configuration between openings of the value dialog within
            /// this step.
            /// </summary>
            readonly ocean.models.SimpleModel valueConfigSM;
            readonly logic.intf.appliers.DialogConfigCmd.MMIntf valueConfigMM;

            readonly OddlParamsWizard wizard;
            public SecondStep(OddlParamsWizard wizard)
            {
                OddlParamsWizard.SecondStep that = this;
                this.wizard = wizard;
                this.initialFocusTransfer = appLogic.helpers.CompsHelper.EMPTY_PROC;
                // Starting configuration for the value dialog. The dialog can store a changed
                // configuration through ValueConfigSetter.
                this.valueConfigSM = new ocean.models.SimpleModel(genrap.config.PromptingDialogConfig.create(0, 0));
                this.valueConfigMM = new OddlParamsWizard.SecondStep.ValueConfigSetter(this);
                // A new parameter gets the new-parameter header, and an edit gets the properties
                // header with the old name.
                ocean.models.Model header = !wizard.isEdit() ? wizard.dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getNewOddlParam()) : that.getEditHeader();
                this.content = that.createContent(header);
                // createContent has just replaced initialFocusTransfer with the name field's focus
                // transfer, so this must come after it.
                this.content.setInitialFocusTransfer(this.initialFocusTransfer);
                this.engine = new appLogic.dialog.DialogEngine(wizard.cFactory, this.content);
            }

            appLogic.dialog.DialogContent createContent(ocean.models.Model header)
            {
                OddlParamsWizard.SecondStep that = this;
                appLogic.layouts.NewGridLayout gl = new appLogic.layouts.NewGridLayout();
                Panel p = FrameworkCreator.createPanel(gl);
                appLogic.dialog.DialogContent content = new appLogic.dialog.DialogContent(header, p.getHandle());

                ocean.models.Model getter = that.getNameGetter();
                ocean.common.ArgProc setter = that.getNameSetter();
                appLogic.dialog.StringValidator sv = that.getNameValidator();
                // The name field reads and writes the record's name, is validated by
                // NameValidator, and is disabled in read-only mode.
                appLogic.dialog.InputField name = appLogic.dialog.InputField.createStr(getter, setter, wizard.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getNameField()), sv, OddlParamsWizard.length, wizard.readOnlyParamsMode ?  OddlParamsWizard.FALSE_M : OddlParamsWizard.TRUE_M, appLogic.dialog.ToStringFilterHelper.getFromAny(), content);

                // The type label and value are placed in row 0 only when editing. The name goes in
                // row 1, and the buttons span rows 2 to 3 under it.
                that.addTypeInfo(p);
                that.initialFocusTransfer = that.addInput(p, name, null, 1);
                Panel buttonsPanel = FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 8, 0));
                genrap.ui.framework.CompHandle valueButton = wizard.cFactory.createButton(that.createShowValueDialogAct(), appLogic.helpers.CompsHelper.EMPTY_PROC);
                buttonsPanel.add(valueButton, genrap.ui.framework.types.ImmOption.createNone());
                // In read-only mode the name field is disabled and the prompt settings button is
                // left out. Only the value button is shown.
                if (!wizard.readOnlyParamsMode)
                    buttonsPanel.add(wizard.cFactory.createButton(that.createShowPromptSetDialogAct(), that.initialFocusTransfer), genrap.ui.framework.types.ImmOption.createNone());
                // The buttons panel starts in column 1, under the name field, not under the
                // labels.
                p.add(buttonsPanel.getHandle(), genrap.ui.appLogic.layouts.NewGridLayout.createConstrain(1, 2, 2, 3, 0.0, 0.0));

                return content;
            }

            genrap.ui.compLib.@base.Action createShowPromptSetDialogAct()
            {
                OddlParamsWizard.SecondStep that = this;
                ocean.common.Proc showProc = new OddlParamsWizard.SecondStep.ShowPromptSettingsProc(this);
                // Both sub-dialog buttons share the same enabled model, which depends only on
                // whether the name is valid.
                genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(showProc, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), wizard.dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getPromptProperties()), that.getEnabledSubDialog(), null);
                return act;
            }

            genrap.ui.compLib.@base.Action createShowValueDialogAct()
            {
                OddlParamsWizard.SecondStep that = this;
                ocean.common.Proc showProc = new OddlParamsWizard.SecondStep.ShowValueDialogProc(this);
                genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(showProc, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), wizard.dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getSetValue()), that.getEnabledSubDialog(), null);
                return act;
            }

            ocean.models.Model getEnabledSubDialog()
            {
                return new ocean.models.FilterModel(wizard.paramM, new OddlParamsWizard.SecondStep.SubDialogEnabledFilter(this));
            }

            bool canShowSubDialog(types.OddlParamData data)
            {
                appLogic.dialog.types.StringInput si = data.getName();
                // The value and prompt dialogs need a usable name, so they stay disabled while the
                // name input is invalid. Any other input state is an error.
                if (si.isValid())
                    return true;
                if (si.isSemInvalid() || si.isSynInvalid())
                    return false;
                throw ocean.common.Err.errM(si);
            }

            ocean.models.FilterModel createOddlSchemaM()
            {
                return new ocean.models.FilterModel(wizard.oddlM, new OddlParamsWizard.SecondStep.OddlSchemaFilter(this));
            }

            /// <summary>
            /// An existing prompt is reused but renamed to the current name. Otherwise a default
            /// prompt is made for the parameter's type.
            /// </summary>
            reportschema.document.ParamPrompt getPrompt(types.OddlParamData data)
            {
                OddlParamsWizard.SecondStep that = this;
                string name = appLogic.dialog.InputHelper.getString(data.getName());
                reportschema.document.ParamPrompt oldPrompt = data.tryGetPrompt();

                // A prompt set earlier in this run, or the one of the edited parameter, wins over
                // a new default.
                if (oldPrompt != null)
                    return oldPrompt.setName(name);

                types.OddlParamType type = data.getType();
                types.OddlParamSimpleType st = type.getType();

                if (st.isText())
                    return that.createSimple(name, type, DataType.createString());
                if (st.isNumber())
                    return that.createSimple(name, type, DataType.createDecimal());
                if (st.isDate())
                    return that.createSimple(name, type, DataType.createDatetime());
                if (st.isBool())
                    return that.createSimple(name, type, DataType.createBoolean());
                if (st.isEntity())
                {
                    EntityRef eRef = asRef(data.getEntType());
                    UFNames ufn = (UFNames)wizard.ufnM.get();
                    // The entity default prompt gets the entity's user-facing fields from the
                    // cached names model.
                    return mgr::prompting.dialogs.ParamFunc.getDefaultPrompt(name, eRef, genrap.ufn.UFNFactory.create().tryGetEntityUFFields(ufn, eRef));
                }
                throw ocean.common.Err.errM(st);
            }

            reportschema.document.ParamPrompt createSimple(string name, types.OddlParamType type, DataType dt)
            {
                // The prompt for a simple type carries the data type with the parameter's list
                // flag and the dictionary's defaults.
                return mgr::prompting.dialogs.ParamFunc.getDefaultPrompt(name, ParamDataType.create(dt, type.getIsList()), mgr::helpers.ParametersHelper.createDefaults(wizard.dictionary));
            }

            /// <summary>
            /// Current value parameters from the working result, including changes made in this
            /// dialog.
            /// </summary>
            RSQueryValueParams getValueParams()
            {
                RSQueryValueParams vps = RSQueryValueParams.EMPTY;
                ValueParamChanges[] vpcs = wizard.result.getVparams().getAll();
                for (int i = 0; i < vpcs.Length; i++)
                {
                    ValueParamChanges vc = vpcs[i];
                    ocean.common.Err.errN(vc);
                    vps = vps.put(vc.getName(), ParamDataType.create(vc.getType(), vc.getList()));
                }
                return vps;
            }

            /// <summary>
            /// Current entity parameters from the working result, including changes made in this
            /// dialog.
            /// </summary>
            reportschema.document.RSEntityParams getEntParams()
            {
                EntityParamChanges[] epcs = wizard.result.getQparams().getAll();
                reportschema.document.RSEntityParams eps = reportschema.document.RSEntityParams.EMPTY;
                for (int i = 0; i < epcs.Length; i++)
                {
                    EntityParamChanges ec = epcs[i];
                    ocean.common.Err.errN(ec);
                    eps = eps.put(ec.getName(), ec.getValue());
                }
                return eps;
            }

            /// <summary>
            /// Uses the same 20-character limit. For example, a 30-character name shows its first
            /// 19 characters followed by "...".
            /// </summary>
            ocean.models.Model getEditHeader()
            {
                string origName = wizard.oldNameOrNull;
                // Called only on edit, where the old name is set.
                ocean.common.Err.errN(origName);
                if (origName.Length > pxLength)
                    origName = origName.Substring(0, 19) + "...";
                return wizard.dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getParamProperties(), new ocean.models.ConstModel(origName));
            }

            ocean.common.ArgProc getNameSetter()
            {
                return new OddlParamsWizard.SecondStep.NameSetter(this);
            }

            ocean.models.Model getNameGetter()
            {
                return new ocean.models.FilterModel(wizard.paramM, new OddlParamsWizard.SecondStep.NameFilter(this));
            }

            ocean.models.Model getTypeName()
            {
                // Read once when the step is built. The wizard shows this step alone only on edit,
                // and the type cannot change there.
                types.OddlParamData paramData = (types.OddlParamData)wizard.paramM.get();
                types.OddlParamSimpleType st = paramData.getType().getType();

                ocean.models.Model name;
                if (st.isText())
                    name = wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamTextType());
                else if (st.isNumber())
                    name = wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamNumType());
                else if (st.isDate())
                    name = wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamDateType());
                else if (st.isBool())
                    name = wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getOddlParamBoolType());
                else if (st.isEntity())
                {
                    EntityRef er = asRef(paramData.getEntType());
                    string type = (string)wizard.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getOddlParamEntType()).get();
                    string ent = er.getEntityName();
                    // For example, a 25-character entity name is shown as its first 20 characters
                    // and "...", 23 characters in all.
                    if (ent.Length > pxLength)
                        ent = ent.Substring(0, pxLength) + "...";
                    // The entity type label loses its last character, and the entity name, cut to
                    // 20 characters plus "..." when longer, is appended after a space.
                    name = new ocean.models.ConstModel(type.Substring(0, type.Length - 1) + " " + ent);
                }
                else
                    throw ocean.common.Err.errM(st);
                return name;
            }

            void addTypeInfo(Panel panel)
            {
                OddlParamsWizard.SecondStep that = this;
                if (wizard.isEdit())
                {
                    panel.add(wizard.cFactory.createTextLabel(wizard.dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getOddlParamType())), appLogic.layouts.NewGridLayout.createConstrain(0, 1, 0, 1, appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
                    panel.add(wizard.cFactory.createTextLabel(that.getTypeName()), appLogic.layouts.NewGridLayout.createConstrain(1, 2, 0, 1, appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS));
                }
            }

            /// <summary>
            /// The label goes in column 0 and the field in column 1 with horizontal weight 1.0, so
            /// the field takes the extra width. The field's focus transfer is returned so the
            /// caller can start focus there.
            /// </summary>
            ocean.common.Proc addInput(Panel panel, genrap.ui.appLogic.dialog.InputField input, genrap.ui.framework.CompHandle neighbourOrNull, int beginVConstr)
            {
                genrap.ui.framework.CompHandle main = appLogic.comps.EditBox.createWithoutLabel(wizard.cFactory, input);
                ocean.models.Model label = input.tryGetLabel();
                ocean.common.Err.errN(label);
                genrap.ui.framework.CompHandle labelC = wizard.cFactory.createTextLabel(label);
                panel.add(labelC, appLogic.layouts.NewGridLayout.createConstrain(0, 1, beginVConstr, beginVConstr + 1, appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_CONN_INSETS, 0.0, 0.0));
                panel.add(main, appLogic.layouts.NewGridLayout.createConstrain(1, 2, beginVConstr, beginVConstr + 1, appLogic.layouts.LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS, 1.0, 0.0));
                return main.getFocusTransfer();
            }

            appLogic.dialog.StringValidator getNameValidator()
            {
                return appLogic.dialog.ValidatorHelper.getStringValidator(new OddlParamsWizard.SecondStep.NameValidator(this), wizard.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getParamNameObject()), wizard.dictionary);
            }

            bool hasQuot(string label)
            {
                // For example, the label ab"c gives true, and abc gives false.
                int res = label.IndexOf('\"') == -1 ? 0 : 1;
                return res != 0;
            }

            public virtual ocean.common.Proc tryGetInitialFocusTransfer()
            {
                return this.initialFocusTransfer;
            }

            public virtual appLogic.dialog.WizardStep getNext()
            {
                // This is the last step, and Next is disabled here.
                throw ocean.common.Err.err();
            }

            public virtual appLogic.dialog.WizardStep getPrev()
            {
                // Back builds a new FirstStep, which reads the same record through paramM, so the
                // choices made so far are shown again.
                return new OddlParamsWizard.FirstStep(this.wizard);
            }

            public virtual ocean.models.Model getNextEnabled()
            {
                return OddlParamsWizard.FALSE_M;
            }

            public virtual ocean.models.Model getPrevEnabled()
            {
                return ((ocean.models.Model)OddlParamsWizard.TRUE_M);
            }

            public virtual ocean.models.Model getOkEnabled()
            {
                // OK is enabled while the step's dialog engine reports valid input.
                return this.engine.getValidGetter();
            }

            public virtual genrap.ui.framework.CompHandle getHeader()
            {
                return this.engine.getHeaderPanel();
            }

            public virtual genrap.ui.framework.CompHandle getContent()
            {
                return this.engine.getContentPanel();
            }

            public virtual void dispose()
            {
                this.engine.dispose();
            }

            public virtual appLogic.dialog.WizardStep tryGetAfterOk()
            {
                return null;
            }

            public class ValueConfigSetter : logic.intf.appliers.DialogConfigCmd.MMIntf
            {
                readonly OddlParamsWizard.SecondStep step;
                
                public virtual void setPromptingDialogConfig(genrap.config.PromptingDialogConfig value)
                {
                    // Stores the configuration the value dialog reports, so the next opening
                    // starts from it.
                    this.step.valueConfigSM.set(value);
                }

                /// <summary>
                /// Only the prompting dialog configuration is kept. This one is ignored.
                /// </summary>
                public virtual void setExpressionWizardConfig(genrap.config.ExpressionWizardConfig value)
                {
                }

                public ValueConfigSetter(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class ShowPromptSettingsProc : ocean.common.Proc
            {
                readonly OddlParamsWizard.SecondStep step;
                
                /// <summary>
                /// The prompt set passed to the settings dialog is the set of the other parameters
                /// plus this parameter's current prompt. A cancelled dialog, which returns null,
                /// leaves the data unchanged.
                /// </summary>
                public virtual void run()
                {
                    OddlParamsWizard.SecondStep.ShowPromptSettingsProc that = this;
                    types.OddlParamData pd = (types.OddlParamData)that.step.wizard.paramM.get();
                    if (!that.step.canShowSubDialog(pd))
                        return;
                    reportschema.document.ParamPrompt initP = that.step.getPrompt(pd);
                    RSQueryValueParams valPs = that.step.getValueParams();
                    reportschema.document.RSEntityParams entPs = that.step.getEntParams();
                    string name = appLogic.dialog.InputHelper.getString(pd.getName());
                    // The key is built from the current name, type and entity.
                    RSQueryParamKey pkey = OddlParamsWizard.getParameterKey(name, pd.getType(), pd.getEntType());
                    reportschema.document.ParameterPrompts pp = that.step.wizard.promptSettingsWithoutThis.put(initP);
                    reportschema.document.ParamPrompt n = mgr::prompting.dialogs.PromptingSettingsDialog.tryShow(that.step.wizard.pc, that.step.wizard.cFactory, that.step.wizard.ecFactory, that.step.createOddlSchemaM(), that.step.wizard.oddlStateM, that.step.wizard.dictionary, initP, pkey, that.step.wizard.ufnM, entPs, valPs, pp, that.step.wizard.ufsConfM, true, that.step.wizard.uiThread, mgr::helpers.ParametersHelper.getPromptingDefaultsIntf());
                    if (n != null)
                    {
                        pd = pd.setPrompt(n);
                        that.step.wizard.setParam(pd);
                    }
                }

                public ShowPromptSettingsProc(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class ShowValueDialogProc : ocean.common.Proc
            {
                readonly OddlParamsWizard.SecondStep step;
                
                /// <summary>
                /// The value dialog gets a copy of the arguments with this parameter's current
                /// value under its current name, and must return exactly one argument. Cancelling,
                /// which returns null, keeps the old value.
                /// </summary>
                public virtual void run()
                {
                    OddlParamsWizard.SecondStep.ShowValueDialogProc that = this;
                    types.OddlParamData pd = (types.OddlParamData)that.step.wizard.paramM.get();
                    if (!that.step.canShowSubDialog(pd))
                        return;
                    reportschema.document.ParamPrompt initP = that.step.getPrompt(pd);
                    reportschema.document.ParameterPrompts initPS = reportschema.document.ParameterPrompts.EMPTY.put(initP);
                    RSQueryValueParams valPs = that.step.getValueParams();
                    reportschema.document.RSEntityParams entPs = that.step.getEntParams();
                    // The arguments passed in carry the current value under the prompt's name,
                    // which getPrompt set to the current name. result itself is not changed here.
                    RSQueryArgs args = that.step.wizard.setParamValue(that.step.wizard.result.getArgs(), initP.getName(), pd.getValue(), pd.getType(), that.step.wizard.tryGetEntType(pd.getEntType()));
                    RSQueryArgs argsO = mgr::prompting.dialogs.PromptingDialog.tryShow(initPS, entPs, valPs, args, that.step.wizard.pc, that.step.wizard.cFactory, that.step.wizard.dictionary, that.step.createOddlSchemaM(), that.step.wizard.oddlStateM, that.step.wizard.privM, that.step.wizard.dataSource, that.step.wizard.limitM, that.step.valueConfigSM.getModel(), that.step.valueConfigMM, true, false, that.step.wizard.uiThread, that.step.wizard.promptQueue, that.step.wizard.ufnM, mgr::helpers.ParametersHelper.getPromptingDefaultsIntf());
                    if (argsO == null)
                        return;
                    // Exactly one argument is accepted from the dialog.
                    ocean.common.Err.ensure(argsO.size() == 1);
                    RSQueryArg argO = argsO.get(0);
                    // The returned argument is decoded with the record's current type and entity.
                    pd = pd.setValue(that.step.wizard.extractValue(argO, pd.getType(), pd.getEntType()));
                    that.step.wizard.setParam(pd);
                }

                public ShowValueDialogProc(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class SubDialogEnabledFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.SecondStep step;
                
                public virtual object filter(object o)
                {
                    // True only for a valid name, so the buttons grey out while the name is
                    // invalid.
                    return !this.step.canShowSubDialog((types.OddlParamData)o) ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE;
                }

                public SubDialogEnabledFilter(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class OddlSchemaFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.SecondStep step;
                
                public virtual object filter(object o)
                {
                    // Gives the sub-dialogs the schema alone, taken from the application schema
                    // value.
                    return ((genrap.odl.intf.types.erschema.AppODDLSchema)o).getSchema();
                }

                public OddlSchemaFilter(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class NameSetter : ocean.common.ArgProc
            {
                readonly OddlParamsWizard.SecondStep step;
                
                public virtual void run(object o)
                {
                    types.OddlParamData pd = (types.OddlParamData)this.step.wizard.paramM.get();
                    // Stores the input as given, including an invalid one. canShowSubDialog and
                    // the engine's validity read that state.
                    pd = pd.setName((appLogic.dialog.types.StringInput)o);
                    this.step.wizard.setParam(pd);
                }

                public NameSetter(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class NameFilter : ocean.models.Filter
            {
                readonly OddlParamsWizard.SecondStep step;
                
                public virtual object filter(object o)
                {
                    return ((types.OddlParamData)o).getName();
                }

                public NameFilter(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }

            public class NameValidator : appLogic.dialog.Validator
            {
                readonly OddlParamsWizard.SecondStep step;
                
                public virtual appLogic.dialog.ValidationResult validate(object o)
                {
                    // The dialog's string validator hands the raw text to this check.
                    string label = (string)o;
                    // The quote check runs before the duplicate check, so a name that has a quote
                    // and is also taken reports only the quote message.
                    if (this.step.hasQuot(label))
                    {
                        string s = (string)this.step.wizard.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getParamHasQuotes()).get();
                        return appLogic.dialog.ValidationResult.createSemInvalid(appLogic.dialog.types.InvalidString.create(s, label));
                    }
                    else
                        if (this.step.wizard.paramExists(label))
                    {
                        string s = (string)this.step.wizard.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getParamExists()).get();
                        return appLogic.dialog.ValidationResult.createSemInvalid(appLogic.dialog.types.InvalidString.create(s, label));
                    }
                    else
                        return appLogic.dialog.ValidationResult.createValid(label);
                }

                public NameValidator(OddlParamsWizard.SecondStep step)
                {
                    this.step = step;
                }
            }
        }

        public class EntitiesFilter : ocean.models.Filter
        {
            readonly OddlParamsWizard wizard;
            
            public readonly UFNames ufNames;
            public readonly bool userMode;
            public virtual object filter(object o)
            {
                AppODDLSchema aos = (AppODDLSchema)o;
                EntityDefs entities = aos.getSchema().getEr().getEntities();
                // In user mode only entities known to the user-facing names are offered. Entities
                // without a primary key and function entries are always dropped. The privilege
                // check and the sort by name come last.
                if (userMode)
                    entities = wizard.cropEnts(entities, ufNames);
                entities = wizard.cropEntsWitoutPK(entities);
                return wizard.asEntityRefsArray(entities.getAll());
            }

            public EntitiesFilter(OddlParamsWizard wizard, bool userMode, ufn.intf.types.UFNames ufNames)
            {
                this.wizard = wizard;
                this.userMode = userMode;
                this.ufNames = ufNames;
            }
        }

        public class UFNamesFilter : ocean.models.Filter
        {
            readonly OddlParamsWizard wizard;
            
            public virtual object filter(object o)
            {
                ufn.intf.types.UFSchema ufs = (ufn.intf.types.UFSchema)o;
                // Gives the same enhanced names as getUFNames, but from the value the model passes
                // in.
                return ufn.helpers.UFNHelpers.getEnhancedUFNames(ufs);
            }

            public UFNamesFilter(OddlParamsWizard wizard)
            {
                this.wizard = wizard;
            }
        }

        /// <summary>
        /// Equality of parameter data, used to avoid treating identical data as a change.
        /// </summary>
        public class ParamDataComparator : ocean.common.EqualsComparator
        {
            readonly OddlParamsWizard wizard;
            
            public virtual bool compare(object o1, object o2)
            {
                // Equality is that of the records' own eq.
                return ((types.OddlParamData)o1).eq((types.OddlParamData)o2);
            }

            public ParamDataComparator(OddlParamsWizard wizard)
            {
                this.wizard = wizard;
            }
        }

        public class UFNameComparator : ocean.common.FullComparator
        {
            readonly OddlParamsWizard wizard;
            
            public virtual int compare(object o1, object o2)
            {
                OddlParamsWizard.UFNameComparator that = this;
                EntityRef er1 = (EntityRef)o1;
                EntityRef er2 = (EntityRef)o2;
                // Names are computed anew for both items on every comparison.
                string name1 = ufn.UFNFactory.create().getEntityUFName(that.wizard.getUFNames(), er1);
                string name2 = ufn.UFNFactory.create().getEntityUFName(that.wizard.getUFNames(), er2);
                // For example, "alpha" and "Beta" compare as "ALPHA" and "BETA", so alpha sorts
                // first.
                int res = string.CompareOrdinal(name1.ToUpper(), name2.ToUpper());
                return res;
            }

            public UFNameComparator(OddlParamsWizard wizard)
            {
                this.wizard = wizard;
            }
        }

        public class ParamFilter : ocean.models.Filter
        {
            readonly OddlParamsWizard wizard;
            
            public virtual object filter(object o)
            {
                types.OddlParamsWizardState s = (types.OddlParamsWizardState)o;
                // Extracts the parameter record from the wizard state. paramM is built on this.
                return s.getParam();
            }

            public ParamFilter(OddlParamsWizard wizard)
            {
                this.wizard = wizard;
            }
        }
    }
}
