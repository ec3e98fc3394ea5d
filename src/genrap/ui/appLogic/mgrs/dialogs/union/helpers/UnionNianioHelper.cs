/*
 * Builds the initial state of a two-step union dialog and of its column sub-dialog, and turns the
 * difference between two such states into UI commands. The first step holds the union's name, its
 * ALL/DISTINCT choice and the available and chosen data sets. The second step holds the union's
 * columns, each linked to the source column of every chosen data set. For an edit, both steps are
 * filled from the schema's entity, its SQL mapping and the stored related entities. The getChanges
 * overloads compare old and new states field by field and post one command for each difference to
 * an accumulator, whose result is the command list.
 */
using System;
using ocean.common;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.mgrs.types;
using genrap.odl.intf.types.datatypes;
using ocean.models;
using genrap.odl.intf.types;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace genrap.ui.appLogic.mgrs.dialogs.union.helpers
{
    /// <summary>
    /// Stateless helper: the public static methods are entry points, and the private ones build or
    /// compare parts of the dialog state.
    /// </summary>
    public class UnionNianioHelper
    {
        /// <summary>
        /// The dialog always opens on the first step. Both steps are built up front, so the second
        /// step's columns already exist when an edit begins.
        /// </summary>
        public static UnionDialogState createUnionDialogState(UnionEntity[] unionEnts, UnionEntity[] restEnts, ODDLSchema oddl, UFSchema ufs, UnionOpKind kind, string defaultName, bool userMode)
        {
            UnionButtonInfo buttonInfo = UnionButtonInfo.create(false, false, true);
            return UnionDialogState.create(createUnionFirstStepState(restEnts, unionEnts, oddl, ufs, kind, defaultName, userMode), createUnionSecondStepState(kind, oddl, unionEnts), UnionStep.createFirst(), buttonInfo);
        }

        /// <summary>
        /// restEnts fill the "available" list and unionEnts the "union" list. Any kind other than
        /// add or edit is rejected through Err.errM.
        /// </summary>
        private static UnionFirstStepState createUnionFirstStepState(UnionEntity[] restEnts, UnionEntity[] unionEnts, ODDLSchema oddl, UFSchema ufs, UnionOpKind kind, string defaultName, bool userMode)
        {
            string name;
            MultiKind kind_1;
            UFNames ufNames = UnionHelper.getUFNames(ufs);
            bool isEdit;
            UnionErrorTable errors;
            // A new union gets a name not yet used in the schema, starts as ALL and has no errors.
            if (kind.isAdd())
            {
                name = getUnionName(oddl.getEr(), ufNames, defaultName);
                kind_1 = MultiKind.createAll();
                isEdit = false;
                errors = UnionErrorTable.EMPTY;
            }
            else
            {
                // An edit keeps the stored name and distinct flag, and reports an error if a data
                // set it refers to no longer exists in the schema.
                if (kind.isEdit())
                {
                    name = (kind.asEdit().getEntName());
                    kind_1 = UnionHelper.getMultiKind(kind.asEdit().getDistinct());
                    isEdit = true;
                    errors = getUnionErrorTable(kind.asEdit().getUnionEnts(), oddl.getEr().getEntities());
                }
                else
                {
                    throw Err.errM(kind);
                }
            }
            return UnionFirstStepState.create(name, isEdit, kind_1, UnionSelectedEntity.createNone(), UnionSelectedEntity.createNone(), convert(restEnts), convert(unionEnts), errors, ufNames, oddl, userMode);
        }

        /// <summary>
        /// Stops at the first related entity whose name is not an entity of the schema, so the
        /// table holds at most one unknown-dataset error. For example, with related entities A, X
        /// and Y where only A exists, only X is reported.
        /// </summary>
        private static UnionErrorTable getUnionErrorTable(UnionRelatedEnts unionEnts, EntityDefs entities)
        {
            UnionErrorTable result = UnionErrorTable.EMPTY;
            for (int i = 0; i < unionEnts.size(); i++)
            {
                string entName = unionEnts.get(i).getEntName();
                if (entities.tryGet(entName) == null)
                {
                    result = result.add(UnionErrorHeader.createUnknownDataset(entName));
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Appends 1, 2, 3… to the original name, not to the last attempt, until the name is free.
        /// With defaultName "Union" and both "Union" and "Union1" taken, the result is "Union2". If
        /// every candidate were taken, the loop would not end.
        /// </summary>
        private static string getUnionName(ERSchema er, UFNames ufNames, string name)
        {
            string initialName = name;
            int idx = 1;
            while (!isUniqueName(er, ufNames, name))
            {
                name = initialName + idx;
                idx++;
            }
            return name;
        }

        /// <summary>
        /// A name counts as taken if it is an entity or a function of the ER schema, or if the UF
        /// names map it to a non-empty entity array. An entry that maps to an empty array does not
        /// block the name.
        /// </summary>
        private static bool isUniqueName(ERSchema er, UFNames ufNames, string name)
        {
            EntityDefs entities = er.getEntities();
            if (entities.hasKey(name))
            {
                return false;
            }

            FunctionDefs functions = er.getFunctions();
            if (functions.hasKey(name))
            {
                return false;
            }

            UFEntityArray ufEntity = ufNames.getEnt().getByName().tryGet(name);
            if (ufEntity == null || ufEntity.size() == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only edits carry columns. Each lookup (the SQL mapping, the edited entity and its entity
        /// mapping) passes through Err.errN before it is used, so all three must exist for the
        /// entity being edited.
        /// </summary>
        private static UnionSecondStepState createUnionSecondStepState(UnionOpKind kind, ODDLSchema oddl, UnionEntity[] unionEnts)
        {
            UnionColumnsResult cols;
            if (kind.isAdd())
            {
                cols = UnionColumnsResult.EMPTY;
            }
            else
            {
                if (kind.isEdit())
                {
                    SQLMapping sqlMapping = UnionNianioHelperFunc.tryGetSqlMapping(oddl.getMapping());
                    Err.errN(sqlMapping);
                    EntitiesSQLMapping entSQL = sqlMapping.getEntities();
                    ERSchema er = oddl.getEr();
                    EntityDefs entities = er.getEntities();
                    Entity ent = entities.tryGet(kind.asEdit().getEntName());
                    Err.errN(ent);
                    EntitySQLMapping esm = entSQL.tryGet(kind.asEdit().getEntName());
                    Err.errN(esm);
                    cols = getColumns(kind.asEdit().getUnionEnts(), unionEnts, ent, esm);
                }
                else
                {
                    throw Err.errM(kind);
                }
            }
            return UnionSecondStepState.create(cols, UnionSelectedCol.createNone(), UnionErrorTable.EMPTY);
        }

        /// <summary>
        /// Builds one union column per attribute of the edited entity. Each takes its name and data
        /// type from the attribute, its SQL type from the attribute's SQL mapping, and its PK flag
        /// from the mapping's primary-key columns. A second pass then attaches, for each chosen
        /// data set, the source column that feeds it.
        /// </summary>
        private static UnionColumnsResult getColumns(UnionRelatedEnts unionEnt, UnionEntity[] unionEnts, Entity ent, EntitySQLMapping esm)
        {
            UnionColumnsResult result = UnionColumnsResult.EMPTY;
            RecAttrType.Entry[] attr = ent.getAttr().getAll();
            AttrsSQLMapping attrsSQL = esm.getAttrs();
            for (int i = 0; i < attr.Length; i++)
            {
                RecAttrType.Entry entry = attr[i];
                Err.errN(entry);
                // Every attribute must have an attribute mapping; a missing one is caught here by
                // Err.errN.
                AttrSQLMapping asm = attrsSQL.tryGet(entry.key);
                Err.errN(asm);
                result = result.add(UnionColumnResult.create(UnionColumn.create(entry.key, entry.value.getType(), asm.getSqlType(), isPK(esm.getPkCols(), entry.key)), UnionSelectedColumns.EMPTY));
            }
            result = getColumns(result, cos(unionEnt, unionEnts), unionEnts);
            return result;
        }

        /// <summary>
        /// Pairs each chosen UnionEntity, in array order, with the first remaining stored related
        /// entity of the same name, then removes that record. This way several chosen copies of one
        /// data set take successive records. For example, chosen A(key "A") and A(key "A1") against
        /// stored [A cols1, A cols2] give A→cols1 and A1→cols2.
        /// </summary>
        private static UnionRelatedEntsTemp cos(UnionRelatedEnts relEnts, UnionEntity[] unionEnts)
        {
            UnionRelatedEntsTemp result = UnionRelatedEntsTemp.EMPTY;
            for (int i = 0; i < unionEnts.Length; i++)
            {
                UnionEntity unionEnt = unionEnts[i];
                Err.errN(unionEnt);
                int j = findFirst(relEnts, unionEnt.getEntName());
                result = result.add(UnionRelatedEntTemp.create(unionEnt.getKey(), unionEnt.getEntName(), relEnts.get(j).getCols()));
                // Removing the matched record is what moves the next same-named entity on to the
                // following record instead of matching the first one again.
                relEnts = relEnts.remove(j);
            }
            return result;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name; returns -1 when there is no match.
        /// </summary>
        private static int findFirst(UnionRelatedEnts relEnts, string name)
        {
            for (int i = 0; i < relEnts.size(); i++)
            {
                if (relEnts.get(i).getEntName().Equals(name))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// For each union column, looks up in every paired data set the source column mapped to
        /// that union column's name. Every data set must map every union column (Err.errN on the
        /// lookup). The source column's data type and SQL type are read from the chosen UnionEntity
        /// with the same key.
        /// </summary>
        private static UnionColumnsResult getColumns(UnionColumnsResult columns, UnionRelatedEntsTemp relEnts, UnionEntity[] unionEnts)
        {
            UnionColumnsResult result = UnionColumnsResult.EMPTY;
            for (int i = 0; i < columns.size(); i++)
            {
                UnionColumnResult ucr = columns.get(i);
                string colName = ucr.getColumn().getColName();

                UnionSelectedColumns relCols = UnionSelectedColumns.EMPTY;
                for (int j = 0; j < relEnts.size(); j++)
                {
                    UnionRelatedEntTemp relEnt = relEnts.get(j);
                    UnionRelatedCol col = relEnt.getCols().tryGet(colName);
                    Err.errN(col);
                    relCols = relCols.put(UnionSelectedColumn.create(relEnt.getEntKey(), relEnt.getEntName(), col.getEntColName(), getType(unionEnts, col.getEntColName(), relEnt.getEntKey()), getSQLType(unionEnts, col.getEntColName(), relEnt.getEntKey())));
                }
                // The column's previous related-column set is replaced as a whole, not merged.
                ucr = ucr.setRelatedColumns(relCols);
                result = result.add(ucr);
            }
            return result;
        }

        /// <summary>
        /// Finds the entity by key, then the column by exact name. When there is no match, it falls
        /// back to "VARCHAR", the same default the column dialog uses.
        /// </summary>
        private static string getSQLType(UnionEntity[] unionEnts, string colName, string entKey)
        {
            for (int i = 0; i < unionEnts.Length; i++)
            {
                UnionEntity entry = unionEnts[i];
                Err.errN(entry);
                if (entry.getKey().Equals(entKey))
                {
                    UnionEntityColumns unionEntityColumns = entry.getCols();
                    for (int k = 0; k < unionEntityColumns.size(); k++)
                    {
                        UnionEntityColumn unionEntityColumn = unionEntityColumns.get(k);
                        if (unionEntityColumn.getColName().Equals(colName))
                        {
                            return unionEntityColumn.getColSqlType();
                        }
                    }
                }
            }

            return "VARCHAR";
        }

        /// <summary>
        /// Same lookup as getSQLType, but it returns the column's data type, or an error data type
        /// when the key or column is not found.
        /// </summary>
        private static DataType getType(UnionEntity[] unionEnts, string colName, string entKey)
        {
            for (int i = 0; i < unionEnts.Length; i++)
            {
                UnionEntity entry = unionEnts[i];
                Err.errN(entry);
                if (entry.getKey().Equals(entKey))
                {
                    UnionEntityColumns unionEntityColumns = entry.getCols();
                    for (int k = 0; k < unionEntityColumns.size(); k++)
                    {
                        if (unionEntityColumns.get(k).getColName().Equals(colName))
                        {
                            return unionEntityColumns.get(k).getColType();
                        }
                    }
                }
            }

            return DataType.createError();
        }

        private UnionEntity setUniqueKey(UnionEntities union, UnionEntity selected)
        {
            string uniqueKey = getKey(union, selected.getEntName());
            selected = selected.setKey(uniqueKey);
            return selected;
        }

        /// <summary>
        /// Returns the name unchanged when the set has no entry under it. Otherwise it appends 1,
        /// 2, … to the original name until the lookup misses. For example, with "Orders" and
        /// "Orders1" present, the result is "Orders2".
        /// </summary>
        private string getKey(UnionEntities ents, string entName)
        {
            string originalName = entName;
            int i = 1;
            if (ents.tryGet(entName) == null)
            {
                return entName;
            }
            for (i = 1; ents.tryGet(entName) != null; i++)
            {
                entName = originalName + i;
            }
            return entName;
        }

        /// <summary>
        /// A column is a key column if any primary-key column's attribute reference has the same
        /// key (exact match).
        /// </summary>
        private static bool isPK(PKColumns pkCols, string colName)
        {
            for (int i = 0; i < pkCols.size(); i++)
            {
                PKColumn pkCol = pkCols.get(i);
                if (pkCol.getAttrRef().getKey().Equals(colName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each element must be non-null (Err.errN); entities are added in array order.
        /// </summary>
        private static UnionEntities convert(UnionEntity[] ents)
        {
            UnionEntities result = UnionEntities.EMPTY;
            for (int i = 0; i < ents.Length; i++)
            {
                UnionEntity ue = ents[i];
                Err.errN(ue);
                result = result.put(ue);
            }
            return result;
        }

        /// <summary>
        /// Entry point for the main dialog: the commands are collected in an accumulator and
        /// returned in posting order.
        /// </summary>
        public static UnionExtCmds getChanges(UnionDialogState oldState, UnionDialogState newState)
        {
            UnionExtCmds.AccST result = new UnionExtCmds.AccST();
            getChanges(oldState, newState, result);
            return result.getResult();
        }

        /// <summary>
        /// Commands come out in a fixed order: first-step changes, second-step changes, the
        /// visible-step switch, then buttons. Step headers are chosen using the step that is
        /// visible in the old state.
        /// </summary>
        private static void getChanges(UnionDialogState state, UnionDialogState newState, UnionExtCmds.AccIntfFunc deliverer)
        {
            if (!state.getFirstStepState().eq(newState.getFirstStepState()))
            {
                doFirstStepChanges(state.getFirstStepState(), newState.getFirstStepState(), deliverer, state.getVisibleStep());
            }

            if (!state.getSecondStepState().eq(newState.getSecondStepState()))
            {
                doSecondStepChanges(state.getSecondStepState(), newState.getSecondStepState(), deliverer, state.getVisibleStep());
            }

            if (!state.getVisibleStep().eq(newState.getVisibleStep()))
            {
                doVisibleStepChanges(newState.getVisibleStep(), deliverer);
            }

            if (!state.getButtonInfo().eq(newState.getButtonInfo()))
            {
                doChangeButtonInfo(state.getButtonInfo(), newState.getButtonInfo(), deliverer);
            }
        }

        /// <summary>
        /// Enabling OK or Next also makes that button the default. If both are enabled in one
        /// change, Next's default command is posted last. Disabling a button posts no
        /// default-button command, and Prev never becomes the default.
        /// </summary>
        private static void doChangeButtonInfo(UnionButtonInfo buttonInfo, UnionButtonInfo newButtonInfo, UnionExtCmds.AccIntfFunc deliverer)
        {
            if (buttonInfo.getOkEnabled() != newButtonInfo.getOkEnabled())
            {
                deliverer.post(UnionExtCmd.createSetOkEnabledExtCmd(newButtonInfo.getOkEnabled()));
                if (newButtonInfo.getOkEnabled())
                {
                    deliverer.post(UnionExtCmd.createSetDefaultButtonExtCmd(UnionDefaultButtonType.createOk()));
                }
            }

            if (buttonInfo.getNextEnabled() != newButtonInfo.getNextEnabled())
            {
                deliverer.post(UnionExtCmd.createSetNextEnabledExtCmd(newButtonInfo.getNextEnabled()));
                if (newButtonInfo.getNextEnabled())
                {
                    deliverer.post(UnionExtCmd.createSetDefaultButtonExtCmd(UnionDefaultButtonType.createNext()));
                }
            }

            if (buttonInfo.getPrevEnabled() != newButtonInfo.getPrevEnabled())
            {
                deliverer.post(UnionExtCmd.createSetPrevEnabledExtCmd(newButtonInfo.getPrevEnabled()));
            }
        }

        private static void doVisibleStepChanges(UnionStep visibleStep, UnionExtCmds.AccIntfFunc deliverer)
        {
            deliverer.post(UnionExtCmd.createChangeStepExtCmd(visibleStep));
        }

        /// <summary>
        /// Each field of the first step that differs posts one command carrying the new value.
        /// </summary>
        private static void doFirstStepChanges(UnionFirstStepState state, UnionFirstStepState state2, UnionExtCmds.AccIntfFunc deliverer, UnionStep visibleStep)
        {
            if (!state.getName().Equals(state2.getName()))
            {
                deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetNameExtCmd(state2.getName())));
            }

            if (!state.getMultiKind().eq(state2.getMultiKind()))
            {
                MultiKind tmp = state2.getMultiKind();
                // Only DISTINCT and ALL map to commands; any other multi kind goes to Err.errM.
                if (tmp.isDistinct())
                {
                    deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetDistinctExtCmd()));
                }
                else
                {
                    if (tmp.isAll())
                    {
                        deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetAllExtCmd()));
                    }
                    else
                    {
                        throw Err.errM(tmp);
                    }
                }
            }

            if (!state.getSelectedAvailable().eq(state2.getSelectedAvailable()))
            {
                deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetSelectedAvailableExtCmd(state2.getSelectedAvailable())));
            }

            if (!state.getSelectedUnion().eq(state2.getSelectedUnion()))
            {
                deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetSelectedUnionExtCmd(state2.getSelectedUnion())));
            }

            if (!state.getAvailable().eq(state2.getAvailable()))
            {
                deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetAvailableDatasetsExtCmd(state2.getAvailable())));
            }

            if (!state.getUnion().eq(state2.getUnion()))
            {
                deliverer.post(UnionExtCmd.createFirstStepExtCmd(UnionFirstStepExtCmd.createSetUnionDatasetsExtCmd(state2.getUnion())));
            }

            if (!state.getStepErrors().eq(state2.getStepErrors()))
            {
                // The normal header text comes from the old state's edit flag and name. It is
                // shown only when no error applies to the visible step.
                setHeader(UnionHeader.createNormal(getNormalFirstStepHeader(state.getIsEdit(), state.getName())), state2.getStepErrors(), deliverer, visibleStep);
            }
        }

        /// <summary>
        /// Like the first step, each differing field posts its new value. The selected-column
        /// command is then posted again at the end, so every second-step diff finishes with it.
        /// </summary>
        private static void doSecondStepChanges(UnionSecondStepState state, UnionSecondStepState state2, UnionExtCmds.AccIntfFunc deliverer, UnionStep visibleStep)
        {
            if (!state.getSelectedColumn().eq(state2.getSelectedColumn()))
            {
                deliverer.post(UnionExtCmd.createSecondStepExtCmd(UnionSecondStepExtCmd.createSetSelectedColumnCmd(state2.getSelectedColumn())));
            }

            if (!state.getColumns().eq(state2.getColumns()))
            {
                deliverer.post(UnionExtCmd.createSecondStepExtCmd(UnionSecondStepExtCmd.createSetColumnsExtCmd(state2.getColumns())));
            }

            if (!state.getStepErrors().eq(state2.getStepErrors()))
            {
                setHeader(UnionHeader.createNormal(UnionNormalHeader.createSecondStepMsg()), state2.getStepErrors(), deliverer, visibleStep);
            }

            deliverer.post(UnionExtCmd.createSecondStepExtCmd(UnionSecondStepExtCmd.createSetSelectedColumnCmd(state2.getSelectedColumn())));
        }

        /// <summary>
        /// In edit mode the header names the union being edited; for an add it is a generic
        /// message.
        /// </summary>
        private static UnionNormalHeader getNormalFirstStepHeader(bool isEdit, string name)
        {
            UnionNormalHeader result;
            if (isEdit)
            {
                result = UnionNormalHeader.createFirstStepEditMsg(name);
            }
            else
            {
                result = UnionNormalHeader.createFirstStepAddMsg();
            }
            return result;
        }

        /// <summary>
        /// With no errors the normal header is shown. Otherwise the first error that belongs to the
        /// visible step is shown; if none belongs to it, the normal header is used.
        /// </summary>
        private static void setHeader(UnionHeader normalHeader, UnionErrorTable stepErrors, UnionExtCmds.AccIntfFunc deliverer, UnionStep visibleStep)
        {
            UnionHeader result;
            if (stepErrors.size() == 0)
            {
                result = normalHeader;
            }
            else
            {
                result = getStepHeader(visibleStep, stepErrors, normalHeader);
            }
            deliverer.post(UnionExtCmd.createSetHeaderExtCmd(result));
        }

        /// <summary>
        /// On the first step, only first-step errors (name and data-set problems) are shown. On the
        /// second step only the others are, which isFirstStepError limits to empty columns. Any
        /// other step goes to Err.errM.
        /// </summary>
        private static UnionHeader getStepHeader(UnionStep visibleStep, UnionErrorTable stepErrors, UnionHeader normalHeader)
        {
            if (visibleStep.isFirst())
            {
                for (int i = 0; i < stepErrors.size(); i++)
                {
                    if (isFirstStepError(stepErrors.get(i)))
                    {
                        return UnionHeader.createError(stepErrors.get(i));
                    }
                }
            }
            else
            {
                if (visibleStep.isSecond())
                {
                    for (int j = 0; j < stepErrors.size(); j++)
                    {
                        if (!isFirstStepError(stepErrors.get(j)))
                        {
                            return UnionHeader.createError(stepErrors.get(j));
                        }
                    }
                }
                else
                {
                    throw Err.errM(visibleStep);
                }
            }
            return normalHeader;
        }

        /// <summary>
        /// Classifies each error kind by the step that shows it. An error kind that is neither
        /// listed here nor empty-columns goes to Err.errM.
        /// </summary>
        private static bool isFirstStepError(UnionErrorHeader error)
        {
            if (error.isEmptyName() || error.isExistingName() || error.isDiffrentSchema() || error.isEmptyDatasets() || error.isUnknownDataset())
            {
                return true;
            }
            else
            {
                if (error.isEmptyColumns())
                {
                    return false;
                }
                else
                {
                    throw Err.errM(error);
                }
            }
        }

        /// <summary>
        /// With a null column, the dialog adds a new column. It gets a unique default name, is not
        /// a key, and takes the type and SQL type of the first selected source column if there is
        /// one, else Integer and "VARCHAR". Otherwise it edits the given column, prefilled from its
        /// values and its related columns, and that column is left out of the list of other
        /// columns.
        /// </summary>
        public static UnionColumnDialogState createUnionColumnDialogState(SimpleModel[] selectedColumnsSM, UnionColumnResult[] unionColumns, UnionColumnResult columnOrNull, UnionEntity[] columns, UFNames ufNames, string defaultName)
        {
            if (columnOrNull == null)
            {
                string name = getDefaultName(unionColumns, defaultName);
                DataType type = DataType.createInteger();
                UnionSelectedColumn firstColumn = tryGetFirstColumn(selectedColumnsSM);
                string sqlType = "VARCHAR";
                if (firstColumn != null)
                {
                    type = firstColumn.getColType();
                    sqlType = firstColumn.getColSqlType();
                }
                return UnionColumnDialogState.create(name, type, sqlType, false, createInitialUnionSelectedColumns(selectedColumnsSM), convert(columns), getUnionColumns(unionColumns), false, UnionColumnErrorTable.EMPTY, ufNames);
            }

            UnionColumn col = columnOrNull.getColumn();
            return UnionColumnDialogState.create(col.getColName(), col.getColType(), col.getColSqlType(), col.getIsPK(), columnOrNull.getRelatedColumns(), convert(columns), getUnionColumns(unionColumns, columnOrNull), true, UnionColumnErrorTable.EMPTY, ufNames);
        }

        /// <summary>
        /// Same suffix scheme as getUnionName, checked against the existing union column names. For
        /// example, "Column" with "Column" taken gives "Column1".
        /// </summary>
        private static string getDefaultName(UnionColumnResult[] unionColumns, string name)
        {
            string initialName = name;
            int idx = 1;
            while (!isUniqueName(unionColumns, name))
            {
                name = initialName + idx;
                idx++;
            }
            return name;
        }

        private static bool isUniqueName(UnionColumnResult[] columns, string name)
        {
            for (int i = 0; i < columns.Length; i++)
            {
                UnionColumnResult columnResult = columns[i];
                Err.errN(columnResult);
                // Only the candidate is trimmed, so the stored names must match it exactly after
                // its spaces are removed.
                if (columnResult.getColumn().getColName().Equals(name.Trim()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when nothing is selected. Each model holds a UnionSelectedColumn, or null
        /// for a data set with no columns.
        /// </summary>
        private static UnionSelectedColumn tryGetFirstColumn(SimpleModel[] selectedColumnsSM)
        {
            UnionSelectedColumn result;
            if (selectedColumnsSM.Length > 0)
            {
                SimpleModel sm = selectedColumnsSM[0];
                Err.errN(sm);
                result = (UnionSelectedColumn) (sm.get());
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Null models are skipped, so data sets that supply no column add nothing to the initial
        /// selection.
        /// </summary>
        private static UnionSelectedColumns createInitialUnionSelectedColumns(SimpleModel[] selectedColumnsSM)
        {
            UnionSelectedColumns result = UnionSelectedColumns.EMPTY;
            for (int i = 0; i < selectedColumnsSM.Length; i++)
            {
                SimpleModel sm = selectedColumnsSM[i];
                Err.errN(sm);
                UnionSelectedColumn cr = (UnionSelectedColumn) (sm.get());
                if (cr != null)
                {
                    result = result.put(cr);
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps every column except the one being edited (by eq), so the remaining list holds only
        /// the other columns.
        /// </summary>
        private static UnionColumns getUnionColumns(UnionColumnResult[] columns, UnionColumnResult column)
        {
            UnionColumns result = UnionColumns.EMPTY;
            for (int i = 0; i < columns.Length; i++)
            {
                UnionColumnResult columnResult = columns[i];
                Err.errN(columnResult);
                if (!columnResult.eq(column))
                {
                    result = result.put(columnResult.getColumn());
                }
            }
            return result;
        }

        private static UnionColumns getUnionColumns(UnionColumnResult[] columns)
        {
            UnionColumns result = UnionColumns.EMPTY;
            for (int i = 0; i < columns.Length; i++)
            {
                UnionColumnResult columnResult = columns[i];
                Err.errN(columnResult);
                result = result.put(columnResult.getColumn());
            }
            return result;
        }

        /// <summary>
        /// Entry point for the column dialog; works like the main-dialog getChanges, but on the
        /// column dialog's own fields.
        /// </summary>
        public static UnionColumnExtCmds getChanges(UnionColumnDialogState oldState, UnionColumnDialogState newState)
        {
            UnionColumnExtCmds.AccST result = new UnionColumnExtCmds.AccST();
            getChanges(oldState, newState, result);
            return result.getResult();
        }

        /// <summary>
        /// Posts one command for each differing field, in this order: name, type, primary key,
        /// selected columns, OK state, then header.
        /// </summary>
        private static void getChanges(UnionColumnDialogState state, UnionColumnDialogState newState, UnionColumnExtCmds.AccIntfFunc deliverer)
        {
            if (!state.getColName().Equals(newState.getColName()))
            {
                deliverer.post(UnionColumnExtCmd.createSetNameExtCmd(newState.getColName()));
            }

            if (!state.getColType().eq(newState.getColType()))
            {
                deliverer.post(UnionColumnExtCmd.createSetTypeExtCmd(newState.getColType()));
            }

            if (state.getIsPrimaryKey() != newState.getIsPrimaryKey())
            {
                deliverer.post(UnionColumnExtCmd.createSetPrimaryKeyExtCmd(newState.getIsPrimaryKey()));
            }

            if (!state.getSelectedCols().eq(newState.getSelectedCols()))
            {
                deliverer.post(UnionColumnExtCmd.createSetSelectedColsExtCmd(newState.getSelectedCols()));
            }

            if (state.getOkEnabled() != newState.getOkEnabled())
            {
                deliverer.post(UnionColumnExtCmd.createSetOkEnabledExtCmd(newState.getOkEnabled()));
            }

            if (!state.getErrors().eq(newState.getErrors()))
            {
                setHeader(newState.getErrors(), deliverer);
            }
        }

        /// <summary>
        /// With no errors the header is normal. Otherwise only the first error in the table is
        /// shown, whatever its kind.
        /// </summary>
        private static void setHeader(UnionColumnErrorTable stepErrors, UnionColumnExtCmds.AccIntfFunc deliverer)
        {
            UnionColumnHeader result;
            if (stepErrors.size() == 0)
            {
                result = UnionColumnHeader.createNormal();
            }
            else
            {
                result = UnionColumnHeader.createError(stepErrors.get(0));
            }
            deliverer.post(UnionColumnExtCmd.createSetHeaderExtCmd(result));
        }
    }
}
