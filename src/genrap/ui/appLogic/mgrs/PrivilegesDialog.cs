/*
 * Builds and runs a modal dialog for editing the schema privilege groups of an ER schema and for
 * choosing which group is current. Every change to the groups produces a new immutable
 * SchemaPrivileges stored in one SimpleModel. FilterModels derived from it project the group under
 * edit, its privilege kind, its dangerous-function flags and the combo-box option lists, so bound
 * controls follow each replacement. While the dialog is open, the schema's own current-group slot
 * marks the group being edited. The group picked as current is kept in a separate model and
 * written back only on OK. Forbid and permit buttons turn tree selections into additions or
 * removals on the negative or positive set, depending on the group's kind, and then rebuild both
 * trees.
 */
namespace genrap.ui.appLogic.mgrs
{

/**
* Okno okreslenia praw schematowych uzytkownika (wyznaczenie danego schematu jako zabronionego/dostepnego)
* (na dane elementy // lub na wszystkie)
  */
public  class PrivilegesDialog
{
    /// <summary>
    /// Constant true model passed as the enabled state of the controls that stay usable at all
    /// times: both group combo boxes and the new-group text box.
    /// </summary>
    private readonly ocean.models.Model MODEL_TRUE = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
    
    private readonly genrap.ui.framework.ParentComp parentComp;
    private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
    
    /// <summary>
    /// Root panel filled by createUfPanel in the constructor and handed to CustomMsgBox as the body
    /// of the dialog.
    /// </summary>
    private readonly genrap.ui.framework.Panel ufPanel;
    
    private genrap.ui.lang.DictionaryOptionM allDataDO;        // label "dane do której odwołania nie są zabronione"
    private genrap.ui.lang.DictionaryOptionM someDataDO;        // label "dane do której odwołania są zabronione"
    
    private readonly genrap.ui.lang.Dictionary dictionary;
    
    /// <summary>
    /// Schema consulted by addAttr and removeAttr for an entity's full attribute list. This lets a
    /// growing partial set collapse into All, and lets All be expanded into every attribute but
    /// one.
    /// </summary>
    private readonly genrap.odl.intf.types.erschema.ERSchema erSchema;
    
    /// <summary>
    /// No-op procedure given as the second callback to every button and combo box created here.
    /// </summary>
    private readonly ocean.common.Proc EMPTY_PROC;
    
    /// <summary>
    /// Shared converter that turns GroupOption values into list items for both group combo boxes.
    /// </summary>
    private readonly genrap.ui.compLib.@base.ListFilter groupConverter;

    /// <summary>
    /// Single source of truth for the edited privileges; each edit stores a new SchemaPrivileges
    /// here. During editing, its current-group slot names the group under edit, not the final
    /// current group.
    /// </summary>
    private ocean.models.SimpleModel schemaPrivilegesSM;        // przywileje schematowe
    /// <summary>
    /// Starts as the incoming current group and changes only through the bottom combo box.
    /// tryFormResult writes it back into the result when the user presses OK.
    /// </summary>
    private ocean.models.SimpleModel currGroupSM;               // grupa uprawnien wybrana jako biezaca dla schematu

    private ocean.models.Model currEditGroupOptionM;              // biezaca (aktywna) grupa uprawnien schematowych (w trakcie edycji)
    /// <summary>
    /// Never null: CurrGroupFilter yields PrivilegesMgr.EMPTY_GROUP for None or for an unknown
    /// name. The tree engine, the kind model and the dangerous-function model all read the group
    /// from here.
    /// </summary>
    private ocean.models.Model currEditGroupM;               // biezaca (aktywna) grupa uprawnien schematowych (w trakcie edycji)
                                                        // zwraca pustą gdy ta opcja jest NONE

    private ocean.models.Model groupsArrM;                      // tablica opcji z nazwami grup
    /// <summary>
    /// Same group list as groupsArrM but without the leading None entry; it backs the edit combo in
    /// the group box.
    /// </summary>
    private ocean.models.Model groupsEditArrM;

    /// <summary>
    /// Bound to the new-group text box. It starts as an empty string, which keeps the set button
    /// disabled through NotEmptyFilter, and AddGroupProc clears it again after each add.
    /// </summary>
    private ocean.models.SimpleModel groupToAddSM;              // zawiera nazwe grupy ktora moze byc dodana (lub null)
    
    /// <summary>
    /// True only while a named group is under edit. It enables the delete button, the positive-mode
    /// checkbox, the forbid and permit buttons and the dangerous-function checkboxes.
    /// </summary>
    private ocean.models.Model isGroupSelectedM;
    
    /// <summary>
    /// PrivilegeKind of currEditGroupM. Negative or positive decides the branch taken by forbid and
    /// permit, and the heading option chosen by updateDOs.
    /// </summary>
    private ocean.models.Model privilegesKindM;                 // czy teraz wyswietlamy negatywne czy pozytywne uprawnienia
    private ocean.models.Model dangerousFuncsM;                 // niebezpieczne funkcje biezacej grupy
    
    /// <summary>
    /// Builds the two selectable trees from currEditGroupM. After an edit, updateTrees must be
    /// called and its results copied into posTreeSM and negTreeSM.
    /// </summary>
    private readonly PrivilegesTree treeEngine;
    
    /// <summary>
    /// Left tree, the source of the forbid selection; negTreeSM below is the right tree and the
    /// source of the permit selection.
    /// </summary>
    private ocean.models.SimpleModel posTreeSM;
    private ocean.models.SimpleModel negTreeSM;
	

    /**
    * @pre er!=null
    * @pre privileges!=null
    * @pre ent!=null
    */
    private PrivilegesDialog(
        genrap.ui.framework.ParentComp pc, 
        genrap.ui.compLib.@base.CompsFactory cFactory, 
        genrap.odl.intf.types.erschema.ERSchema er, 
        genrap.odl.intf.types.erschema.SchemaPrivileges privileges,
        genrap.ui.lang.Dictionary dictionary, 
        genrap.ufn.intf.types.UFNames names, 
        ocean.models.Model ufsConfM
    )
    {
        // Field order below matters because each FilterModel wraps a model created earlier.
        // currEditGroupOptionM and currEditGroupM need schemaPrivilegesSM, isGroupSelectedM needs
        // currEditGroupOptionM, and privilegesKindM and dangerousFuncsM need currEditGroupM.
        // Moving any of these lines up would hand FilterModel a null source.
        this.EMPTY_PROC = new PrivilegesDialog.EmptyProc(this);
        this.groupConverter = new PrivilegesDialog.GroupConverter(this);
        this.dictionary=dictionary;
        this.cFactory = cFactory;
        this.parentComp = pc;
        this.erSchema=er;
        this.schemaPrivilegesSM = new ocean.models.SimpleModel(privileges);
        // Copied once from the incoming privileges. Later picks in the edit combo rewrite the
        // current group inside schemaPrivilegesSM but leave this copy alone.
        this.currGroupSM = new ocean.models.SimpleModel(privileges.getCurrGroup());
        this.currEditGroupOptionM = getCurrGroupOptionM();
        this.currEditGroupM = getCurrGroupM();
        this.groupsArrM = privilegeGroupsArrM();
        this.groupsEditArrM =  privilegeGroupsEditArrM();
        this.groupToAddSM = new ocean.models.SimpleModel("");
        this.isGroupSelectedM = isGroupSelectedModel();
        this.privilegesKindM = getPrivilegesKindM();
        this.dangerousFuncsM = getDangerousFuncsM();
        
        // The engine receives currEditGroupM itself rather than a group value, so each updateTrees
        // call reads whichever group is under edit at that moment.
        this.treeEngine = new genrap.ui.appLogic.mgrs.PrivilegesTree(er, currEditGroupM, dictionary, names, ufsConfM);
        treeEngine.updateTrees();
        
        genrap.ui.compLib.types.MultiSelTreeView posTree=treeEngine.getPositiveTree();
        genrap.ui.compLib.types.MultiSelTreeView negTree=treeEngine.getNegativeTree();
        this.posTreeSM= new ocean.models.SimpleModel(posTree);
        this.negTreeSM= new ocean.models.SimpleModel(negTree);
        
        // Each heading holds two labels, and setDictOptions shows index 0 in negative mode and
        // index 1 in positive mode. Example: for a negative group, the left heading shows the
        // SchemaNeg label and the right heading the NegElems label; for a positive group, PosElems
        // and SchemaPos.
        ocean.models.Model[] labels={ dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSchemaNeg()), 
                                      dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPosElems())};
        this.allDataDO=new genrap.ui.lang.DictionaryOptionM(labels);
        
