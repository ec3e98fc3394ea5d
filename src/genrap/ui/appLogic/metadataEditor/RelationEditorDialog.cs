/*
 * Shows an OK/Cancel dialog for creating or editing a relationship between two entities, and
 * returns the edited relation data on OK. The constructor builds a starting state and puts it into
 * one SimpleModel, stateSM. For a new relation that state is a set of generated defaults; for an
 * edit it is the given relation's data. createContent then lays out the controls. Each control
 * reads through a FilterModel over stateSM and writes through a setter class that reads the
 * current state, changes one part and stores the result back. The condition list, its selection
 * and the enabled state of the Add, Edit and Remove buttons are all computed from that same state.
 * A close handler keeps the dialog open while the condition list is empty, and doShow reads the
 * final relation data from stateSM after OK.
 */
using System;
using genrap.lang.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.appLogic.ufscomp;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.ufscomp.types;
using ocean.common;
using ocean.models;
using Entity = genrap.ui.appLogic.metadataEditor.types.Entity;
using EntityDefs = genrap.ui.appLogic.metadataEditor.types.EntityDefs;
using FieldAttrType = genrap.ui.appLogic.metadataEditor.types.FieldAttrType;
using RecAttrType = genrap.ui.appLogic.metadataEditor.types.RecAttrType;

namespace genrap.ui.appLogic.metadataEditor
{
  /// <summary>
  /// Each nested class below is bound to one dialog instance and does one of three jobs: reads part
  /// of the state, writes part of it, or turns a value into a list entry.
  /// </summary>
  public class RelationEditorDialog
  {
    private readonly CompsFactory cf;
    private readonly ParentComp pc;
    private readonly Dictionary dictionary;
    /// <summary>
    /// Holds the single RelationEditorDialogState of the dialog. Every getter filter reads from
    /// this model, and every setter or procedure replaces the whole state here instead of changing
    /// part of it.
    /// </summary>
    private readonly SimpleModel stateSM;
    /// <summary>
    /// Set once in the constructor, to either the new-relation title or the edit-relation title,
    /// depending on the edit type.
    /// </summary>
    private readonly Model titleM;

    /// <summary>
    /// Starts as the empty procedure. fillMainPanel replaces it with the from-entity box's focus
    /// transfer, so it only holds something useful after the panel has been filled.
    /// </summary>
    private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

    
    /// <summary>
    /// The edit type decides the starting state: generated defaults for a new relation, or the
    /// given relation data for an edit. Both start with no condition selected, and any other edit
    /// type raises an error carrying the value.
    /// </summary>
    private RelationEditorDialog(ParentComp pc, CompsFactory cf, Dictionary dictionary, RelationEditorDialogInput input)
    {
      this.pc = pc;
      this.cf = cf;
      this.dictionary = dictionary;
      RelationEditorDialogState state = null;
      EditorType editType = input.getEditType();
      EntityDefs defs = input.getEntities();
      RelationshipDefs relDefs = input.getRels();
      // At least one entity must exist, because a new relation takes its first entity as the
      // default for both ends.
      Err.ensure(defs.size() > 0);
      if (editType.isNew())
      {
        state = createEmptyState(defs, relDefs);
        titleM = dictionary.get(TitleDictLabelKeys.getMetadataNewRelationDialog());
      }
      else if (editType.isEdit())
      {
        titleM = dictionary.get(TitleDictLabelKeys.getMetadataEditRelationDialog());
        RelationData relationData = editType.asEdit();
        // In edit mode the relation's own reference is wrapped as a valid name input, so the name
        // field opens in the valid state with the stored name shown.
        state = RelationEditorDialogState.create(defs, relDefs, StringInput.createValid(relationData.getRelRef()), relationData, EqCondOption.createNone());
      }
      else
      {
        throw Err.errM(editType);
      }
      // Created last, once either branch has produced the state, so every later model and setter
      // sees a non-null state.
      stateSM = new SimpleModel(state);
    }

    
    /// <summary>
    /// getInitialRelRef is called twice, once for the displayed name and once for the relation
    /// data. Both calls see the same relation set and dictionary, so they produce the same
    /// generated name.
    /// </summary>
    private RelationEditorDialogState createEmptyState(EntityDefs defs, RelationshipDefs relDefs)
    {
      // A new relation starts with the first entity by sorted name at both ends, a one-to-many
      // quantity and no conditions. It also starts with no selection, so the dialog opens with
      // nothing selected in the list.
      RelationEditorDialogState state = RelationEditorDialogState.create(
          defs,
          relDefs,
          StringInput.createValid(getInitialRelRef(relDefs)),
          RelationData.create(getInitialRelRef(relDefs),
          Relationship.create(
          getFirstEntity(defs),
          getFirstEntity(defs),
          getDefaultRelFromQty(),
          getDefaultRelToQty()),
          EqConds.EMPTY),
          EqCondOption.createNone()
          );
      return (state);
    }

    
    private System.String getInitialRelRef(RelationshipDefs relDefs)
    {
      // The base name is the current value of a dictionary label, cast to a string.
      System.String initialRelRef = (System.String)dictionary.get(OtherlabelDictLabelKeys.getMetadataNewRelInitialName()).get();
      System.String relName = initialRelRef;
      int nr = 1;
      // Appends a rising number to the dictionary base name until the name is not taken. Example:
      // if the base name and base+"1" both exist, the result is base+"2". With no clash the bare
      // base name is returned.
      while (relDefs.hasKey(relName))
      {
        // nr starts at 1 and rises after each try, so base+"1" is tried before base+"2" and the
        // lowest free number wins.
        relName = new System.Text.StringBuilder().Append(initialRelRef).Append(nr++).ToString();
      }
      return (relName);
    }
    