        ocean.models.Model[] labels1={ dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNegElems()), 
                                       dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSchemaPos())};
        this.someDataDO=new genrap.ui.lang.DictionaryOptionM(labels1);
        
        // Must run after both headings exist and privilegesKindM is built, since it reads the kind
        // and sets the option of both headings.
        updateDOs();
        
        // Built last because createUfPanel wires every model, the tree models and both headings
        // created above.
        ufPanel=genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 3, 10, 5));
        createUfPanel(ufPanel, pc, cFactory);
    }


    /// <summary>
    /// Entry point. It builds the dialog from the given privileges, shows it and returns the edited
    /// SchemaPrivileges, or null when the user leaves without OK.
    /// </summary>
    public static genrap.odl.intf.types.erschema.SchemaPrivileges tryShow(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.odl.intf.types.erschema.ERSchema er,
                                                                          genrap.odl.intf.types.erschema.SchemaPrivileges privileges,
                                                                          genrap.ui.lang.Dictionary dictionary, genrap.ufn.intf.types.UFNames names, ocean.models.Model ufsConfM)
    {
        PrivilegesDialog dialog=new PrivilegesDialog(pc, cFactory, er, privileges, dictionary, names, ufsConfM);
        return dialog.tryShow(pc, cFactory);
    }
    

    /**
    * @return null if cancelled
    */
    private genrap.odl.intf.types.erschema.SchemaPrivileges tryShow(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory)
    {
        // Shows ufPanel in a message box with OK and Cancel buttons under the localized dialog
        // title; tryFormResult maps the returned result.
        genrap.ui.appLogic.dialogs.MsgBoxResult result=genrap.ui.appLogic.dialogs.CustomMsgBox.show(pc, cFactory, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getPrivilegesDialogName()), ufPanel.getHandle(), 
                                            genrap.ui.appLogic.dialogs.MsgBoxButton.createOK(), 
                                            genrap.ui.appLogic.dialogs.ButtonsConsts.OK_CANCEL, dictionary);
        return tryFormResult(result);
    }

    
    /**
    * @return null if cancelled
    */
    private genrap.odl.intf.types.erschema.SchemaPrivileges tryFormResult(genrap.ui.appLogic.dialogs.MsgBoxResult result)
    {   
        // On OK, the edited privileges receive the group picked in the bottom combo as their
        // current group, replacing the edit marker held in schemaPrivilegesSM. Example: with group
        // A under edit and B chosen below, the result names B as current.
        if(result.isOK()){
            genrap.odl.intf.types.erschema.SchemaPrivileges privileges=(genrap.odl.intf.types.erschema.SchemaPrivileges)schemaPrivilegesSM.get();
            genrap.odl.intf.types.erschema.GroupOption currGroup=(genrap.odl.intf.types.erschema.GroupOption)currGroupSM.get();
            
            return privileges.setCurrGroup(currGroup);
        }else if(result.isCANCEL() || result.isYES() || result.isNO() || result.isAPPLY() || result.isDialogCancel()){
            return null;
        }else{
            // ups, inny typ
            throw ocean.common.Err.errM(result);
        }
    }
        
        
    /**
    * Wylicza nowa tree rozniaca sie od poprzedniej TYLKO wyznaczeniem innej grupy
    */
    private void updateTrees()
    {
        // Recomputes both trees from the group under edit and stores the new instances in
        // posTreeSM and negTreeSM so the bound tree views redraw. Forbid, permit, the kind toggle,
        // group add and edit-group switching call this after they change the privileges.
        treeEngine.updateTrees();
        
        genrap.ui.compLib.types.MultiSelTreeView posTree=treeEngine.getPositiveTree();
        genrap.ui.compLib.types.MultiSelTreeView negTree=treeEngine.getNegativeTree();
        posTreeSM.set(posTree);
        negTreeSM.set(negTree);
    }
        
    
    /// <summary>
    /// Projects the current-group option, either None or a group reference, out of
    /// schemaPrivilegesSM; the edit combo shows this as its selection.
    /// </summary>
    private ocean.models.Model getCurrGroupOptionM()
    {
        ocean.models.Filter getter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.CurrGroupOptionFilter(this);
        
        return new ocean.models.FilterModel(schemaPrivilegesSM.getModel(), getter);
    }
    
    /// <summary>
    /// Projects the PrivilegeGroup under edit out of schemaPrivilegesSM; see CurrGroupFilter for
    /// the empty-group fallback.
    /// </summary>
    private ocean.models.Model getCurrGroupM()
    {
        ocean.models.Filter getter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.CurrGroupFilter(this);
        
        return new ocean.models.FilterModel(schemaPrivilegesSM.getModel(), getter);
    }

    /// <summary>
    /// Option list for the bottom combo: None first, then one entry per group.
    /// </summary>
    private ocean.models.Model privilegeGroupsArrM()
    {
        ocean.models.Filter getter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.GroupOptionsFilter(this);
        
        return new ocean.models.FilterModel(schemaPrivilegesSM.getModel(), getter);
    }
    
    /// <summary>
    /// Option list for the edit combo: one entry per group and no None entry.
    /// </summary>
    private ocean.models.Model privilegeGroupsEditArrM()
    {
        ocean.models.Filter getter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.EditGroupOptionsFilter(this);
        
        return new ocean.models.FilterModel(schemaPrivilegesSM.getModel(), getter);
    }

    /// <summary>
    /// Derives the names of the entities listed in the negative privileges of the group under edit,
    /// recomputed whenever currEditGroupM changes.
    /// </summary>
    private ocean.models.Model entityNegArrM()
    {
        ocean.models.Filter getter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.NegEntityNamesFilter(this);
        
        return new ocean.models.FilterModel(currEditGroupM, getter);
    }
	
	    
    /**
    * Zwraca tablice atrybutow dla danej entki
    * Jezeli wszystkie to tablica z jednym elementem opisujacym wszystkie atrybuty
    */
    private genrap.odl.intf.types.expr.AttrRef[] getAttrArr(genrap.odl.intf.types.erschema.EntityPrivilege entPrivilegeOrNull)
    {
        // A null entity privilege gives an empty array rather than null.
        if(entPrivilegeOrNull==null){
            genrap.odl.intf.types.expr.AttrRef[] tmp=new genrap.odl.intf.types.expr.AttrRef[0];
            
            return tmp;
        }else{
            genrap.odl.intf.types.erschema.EntityPrivilege entPrivilege=entPrivilegeOrNull;
            
            genrap.odl.intf.types.erschema.AttrPrivileges attrPrivileges=entPrivilege.getAttrs();
            
            // All collapses into a single pseudo reference whose name is the dictionary's
            // all-attributes label text, so callers get one entry that stands for every attribute.
            if(attrPrivileges.isAll()){
                genrap.odl.intf.types.expr.AttrRef[] tmp=new genrap.odl.intf.types.expr.AttrRef[1];
                tmp[0]=genrap.odl.intf.types.expr.AttrRef.create((string)dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAllAttributes()).get());
                
                return tmp;
            }else if(attrPrivileges.isSome()){
                genrap.odl.intf.types.erschema.AttrRefs attrRefs=attrPrivileges.asSome();
                genrap.odl.intf.types.expr.AttrRef[] attrs=new genrap.odl.intf.types.expr.AttrRef[attrRefs.size()];
                
                for(int i=0; i<attrRefs.size(); i++){
                    attrs[i]=attrRefs.get(i);
                }
                
                return attrs;
            }else{
                //uppss
                throw ocean.common.Err.err();
            }
        }
    }
    
	
    /// <summary>
    /// Box holding a label and a combo over groupsArrM. A pick only stores the option in
    /// currGroupSM; it changes neither the group under edit nor the trees.
    /// </summary>
    private genrap.ui.framework.CompHandle createGroupSelectPanel()
    {
	    ocean.common.ArgProc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.SelectCurrGroupProc(this);
	    // Always enabled; shows currGroupSM as the selected value and converts each option through
	    // groupConverter.
	    genrap.ui.compLib.@base.ListAction action=new genrap.ui.compLib.@base.ListAction(proc, MODEL_TRUE, this.currGroupSM.getModel(), this.groupsArrM, this.groupConverter);

	    genrap.ui.framework.types.PanelBorder border=genrap.ui.framework.types.PanelBorder.createValue(genrap.ui.framework.types.BorderValue.create(genrap.ui.framework.types.BorderType.createLoweredEtched(), 
				                                                                                                                              genrap.ui.framework.types.Insets.create(15, 15, 5, 5), 
				                                                                                                                              genrap.ui.framework.types.Insets.create(0, 0, 0, 0)));
	    
	    genrap.ui.framework.Panel panel=genrap.ui.framework.FrameworkCreator.createPanelWithBorder(border, new genrap.ui.appLogic.layouts.UniLayout(2, 1, 10, 3));
    	
	    addToPanel(panel, cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getSetPrivilegeGroup())));

	    addToPanel(panel, cFactory.createComboBox(action, EMPTY_PROC));
	    return panel.getHandle();
    }

    /// <summary>
    /// Boolean view of currEditGroupOptionM, true only for a named group.
    /// </summary>
    private ocean.models.Model isGroupSelectedModel()
    {
	    ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.IsGroupFilter(this);
	
	    return new ocean.models.FilterModel(this.currEditGroupOptionM, converter);
    }

    /// <summary>
    /// Kind of the group under edit; it falls back to the empty group's kind when no group is
    /// selected.
    /// </summary>
    private ocean.models.Model getPrivilegesKindM()
    {
	    ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.PrivilegeKindFilter(this);
	
	    return new ocean.models.FilterModel(this.currEditGroupM, converter);
    }
	
    /// <summary>
    /// Delete button whose enabled state follows isSelectedM; its caption is the dictionary's
    /// delete label.
    /// </summary>
    private genrap.ui.framework.CompHandle createRemoveButton(ocean.common.Proc removeProc, ocean.models.Model isSelectedM)
    {
        genrap.ui.compLib.@base.Action removeAction=new genrap.ui.compLib.@base.Action(removeProc, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), 
                                                                            dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getDel()), isSelectedM, null);
        return cFactory.createButton(removeAction, EMPTY_PROC);
    }

    /// <summary>
    /// Boolean model that is false only for an exactly empty string; a single space already counts
    /// as text.
    /// </summary>
    private ocean.models.Model isNotEmptyModel(ocean.models.Model textM)
    {
        ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.NotEmptyFilter(this);
        
        return new ocean.models.FilterModel(textM, converter);
    }

    /// <summary>
    /// Set button whose enabled state follows the text model through isNotEmptyModel, so it stays
    /// disabled while the text box is empty.
    /// </summary>
    private genrap.ui.framework.CompHandle createAddButton(ocean.common.Proc addProc, ocean.models.Model textM)
    {
        ocean.models.Model isNotEmptyM=isNotEmptyModel(textM);

        genrap.ui.compLib.@base.Action addAction=new genrap.ui.compLib.@base.Action(addProc, genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), 
                                                                            dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getSet()), isNotEmptyM, null);
        return cFactory.createButton(addAction, EMPTY_PROC);
    }		
	
    /// <summary>
    /// Reusable add/remove box: a title, then a text box with its set button above a combo with its
    /// delete button. The text box reads and writes stringToAddSM, the combo's items and selection
    /// come from the given ListAction, and the two procedures run on set and delete.
    /// </summary>
    private genrap.ui.framework.CompHandle addRemoveHandle(ocean.models.Model titleM, genrap.ui.compLib.@base.ListAction action, 
                                                    ocean.common.Proc addProc, ocean.models.SimpleModel stringToAddSM, ocean.models.Model textEnabledM, 
                                                    ocean.common.Proc removeProc, ocean.models.Model isSelectedM)
    {
        genrap.ui.framework.types.PanelBorder border=genrap.ui.framework.types.PanelBorder.createValue(genrap.ui.framework.types.BorderValue.create(genrap.ui.framework.types.BorderType.createLoweredEtched(), 
                                                                                                       genrap.ui.framework.types.Insets.create(5, 5, 5, 5), 
                                                                                                       genrap.ui.framework.types.Insets.create(0, 0, 0, 0)));
        
        genrap.ui.framework.Panel panel=genrap.ui.framework.FrameworkCreator.createPanelWithBorder(border, new genrap.ui.appLogic.layouts.UniLayout(1, 3, 10, 3));

        addToPanel(panel, cFactory.createTextLabel(titleM));
        
        
        genrap.ui.framework.Panel panelVert=genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 20, 2));
        
        genrap.ui.framework.Panel horizPanelUp=genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 1, 5, 2));
        addToPanel(horizPanelUp, cFactory.createTextBox(genrap.ui.appLogic.helpers.UnitHelper.ROW_1, 
                                                        genrap.ui.framework.types.CharGraphicUnit.create(15), stringToAddSM.getModel(), stringToAddSM.getSetter(), textEnabledM));
        
        addToPanel(horizPanelUp, createAddButton(addProc, stringToAddSM.getModel()));
        
        addToPanel(panelVert, horizPanelUp.getHandle());
        
        genrap.ui.framework.Panel horizPanelDown=genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(2, 0, 5, 2));
        addToPanel(horizPanelDown, cFactory.createComboBox(action, EMPTY_PROC, genrap.ui.framework.types.CharGraphicUnit.create(13)));
        addToPanel(horizPanelDown, createRemoveButton(removeProc, isSelectedM));
        
        addToPanel(panelVert, horizPanelDown.getHandle());
        
        addToPanel(panel, panelVert.getHandle());
        
        return panel.getHandle();
    }

    /// <summary>
    /// Procedure behind the group box's set button; see AddGroupProc.
    /// </summary>
    private ocean.common.Proc groupAddProc()
    {
        ocean.common.Proc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.AddGroupProc(this);

        return proc;

    }

    /// <summary>
    /// Procedure behind the group box's delete button; see RemoveGroupProc.
    /// </summary>
    private ocean.common.Proc groupRemoveProc()
    {
        ocean.common.Proc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.RemoveGroupProc(this);

        return proc;
    }
    
    /**
    * Ustawia badz zmienia w biezacym schemacie grupe uprawnien (wzgl. po prostu dodaje)
    */
    private void setGroup(genrap.odl.intf.types.erschema.PrivilegeGroup group)
    {
        // Always reads the latest privileges, puts the group into the group collection and stores
        // a new SchemaPrivileges. Every derived model hangs off schemaPrivilegesSM, so the
        // edited-group, kind and dangerous-function views refresh from this one set. The trees are
        // not rebuilt here; callers that change tree contents call updateTrees afterwards.
        genrap.odl.intf.types.erschema.SchemaPrivileges privileges=(genrap.odl.intf.types.erschema.SchemaPrivileges)schemaPrivilegesSM.get();
        genrap.odl.intf.types.erschema.PrivilegeGroups groups=privileges.getPrivilegeGroups();
        
        groups=groups.put(group);
        
        schemaPrivilegesSM.set(privileges.setPrivilegeGroups(groups));
    }

    
    /// <summary>
    /// Projects the forbidden dangerous-function flags of the group under edit.
    /// </summary>
    private ocean.models.Model getDangerousFuncsM()
    {
        ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.DangerousFuncsFilter(this);
        
        return new ocean.models.FilterModel(currEditGroupM, converter);
    }


    /// <summary>
    /// Pure transform on a DangerousFuncs value; ToggleSql and ToggleWhere each flip one flag.
    /// </summary>
    private interface ChangeDangerous
    {
        genrap.odl.intf.types.erschema.DangerousFuncs transform(genrap.odl.intf.types.erschema.DangerousFuncs df);
    }


    /// <summary>
    /// Wraps a transform into a button procedure that applies it to the flags of the group under
    /// edit and stores the group.
    /// </summary>
    private ocean.common.Proc changeDangerousProc(genrap.ui.appLogic.mgrs.PrivilegesDialog.ChangeDangerous changeDangerous)
    {
        ocean.common.Proc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.DangerousFuncsChangeProc(this, changeDangerous);

        return proc;
    }
	
	
    /// <summary>
    /// Box with a heading and two checkboxes. Each checkbox's checked state is a BoolOption
    /// filtered from dangerousFuncsM, and each click flips that one flag. Both checkboxes are
    /// enabled by the passed model, which createUfPanel sets to isGroupSelectedM.
    /// </summary>
    private genrap.ui.framework.CompHandle createDangerousHandle(ocean.models.Model enabled)
    {
	    genrap.ui.framework.types.PanelBorder border=genrap.ui.framework.types.PanelBorder.createValue(genrap.ui.framework.types.BorderValue.create(genrap.ui.framework.types.BorderType.createLoweredEtched(), 
				                                                                                                                              genrap.ui.framework.types.Insets.create(5, 5, 5, 5), 
				                                                                                                                              genrap.ui.framework.types.Insets.create(0, 0, 0, 10)));
	    
	    genrap.ui.framework.Panel panel=genrap.ui.framework.FrameworkCreator.createPanelWithBorder(border, new genrap.ui.appLogic.layouts.UniLayout(1, 2, 10, 3));
    	
    	
	    genrap.ui.framework.Panel hPanel=genrap.ui.framework.FrameworkCreator.createPanelWithInsets(
					    genrap.ui.framework.types.Insets.create(0, 0, 12, 0), 
					    new genrap.ui.appLogic.layouts.UniLayout(2, 1, 10, 3));
    				    
				    
	    genrap.ui.framework.types.ImageOption emptyImg=genrap.ui.appLogic.helpers.ImageHelper.EMPTY;
						    
	    addToPanel(panel, cFactory.createTextLabel(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getDangerousFunctions())));
	    
	    {
	        // SQL
            ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.SqlForbiddenFilter(this);
        
            // The checked state tracks the SQL flag of whichever group is under edit, so it
            // changes when the edit combo switches groups.
            ocean.models.Model valueM=new ocean.models.FilterModel(dangerousFuncsM, converter);

	        PrivilegesDialog.ChangeDangerous changeDangerous=new genrap.ui.appLogic.mgrs.PrivilegesDialog.ToggleSql(this);
	        
		    genrap.ui.compLib.@base.Action requestAction=new genrap.ui.compLib.@base.Action(changeDangerousProc(changeDangerous), emptyImg, genrap.ui.compLib.types.Shortcut.createNone(), 
				                                                        dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getSqlForbidden()), 
				                                                        enabled, valueM);

		    addToPanel(hPanel, genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, requestAction));
	    }

	    {
	        // Where
            ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.WhereForbiddenFilter(this);
        
            // Same pattern as the SQL checkbox, for the where flag.
            ocean.models.Model valueM=new ocean.models.FilterModel(dangerousFuncsM, converter);

	        PrivilegesDialog.ChangeDangerous changeDangerous=new genrap.ui.appLogic.mgrs.PrivilegesDialog.ToggleWhere(this);
	        
		    genrap.ui.compLib.@base.Action replyAction=new genrap.ui.compLib.@base.Action(changeDangerousProc(changeDangerous),  emptyImg, genrap.ui.compLib.types.Shortcut.createNone(), 
				                                                        dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getWhereForbidden()), 
				                                                        enabled, valueM);

		    addToPanel(hPanel, genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, replyAction));
	    }

	    addToPanel(panel, hPanel.getHandle());
				    
	    return panel.getHandle();
    }
    

    /// <summary>
    /// Reads the kind of the group under edit and points both headings at the matching label.
    /// Anything that changes the kind or the group under edit must call this; any kind other than
    /// negative or positive raises an error.
    /// </summary>
    private void updateDOs()
    {
        genrap.odl.intf.types.erschema.PrivilegeKind kind=(genrap.odl.intf.types.erschema.PrivilegeKind)privilegesKindM.get();

        if(kind.isNegative()){
            setDictOptions(0);
        }else if(kind.isPositive()){
            setDictOptions(1);
        }else{
            // ups, inny typ
            throw ocean.common.Err.err();
        }
    }

    private ocean.common.Proc changePosProc()
    {
        ocean.common.Proc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.ChangePositiveProc(this);
        
        return proc;
    }
    
    /// <summary>
    /// Both headings share one index: 0 for negative, 1 for positive.
    /// </summary>
    private void setDictOptions(int i)
    {
        this.allDataDO.setOption(i);
        this.someDataDO.setOption(i);
    }
        
    /**
    * Uwaga, moze zwrocic null (gdy nie bylo nic wybranego)
    * @pre treeModel!=null
    */
    private genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes tryFigureSelected(genrap.ui.compLib.types.MultiSelTreeView treeModel)
    {
        // Resolves each pointer from getNodesPtr against the tree's nodes into a selection entry
        // and accumulates the entries into an immutable collection, starting from EMPTY.
        genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes=genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes.EMPTY;
        
        genrap.ui.compLib.types.TreeNodesPtr nodesPtr=treeModel.getNodesPtr();
        for(int i=0; i<nodesPtr.size(); i++){
            genrap.ui.compLib.types.TreeNodePtr node=nodesPtr.get(i);
            
            genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNode selData=genrap.ui.appLogic.mgrs.PrivilegesTree.figureSelectedData(node, treeModel.getNodes());
            
            selectedNodes=selectedNodes.add(selData);
        }
        
        // Returns null rather than an empty collection, so the forbid and permit procs can return
        // before touching any privileges.
        if(selectedNodes.size()==0){
            selectedNodes=null;
        }
        
        return selectedNodes;
    }

    private genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes tryGetForbidSelectedNodes()
    {
        // Forbid takes its selection from the left tree; permit below takes it from the right
        // tree.
        genrap.ui.compLib.types.MultiSelTreeView treeModel=(genrap.ui.compLib.types.MultiSelTreeView)posTreeSM.getModel().get();
        
        return tryFigureSelected(treeModel);
    }

    private genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes tryGetPermitSelectedNodes()
    {
        genrap.ui.compLib.types.MultiSelTreeView treeModel=(genrap.ui.compLib.types.MultiSelTreeView)negTreeSM.getModel().get();
        
        return tryFigureSelected(treeModel);
    }

    /**
    * @pre entPrivileges!=null
    * @pre ent!=null
    * @pre attr!=null
    */
    private genrap.odl.intf.types.erschema.Entities addAttr(genrap.odl.intf.types.erschema.Entities entPrivileges, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
    {
        // A missing entity starts as an empty Some set, so adding its first attribute creates the
        // entity entry.
        genrap.odl.intf.types.erschema.EntityPrivilege entPrivilege=entPrivileges.tryGet(ent.getEntityName());
        if(entPrivilege==null){
            entPrivilege=genrap.odl.intf.types.erschema.EntityPrivilege.create(ent.getEntityName(), genrap.odl.intf.types.erschema.AttrPrivileges.createSome(genrap.odl.intf.types.erschema.AttrRefs.EMPTY));      
        }
        
        genrap.odl.intf.types.erschema.AttrPrivileges attrPrivileges=entPrivilege.getAttrs();
        
        // An entity that already has All keeps All, and the collection is returned unchanged.
        if(attrPrivileges.isAll()){
            // nic nie musze robic - juz wszystkie atrybuty tej encji sa wlaczone
            return entPrivileges;
        }else if(attrPrivileges.isSome()){
            genrap.odl.intf.types.erschema.AttrRefs attrRefs=attrPrivileges.asSome();
            
            attrRefs=attrRefs.add(attr);
            // When PrivilegesMgr.isAll reports the grown set as covering the entity, it is stored
            // as All instead. Example: an entity with attributes a and b holds Some{a}; adding b
            // gives {a, b}, which is stored as All if isAll reports it complete.
            if(genrap.ui.appLogic.mgrs.PrivilegesMgr.isAll(ent, attrRefs, erSchema)){
                attrPrivileges=genrap.odl.intf.types.erschema.AttrPrivileges.createAll();
            }else{
                attrPrivileges=genrap.odl.intf.types.erschema.AttrPrivileges.createSome(attrRefs);
            }
            
            entPrivilege=entPrivilege.setAttrs(attrPrivileges);
            
            return entPrivileges.put(entPrivilege);
        }else{
            // ups, nie mozlie
            throw ocean.common.Err.err();
        }
    }

    /**
    * @pre entPrivileges!=null
    * @pre ent!=null
    */
    private genrap.odl.intf.types.erschema.Entities addEnt(genrap.odl.intf.types.erschema.Entities entPrivileges, genrap.odl.intf.types.expr.EntityRef ent)
    {
        // Replaces any earlier entry for the entity with All, discarding a previous partial
        // attribute set.
        genrap.odl.intf.types.erschema.EntityPrivilege entPrivilege=genrap.odl.intf.types.erschema.EntityPrivilege.create(ent.getEntityName(), genrap.odl.intf.types.erschema.AttrPrivileges.createAll());
            
        return entPrivileges.put(entPrivilege);
    }
    
    /**
    * @pre refs!=null
    * @pre funcRef!=null
    */
    private genrap.odl.intf.types.erschema.FunctionRefs addFunc(genrap.odl.intf.types.erschema.FunctionRefs refs, genrap.odl.intf.types.expr.FunctionRef funcRef)
    {
        return refs.add(funcRef);
    }
    
    /**
    * @pre entPrivileges!=null
    * @pre ent!=null
    * @pre attr!=null
    */
    private genrap.odl.intf.types.erschema.Entities removeAttr(genrap.odl.intf.types.erschema.Entities entPrivileges, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
    {
        // Removing an attribute from an entity that has no entry leaves the collection as it is.
        genrap.odl.intf.types.erschema.EntityPrivilege entPrivilege=entPrivileges.tryGet(ent.getEntityName());
        if(entPrivilege==null){
            return entPrivileges;
        }
        
        genrap.odl.intf.types.erschema.AttrPrivileges attrPrivileges=entPrivilege.getAttrs();
        
        genrap.odl.intf.types.erschema.AttrRefs arr;
        if(attrPrivileges.isAll()){
            // An All entry is expanded into the schema's full attribute list minus attr, so the
            // remaining attributes end up listed explicitly.
            arr=genrap.ui.appLogic.mgrs.PrivilegesMgr.getAllAttrsWithout(ent, attr, erSchema);
        }else if(attrPrivileges.isSome()){
            arr=attrPrivileges.asSome();
            // An attribute not found in the Some set leaves the set unchanged.
            int pos=arr.find(attr);
            if(pos>=0){
                arr=arr.remove(pos);
            }
        }else{
            // ups, nie mozlie
            throw ocean.common.Err.err();
        }
            
        // The entity is stored as Some even if it came from All. Example: entity attributes a, b
        // and c under All, minus b, gives Some{a, c}; Some{a} minus a gives an empty set, so the
        // entity entry is removed.
        if(arr.size()==0){
            // nie zostal zaden atrybut, nie ma sensu przechowywac encji
            return entPrivileges.remove(ent.getEntityName());
        }else{
            attrPrivileges=genrap.odl.intf.types.erschema.AttrPrivileges.createSome(arr);
            entPrivilege=entPrivilege.setAttrs(attrPrivileges);
            
            return entPrivileges.put(entPrivilege);
        }
    }

    /**
    * @pre entPrivileges!=null
    * @pre ent!=null
    */
    private genrap.odl.intf.types.erschema.Entities removeEnt(genrap.odl.intf.types.erschema.Entities entPrivileges, genrap.odl.intf.types.expr.EntityRef ent)
    {
        // Drops the whole entity entry, whether it held All or a partial set.
        return entPrivileges.remove(ent.getEntityName());
    }
    
    /**
    * @pre refs!=null
    * @pre funcRef!=null
    */
    private genrap.odl.intf.types.erschema.FunctionRefs removeFunc(genrap.odl.intf.types.erschema.FunctionRefs refs, genrap.odl.intf.types.expr.FunctionRef funcRef)
    {
        // A function not found in the list leaves the list unchanged.
        int pos=refs.find(funcRef);
        
        if(pos>=0){
            refs=refs.remove(pos);
        }
        
        return refs;
    }

    /**
    * @pre privileges!=null
    * @pre selectedNodes!=null
    */
    private genrap.odl.intf.types.erschema.Privileges add(genrap.odl.intf.types.erschema.Privileges privileges, genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes)
    {
        // Folds the selection over the entity collection and the function list, passing each
        // updated value into the next step, then builds a new Privileges from both results.
        genrap.odl.intf.types.erschema.Entities ent=privileges.getEntities();
        genrap.odl.intf.types.erschema.FunctionRefs funcs=privileges.getFunctions();
        for(int i=0; i<selectedNodes.size(); i++){
            genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNode selTreeNode=selectedNodes.get(i);
            // Attribute, entity and function nodes each go to their own helper; any other node
            // kind raises an error.
            if(selTreeNode.isAttr()){
                genrap.odl.intf.types.erschema.EntityAttrRef entAttr=selTreeNode.asAttr();
                ent=addAttr(ent, entAttr.getEntity(), entAttr.getAttr());
            }else if(selTreeNode.isEnt()){
                ent=addEnt(ent, selTreeNode.asEnt());
            }else if(selTreeNode.isFunc()){
                funcs=addFunc(funcs, selTreeNode.asFunc());
            }else{
                // inny typ - blad
                throw ocean.common.Err.err();
            }
        }
        
        return genrap.odl.intf.types.erschema.Privileges.create(ent, funcs);
    }

    /**
    * @pre selectedNodes!=null
    * @pre currEditGroupM.getCurr().negativeP!=null
    */
    private void addNegative(genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes)
    {
        // Works on whatever currEditGroupM yields. The forbid and permit buttons that lead here
        // are enabled only while a named group is under edit.
        genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)currEditGroupM.get();
        
        genrap.odl.intf.types.erschema.Privileges negativeP=group.getNegativeP();
        
        group=group.setNegativeP(this.add(negativeP, selectedNodes));
        
        setGroup(group);
    }
	
    /**
    * @pre privileges!=null
    * @pre selectedNodes!=null
    */
    private genrap.odl.intf.types.erschema.Privileges remove(genrap.odl.intf.types.erschema.Privileges privileges, genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes)
    {
        // Mirror of add: each selected node is taken out of the entities or the functions.
        genrap.odl.intf.types.erschema.Entities ent=privileges.getEntities();
        genrap.odl.intf.types.erschema.FunctionRefs funcs=privileges.getFunctions();
        for(int i=0; i<selectedNodes.size(); i++){
            genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNode selTreeNode=selectedNodes.get(i);
            if(selTreeNode.isAttr()){
                genrap.odl.intf.types.erschema.EntityAttrRef entAttr=selTreeNode.asAttr();
                ent=removeAttr(ent, entAttr.getEntity(), entAttr.getAttr());
            }else if(selTreeNode.isEnt()){
                ent=removeEnt(ent, selTreeNode.asEnt());
            }else if(selTreeNode.isFunc()){
                funcs=removeFunc(funcs, selTreeNode.asFunc());
            }else{
                // inny typ - blad
                throw ocean.common.Err.err();
            }
        }
        
        return genrap.odl.intf.types.erschema.Privileges.create(ent, funcs);
    }

    /**
    * @pre selectedNodes!=null
    * @pre currEditGroupM.getCurr()!=null
    * @pre currEditGroupM.getCurr().negativeP!=null
    * @pre currEditGroupM.getCurr().negativeP.getEntities() musi miec wszystkie selectedNodes
    */
    private void removeNegative(genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes)
    {
        // Takes the selection out of the negative set of the group under edit and stores the
        // group.
        genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)currEditGroupM.get();
        
        genrap.odl.intf.types.erschema.Privileges negativeP=group.getNegativeP();
        
        group=group.setNegativeP(this.remove(negativeP, selectedNodes));
        
        setGroup(group);
    }

    /**
    * @pre selectedNodes!=null
    * @pre currEditGroupM.getCurr()!=null
    * @pre currEditGroupM.getCurr().negativeP!=null
    * @pre currEditGroupM.getCurr().privilegeKind is POS
    */
    private void addPositive(genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes)
    {
        genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)currEditGroupM.get();
        
        genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind=group.getPrivilegeKind();
        if(privilegeKind.isNegative()){
            // blad w programie - ta metoda moze byc wywolana tylko gdy pos
        }else if(privilegeKind.isPositive()){
            // ok
            
            genrap.odl.intf.types.erschema.Privileges negativeP=group.getNegativeP();
            // Permitting in positive mode first removes the selected items from the group's
            // negative set, then adds them to the positive set.
            group=group.setNegativeP(this.remove(negativeP, selectedNodes));
            
            // dodanie do pozytywnych
            genrap.odl.intf.types.erschema.Privileges privileges=privilegeKind.asPositive();
            // The positive set is rebuilt from the kind's current contents plus the selection, and
            // the kind is replaced on the group.
            privilegeKind=genrap.odl.intf.types.erschema.PrivilegeKind.createPositive(this.add(privileges, selectedNodes));
            
            group=group.setPrivilegeKind(privilegeKind);
            
            setGroup(group);
        }else{
            // inny typ - blad
            throw ocean.common.Err.err();
        }
    }
	
    /**
    * @pre selectedNodes!=null
    * @pre currEditGroupM.getCurr()!=null
    * @pre currEditGroupM.getCurr().negativeP!=null
    * @pre currEditGroupM.getCurr().privilegeKind is POS
    * @pre currEditGroupM.getCurr().privilegeKind.asPositive().getEntities() musi miec wszystkie selectedNodes
    */
    private void removePositive(genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes)
    {
	    genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)currEditGroupM.get();
	    
	    genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind=group.getPrivilegeKind();
	    if(privilegeKind.isNegative()){
		    // blad w programie - ta metoda moze byc wywolana tylko gdy pos
	    }else if(privilegeKind.isPositive()){
		    // ok
		    genrap.odl.intf.types.erschema.Privileges positiveP=privilegeKind.asPositive();
		    genrap.odl.intf.types.erschema.Privileges negativeP=group.getNegativeP();
		    
		    // pozytywny
		    genrap.odl.intf.types.erschema.Entities entPos=positiveP.getEntities();
		    genrap.odl.intf.types.erschema.FunctionRefs funcsPos=positiveP.getFunctions();
		    
		    // negatywny
		    genrap.odl.intf.types.erschema.Entities entNeg=negativeP.getEntities();
		    
		    for(int i=0; i<selectedNodes.size(); i++){
			    genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNode selTreeNode=selectedNodes.get(i);
			    if(selTreeNode.isAttr()){
				    genrap.odl.intf.types.erschema.EntityAttrRef entAttr=selTreeNode.asAttr();
				    
                    // Example: entity E is All in the positive set and attribute x of E is
                    // selected. E stays All on the positive side, and x is added to the negative
                    // entities instead.
                    if(genrap.ui.appLogic.mgrs.PrivilegesMgr.isAllPositive(group, entAttr.getEntity())){
					    // szczegolny przypadek - trzeba dorzucic do atrybuty do negatywnego (zeby po usunieciu z pos uprawnienie bylo zabronione)
					    entNeg=addAttr(entNeg, entAttr.getEntity(), entAttr.getAttr());
				    }else{
					    entPos=removeAttr(entPos, entAttr.getEntity(), entAttr.getAttr());
				    }			    
			    }else if(selTreeNode.isEnt()){
				    // Entity and function nodes are removed from the positive side only; the
				    // negative set is not changed for them.
				    entPos=removeEnt(entPos, selTreeNode.asEnt());
			    }else if(selTreeNode.isFunc()){
				    funcsPos=removeFunc(funcsPos, selTreeNode.asFunc());
			    }else{
				    // inny typ - blad
				    throw ocean.common.Err.err();
			    }
	        }
			
			// Both sides are rebuilt and set on the group together. Only the negative entities can
			// change; the negative functions stay as they were.
			positiveP=genrap.odl.intf.types.erschema.Privileges.create(entPos, funcsPos);
			privilegeKind=genrap.odl.intf.types.erschema.PrivilegeKind.createPositive(positiveP);
			negativeP=negativeP.setEntities(entNeg);
			
			group=group.setPrivilegeKind(privilegeKind);
			group=group.setNegativeP(negativeP);
			
			setGroup(group);
			
	    }else{
		    // inny typ - blad
		    throw ocean.common.Err.err();
	    }
	}
	
	
    /// <summary>
    /// Procedure behind the forbid button; see ForbidSelectedProc.
    /// </summary>
    private ocean.common.Proc forbidProc()
    {
        ocean.common.Proc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.ForbidSelectedProc(this);
        
        return proc;
    }

    /// <summary>
    /// Procedure behind the permit button; see PermitSelectedProc.
    /// </summary>
    private ocean.common.Proc permitProc()
    {
        ocean.common.Proc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.PermitSelectedProc(this);
        
        return proc;
    }
	
    /// <summary>
    /// Lays out the dialog from top to bottom: the group edit box, the positive-mode checkbox, the
    /// headings with both trees and the buttons between them, and a bottom row with the
    /// dangerous-function box and the current-group combo. Every control reads from the models
    /// built in the constructor.
    /// </summary>
    private void createUfPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory)
    {
	    genrap.ui.appLogic.mgrs.PrivilegesDialog handle=this;
    	
	    ocean.common.ArgProc proc=new genrap.ui.appLogic.mgrs.PrivilegesDialog.SelectEditGroupProc(this);
	    // Edit combo: shows currEditGroupOptionM as its selection and lists groupsEditArrM. A pick
	    // goes through SelectEditGroupProc, which rewrites the schema's current-group slot.
	    genrap.ui.compLib.@base.ListAction action=new genrap.ui.compLib.@base.ListAction(proc, MODEL_TRUE, this.currEditGroupOptionM, this.groupsEditArrM, this.groupConverter);

	    // The new-group text box is always enabled, while its delete button follows
	    // isGroupSelectedM.
	    genrap.ui.framework.CompHandle groupEditHandle=handle.addRemoveHandle(dictionary.get(genrap.lang.helpers.LabelDictLabelKeys.getPrivilegeGroups()), action, 
			    handle.groupAddProc(), this.groupToAddSM, MODEL_TRUE, handle.groupRemoveProc(), this.isGroupSelectedM);
	    
	    addToPanel(panel, groupEditHandle);
	    
	    {
	        // wlaczony pozytywny
            genrap.ui.framework.types.ImageOption emptyImg=genrap.ui.appLogic.helpers.ImageHelper.EMPTY;

            // The checkbox state is derived from the kind. A click runs ChangePositiveProc, which
            // flips the kind, instead of setting a value directly.
            ocean.models.Filter converter=new genrap.ui.appLogic.mgrs.PrivilegesDialog.IsPositiveFilter(this);
            ocean.models.Model valueM=new ocean.models.FilterModel(privilegesKindM, converter);
	                    
            genrap.ui.compLib.@base.Action requestAction=new genrap.ui.compLib.@base.Action(changePosProc(),  emptyImg, genrap.ui.compLib.types.Shortcut.createNone(), 
                                                                    dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPositivePrivileges()), 
                                                                    isGroupSelectedM, valueM);

            addToPanel(panel, genrap.ui.appLogic.helpers.CompsHelper.createCheckBox(cFactory, requestAction));
	    }
				
	    genrap.ui.framework.types.PanelBorder border=genrap.ui.framework.types.PanelBorder.createValue(genrap.ui.framework.types.BorderValue.create(genrap.ui.framework.types.BorderType.createLoweredEtched(), 
				                                                                                                                              genrap.ui.framework.types.Insets.create(5, 5, 5, 5), 
				                                                                                                                              genrap.ui.framework.types.Insets.create(0, 0, 0, 0)));
	    
	    genrap.ui.framework.Panel panelInner=genrap.ui.framework.FrameworkCreator.createPanelWithBorder(border, new genrap.ui.appLogic.layouts.UniLayout(3, 3, 10, 3));

	    addToPanel(panelInner, cFactory.createTextLabel(allDataDO));
	    // The blank label fills the slot between the two headings, in line with the button column
	    // placed between the trees that follow.
	    addToPanel(panelInner,cFactory.createTextLabel(new ocean.models.ConstModel("")));
	    addToPanel(panelInner,cFactory.createTextLabel(someDataDO));
	    
	    
	    // drzewa
	    genrap.ui.compLib.@base.MultiTreeMM mmPos=treeEngine.createTreeMM(this.posTreeSM);
	    // Left tree bound to posTreeSM; its selection feeds the forbid button through
	    // tryGetForbidSelectedNodes.
	    genrap.ui.framework.CompHandle posHandle=cFactory.createMultiTree(genrap.ui.appLogic.resources.Config.REMAPPER_TREE_SIZE, 
	                                                                                this.posTreeSM.getModel(), mmPos, null);
	    addToPanel(panelInner, posHandle);

	    genrap.ui.framework.Panel buttonsPanel=genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 2, 10, 3));
	    
	    {
	        // zabron
	        genrap.ui.compLib.@base.Action forbidActionAdd=new genrap.ui.compLib.@base.Action(forbidProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), 
                                                                    dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getForbid()), isGroupSelectedM, null);
            // Forbid and permit are enabled only while a named group is under edit.
            addToPanel(buttonsPanel, cFactory.createButton(forbidActionAdd, EMPTY_PROC));
	        
	    }
				
	    {
	        // dozwol
	        genrap.ui.compLib.@base.Action permitActionAdd=new genrap.ui.compLib.@base.Action(permitProc(), genrap.ui.framework.types.ImageOption.createNone(), genrap.ui.compLib.types.Shortcut.createNone(), 
                                                                    dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getPermit()), isGroupSelectedM, null);
                                                                    
            addToPanel(buttonsPanel, cFactory.createButton(permitActionAdd, EMPTY_PROC));
	    }
				
	    addToPanel(panelInner, buttonsPanel.getHandle());
	        	    
        // drzewa negatywny
	    genrap.ui.compLib.@base.MultiTreeMM mmNeg=treeEngine.createTreeMM(this.negTreeSM);
	    // Right tree bound to negTreeSM; its selection feeds the permit button.
	    genrap.ui.framework.CompHandle negHandle=cFactory.createMultiTree(genrap.ui.appLogic.resources.Config.REMAPPER_TREE_SIZE, 
	                                                                                this.negTreeSM.getModel(), mmNeg, null);
	    addToPanel(panelInner,negHandle);
	    
	    
	    addToPanel(panel, panelInner.getHandle());

	    // Bottom row holding the dangerous-function box followed by the current-group choice.
	    genrap.ui.framework.Panel hPanel=genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.TableLayout(2));
	    
	    // niebezpieczne funkcje
	    genrap.ui.framework.CompHandle dangerousHandle=createDangerousHandle(this.isGroupSelectedM);
	    addToPanel(hPanel, dangerousHandle);
	    
	    // wybor grupy uprawnien
	    genrap.ui.framework.CompHandle groupSelectHandle=createGroupSelectPanel();
	    addToPanel(hPanel, groupSelectHandle);
	    
	    addToPanel(panel, hPanel.getHandle());
    }
    
    /// <summary>
    /// Adds every child with no extra layout option.
    /// </summary>
    private static void addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle handle)
    {
        panel.add(handle, genrap.ui.framework.types.ImmOption.createNone());
    }


    /// <summary>
    /// Does nothing; used wherever the component factory expects a procedure but no extra action is
    /// wanted.
    /// </summary>
    private class EmptyProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;

        public EmptyProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
        }
    }

    /**
    * Konwersja - moze zwrocic "NONE" badz label grupy uprawnien schematowych
    */
    private class GroupConverter : genrap.ui.compLib.@base.ListFilter
    {
        private PrivilegesDialog dialog;

        public GroupConverter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// None maps to the dictionary's no-group label and a group maps to its name; the other
        /// three item fields stay null. Any other option kind raises an error.
        /// </summary>
        public virtual genrap.ui.compLib.types.ListItem convert(object o)
        {
            genrap.odl.intf.types.erschema.GroupOption str=(genrap.odl.intf.types.erschema.GroupOption)o;
            if(str.isNone()){
                return genrap.ui.compLib.types.ListItem.create((string)dialog.dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getNoneGroup()).get(), null, null, null);
            }else if(str.isGroup()){
                return genrap.ui.compLib.types.ListItem.create(str.asGroup().getGroupName(), null, null, null);
            }else{
                throw ocean.common.Err.err();
            }
        }
    }

    private class CurrGroupOptionFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public CurrGroupOptionFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.SchemaPrivileges schemaPriv=(genrap.odl.intf.types.erschema.SchemaPrivileges)o;
            // Returns the option as stored, so None stays None here.
            return schemaPriv.getCurrGroup();
        }
    }

    private class CurrGroupFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public CurrGroupFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Falls back to the shared empty group both for None and for a name missing from the
        /// groups, so readers of currEditGroupM never receive null.
        /// </summary>
        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.SchemaPrivileges schemaPriv=(genrap.odl.intf.types.erschema.SchemaPrivileges)o;
            genrap.odl.intf.types.erschema.GroupOption groupO=schemaPriv.getCurrGroup();
            if(groupO.isNone()){
                return genrap.ui.appLogic.mgrs.PrivilegesMgr.EMPTY_GROUP;
            }else if(groupO.isGroup()){
                genrap.odl.intf.types.erschema.PrivilegeGroup group=schemaPriv.getPrivilegeGroups().tryGet(groupO.asGroup().getGroupName());
                if(group==null){
                    return genrap.ui.appLogic.mgrs.PrivilegesMgr.EMPTY_GROUP;
                }
                return group;
            }else{
                throw ocean.common.Err.err();
            }
        }
    }

    private class GroupOptionsFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public GroupOptionsFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Index 0 always holds None, and the groups follow shifted by one. Example: groups A and B
        /// give [None, A, B], of length 3.
        /// </summary>
        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.SchemaPrivileges schemaPriv=(genrap.odl.intf.types.erschema.SchemaPrivileges)o;
            genrap.odl.intf.types.erschema.PrivilegeGroup[] groups=schemaPriv.getPrivilegeGroups().getAll();
            genrap.odl.intf.types.erschema.GroupOption[] grpOArr=new genrap.odl.intf.types.erschema.GroupOption[groups.Length + 1];
            grpOArr[0]=genrap.odl.intf.types.erschema.GroupOption.createNone();
            for(int i=0; i<groups.Length; i++){
                genrap.odl.intf.types.erschema.PrivilegeGroup g=groups[i];
                ocean.common.Err.errN(g);
                grpOArr[i + 1]=genrap.odl.intf.types.erschema.GroupOption.createGroup(genrap.odl.intf.types.erschema.GroupRef.create(g.getGroupName()));
            }
            return grpOArr;
        }
    }

    private class EditGroupOptionsFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public EditGroupOptionsFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Same mapping without None, so indexes match the groups. Example: groups A and B give [A,
        /// B].
        /// </summary>
        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.SchemaPrivileges schemaPriv=(genrap.odl.intf.types.erschema.SchemaPrivileges)o;
            genrap.odl.intf.types.erschema.PrivilegeGroup[] groups=schemaPriv.getPrivilegeGroups().getAll();
            genrap.odl.intf.types.erschema.GroupOption[] grpOArr=new genrap.odl.intf.types.erschema.GroupOption[groups.Length];
            for(int i=0; i<groups.Length; i++){
                genrap.odl.intf.types.erschema.PrivilegeGroup g=groups[i];
                ocean.common.Err.errN(g);
                grpOArr[i]=genrap.odl.intf.types.erschema.GroupOption.createGroup(genrap.odl.intf.types.erschema.GroupRef.create(g.getGroupName()));
            }
            return grpOArr;
        }
    }

    private class NegEntityNamesFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public NegEntityNamesFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Maps each negative entity privilege to its name in the same order; an empty negative set
        /// gives an empty array.
        /// </summary>
        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)o;
            genrap.odl.intf.types.erschema.EntityPrivilege[] negEntityPriv=group.getNegativeP().getEntities().getAll();
            string[] negEntityNames=new string[negEntityPriv.Length];
            for(int i=0; i<negEntityPriv.Length; i++){
                genrap.odl.intf.types.erschema.EntityPrivilege p=negEntityPriv[i];
                ocean.common.Err.errN(p);
                negEntityNames[i]=p.getEntityName();
            }
            return negEntityNames;
        }
    }

    private class SelectCurrGroupProc : ocean.common.ArgProc
    {
        private PrivilegesDialog dialog;

        public SelectCurrGroupProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Stores the picked option unchanged; the group under edit, the headings and the trees
        /// stay as they are.
        /// </summary>
        public virtual void run(object param)
        {
            dialog.currGroupSM.set(param);
        }
    }

    private class IsGroupFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public IsGroupFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Returns boxed java.lang.Boolean values; an option that is neither a group nor None
        /// raises an error.
        /// </summary>
        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.GroupOption groupO=(genrap.odl.intf.types.erschema.GroupOption)o;
            if(groupO.isGroup()){
                return new java.lang.Boolean(true);
            }else if(groupO.isNone()){
                return new java.lang.Boolean(false);
            }else{
                throw ocean.common.Err.err();
            }
        }
    }

    private class PrivilegeKindFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public PrivilegeKindFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)o;
            return group.getPrivilegeKind();
        }
    }

    private class NotEmptyFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public NotEmptyFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Only an exact empty string yields false; anything else, including whitespace, yields
        /// true.
        /// </summary>
        public virtual object filter(object o)
        {
            string text=(string)o;
            if(text==""){
                return new java.lang.Boolean(false);
            }else{
                return new java.lang.Boolean(true);
            }
        }
    }

    private class AddGroupProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;

        public AddGroupProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Adds an empty group named after the text box and makes it the group under edit in one
        /// new SchemaPrivileges, then clears the text and refreshes the trees and headings.
        /// Example: typing X and pressing set gives a group X with no entries, shown as selected in
        /// the edit combo.
        /// </summary>
        public virtual void run()
        {
            string name=(string)dialog.groupToAddSM.get();
            genrap.odl.intf.types.erschema.SchemaPrivileges privileges=(genrap.odl.intf.types.erschema.SchemaPrivileges)dialog.schemaPrivilegesSM.get();
            genrap.odl.intf.types.erschema.PrivilegeGroups groups=privileges.getPrivilegeGroups();
            groups=groups.put(genrap.ui.appLogic.mgrs.PrivilegesMgr.emptyPrivilegeGroup(name));
            privileges=privileges.setPrivilegeGroups(groups);
            privileges=privileges.setCurrGroup(genrap.odl.intf.types.erschema.GroupOption.createGroup(genrap.odl.intf.types.erschema.GroupRef.create(name)));
            dialog.schemaPrivilegesSM.set(privileges);
            dialog.groupToAddSM.set("");
            dialog.updateTrees();
            dialog.updateDOs();
        }
    }

    private class RemoveGroupProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;

        public RemoveGroupProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
            // Works on the group under edit, not on the group chosen in the bottom combo.
            genrap.odl.intf.types.erschema.GroupOption groupO=(genrap.odl.intf.types.erschema.GroupOption)dialog.currEditGroupOptionM.get();
            string name;
            if(groupO.isGroup()){
                name=groupO.asGroup().getGroupName();
            }else if(groupO.isNone()){
                // na opcje "none" - z zalozenia powinno byc zablokowane
                return;
            }else{
                throw ocean.common.Err.err();
            }
            genrap.odl.intf.types.erschema.SchemaPrivileges privileges=(genrap.odl.intf.types.erschema.SchemaPrivileges)dialog.schemaPrivilegesSM.get();
            genrap.odl.intf.types.erschema.PrivilegeGroups groups=privileges.getPrivilegeGroups();
            // Removes the group by name and sets the edit selection to None. currEditGroupM then
            // falls back to the empty group, and isGroupSelectedM turns false, which disables the
            // group-dependent controls.
            groups=groups.remove(name);
            privileges=privileges.setPrivilegeGroups(groups);
            privileges=privileges.setCurrGroup(genrap.odl.intf.types.erschema.GroupOption.createNone());
            dialog.schemaPrivilegesSM.set(privileges);
        }
    }

    private class DangerousFuncsFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public DangerousFuncsFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)o;
            // Projects the forbidden flags of the given group.
            return group.getForbidden();
        }
    }

    private class DangerousFuncsChangeProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;
        private PrivilegesDialog.ChangeDangerous changeDangerous;

        public DangerousFuncsChangeProc(PrivilegesDialog dialog, PrivilegesDialog.ChangeDangerous changeDangerous)
        {
            this.dialog = dialog;
            this.changeDangerous = changeDangerous;
        }

        /// <summary>
        /// Reads the group under edit, applies the transform to its forbidden flags and stores the
        /// group through setGroup, which refreshes dangerousFuncsM and so the checkbox states.
        /// </summary>
        public virtual void run()
        {
            genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)dialog.currEditGroupM.get();
            genrap.odl.intf.types.erschema.DangerousFuncs dangerousFuncs=group.getForbidden();
            dangerousFuncs=changeDangerous.transform(dangerousFuncs);
            group=group.setForbidden(dangerousFuncs);
            dialog.setGroup(group);
        }
    }

    private class SqlForbiddenFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public SqlForbiddenFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.DangerousFuncs df=(genrap.odl.intf.types.erschema.DangerousFuncs)o;
            // Converts the SQL flag into the BoolOption a checkbox expects.
            if(!df.getSql()){
                return genrap.ui.framework.types.BoolOption.createFalse();
            }else{
                return genrap.ui.framework.types.BoolOption.createTrue();
            }
        }
    }

    private class ToggleSql : PrivilegesDialog.ChangeDangerous
    {
        private PrivilegesDialog dialog;

        public ToggleSql(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual genrap.odl.intf.types.erschema.DangerousFuncs transform(genrap.odl.intf.types.erschema.DangerousFuncs funcs)
        {
            bool value=true;
            // XOR with true flips the flag: false ^ true is true and true ^ true is false.
            return funcs.setSql(funcs.getSql() ^ value);
        }
    }

    private class WhereForbiddenFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public WhereForbiddenFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual object filter(object o)
        {
            genrap.odl.intf.types.erschema.DangerousFuncs df=(genrap.odl.intf.types.erschema.DangerousFuncs)o;
            // Converts the where flag into the BoolOption a checkbox expects.
            if(!df.getWhere()){
                return genrap.ui.framework.types.BoolOption.createFalse();
            }else{
                return genrap.ui.framework.types.BoolOption.createTrue();
            }
        }
    }

    private class ToggleWhere : PrivilegesDialog.ChangeDangerous
    {
        private PrivilegesDialog dialog;

        public ToggleWhere(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual genrap.odl.intf.types.erschema.DangerousFuncs transform(genrap.odl.intf.types.erschema.DangerousFuncs funcs)
        {
            bool value=true;
            // Same flip as ToggleSql, applied to the where flag.
            return funcs.setWhere(funcs.getWhere() ^ value);
        }
    }

    private class ChangePositiveProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;

        public ChangePositiveProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
            // Flips the kind of the group under edit. Negative becomes positive with an empty
            // entity collection and function list; positive becomes negative, and its positive set
            // is dropped. Example: a positive group permitting entity E turns negative and loses
            // E; switching back starts empty again. The group's negative set is kept in both
            // directions.
            genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind=(genrap.odl.intf.types.erschema.PrivilegeKind)dialog.privilegesKindM.get();
            if(privilegeKind.isNegative()){
                privilegeKind=genrap.odl.intf.types.erschema.PrivilegeKind.createPositive(genrap.odl.intf.types.erschema.Privileges.create(genrap.odl.intf.types.erschema.Entities.EMPTY, genrap.odl.intf.types.erschema.FunctionRefs.EMPTY));
            }else if(privilegeKind.isPositive()){
                privilegeKind=genrap.odl.intf.types.erschema.PrivilegeKind.createNegative();
            }else{
                throw ocean.common.Err.err();
            }
            genrap.odl.intf.types.erschema.PrivilegeGroup group=(genrap.odl.intf.types.erschema.PrivilegeGroup)dialog.currEditGroupM.get();
            group=group.setPrivilegeKind(privilegeKind);
            dialog.setGroup(group);
            // Trees and headings are refreshed after setGroup, so they read the new kind.
            dialog.updateTrees();
            dialog.updateDOs();
        }
    }

    private class ForbidSelectedProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;

        public ForbidSelectedProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
            // The selection comes from the left tree. Negative mode records it as forbidden, and
            // positive mode withdraws it from the permitted set; an empty selection does nothing.
            genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes=dialog.tryGetForbidSelectedNodes();
            if(selectedNodes==null){
                return;
            }
            genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind=(genrap.odl.intf.types.erschema.PrivilegeKind)dialog.privilegesKindM.get();
            if(privilegeKind.isNegative()){
                dialog.addNegative(selectedNodes);
            }else if(privilegeKind.isPositive()){
                dialog.removePositive(selectedNodes);
            }else{
                throw ocean.common.Err.err();
            }
            dialog.updateTrees();
        }
    }

    private class PermitSelectedProc : ocean.common.Proc
    {
        private PrivilegesDialog dialog;

        public PermitSelectedProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run()
        {
            // The selection comes from the right tree. Negative mode drops it from the forbidden
            // set, and positive mode adds it to the permitted set; an empty selection does
            // nothing.
            genrap.ui.appLogic.mgrs.types.PrivilegesSelTreeNodes selectedNodes=dialog.tryGetPermitSelectedNodes();
            if(selectedNodes==null){
                return;
            }
            genrap.odl.intf.types.erschema.PrivilegeKind privilegeKind=(genrap.odl.intf.types.erschema.PrivilegeKind)dialog.privilegesKindM.get();
            if(privilegeKind.isNegative()){
                dialog.removeNegative(selectedNodes);
            }else if(privilegeKind.isPositive()){
                dialog.addPositive(selectedNodes);
            }else{
                throw ocean.common.Err.err();
            }
            dialog.updateTrees();
        }
    }

    private class SelectEditGroupProc : ocean.common.ArgProc
    {
        private PrivilegesDialog dialog;

        public SelectEditGroupProc(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual void run(object param)
        {
            // Switches the group under edit by rewriting the current group inside
            // schemaPrivilegesSM, then refreshes the headings and trees so they follow the new
            // group.
            genrap.odl.intf.types.erschema.GroupOption groupO=(genrap.odl.intf.types.erschema.GroupOption)param;
            genrap.odl.intf.types.erschema.SchemaPrivileges privileges=(genrap.odl.intf.types.erschema.SchemaPrivileges)dialog.schemaPrivilegesSM.get();
            dialog.schemaPrivilegesSM.set(privileges.setCurrGroup(groupO));
            dialog.updateDOs();
            dialog.updateTrees();
        }
    }

    private class IsPositiveFilter : ocean.models.Filter
    {
        private PrivilegesDialog dialog;

        public IsPositiveFilter(PrivilegesDialog dialog)
        {
            this.dialog = dialog;
        }

        public virtual object filter(object o)
        {
            // Converts the kind into the BoolOption shown by the positive-mode checkbox; any other
            // kind raises an error.
            genrap.odl.intf.types.erschema.PrivilegeKind kind=(genrap.odl.intf.types.erschema.PrivilegeKind)o;
            if(kind.isNegative()){
                return genrap.ui.framework.types.BoolOption.createFalse();
            }else if(kind.isPositive()){
                return genrap.ui.framework.types.BoolOption.createTrue();
            }else{
                throw ocean.common.Err.err();
            }
        }
    }

}
}