    private RelQty getDefaultRelFromQty()
    {
      // Used for the from end of a new relation; together with the many to end below it gives the
      // default quantities.
      RelQty fwdQty = RelQty.createOne();
      return (fwdQty);
    }

    
    private RelQty getDefaultRelToQty()
    {
      // Used for the to end of a new relation. Because the from end is one, the from-end dropdown
      // still offers its restricted list, as RelQtyValuesFilter shows.
      RelQty bwdQty = RelQty.createMany();
      return (bwdQty);
    }

    
    private EntityRef getFirstEntity(EntityDefs defs)
    {
      Entity[] entitiesArr = defs.getAll();
      // The helper returns nothing, so the sorted order is read from the same array it was given.
      MetadataEditorHelper.sortEntitiesArr(entitiesArr);
      // The array was sorted just before, so index 0 is the first entity by name. The precondition
      // in the constructor guarantees the array is not empty.
      Entity entr = entitiesArr[0];
      Err.errN(entr);
      EntityRef firstEntity = EntityRef.create(entr.getEntityName());
      return (firstEntity);
    }

    /// <summary>
    /// Builds a fresh dialog for each call and returns once the OK/Cancel dialog has returned,
    /// giving either OK with the relation data or cancel.
    /// </summary>
    public static RelationEditorDialogResult show(ParentComp pc, CompsFactory cf, Dictionary dictionary, RelationEditorDialogInput input)
    {
      RelationEditorDialog self = new RelationEditorDialog(pc, cf, dictionary, input);

      RelationEditorDialogResult result = self.doShow();
      
      return (result);
    }

    private RelationEditorDialogResult doShow()
    {
      RelationEditorDialog self = this;
      
      // createContent runs here, before the dialog shows, and binds every control to stateSM. The
      // close handler can refuse a close, which is how an empty condition list keeps the dialog
      // open.
      DialogResult res = OkCancelDialog.show(pc, cf, titleM, self.createContent(), self.getCloseHandler(), dictionary);
      
      RelationEditorDialogResult result;
      if (res.isOK())
      {
        // The result is read from the state after the close handler has accepted the conditions.
        result = RelationEditorDialogResult.createOK(self.getRelationData());
      }
      else if (res.isCANCEL())
      {
        result = RelationEditorDialogResult.createCancel();
      }
      else
      {
        // A dialog result that is neither OK nor cancel is raised as an error.
        throw Err.errM(res);
      }
      
      return (result);
    }

    
    /// <summary>
    /// The handler keeps a reference to this dialog, so it checks the conditions in the state as it
    /// is at close time, not as it was when the handler was made.
    /// </summary>
    private CloseHandler getCloseHandler()
    {
      CloseHandler closeHandler = new EmptyCondsCloseHandler(this);
    
      return (closeHandler);
    }

    /// <summary>
    /// Shows a warning with a single OK button. It only informs the user and leaves the state
    /// untouched.
    /// </summary>
    private void warnEmptyConds(ParentComp pc, CompsFactory cf, Dictionary dictionary)
    {
      MsgBox.show(pc, cf, MsgBoxIcon.createWARNING(),
          dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()),
          dictionary.get(ErrorDictLabelKeys.getMetadataRelWarnEmptyConds()),
          ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
    }
    
    /// <summary>
    /// Reads the relation data from whatever state stateSM holds at the moment of the call.
    /// </summary>
    private RelationData getRelationData()
    {
      RelationEditorDialog self = this;
      
      RelationData relData = self.getCurrentState().getRelationData();
      
      return (relData);
    }

    
    private RelationEditorDialogState getCurrentState()
    {
      RelationEditorDialog self = this;
      
      // The cast holds because the constructor and every setter in this class store only
      // RelationEditorDialogState values into stateSM.
      RelationEditorDialogState state = ((RelationEditorDialogState)self.stateSM.get());
      
      return (state);
    }

    
    /// <summary>
    /// Builds a grid panel, wraps it in dialog content under the relation header, fills it and then
    /// sets the initial focus.
    /// </summary>
    private DialogContent createContent()
    {
      RelationEditorDialog self = this;
      
      Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
  
      DialogContent content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getMetadataRelationDialog()), panel.getHandle());
      
      self.fillMainPanel(content, panel);

      // Read only after fillMainPanel has run. If this came earlier, the content would receive the
      // empty procedure and no control would get the initial focus.
      content.setInitialFocusTransfer(initialFocusTransfer);
      
      DialogContent result = content;
      return (result);
    }

    
    /// <summary>
    /// Reading each constraint as start column, end column, start row, end row gives this layout.
    /// Labels sit in column 0 and edit boxes span columns 1 to 4 in rows 0 to 2. Row 3 holds the
    /// from quantity, a to label and the to quantity. Rows 4 and 5 hold the conditions divider,
    /// then the list with the buttons beside it.
    /// </summary>
    private void fillMainPanel(DialogContent content, Panel panel)
    {
      RelationEditorDialog self = this;
      
      panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getMetadataRelEntFrom())),
          NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
  
      CompHandle fromEntity = EditBox.createWithoutLabel(cf, self.createFromEntityInput());
      // The from-entity box receives the initial focus. This is assigned before createContent
      // hands the focus transfer to the content.
      initialFocusTransfer = fromEntity.getFocusTransfer();
      panel.add(fromEntity,
          NewGridLayout.createConstrain(1, 4, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
  
  
      panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getMetadataRelEntTo())),
          NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
  
      panel.add(EditBox.createWithoutLabel(cf, self.createToEntityInput()),
          NewGridLayout.createConstrain(1, 4, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
  
  
      panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getMetadataRelName())),
          NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
  
      // The name box is the only input given the dialog content. Its typed text goes through the
      // name validator before RelRefSetter sees it.
      panel.add(EditBox.createWithoutLabel(cf, self.createRelRefInput(content)),
          NewGridLayout.createConstrain(1, 4, 2, 3, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS));
  
  
      // One method builds both quantity fields: true binds the from end and false binds the to
      // end, in both the getter and the setter.
      InputField fwdQtyF = self.createConnectivityInput(true);
      InputField bwdQtyF = self.createConnectivityInput(false);
      CompHandle fwdQtyEditBox = EditBox.createWithoutLabel(cf, fwdQtyF);
      CompHandle bwdQtyEditBox = EditBox.createWithoutLabel(cf, bwdQtyF);
      
      
      panel.add(cf.createTextLabel(dictionary.get(LabelDictLabelKeys.getMetadataConnectivity())),
          NewGridLayout.createConstrain(0, 1, 3, 4, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS));
  
      panel.add(fwdQtyEditBox,
          NewGridLayout.createConstrain(1, 2, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
  
      panel.add(cf.createTextLabel(dictionary.get(OtherlabelDictLabelKeys.getMetadataRelQtyTo())),
          NewGridLayout.createConstrain(2, 3, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_CONN_INSETS));
  
      panel.add(bwdQtyEditBox,
          NewGridLayout.createConstrain(3, 4, 3, 4, LayoutConstsFunc.VERT_ZERO_HORIZ_ZERO_INSETS));
  
      self.addCondsWithLabel(panel);    
      
    }

    /// <summary>
    /// The dropdown shows the end's quantity wrapped in an option. It offers only the quantities
    /// RelQtyValuesFilter allows given the other end, and labels them through RelQtyListFilter. It
    /// is always enabled.
    /// </summary>
    private InputField createConnectivityInput(bool fwd)
    {
      RelationEditorDialog self = this;
      
      Model values = new FilterModel(self.stateSM.getModel(), new RelQtyGetterFilter(this, fwd));
      
      ArgProc qtySetter = new RelQtySetter(this, fwd);
      Model allValues = self.getRelQtyValuesModel(fwd);
      ListFilter convertFilter = new RelQtyListFilter(this);
      
      // The field's own label is empty. The connectivity label and the to label sit as separate
      // cells next to the boxes, and the field is ten characters wide.
      InputField convValueF = InputField.createDropDown(
          values,
          qtySetter,
          new ConstModel(""),
          CharGraphicUnit.create(10),
          CompsHelper.MODEL_TRUE,
          convertFilter,
          allValues);
      
      return (convValueF);
    }

    
    /// <summary>
    /// The choices are computed from the state, so changing one end's quantity can shrink or widen
    /// the list offered at the other end.
    /// </summary>
    private Model getRelQtyValuesModel(bool fwd)
    {
      RelationEditorDialog self = this;
      
      Model relValues = new FilterModel(self.stateSM.getModel(), new RelQtyValuesFilter(this, fwd));
      
      return (relValues);
    }

    
    /// <summary>
    /// Mirrors createFromEntityInput for the to end. The value is the to entity, changes go through
    /// EntToSetter, and the choices are all entities sorted by name. Validity is a constant true.
    /// </summary>
    private InputField createToEntityInput()
    {
      RelationEditorDialog self = this;
      
      Model values = new FilterModel(self.stateSM.getModel(), new EntToGetterFilter(this));
      ArgProc setter = new EntToSetter(this);
  
      Model isValid = new ConstModel(java.lang.Boolean.TRUE);
  
      ListFilter convertValueFilterM = self.getEntityConvertValueFilter();
  
      InputField convValueF = InputField.createDropDown(
          values,
          setter,
          dictionary.get(LabelDictLabelKeys.getMetadataRelEntTo()),
          CharGraphicUnit.create(0),
          isValid, convertValueFilterM, self.getEntitiesModel());
      
      return (convValueF);
    }

    /// <summary>
    /// Adds a full-width divider above the conditions area, then the list and its buttons.
    /// </summary>
    private void addCondsWithLabel(Panel panel)
    {
      RelationEditorDialog self = this;
  
      panel.add(cf.createDivider(dictionary.get(LabelDictLabelKeys.getMetadataRelConditions())),
          NewGridLayout.createConstrain(0, 5, 4, 5, LayoutConstsFunc.DIVIDER_INSETS));
  
      self.addCondsInput(panel);
   }

    /// <summary>
    /// Two models over the state drive this area: the condition array and the selected condition.
    /// The same selection model is given to the list and to the buttons, so Edit and Remove act on
    /// exactly what the list shows as selected.
    /// </summary>
    private void addCondsInput(Panel panel)
    {
      RelationEditorDialog self = this;
      
      Model condsList = new FilterModel(self.stateSM.getModel(), new CondsListFilter(this));
      
      Model currentCondOpt = new FilterModel(self.stateSM.getModel(), new SelectedCondFilter(this));
      ArgProc setter = new SelectionSetter(this);
      panel.add(self.createCondsList(condsList, currentCondOpt, setter),
          NewGridLayout.createConstrain(
              0, 4, 5, 6,
              LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_NORMAL_INSETS));
      // The button column sits to the right of the list in the same row.
      panel.add(self.createButtonsPanel(currentCondOpt),
          NewGridLayout.createConstrain(
              4, 5, 5, 6,
              NewGridLayout.STRETCH, NewGridLayout.BEGIN));
    }

    /// <summary>
    /// Stacks Add, Edit and Remove vertically. Edit and Remove share one enabled model, which is
    /// true only while the selection model reports a condition. Add has its own model based on the
    /// attributes at both ends.
    /// </summary>
    private CompHandle createButtonsPanel(Model getter)
    {
      RelationEditorDialog self = this;
      
      Panel dialogButtonPanel = FrameworkCreator.createPanel(new NewGridLayout());
      
      Proc add = new AddCondProc(this);
      Proc edit = new EditCondProc(this, getter);
      Proc remove = new RemoveCondProc(this, getter);
  
      // Derived from the selection model rather than the raw state, so a stale selection that
      // SelectedCondFilter turns into none also disables both buttons.
      Model editEnabled = new FilterModel(getter, new EditEnabledFilter(this));
      
      dialogButtonPanel.add(self.createButton(add, dictionary.get(ButtonDictLabelKeys.getAdd()), self.createAddCondEnabledModel()), NewGridLayout.createConstrain(
          0, 1, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
      dialogButtonPanel.add(self.createButton(edit, dictionary.get(ButtonDictLabelKeys.getEdit()), editEnabled), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_GROUP_INSETS, 0.0, 0.0));
      dialogButtonPanel.add(self.createButton(remove, dictionary.get(ButtonDictLabelKeys.getMetadataRemove()), editEnabled), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS, 0.0, 0.0));
      CompHandle dbPanelHandle = dialogButtonPanel.getHandle();
      
      return (dbPanelHandle);
    }

    
    private Model createAddCondEnabledModel()
    {
      RelationEditorDialog self = this;
      
      Model isEnabled = new FilterModel(self.stateSM.getModel(), new AddCondEnabledFilter(this));
      
      return (isEnabled);
    }
    
    /// <summary>
    /// Wraps the procedure in an action with no image and no shortcut; the label and the enabled
    /// flag come from the given models.
    /// </summary>
    private CompHandle createButton(Proc fire, Model label, Model enabled)
    {
      RelationEditorDialog self = this;
      
      genrap.ui.compLib.@base.Action add = new genrap.ui.compLib.@base.Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
      CompHandle okB = CompsHelper.createButton(cf, add);
      
      
      return (okB);
    }

    /// <summary>
    /// Returns a new filter on each call. The add and edit procedures request one for each side of
    /// the condition.
    /// </summary>
    private ListFilter getAttrsFilter()
    {
      ListFilter listFilter = new AttrListFilter(this);
    
      return(listFilter);
    }

    
    /// <summary>
    /// Gives a model of one entity's attributes as name and type pairs, computed from stateSM. It
    /// is used both for the condition dialog's column choices and for enabling Add.
    /// </summary>
    private Model getAttrs(EntityRef entRef)
    {
      RelationEditorDialog self = this;
      
      Model lDefs = new FilterModel(self.stateSM.getModel(), new AttrsFilter(this, entRef));
      
      return (lDefs);
    }

    
    /// <summary>
    /// The list is five rows tall and 35 characters wide. Picking an entry calls the setter, the
    /// highlighted entry follows the getter, and each entry's text comes from CondListItemFilter.
    /// </summary>
    private CompHandle createCondsList(Model values, Model getter, ArgProc setter)
    {
      ListFilter convCond = new CondListItemFilter(this);
  
      ListAction listAction = new ListAction(setter, CompsHelper.MODEL_TRUE, getter, values, convCond);
  
      CompHandle eqCondsHandle = cf.createNewList(RowGraphicUnit.create(5), CharGraphicUnit.create(35), listAction, null);
      
      return (eqCondsHandle);
    }

    
    /// <summary>
    /// Text field bound to the displayed name. What the user types is checked by the name validator
    /// and reaches RelRefSetter as a StringInput marked valid or invalid.
    /// </summary>
    private InputField createRelRefInput(DialogContent content)
    {
      RelationEditorDialog self = this;
      
      Model nameM = new FilterModel(self.stateSM.getModel(), new ErNameFilter(this));
      ArgProc nameS = new RelRefSetter(this);
      InputField f = InputField.createStr(nameM, nameS, dictionary.get(LabelDictLabelKeys.getMetadataRelName()),
          self.getNameValidator(), CharGraphicUnit.create(18), CompsHelper.MODEL_TRUE, ToStringFilterHelper.getFromAny(), content);
      
      return (f);
    }

    
    /// <summary>
    /// Combines the clash check in RelNameValidator with a dictionary label for the relation-name
    /// object and the dictionary itself.
    /// </summary>
    private StringValidator getNameValidator()
    {
      StringValidator validator = ValidatorHelper.getStringValidator(new RelNameValidator(this), dictionary.get(OtherlabelDictLabelKeys.getMetadataRelNameObject()), dictionary);
    
      return (validator);
    }

    
    /// <summary>
    /// Dropdown for the from entity. Its value comes from EntFromGetterFilter, choices come from
    /// the shared sorted entity list, and a pick goes to EntFromSetter.
    /// </summary>
    private InputField createFromEntityInput()
    {
      RelationEditorDialog self = this;
      
      Model values = new FilterModel(self.stateSM.getModel(), new EntFromGetterFilter(this));
      ArgProc setter = new EntFromSetter(this);
  
  
      Model isValid = new ConstModel(java.lang.Boolean.TRUE);
  
      ListFilter convertValueFilterM = self.getEntityConvertValueFilter();
  
      InputField convValueF = InputField.createDropDown(
          values,
          setter, dictionary.get(LabelDictLabelKeys.getMetadataRelEntFrom()),
          CharGraphicUnit.create(0),
          isValid, convertValueFilterM, self.getEntitiesModel());
      
      return (convValueF);
    }


    /// <summary>
    /// Both entity dropdowns use this as their choice list. It holds every entity in the state as a
    /// reference, in case-insensitive name order.
    /// </summary>
    private Model getEntitiesModel()
    {
      RelationEditorDialog self = this;
      
      Model relEnts = new FilterModel(self.stateSM.getModel(), new EntitiesFilter(this));
      
      return (relEnts);
    }

    /// <summary>
    /// Entity dropdown entries show only the entity name.
    /// </summary>
    private ListFilter getEntityConvertValueFilter()
    {
      ListFilter convertValueFilter = new EntityListFilter(this);
  
      ListFilter convertValueFilterM = convertValueFilter;
      return (convertValueFilterM);
    }

    /// <summary>
    /// Returns a state whose relation data has the relationship replaced. It does not store that
    /// state; the caller must set stateSM itself.
    /// </summary>
    private RelationEditorDialogState setRel(RelationEditorDialogState state, Relationship rel)
    {
      RelationEditorDialog self = this;
      
      RelationEditorDialogState state2 = state.setRelationData(state.getRelationData().setRel(rel));
      
      return (state2);
    }

    
    /// <summary>
    /// Replaces the condition list in the given state and stores the result. Anything written to
    /// stateSM after the caller read that state is overwritten by this call.
    /// </summary>
    private void updateEqConds(RelationEditorDialogState state, EqConds eqConds)
    {
      RelationEditorDialog self = this;
  
      state = state.setRelationData(state.getRelationData().setEqConds(eqConds));
      self.stateSM.set(state);
    }

    
    
    
    /// <summary>
    /// Close hook that reads the live state. Returning false keeps the dialog open.
    /// </summary>
    public class EmptyCondsCloseHandler : CloseHandler
    {
      private RelationEditorDialog dialog;
  
      
      public virtual bool close()
      {
        RelationEditorDialog self0 = this.dialog;
        
        RelationEditorDialogState state = self0.getCurrentState();
        
        bool canClose;
        // An empty condition list blocks closing. The user sees a warning and the dialog stays
        // open until at least one condition exists. This handler applies to every close the dialog
        // framework routes through it.
        if (state.getRelationData().getEqConds().size() == 0)
        {
          self0.warnEmptyConds(self0.pc, self0.cf, self0.dictionary);
  
          canClose = false;
        }
        else
        {
          canClose = true;
        }
        return (canClose);
      }
  
      public EmptyCondsCloseHandler(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Turns the state into the option-wrapped quantity that a dropdown expects as its current
    /// value.
    /// </summary>
    public class RelQtyGetterFilter : Filter
    {
      private RelationEditorDialog dialog;
      public readonly bool fwd;
      
  
      
      public virtual System.Object filter(System.Object o)
      {
        RelationEditorDialogState editDlgState = (RelationEditorDialogState)o;
        // The fwd flag chooses the from-end quantity and its absence chooses the to-end quantity.
        // The setter below uses the same mapping.
        RelQty relQty = !this.fwd ? editDlgState.getRelationData().getRel().getQtyTo() : editDlgState.getRelationData().getRel().getQtyFrom();
        // Always wrapped as a present value, matching the option kind that RelQtySetter accepts.
        Object relQtyO = ObjectOption.createValue(relQty);
        return (relQtyO);
      }
  
      public RelQtyGetterFilter(RelationEditorDialog dialog, bool fwd)
      {
        this.dialog = dialog;
        this.fwd = fwd;
      }
    }
  
    /// <summary>
    /// Writes a chosen quantity back to the state. The fwd flag picks the from end when true and
    /// the to end when false, the same mapping as the getter.
    /// </summary>
    public class RelQtySetter : ArgProc
    {
      private RelationEditorDialog dialog;
      public readonly bool fwd;
      
  
      
      public virtual void run(System.Object o)
      {
        ObjectOption oO = (ObjectOption)o;
        if (oO.isValue())
        {
          RelQty v = (RelQty)oO.asValue();
          
          // The state is read at call time, so changes already made to other fields since the
          // dialog opened are kept.
          RelationEditorDialogState state = this.dialog.getCurrentState();
          Relationship relationship = state.getRelationData().getRel();
          if (this.fwd)
          {
            relationship = relationship.setQtyFrom(v);
          }
          else
          {
            relationship = relationship.setQtyTo(v);
          }
  
          state = dialog.setRel(state, relationship);
          
          dialog.stateSM.set(state);
        }
        else if (oO.isNone())
        {
          // The quantity dropdown is not expected to report an empty choice. Receiving one is
          // treated as an error.
          throw Err.err();
        }
        else
        {
          throw Err.errM(oO);
        }
      }
  
      public RelQtySetter(RelationEditorDialog dialog, bool fwd)
      {
        this.dialog = dialog;
        this.fwd = fwd;
      }
    }
  
    /// <summary>
    /// Maps each of the three quantities, one, one-or-none and many, to its dictionary label. Any
    /// other quantity raises an error.
    /// </summary>
    public class RelQtyListFilter : ListFilter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual ListItem convert(System.Object o)
      {
        RelQty relQty = (RelQty)o;
        
        ListItem item;
        if (relQty.isOne())
        {
          // The label's current text is copied into the entry when the entry is built.
          item = ListItem.create(dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataRelQtyOne()).get().ToString(), null, null, null);
        }
        else if (relQty.isOneOrNone())
        {
          item = ListItem.create(dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataRelQtyOneOrNull()).get().ToString(), null, null, null);
        }
        else if (relQty.isMany())
        {
          item = ListItem.create(dialog.dictionary.get(OtherlabelDictLabelKeys.getMetadataRelQtyMany()).get().ToString(), null, null, null);
        }
        else
        {
          throw Err.errM(relQty);
        }
        
        return (item);
      }
  
      public RelQtyListFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    public class RelQtyValuesFilter : Filter
    {
      private RelationEditorDialog dialog;
      /// <summary>
      /// Both arrays are built once in the constructor. allValues holds one, one-or-none and many;
      /// oneValues holds the same without many.
      /// </summary>
      public RelQty[] allValues;
      public RelQty[] oneValues;
      public readonly bool fwd;
      
  
      
      /// <summary>
      /// Offers the quantities allowed at this end, based on the quantity at the other end. If the
      /// other end is many, this end may only be one or one-or-none, so many-to-many cannot be
      /// picked here. Example: to-end is many, so the from-end list holds only one and one-or-none.
      /// </summary>
      public virtual System.Object filter(System.Object o)
      {
        RelationEditorDialogState state = (RelationEditorDialogState)o;
        RelQty otherEndQty;
        Object values;
        // Both branches apply the same rule and differ only in which end they inspect. Example:
        // the from end is one, so the to-end list offers all three values.
        if (this.fwd)
        {
          otherEndQty = state.getRelationData().getRel().getQtyTo();
          if (otherEndQty.isOne() || otherEndQty.isOneOrNone())
          {
            values = allValues;
          }
          else if (otherEndQty.isMany())
          {
            values = oneValues;
          }
          else
          {
            throw Err.errM(otherEndQty);
          }
        }
        else
        {
          RelQty fwdEndQty = state.getRelationData().getRel().getQtyFrom();
          if (fwdEndQty.isOne() || fwdEndQty.isOneOrNone())
          {
            values = allValues;
          }
          else if (fwdEndQty.isMany())
          {
            values = oneValues;
          }
          else
          {
            throw Err.errM(fwdEndQty);
          }
        }
        
        return (values);
      }
  
      public RelQtyValuesFilter(RelationEditorDialog dialog, bool fwd)
      {
        this.dialog = dialog;
        this.fwd = fwd;
        RelQty[] all = new RelQty[3];
        all[0] = RelQty.createOne();
        all[1] = RelQty.createOneOrNone();
        all[2] = RelQty.createMany();
        this.allValues = all;
        RelQty[] one = new RelQty[2];
        one[0] = RelQty.createOne();
        one[1] = RelQty.createOneOrNone();
        this.oneValues = one;
      }
    }
  
    /// <summary>
    /// Supplies the to entity as an option-wrapped value for its dropdown.
    /// </summary>
    public class EntToGetterFilter : Filter
    {
      private RelationEditorDialog dialog;
  
      
      public virtual System.Object filter(System.Object o)
      {
        Object entrO = ObjectOption.createValue(((RelationEditorDialogState)o).getRelationData().getRel().getEntTo());
        return (entrO);
      }
  
      public EntToGetterFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Replaces only the to entity of the relationship. The condition list is left as it is, and
    /// its entries are relabelled with the new name.
    /// </summary>
    public class EntToSetter : ArgProc
    {
      private RelationEditorDialog dialog;
      
      
      public virtual void run(System.Object o)
      {
        
        RelationEditorDialogState state = dialog.getCurrentState();
        
        ObjectOption value = (ObjectOption)o;
        if (value.isValue())
        {
          Relationship r = state.getRelationData().getRel();
          r = r.setEntTo((EntityRef)value.asValue());
          
          state = dialog.setRel(state, r);
          dialog.stateSM.set(state);
        }
        else if (value.isNone())
        {
          // An empty choice is treated as an error, as in the quantity setter.
          throw Err.err();
        }
        else
        {
          throw Err.errM(value);
        }
      }
  
      public EntToSetter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Turns the state's conditions into an array for the list, one entry per condition in list
    /// order. An empty condition list gives an empty array.
    /// </summary>
    public class CondsListFilter : Filter
    {
      private RelationEditorDialog dialog;
  
      
      public virtual System.Object filter(System.Object o)
      {
        
        RelationEditorDialogState state = ((RelationEditorDialogState)o);
        EqConds eqConds = state.getRelationData().getEqConds();
        EqCond[] eqCondsArr = new EqCond[eqConds.size()];
        for (int i = 0; i < eqCondsArr.Length; i++)
        {
          EqCond cond = eqConds.get(i);
          // Fresh copies are handed to the list. Selection and lookup elsewhere therefore rely on
          // value equality through find, not on identity.
          eqCondsArr[i] = EqCond.create(cond.getCol1(), cond.getCol2());
        }
        return (eqCondsArr);
      }
  
      public CondsListFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Reports the current selection as an option, which the list and the Edit and Remove buttons
    /// read.
    /// </summary>
    public class SelectedCondFilter : Filter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual System.Object filter(System.Object o)
      {
        
        RelationEditorDialogState state = ((RelationEditorDialogState)o);
  
        EqCondOption selOption = state.getSelection();
  
        Object selected;
        if (selOption.isNone())
        {
          selected = ObjectOption.createNone();
        }
        else if (selOption.isCond())
        {
          EqConds eqConds = state.getRelationData().getEqConds();
          // A selection that no longer matches any condition, for example after it was removed or
          // edited, is shown as no selection. This also keeps Edit and Remove disabled for a stale
          // entry.
          if (eqConds.find(selOption.asCond()) != -1)
          {
            selected = ObjectOption.createValue(selOption.asCond());
          }
          else
          {
            selected = ObjectOption.createNone();
          }
        }
        else
        {
          throw Err.errM(selOption);
        }
        
        return (selected);
      }
  
      public SelectedCondFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Stores the list's selection in the state. A none value clears the selection.
    /// </summary>
    public class SelectionSetter : ArgProc
    {
      private RelationEditorDialog dialog;

      public virtual void run(System.Object param)
      {
        
        RelationEditorDialogState state = dialog.getCurrentState();
        
        ObjectOption selOption = (ObjectOption)param;
        if (selOption.isNone())
        {
          state = state.setSelection(EqCondOption.createNone());
        }
        else if (selOption.isValue())
        {
    
          EqCond v = (EqCond)selOption.asValue();
          // The chosen value is stored as given; later steps match it against the conditions by
          // value.
          state = state.setSelection(EqCondOption.createCond(v));
        }
        else
        {
          // An unexpected option kind is reported, but the state is still stored unchanged.
          Err.errM(selOption);
        }
        dialog.stateSM.set(state);
      }
  
      public SelectionSetter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Opens the condition dialog with the attributes and names of both end entities, then adds the
    /// result to the end of the condition list.
    /// </summary>
    public class AddCondProc : Proc
    {
      private RelationEditorDialog dialog;
      
      
      public virtual void run()
      {
        
        RelationEditorDialogState state = ((RelationEditorDialogState)dialog.stateSM.get());
        
        Relationship relationship = state.getRelationData().getRel();
        // null is passed where EditCondProc passes the selected condition.
        EqCond newCond = EqCondsDialog.tryShow(
            dialog.pc, dialog.cf, dialog.dictionary, null, dialog.getAttrs(relationship.getEntFrom()),
            dialog.getAttrs(relationship.getEntTo()),
            dialog.getAttrsFilter(), dialog.getAttrsFilter(),
            relationship.getEntFrom().getEntityName(),
            relationship.getEntTo().getEntityName());
  
        EqConds newEqConds = state.getRelationData().getEqConds();
        
        // A cancelled add dialog returns null and changes nothing. A condition equal to one
        // already in the list is dropped, so the list holds no duplicates.
        if ((object)newCond != null && newEqConds.find(newCond) == -1)
        {
          newEqConds = newEqConds.add(newCond);
          
          dialog.updateEqConds(state, newEqConds);
        }
      }
  
      public AddCondProc(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Edits the selected condition in the same dialog, seeded with the stored instance, and writes
    /// the result back at the same index.
    /// </summary>
    public class EditCondProc : Proc
    {
      private RelationEditorDialog dialog;
      public readonly Model getter;
      
      
      public virtual void run()
      {
        
        // getter is the selected-condition model. It yields none for an empty or stale selection,
        // and the Edit button is disabled then, so a none here raises an error.
        ObjectOption selOption = (ObjectOption)getter.get();
        if (selOption.isValue())
        {
          RelationEditorDialogState state = (RelationEditorDialogState)dialog.stateSM.get();
          
          EqConds eqConds = state.getRelationData().getEqConds();
          // The selection is looked up by value, and the stored instance at that index is the one
          // passed for editing. The selection filter only yields values that exist in the list, so
          // the index is found.
          int selIndex = eqConds.find((EqCond)selOption.asValue());
          EqCond selV = eqConds.get(selIndex);
          
          Relationship relationship = state.getRelationData().getRel();
          
          selV = EqCondsDialog.tryShow(
          dialog.pc, dialog.cf, dialog.dictionary, selV, dialog.getAttrs(relationship.getEntFrom()), dialog.getAttrs(relationship.getEntTo()),
          dialog.getAttrsFilter(), dialog.getAttrsFilter(),
          relationship.getEntFrom().getEntityName(), relationship.getEntTo().getEntityName());
          // Null means the edit dialog was cancelled, and the old condition stays. The edited
          // condition replaces the old one in place, which keeps its position in the list.
          if ((object)selV != null)
          {
            EqConds newEqConds = eqConds.put(selIndex, selV);
            
            dialog.updateEqConds(state, newEqConds);
          }
        }
        else if (selOption.isNone())
        {
          throw Err.err();
        }
        else
        {
          throw Err.errM(selOption);
        }
        
      }
  
      public EditCondProc(RelationEditorDialog dialog, Model getter)
      {
        this.dialog = dialog;
        this.getter = getter;
      }
    }
  
    /// <summary>
    /// Removes the selected condition after the user confirms in a warning dialog. Declining leaves
    /// the state untouched.
    /// </summary>
    public class RemoveCondProc : Proc
    {
      private RelationEditorDialog dialog;
      public readonly Model getter;
      
      
      public virtual void run()
      {
        
        ObjectOption selOption = (ObjectOption)getter.get();
        if (selOption.isValue())
        {
          // Removal happens only after the user confirms. The position is resolved again from the
          // current state after the confirmation dialog has closed.
          if (WarnDeleteDialog.doDelete(dialog.pc, dialog.cf, dialog.dictionary, null))
          {
            RelationEditorDialogState state = ((RelationEditorDialogState)dialog.stateSM.get());
            EqConds eqConds = state.getRelationData().getEqConds();
            // After removal the stored selection matches no condition, so SelectedCondFilter
            // reports none and Edit and Remove become disabled.
            int removePos = eqConds.find((EqCond)selOption.asValue());
            eqConds = eqConds.remove(removePos);
            dialog.updateEqConds(state, eqConds);
          }
        }
        else if (selOption.isNone())
        {
          throw Err.err();
        }
        else
        {
          throw Err.errM(selOption);
        }
      }
  
      public RemoveCondProc(RelationEditorDialog dialog, Model getter)
      {
        this.dialog = dialog;
        this.getter = getter;
      }
    }
  
    /// <summary>
    /// Maps the selection option to a boolean for the buttons: true for a selected condition and
    /// false for none. Any other option kind raises an error.
    /// </summary>
    public class EditEnabledFilter : Filter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual System.Object filter(System.Object o)
      {
        ObjectOption selOption = (ObjectOption)o;
        Object isEnabled;
        if (selOption.isValue())
        {
          isEnabled = java.lang.Boolean.TRUE;
        }
        else if (selOption.isNone())
        {
          isEnabled = java.lang.Boolean.FALSE;
        }
        else
        {
          throw Err.errM(selOption);
        }
        return (isEnabled);
      }
  
      public EditEnabledFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    public class AddCondEnabledFilter : Filter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual System.Object filter(System.Object o)
      {
        // The relationship comes from the state passed in, while the attribute lists are read
        // through new models built on stateSM.
        RelationEditorDialogState state = (RelationEditorDialogState)o;
        Relationship relationship = state.getRelationData().getRel();
        
        Object isEnabled;
        // Adding is disabled when either end's entity has no attributes, because a condition needs
        // one column from each side.
        if (((AttrWithType[])dialog.getAttrs(relationship.getEntFrom()).get()).Length == 0 || ((AttrWithType[])dialog.getAttrs(relationship.getEntTo()).get()).Length == 0)
        {
          isEnabled = java.lang.Boolean.FALSE;
        }
        else
        {
          isEnabled = java.lang.Boolean.TRUE;
        }
        return (isEnabled);
      }
  
      public AddCondEnabledFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Shows an attribute by its string form.
    /// </summary>
    public class AttrListFilter : ListFilter
    {
      private RelationEditorDialog dialog;
      
      
  
      public virtual ListItem convert(System.Object o)
      {
        ListItem li = ListItem.create(o.ToString(), null, null, null);
        return (li);
      }
  
      public AttrListFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Lists one entity's attributes as name and type pairs, in the entity's stored order.
    /// </summary>
    public class AttrsFilter : Filter
    {
      private RelationEditorDialog dialog;
      /// <summary>
      /// Fixed when the filter is built. getAttrs builds a new filter on each call, so each use
      /// picks up the end entity current at that time.
      /// </summary>
      public readonly EntityRef entRef;
      
      
      public virtual System.Object filter(System.Object o)
      {
        
        RelationEditorDialogState state = (RelationEditorDialogState) o;
  
        EntityDefs entDefs = state.getEntities();
        // The entity referenced by a relation end must exist in the state's entity set, or an
        // error is raised.
        Entity defs = entDefs.tryGet(this.entRef.getEntityName());
        Err.errN(defs);
        
        // An entity with no attributes gives an empty array, which is what disables Add.
        RecAttrType attrr = defs.getAttr();
        int lDefsLen = attrr.size();
        AttrWithType[] result = new AttrWithType[lDefsLen];
        for (int i = 0; i < lDefsLen; i++)
        {
          FieldAttrType fT = attrr.get(i);
          result[i] = AttrWithType.create(fT.getFieldName(), fT.getType());
        }
  
        return (result);
      }
  
      public AttrsFilter(RelationEditorDialog dialog, EntityRef entRef)
      {
        this.dialog = dialog;
        this.entRef = entRef;
      }
    }
  
    public class CondListItemFilter : ListFilter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual ListItem convert(System.Object o)
      {
        EqCond eqCond = (EqCond)o;
        
        // The entity names come from the live state, not from the list value. Example: with ends A
        // and B and a condition with keys x and y, the entry reads "A.x = B.y".
        RelationEditorDialogState editDlgState = this.dialog.getCurrentState();
        Relationship relationship = editDlgState.getRelationData().getRel();
        // Each entry reads as "From.col1 = To.col2" and uses the current end entities. After an
        // end entity changes, existing conditions show under the new entity names.
        ListItem li = ListItem.create(relationship.getEntFrom().getEntityName() + "." + eqCond.getCol1().getKey() + " = " + relationship.getEntTo().getEntityName() + "." + eqCond.getCol2().getKey(), null, null, null);
        return (li);
      }
  
      public CondListItemFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Shows the stored StringInput, whether or not it is valid, so the field keeps the user's
    /// text.
    /// </summary>
    public class ErNameFilter : Filter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual System.Object filter(System.Object o)
      {
        Object value = ((RelationEditorDialogState)o).getErName();
        return (value);
      }
  
      public ErNameFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Receives the name field's input after the validator has run, and stores it into the state.
    /// </summary>
    public class RelRefSetter : ArgProc
    {
      private RelationEditorDialog dialog;
      
      
      public virtual void run(System.Object o)
      {
        
        RelationEditorDialogState state = dialog.getCurrentState();
  
        StringInput value = (StringInput)o;
        // Only a valid name is written into the relation data. An invalid one is still kept in the
        // displayed name, so the user's text survives while the last valid name stays in the
        // result.
        if (value.isValid())
        {
          RelationData relData = state.getRelationData().setRelRef(value.asValid());
          state = state.setRelationData(relData);
        }
        else if (value.isSemInvalid() || value.isSynInvalid())
        {
        }
        else
        {
          throw Err.errM(value);
        }
        // The name is stored whatever its validity, so the field keeps showing what was typed.
        state = state.setErName(value);
        dialog.stateSM.set(state);
      }
  
      public RelRefSetter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    public class RelNameValidator : Validator
    {
      private RelationEditorDialog dialog;
      
      
      public virtual ValidationResult validate(System.Object o)
      {
        
        RelationEditorDialogState state = dialog.getCurrentState();
  
        // Example: with relations r1 and r2 defined, typing r2 gives a semantic error carrying the
        // exists message and the name, while typing r3 is valid and passes the original object on.
        System.String name = o.ToString();
        ValidationResult newValidationResult;
        // A name that already exists among the relations is rejected. In edit mode the relation's
        // own stored name is in that set too, so re-entering it counts as a clash.
        if (state.getRels().hasKey(name))
        {
          newValidationResult = ValidationResult.createSemInvalid(InvalidString.create(dialog.dictionary.get(MessageDictLabelKeys.getMetadataRelExists()).get().ToString(), name));
        }
        else
        {
          newValidationResult = ValidationResult.createValid(o);
        }
        
        return (newValidationResult);
      }
  
      public RelNameValidator(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Supplies the from entity as an option-wrapped value for its dropdown.
    /// </summary>
    public class EntFromGetterFilter : Filter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual System.Object filter(System.Object o)
      {
        Object entrO = ObjectOption.createValue(((RelationEditorDialogState)o).getRelationData().getRel().getEntFrom());
        return (entrO);
      }
  
      public EntFromGetterFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Same as EntToSetter, but for the from end. The condition list is left unchanged.
    /// </summary>
    public class EntFromSetter : ArgProc
    {
      private RelationEditorDialog dialog;
      
      
      public virtual void run(System.Object o)
      {
        
        RelationEditorDialogState state = dialog.getCurrentState();
  
        ObjectOption value = (ObjectOption)o;
        if (value.isValue())
        {
          Relationship r = state.getRelationData().getRel();
  
          r = r.setEntFrom((EntityRef)value.asValue());
  
          state = dialog.setRel(state, r);
          dialog.stateSM.set(state);
        }
        else if (value.isNone())
        {
          throw Err.err();
        }
        else
        {
          throw Err.errM(value);
        }
      }
  
      public EntFromSetter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  
    /// <summary>
    /// Builds one reference for each entity in the state, then sorts the references for the
    /// dropdowns.
    /// </summary>
    public class EntitiesFilter : Filter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual System.Object filter(System.Object o)
      {
        
        RelationEditorDialogState state = ((RelationEditorDialogState)o);
        Entity[] entities = state.getEntities().getAll();
        EntityRef[] relEnts = new EntityRef[entities.Length];
        for (int i = 0; i < entities.Length; i++)
        {
          Entity entr = entities[i];
          Err.errN(entr);
          relEnts[i] = EntityRef.create(entr.getEntityName());
        }
        // The comparison lowercases both names first, so the dropdown order ignores case. Ties
        // then fall to ordinal order.
        Sorter.sort(relEnts, new EntityRefComparator(this));
        return (relEnts);
      }
  
      public EntitiesFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
      
      
      public class EntityRefComparator : FullComparator
      {
        private RelationEditorDialog.EntitiesFilter owner;
        
        
        public virtual int compare(System.Object o1, System.Object o2)
        {
          EntityRef entrRef = (EntityRef)o1;
          
          System.String s1 = entrRef.getEntityName().ToLower();
          EntityRef entrRef2 = (EntityRef)o2;
          
          System.String s2 = entrRef2.getEntityName().ToLower();
          // Example: "beta" and "Alpha" are compared as "beta" and "alpha", so Alpha sorts first.
          int result = System.String.CompareOrdinal(s1, s2);
          return (result);
        }
  
        public EntityRefComparator(RelationEditorDialog.EntitiesFilter owner)
        {
          this.owner = owner;
        }
      }
    }
  
    /// <summary>
    /// Converts an entity reference to a list entry labelled with its name.
    /// </summary>
    public class EntityListFilter : ListFilter
    {
      private RelationEditorDialog dialog;
      
      
      public virtual ListItem convert(System.Object o)
      {
        
        EntityRef entrRef = (EntityRef)o;
        ListItem li = ListItem.create(entrRef.getEntityName(), null, null, null);
        return (li);
      }
  
      public EntityListFilter(RelationEditorDialog dialog)
      {
        this.dialog = dialog;
      }
    }
  }

}
