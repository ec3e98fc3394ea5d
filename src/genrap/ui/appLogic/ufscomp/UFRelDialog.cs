/*
 * Builds and shows an OK/Cancel dialog that adds or edits a user-defined relationship between two
 * entities of the document's ER schema. The relationship has a from entity, a to entity, forward
 * and backward names, a connectivity and a list of column equality conditions. All editable values
 * live in one immutable UFRelDialogState held by stateSM. Each field reads that state through a
 * FilterModel projection and writes by building a changed copy and setting it back. Only entities
 * and attributes that melvoRoIntf reports as visible for the privilege group are offered. The
 * public tryShowDialog overloads build the dialog, show it and remove the document listener; on OK
 * they turn the final inputs into a UFUserDefRel, and on Cancel they return null.
 */
using System;
using genrap.ufscomp.types;
using genrap.lang.helpers;
using genrap.ui.lang;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.framework;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ui.framework.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.ufscomp.types;
using ocean.models;
using ocean.common;
using genrap.logic.intf.appliers;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.melvoro.intf;
using genrap.melvoro.factory;
using genrap.melvoro.types;
using System.Text;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace genrap.ui.appLogic.ufscomp{

	public class UFRelDialog
	{
		/// <summary>
		/// Constant model that always yields Boolean.TRUE. It is shared as the editable or enabled
		/// flag for the name fields, the connectivity drop-down and the condition list.
		/// </summary>
		private static readonly Model TRUE_M = new ConstModel(java.lang.Boolean.TRUE);

		private readonly CompsFactory cf;
		private readonly ParentComp pc;
		private readonly Model docM;
		private readonly Dictionary dictionary;

		private readonly DialogContent content;
		private readonly SimpleModel stateSM;
		/// <summary>
		/// Holds the listener registered on docM in the constructor. tryDoShow disposes it once the
		/// dialog has closed, so later document changes no longer reach this instance.
		/// </summary>
		private readonly MultiDisposer disposer = new MultiDisposer();

		private readonly UFNames ufn;
		private readonly PrivilegeGroup privilegeGroupOrNull;
		private readonly EntitiesIndex entitiesIndex;
		private readonly UFNIntf ufnIntf;

		/// <summary>
		/// Identifier of the relationship being edited, or an empty string when adding. Name checks
		/// use it to leave the edited relationship out, and createResult copies it into the result.
		/// </summary>
		private readonly String ident;

		/// <summary>
		/// Starts as an empty proc. fillMainPanel replaces it with the focus transfer of the input
		/// group, and only then does the constructor hand it to content.
		/// </summary>
		private ocean.common.Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		private readonly MelvoRoIntfFunc melvoRoIntf;

		/// <summary>
		/// relOrNull is set in edit mode and entOrNull (the proposed from entity) in add mode. The
		/// header, the initial inputs and the default names all depend on which of the two is
		/// non-null.
		/// </summary>
		private UFRelDialog(CompsFactory cf, ParentComp pc, EntitiesIndex entitiesIndex,
			UFUserDefRel relOrNull,
			EntityRef entOrNull, Model docM, UFNames ufn,
			Dictionary dictionary, SchemaPrivileges privilegesOrNull, bool isEdit,
			Model ufsConfM)
		{
			this.cf = cf;
			this.docM = docM;
			this.ufn = ufn;
			this.dictionary = dictionary;

			this.pc = pc;
			this.entitiesIndex = entitiesIndex;
			this.ufnIntf = UFNFactory.create();
			SchemaPrivileges privileges = privilegesOrNull;
			privilegeGroupOrNull =
				ufnIntf.tryGetGroup(privileges);
			this.melvoRoIntf =
				MelvoRoFactoryFunc.createMelvoRoIntf(ufn, getErSchema(),
					(UFSCompConfig)ufsConfM.get()
				);
			// createState runs getEntities, which reads melvoRoIntf and privilegeGroupOrNull. Both
			// must be assigned above this line or the visibility check fails.
			stateSM = new SimpleModel(createState(relOrNull, entOrNull));

			// Whenever the document changes, DocChangedProc recomputes the visible entity list in
			// the state. The current inputs are left as they are.
			disposer.add(docM.addListener(docChangedProc()));

			Panel panel = FrameworkCreator.createPanel(new NewGridLayout());
			// getHeader checks entOrNull first, so add mode wins if both arguments were given.
			content = new DialogContent(getHeader(entOrNull, relOrNull), panel.getHandle());

			ident = relOrNull==null ? "" : relOrNull.getIdent();

			// This must run before setInitialFocusTransfer below, because it is what assigns
			// initialFocusTransfer.
			fillMainPanel(panel);

			content.setInitialFocusTransfer(initialFocusTransfer);
		}

		/// <summary>
		/// Reads the ER schema out of the current document value. It is called once in the
		/// constructor to configure melvoRoIntf.
		/// </summary>
		private ERSchema getErSchema()
		{
			ODDLValue oddlValue = ODDLHelper.getODDLValue((DocumentOption)docM.get());
			return oddlValue.getSchema().getSchema().getEr();
		}

		private ocean.common.Proc docChangedProc()
		{
			return new DocChangedProc(this);
		}

		/// <summary>
		/// Replaces only the entity list of the current state with a fresh getEntities result. The
		/// inputs and the selected condition carry over unchanged.
		/// </summary>
		private sealed class DocChangedProc:ocean.common.Proc
		{
			private UFRelDialog dialog;
			public void run()
			{
				UFRelDialogState uFRelDialogState = (UFRelDialogState)dialog.stateSM.get();
				uFRelDialogState = uFRelDialogState.setEntities(dialog.getEntities());
				dialog.stateSM.set(uFRelDialogState);
			}
			public DocChangedProc(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// The initial state has no selected condition. Its entity list is the same one getInputs
		/// uses to choose the default to entity.
		/// </summary>
		private UFRelDialogState createState(UFUserDefRel relOrNull, EntityRef entOrNull)
		{
			UFRelDialog uFRelDialog = this;
			EntityRefs entityRefs = uFRelDialog.getEntities();
			UFRelInputs inputs = uFRelDialog.getInputs(relOrNull, entOrNull, entityRefs);
			EqCondOption option = EqCondOption.createNone();
			UFRelDialogState result = UFRelDialogState.create(
				inputs, entityRefs, option);
			return result;
		}

		/// <summary>
		/// Returns a new projection on every call. The setters call getInputsM().get() to read the
		/// latest inputs just before they modify them.
		/// </summary>
		private Model getInputsM()
		{
			return new FilterModel(stateSM.getModel(),new InputsFilter(this));
		}

		private sealed class InputsFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				UFRelDialogState state = (UFRelDialogState)o;
				return state.getInputs();
			}
			public InputsFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Swaps the inputs inside the current state and stores the new state. The entity list and
		/// the selection are kept, and every projection of stateSM sees the new inputs.
		/// </summary>
		private void setInputs(UFRelInputs inputs)
		{
			UFRelDialogState state = (UFRelDialogState)stateSM.get();
			state = state.setInputs(inputs);
			stateSM.set(state);
		}

		private Model getEntitiesArrM()
		{
			return new FilterModel(stateSM.getModel(),new EntitiesArrFilter(this));
		}

		/// <summary>
		/// Copies the state's EntityRefs into an array, in order, for the entity drop-downs. The
		/// order is the sorted order that getEntities produced.
		/// </summary>
		private sealed class EntitiesArrFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				UFRelDialogState state = (UFRelDialogState)o;
				EntityRefs entityRefs = state.getEntities();
				EntityRef[] result = new EntityRef[entityRefs.size()];
				int j = 0;
				for (int i=entityRefs.size();j<i;++j)
				{
					result[j] = entityRefs.get(j);
				}
				return result;
			}
			public EntitiesArrFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private ArgProc selectedSetter()
		{
			return new SelectedSetter(this);
		}

		/// <summary>
		/// Callback for the condition list selection. It turns the list's ObjectOption into an
		/// EqCondOption and stores it in the state; an option that is neither a value nor none
		/// raises an error.
		/// </summary>
		private sealed class SelectedSetter: ArgProc
		{
			private UFRelDialog dialog;
			public void run(object  param)
			{
				ObjectOption option = (ObjectOption)param;
				UFRelDialogState state = (UFRelDialogState)dialog.stateSM.get();
				EqCondOption newEqCond;
				if (option.isValue())
				{
					newEqCond = EqCondOption.createCond((EqCond)option.asValue());
				}
				else if (option.isNone())
				{
					newEqCond = EqCondOption.createNone();
				}
				else
				{
					throw Err.errM(option);
				}
				state = state.setEqCond(newEqCond);
				dialog.stateSM.set(state);
			}
			public SelectedSetter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Folds the relationship's quantities into one of three connectivities, treating
		/// one-or-none the same as one. For example, from one to many gives OneToMany, and from
		/// many to one-or-none gives ManyToOne. Many on both sides raises an error, matching the
		/// three choices the connectivity drop-down offers.
		/// </summary>
		private Connectivity getConnectivity(Relationship rel)
		{
			RelQty qtyFrom = rel.getQtyFrom();
			Connectivity result;
			if (qtyFrom.isOne())
			{
				RelQty qtyTo = rel.getQtyTo();
				if (qtyTo.isOne())
				{
					result = Connectivity.createOneToOne();
				}
				else if (qtyTo.isOneOrNone())
				{
					result = Connectivity.createOneToOne();
				}
				else if (qtyTo.isMany())
				{
					result = Connectivity.createOneToMany();
				}
				else 
				{
					throw Err.errM(qtyTo);
				}
			}
			else if (qtyFrom.isOneOrNone())
			{
				RelQty qtyTo = rel.getQtyTo();
				if (qtyTo.isOne())
				{
					result = Connectivity.createOneToOne();
				}
				else if (qtyTo.isOneOrNone())
				{
					result = Connectivity.createOneToOne();
				}
				else if (qtyTo.isMany())
				{
					result = Connectivity.createOneToMany();
				}
				else 
				{
					throw Err.errM(qtyTo);
				}
			}
			else if (qtyFrom.isMany())
			{
				RelQty qtyTo = rel.getQtyTo();
				if (qtyTo.isOne())
				{
					result = Connectivity.createManyToOne();
				}
				else if (qtyTo.isOneOrNone())
				{
					result = Connectivity.createManyToOne();
				}
				else if (qtyTo.isMany())
				{
					throw Err.err();
				}
				else 
				{
					throw Err.errM(qtyTo);
				}
			}
			else 
			{
				throw Err.errM(qtyFrom);
			}
			return result;
		}

		/// <summary>
		/// In edit mode the inputs are copied from the stored relationship, including its
		/// conditions. In add mode the from entity is entOrNull and the to entity is the first
		/// visible entity in sorted order. The default names are made unambiguous, connectivity is
		/// OneToMany and there are no conditions.
		/// </summary>
		private UFRelInputs getInputs(UFUserDefRel relOrNull, EntityRef entOrNull, EntityRefs entityRefs)
		{
			UFRelDialog uFRelDialog = this;
			UFRelInputs result;
			if (relOrNull!=null)
			{
				Relationship relationship = relOrNull.getRel().getRel();
				result = UFRelInputs.create(
					relationship.getEntFrom(), relationship.getEntTo(),
					genrap.ui.appLogic.dialog.types.StringInput.createValid(relOrNull.getName()),
					genrap.ui.appLogic.dialog.types.StringInput.createValid(relOrNull.getNameBkw()),
					uFRelDialog.getConnectivity(relationship),
					relOrNull.getRel().getEqConds()
				);
			}
			else
			{
				Err.errN(entOrNull);
				
				// The forward default name is checked against the from entity, and the backward
				// default name against the default to entity.
				string name = getUnambiguousName((string)dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUserDefRelDefaultName()).get()
				, entOrNull);
				string nameBkw = getUnambiguousName((string)dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getUserDefRelDefaultBkwName()).get()
				,getToEntity(entityRefs));
				result = UFRelInputs.create(
					entOrNull, getToEntity(entityRefs),
					genrap.ui.appLogic.dialog.types.StringInput.createValid(name),
					genrap.ui.appLogic.dialog.types.StringInput.createValid(nameBkw),
					Connectivity.createOneToMany(),
					EqConds.EMPTY
				);
			}
			return result;
		}

		/// <summary>
		/// Asks UFNameChecker.isLinkOK whether the name is free at startEntity. The check uses the
		/// schema's relationships and the user-defined relationships, minus the one whose
		/// identifier is ident. While the name is taken, it retries with a counter appended to the
		/// original name. For example, if "rel" and "rel1" are taken, it tries "rel1", then "rel2",
		/// and returns "rel2"; it never builds "rel12".
		/// </summary>
		private string getUnambiguousName(string name, EntityRef startEntity)
		{
			UFRelDialog uFRelDialog = this;
			DocumentOption dO = (DocumentOption)docM.get();
			
			ERSchema erSchema = ODDLHelper.getERSchema(dO);
			UFNames names = ufn.setUserDefRels(uFRelDialog.tryRemoveRel(ufn.tryGetUserDefRels(), ident));
			int k = 1;
			string result = name;
			while (!UFNameChecker.isLinkOK(entitiesIndex, erSchema.getRels(), names, startEntity, result))
			{
				result = new StringBuilder().Append(name).Append(k++).ToString();
			}
			return result;
		}

		/// <summary>
		/// Picks the add header when a from entity was given and the edit header when a
		/// relationship was given. With neither, it raises an error.
		/// </summary>
		private Model getHeader(EntityRef entOrNull, UFUserDefRel relOrNull)
		{
			Model model;
			if (entOrNull!=null)
			{
				model = dictionary.get(HeaderDictLabelKeys.getAddUserDefRel());
			}
			else if (relOrNull!=null)
			{
				model = dictionary.get(HeaderDictLabelKeys.getEditUserDefRel());
			}
			else 
			{
				throw Err.err();
			}
			return model;
		}

		/// <summary>
		/// Makes two passes over the schema's entities. The first records which entities
		/// melvoRoIntf reports visible and counts them, and the second fills an array of exactly
		/// that size. For example, with entries A, B and C where B is hidden, visibleNumber is 2
		/// and the array holds A and C. The array is then sorted by display name and copied into an
		/// EntityRefs.
		/// </summary>
		private EntityRefs getEntities()
		{
			DocumentOption dO = (DocumentOption)docM.get();
			ODDLValue oddlValue = ODDLHelper.getODDLValue(dO);
			ERSchema erSchema = oddlValue.getSchema().getSchema().getEr();
			EntityDefs.Entry[] entries = erSchema.getEntities().getAll();
			bool[] isEntityVisible = new bool[entries.Length];
			int visibleNumber = 0;
			for (int i = 0; i < entries.Length; ++i)
			{
				EntityDefs.Entry entry = entries[i];
				Err.errN(entry);
				EntityRef entityRef = EntityRef.create(entry.key);
				isEntityVisible[i] = melvoRoIntf.checkEntity(privilegeGroupOrNull, entityRef);
				if (isEntityVisible[i])
					++visibleNumber;
			}

			EntityRef[] result = new EntityRef[visibleNumber];
			int j = 0;
			for (int i = 0; i < entries.Length; ++i)
			{
				if (isEntityVisible[i])
				{
					EntityDefs.Entry entry = entries[i];
					Err.errN(entry);
					result[j] = EntityRef.create(entry.key);
					++j;
				}
			}
			Sorter.sort(result, new EntityNameComparator(this));

			EntityRefs refs = EntityRefs.EMPTY;
			for (int i = 0; i < visibleNumber; ++i)
			{
				EntityRef ent = result[i];
				Err.errN(ent);
				refs = refs.add(ent);
			}
			return refs;
		}

		/// <summary>
		/// Orders entities by their user-facing names from ufn. Both names are lowercased before
		/// the ordinal comparison, so the order ignores case.
		/// </summary>
		private sealed class EntityNameComparator:FullComparator
		{
			private UFRelDialog dialog;
			public int compare(object o1, object o2)
			{
				EntityRef ent1 = (EntityRef)o1;
				string ufname1 = genrap.ufn.helpers.UFNHelpers.getEntityUFName(dialog.ufn, ent1.getEntityName());
				EntityRef ent2 = (EntityRef)o2;
				string ufname2 = genrap.ufn.helpers.UFNHelpers.getEntityUFName(dialog.ufn, ent2.getEntityName());
				int i = string.CompareOrdinal(ufname1.ToLower(), ufname2.ToLower());
				return i;
			}
			public EntityNameComparator(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Returns the first entity of the sorted list. An empty list raises an error.
		/// </summary>
		private static EntityRef getToEntity(EntityRefs values)
		{
			EntityRef result;
			if (values.size()!=0)
			{
				EntityRef entity = values.get(0);
				result = entity;
			}
			else 
			{
				throw Err.err();
			}
			return result;
		}

		/// <summary>
		/// The inputs projection is wrapped together with InputsComparator, which compares
		/// UFRelInputs values by eq. All five fields share that wrapped model. The fields go into
		/// one edit group in this order: from entity, to entity, forward name, backward name,
		/// connectivity.
		/// </summary>
		private void fillMainPanel(Panel panel)
		{
			UFRelDialog uFRelDialog = this;
			Model inputM = new CachedModelBeta(
				uFRelDialog.getInputsM(),new InputsComparator(this)
			);
			InputField.Array array = InputField.Array.EMPTY;
			array = array.add(uFRelDialog.createFromEntityInput(inputM));
			array = array.add(uFRelDialog.createEntityInput(inputM));
			array = array.add(uFRelDialog.createNameFwdInput(inputM));
			array = array.add(uFRelDialog.createNameBkwInput(inputM));
			array = array.add(uFRelDialog.createConnectivityInput(inputM));
			CompHandle group = EditBox.createGroup(cf, array);
			// Initial focus goes to the input group. The constructor passes this value to the
			// dialog content after this method returns.
			initialFocusTransfer = group.getFocusTransfer();
			panel.add(group, NewGridLayout.createConstrain(
				0,2,
				0,1,
				LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS
			));
			// Adds the conditions label, the conditions list and the Add/Edit/Delete buttons below
			// the input group.
			uFRelDialog.addCondsWithLabel(inputM, panel);
		}
		
		/// <summary>
		/// Equality test used by CachedModelBeta in fillMainPanel. It delegates to UFRelInputs.eq.
		/// </summary>
		private sealed class InputsComparator:EqualsComparator
		{
			private UFRelDialog dialog;
			public bool compare (object o1, object o2)
			{
				return ((UFRelInputs)o1).eq((UFRelInputs)o2);
			}
			public InputsComparator(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private void addCondsWithLabel(Model inputM, Panel panel)
		{
			UFRelDialog uFRelDialog = this;
			panel.add(CompsHelper.createTextLabel(cf,dictionary.get(LabelDictLabelKeys.getUserDefRelConditions())),
			NewGridLayout.createConstrain(
				0, 2,
				1, 2,
				LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS
			));
			
			uFRelDialog.addCondsInput(inputM, panel);
		}

		/// <summary>
		/// Forward-name text field, 18 characters wide. getNameValidator(true) gives it the
		/// from-name label object for its validation messages.
		/// </summary>
		private InputField createNameFwdInput(Model inputsM)
		{
			UFRelDialog uFRelDialog = this;
			Model m = new FilterModel(inputsM,new NameFwdFilter(this));
			ArgProc p = new NameFwdSetter(this);
			InputField result = InputField.createStr(m, p,
				dictionary.get(LabelDictLabelKeys.getUserDefRelFromName()),
				uFRelDialog.getNameValidator(true),
				CharGraphicUnit.create(18),
				TRUE_M,
				ToStringFilterHelper.getFromAny(),
				content
				);

			return result;
		}

		private sealed class NameFwdFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				return ((UFRelInputs)o).getName();
			}
			public NameFwdFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Reads the current inputs, replaces the forward name with the StringInput the field
		/// delivers, and writes the result back to the state.
		/// </summary>
		private sealed class NameFwdSetter:ArgProc
		{
			private UFRelDialog dialog;
			public void run(object o)
			{
				UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
				inputs = inputs.setName((genrap.ui.appLogic.dialog.types.StringInput)o);
				dialog.setInputs(inputs);
			}
			public NameFwdSetter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private InputField createNameBkwInput(Model inputsM)
		{
			UFRelDialog uFRelDialog = this;
			Model m = new FilterModel(inputsM,new NameBkwFilter(this));
			ArgProc p = new NameBkwSetter(this);
			InputField result = InputField.createStr(m, p,
				dictionary.get(LabelDictLabelKeys.getUserDefRelToName()),
				uFRelDialog.getNameValidator(false),
				CharGraphicUnit.create(18),
				TRUE_M,
				ToStringFilterHelper.getFromAny(),
				content
				);

			return result;
		}

		private sealed class NameBkwFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				return ((UFRelInputs)o).getNameBackwards();
			}
			public NameBkwFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Same as NameFwdSetter, but it sets the backward name.
		/// </summary>
		private sealed class NameBkwSetter:ArgProc
		{
			private UFRelDialog dialog;
			public void run(object o)
			{
				UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
				inputs = inputs.setNameBackwards((genrap.ui.appLogic.dialog.types.StringInput)o);
				dialog.setInputs(inputs);
			}
			public NameBkwSetter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Both name fields use the same NameValidator. fwd only chooses which dictionary label
		/// object is passed to ValidatorHelper.
		/// </summary>
		private StringValidator getNameValidator(bool fwd)
		{
			StringValidator result = ValidatorHelper.getStringValidator(new NameValidator(this),
			!fwd?dictionary.get(OtherlabelDictLabelKeys.getUserDefRelToNameObject())
			   :dictionary.get(OtherlabelDictLabelKeys.getUserDefRelFromNameObject()),
				dictionary);
			return result;
		}

		/// <summary>
		/// A name is accepted only if isLinkOK holds at both the from entity and the to entity; the
		/// second check runs only when the first passes. The entities are read from the current
		/// inputs at validation time, and the edited relationship is left out by ident. A rejected
		/// name produces a semantic error carrying the ambiguous-name message and the original
		/// string.
		/// </summary>
		private sealed class NameValidator:Validator
		{
			private UFRelDialog dialog;
			public ValidationResult validate(object o)
			{
				DocumentOption dO = (DocumentOption)dialog.docM.get();
				ERSchema erschema = ODDLHelper.getERSchema(dO);
				UFNames names = dialog.ufn.setUserDefRels(dialog.tryRemoveRel(dialog.ufn.tryGetUserDefRels(), dialog.ident));
				string str = (string)o;
				EntityRef rel1 = ((UFRelInputs)dialog.getInputsM().get()).getFromEnt();
				bool valid = false;
				if (UFNameChecker.isLinkOK(dialog.entitiesIndex, erschema.getRels(), names, rel1, str))
				{
					EntityRef rel2 = ((UFRelInputs)dialog.getInputsM().get()).getToEnt();
					valid = UFNameChecker.isLinkOK(dialog.entitiesIndex, erschema.getRels(), names, rel2, str);
				}
				ValidationResult result;
				if (valid)
				{
					result = ValidationResult.createValid(str);
				}
				else
				{
					string label = (string)dialog.dictionary.get(ErrorDictLabelKeys.getUserdefrelDialogAmbigousName()).get();
					result = ValidationResult.createSemInvalid(InvalidString.create(label, str));
				}
				return result;
			}
			public NameValidator(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// A null array is passed through as null. Otherwise every entry whose identifier equals
		/// ident is removed, and the local variable is reassigned from the array that remove
		/// returns.
		/// </summary>
		private UFUserDefRelArray tryRemoveRel(UFUserDefRelArray relArrayOrNull, String ident)
		{
			UFUserDefRelArray result;
			if (relArrayOrNull==null)
			{
				result = relArrayOrNull;
			}
			else
			{
				for (int i = 0; i<relArrayOrNull.size(); i++)
				{
					if(relArrayOrNull.get(i).getIdent().Equals(ident))
					{
						relArrayOrNull = relArrayOrNull.remove(i);
					}
				}
				result = relArrayOrNull;
			}
			return result;
		}

		/// <summary>
		/// values projects the conditions from the inputs, and getter projects the current
		/// selection from the whole state. The list and the buttons share getter, so Edit and
		/// Delete follow the list's selection.
		/// </summary>
		private CompHandle addCondsInput( Model inputsM, Panel panel)
		{
			UFRelDialog uFRelDialog = this;
			Model values = new FilterModel(
				inputsM,
			new CondsFilter(this)
			);
			Model getter = new FilterModel(stateSM.getModel(),new SelectedCondFilter(this));
			panel.add(
				uFRelDialog.createCondsList(values, getter, uFRelDialog.selectedSetter()),
				NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_NORMAL_INSETS)
			);
			panel.add(
				uFRelDialog.createButtonsPanel(getter),
				NewGridLayout.createConstrain(1, 2, 2, 3)
			);
			return panel.getHandle();
		}

		/// <summary>
		/// Builds a new array in which each condition is rebuilt from its two columns with
		/// EqCond.create. The list shows these in the same order as the inputs.
		/// </summary>
		private sealed class CondsFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				UFRelInputs inputs = (UFRelInputs)o;
				EqCond[] array = new EqCond[inputs.getConditions().size()];
				for (int i = 0; i<array.Length; i++)
				{
					EqCond cond = inputs.getConditions().get(i);
					array[i] = EqCond.create(cond.getCol1(), cond.getCol2());
				}
				return array;
			}
			public CondsFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Reports the stored selection only while that condition is still among the inputs'
		/// conditions; otherwise it reports none. For example, after a change of entity clears the
		/// conditions, a leftover selection shows as none, which disables Edit and Delete.
		/// </summary>
		private sealed class SelectedCondFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				UFRelDialogState state = (UFRelDialogState)o;
				UFRelInputs inputs = state.getInputs();
				EqCondOption eqCondOption = state.getEqCond();
				object result;
				if (eqCondOption.isNone())
				{
					result = ObjectOption.createNone();
				}
				else if (eqCondOption.isCond())
				{
					if (inputs.getConditions().find(eqCondOption.asCond())!=-1)
					{
						result = ObjectOption.createValue(eqCondOption.asCond());
					}
					else 
					{
						result = ObjectOption.createNone();
					}
				}
				else 
				{
					throw Err.errM(eqCondOption);
				}
				return result;
			}
			public SelectedCondFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// A list 5 rows high and 35 characters wide. Selecting an entry passes an ObjectOption to
		/// setter, which is SelectedSetter.
		/// </summary>
		private CompHandle createCondsList(Model values, Model getter, ArgProc setter)
		{
			ListFilter lFilter = new CondListFilter(this);
			ListAction action = new ListAction(setter, TRUE_M, getter, values, lFilter);
			CompHandle result = cf.createNewList(
				RowGraphicUnit.create(5),
				CharGraphicUnit.create(35), 
				action, 
				null);
			return result;
		}
		/// <summary>
		/// Renders a condition as "From.col1 = To.col2", using the entities' display names and the
		/// column keys. For example, it might show "Order.customerId = Customer.id". The entities
		/// are read from the current inputs each time an item is rendered.
		/// </summary>
		private sealed class CondListFilter:ListFilter
		{
			private UFRelDialog dialog;
			public ListItem convert (object o)
			{
				EqCond cond = (EqCond)o;
				ListItem result = ListItem.create(
					new StringBuilder().Append(dialog.getUfnName(((UFRelInputs)dialog.getInputsM().get()).getFromEnt())).Append(".").Append(cond.getCol1().getKey()).Append(" = ").Append(dialog.getUfnName(((UFRelInputs)dialog.getInputsM().get()).getToEnt())).Append(".").Append(cond.getCol2().getKey()).ToString(),
					null,null,null);
				return result;
			}
			public CondListFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private string getUfnName(EntityRef ent)
		{
			return genrap.ufn.helpers.UFNHelpers.getEntityUFName(this.ufn, ent.getEntityName());
		}

		/// <summary>
		/// Add is enabled when both entities have at least one visible attribute. Edit and Delete
		/// are enabled only when the list has a selection, as reported through getter.
		/// </summary>
		private CompHandle createButtonsPanel(Model getter)
		{
			UFRelDialog dialog = this;
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 2));
			ocean.common.Proc cp = new AddCondProc(dialog);
			ocean.common.Proc ep = new EditCondProc(dialog, getter);
			ocean.common.Proc dp = new DeleteCondProc(dialog, getter);
			Model buttonsEnabledM = new FilterModel(getter,new SelectionEnabledFilter(dialog));
			CompsHelper.addToPanel(panel, dialog.createButton(cp, dialog.dictionary.get(ButtonDictLabelKeys.getAdd()), dialog.getEqCondsAddEnabledModel()));
			CompsHelper.addToPanel(panel, dialog.createButton(ep, dialog.dictionary.get(ButtonDictLabelKeys.getEdit()), buttonsEnabledM));
			CompsHelper.addToPanel(panel, dialog.createButton(dp, dialog.dictionary.get(ButtonDictLabelKeys.getDel()), buttonsEnabledM));
			return panel.getHandle();
		}

		/// <summary>
		/// Opens EqCondsDialog with no preset condition. It passes the visible attributes of both
		/// entities with their display-name filters. The result is appended only when it is
		/// non-null and not already present, so a duplicate condition is ignored.
		/// </summary>
		private sealed class AddCondProc:ocean.common.Proc
		{
			private UFRelDialog dialog;
			public void run()
			{
				UFRelInputs uFRelInputs = (UFRelInputs)dialog.getInputsM().get();
				EqCond newCond = EqCondsDialog.tryShow(
					dialog.pc, dialog.cf, dialog.dictionary,null,
					dialog.getAttrs(uFRelInputs.getFromEnt()), dialog.getAttrs(uFRelInputs.getToEnt()),
					dialog.getAttrsFilter(uFRelInputs.getFromEnt()), dialog.getAttrsFilter(uFRelInputs.getToEnt()),
					dialog.getUfnName(uFRelInputs.getFromEnt()), dialog.getUfnName(uFRelInputs.getToEnt())
				);
				if (newCond!=null && uFRelInputs.getConditions().find(newCond)==-1)
				{
					 uFRelInputs = uFRelInputs.setConditions(uFRelInputs.getConditions().add(newCond));
					dialog.setInputs(uFRelInputs);
				}
			}
			public AddCondProc(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Finds the index of the selected condition and opens EqCondsDialog prefilled with it. If
		/// a condition comes back, it is stored at that same index, so the order is kept; a null
		/// result leaves the inputs unchanged. Running with no selection raises an error, which the
		/// button's enabled model normally prevents.
		/// </summary>
		private sealed class EditCondProc:ocean.common.Proc
		{
			private UFRelDialog dialog;
			public readonly Model selectedM;
			public void run()
			{
				ObjectOption option = (ObjectOption)selectedM.get();
				if (option.isValue())
				{
					UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
					int i = inputs.getConditions().find((EqCond)option.asValue());
					
					EqCond cond = inputs.getConditions().get(i);
					
					cond = EqCondsDialog.tryShow(
						dialog.pc, dialog.cf, dialog.dictionary,cond,
						dialog.getAttrs(inputs.getFromEnt()), dialog.getAttrs(inputs.getToEnt()),
						dialog.getAttrsFilter(inputs.getFromEnt()), dialog.getAttrsFilter(inputs.getToEnt()),
						dialog.getUfnName(inputs.getFromEnt()), dialog.getUfnName(inputs.getToEnt())
					);

					if (cond!=null)
					{
						inputs = inputs.setConditions(inputs.getConditions().put(i, cond));
						dialog.setInputs(inputs);
					}
				}
				else if (option.isNone())
				{
					throw Err.err();
				}
				else 
				{
					throw Err.errM(option);
				}
			}
			public EditCondProc(UFRelDialog dialog, Model selectedM)
			{
				this.dialog = dialog;
				this.selectedM = selectedM;
			}
		}

		/// <summary>
		/// Removes the selected condition by its index in the inputs. As with Edit, running with no
		/// selection raises an error.
		/// </summary>
		private sealed class DeleteCondProc:ocean.common.Proc
		{
			private UFRelDialog dialog;
			public readonly Model selectedM;
			public void run()
			{
				ObjectOption option = (ObjectOption)selectedM.get();
				if (option.isValue())
				{
					UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
					int i = inputs.getConditions().find((EqCond)option.asValue());
					inputs = inputs.setConditions(inputs.getConditions().remove(i));
					dialog.setInputs(inputs);
				}
				else if (option.isNone())
				{
					throw Err.err();
				}
				else 
				{
					throw Err.errM(option);
				}
			}
			public DeleteCondProc(UFRelDialog dialog, Model selectedM)
			{
				this.dialog = dialog;
				this.selectedM = selectedM;
			}
		}

		/// <summary>
		/// Maps the selection option to Boolean.TRUE when there is a value and Boolean.FALSE when
		/// there is none. This drives the Edit and Delete buttons.
		/// </summary>
		private sealed class SelectionEnabledFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				ObjectOption option = (ObjectOption)o;
				object result;
				if (option.isValue())
				{
					result = java.lang.Boolean.TRUE;
				}
				else if (option.isNone())
				{
					result = java.lang.Boolean.FALSE;
				}
				else 
				{
					throw Err.errM(option);
				}
				return result;
			}
			public SelectionEnabledFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private Model getEqCondsAddEnabledModel()
		{
			UFRelDialog uFRelDialog = this;
			return new FilterModel(uFRelDialog.getInputsM(),new AddEnabledFilter(this));
		}

		/// <summary>
		/// getAttrs returns a model over docM, and get() evaluates it for the current document. Add
		/// therefore reflects both the selected entities and the attributes visible in the current
		/// document.
		/// </summary>
		private sealed class AddEnabledFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				UFRelInputs inputs = (UFRelInputs)o;
				object result;
				if (((AttrWithType[])dialog.getAttrs(inputs.getFromEnt()).get()).Length>0 &&
					((AttrWithType[])dialog.getAttrs(inputs.getToEnt()).get()).Length>0)
					result = java.lang.Boolean.TRUE;
				else 
					result = java.lang.Boolean.FALSE;
				return result;
			}
			public AddEnabledFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private CompHandle createButton(ocean.common.Proc fire, Model label, Model enabled)
		{
			genrap.ui.compLib.@base.Action action = new genrap.ui.compLib.@base.Action(
				fire,ImageOption.createNone(), Shortcut.createNone(), label, enabled, null
			);
			return CompsHelper.createButton(cf, action);
		}

		private ListFilter getAttrsFilter(EntityRef ent)
		{
			return new AttrListFilter(this, ent);
		}

		/// <summary>
		/// Turns an attribute key into that attribute's user-facing name from ufn, within the
		/// entity given to the constructor.
		/// </summary>
		private sealed class AttrListFilter:ListFilter
		{
			private UFRelDialog dialog;
			public readonly EntityRef entity;
			public ListItem convert(object o)
			{
				string attrRef = (string)o;
				string attrUFName = genrap.ufn.helpers.UFNHelpers.getAttrUFName(dialog.ufn, entity.getEntityName(), attrRef);
				return ListItem.create(attrUFName, null, null, null);
			}
			public AttrListFilter(UFRelDialog dialog, EntityRef entity)
			{
				this.dialog = dialog;
				this.entity = entity;
			}
		}

		/// <summary>
		/// Derived from docM rather than taken once, so the attribute list follows changes to the
		/// document.
		/// </summary>
		private Model getAttrs(EntityRef ent)
		{
			return new FilterModel(docM,new AttrsFilter(this, ent));
		}

		/// <summary>
		/// An entity that is missing from the schema yields an empty array, which also disables
		/// Add. Otherwise it makes the same two passes as getEntities, keeping only attributes that
		/// checkAttr reports visible. Each kept attribute's key is paired with its type.
		/// </summary>
		private sealed class AttrsFilter:Filter
		{
			private UFRelDialog dialog;
			public readonly EntityRef entity;
			public object filter(object o)
			{
				ODDLValue oddlValue = ODDLHelper.getODDLValue((DocumentOption)o);
				ERSchema erSchema = oddlValue.getSchema().getSchema().getEr();
				Entity entityDef = erSchema.getEntities().tryGet(entity.getEntityName());
				object result;
				if (entityDef==null)
				{
					result = new AttrWithType[0];
				}
				else
				{
					RecAttrType.Entry[] entries = entityDef.getAttr().getAll();
					bool[] isAttrVisible = new bool[entries.Length];
					int visibleNumber = 0;
					for (int i = 0; i < entries.Length; ++i)
					{
						AttrRef attrRef = AttrRef.create(entries[i].key);
						isAttrVisible[i] = dialog.melvoRoIntf.checkAttr(dialog.privilegeGroupOrNull, EntityRef.create(entity.getEntityName()), attrRef);
						if (isAttrVisible[i])
							++visibleNumber;
					}
					AttrWithType[] arr = new AttrWithType[visibleNumber];
					int j = 0;
					for (int i = 0; i < entries.Length; ++i)
					{
						if (isAttrVisible[i])
						{
							arr[j] = AttrWithType.create(entries[i].key, entries[i].value.getType());
							++j;
						}
					}
					result = arr;
				}
				return result;
			}
			public AttrsFilter(UFRelDialog dialog, EntityRef entity)
			{
				this.dialog = dialog;
				this.entity = entity;
			}
		}
		/// <summary>
		/// To-entity drop-down. Its choices come from the state's entity list, and its items are
		/// labelled by EntityListFilter.
		/// </summary>
		private InputField createEntityInput(Model inputsM)
		{
			UFRelDialog dialog = this;
			Model m = new FilterModel(inputsM,new ToEntFilter(this));
			ArgProc p = new ToEntSetter(this);
			Model editableM = new ConstModel(java.lang.Boolean.TRUE);
			ListFilter listUpperFilter = dialog.getEntityConvertValueFilter();
			InputField result = InputField.createDropDown(m, p,
				dialog.dictionary.get(LabelDictLabelKeys.getUserDefRelToEnt()),
				CharGraphicUnit.create(0),
				editableM,
				listUpperFilter,
				dialog.getEntitiesArrM()
			);

			return result;
		}

		private sealed class ToEntFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				return ObjectOption.createValue(((UFRelInputs)o).getToEnt());
			}
			public ToEntFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// A to entity picked from the drop-down replaces the old one, and all conditions are
		/// cleared, because each condition names a column of each entity. Choosing "none" raises an
		/// error.
		/// </summary>
		private sealed class ToEntSetter:ArgProc
		{
			private UFRelDialog dialog;
			public void run(object o)
			{
				UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
				ObjectOption option = (ObjectOption)o;
				if (option.isValue())
				{
					inputs = inputs.setToEnt((EntityRef)option.asValue());
					inputs = inputs.setConditions(EqConds.EMPTY);
					dialog.setInputs(inputs);
				}
				else if (option.isNone())
				{
					throw Err.err();
				}
				else 
				{
					throw Err.errM(option);
				}
			}
			public ToEntSetter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private InputField createFromEntityInput(Model inputsM)
		{
			UFRelDialog dialog = this;
			Model m = new FilterModel(inputsM,new FromEntFilter(this));
			ArgProc p = new FromEntSetter(this);
			Model editableM = new ConstModel(java.lang.Boolean.TRUE);
			ListFilter upperF = dialog.getEntityConvertValueFilter();
			InputField result = InputField.createDropDown(m, p,
				dialog.dictionary.get(LabelDictLabelKeys.getUserDefRelFromEnt()),
				CharGraphicUnit.create(0),
				editableM,
				upperF,
				dialog.getEntitiesArrM()
			);

			return result;
		}

		private sealed class FromEntFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				return ObjectOption.createValue(((UFRelInputs)o).getFromEnt());
			}
			public FromEntFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Same as ToEntSetter, but for the from entity; it also clears all conditions.
		/// </summary>
		private sealed class FromEntSetter:ArgProc
		{
			private UFRelDialog dialog;
			public void run(object o)
			{
				UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
				ObjectOption option = (ObjectOption)o;
				if (option.isValue())
				{
					inputs = inputs.setFromEnt((EntityRef)option.asValue());
					inputs = inputs.setConditions(EqConds.EMPTY);
					dialog.setInputs(inputs);
				}
				else if (option.isNone())
				{
					throw Err.err();
				}
				else 
				{
					throw Err.errM(option);
				}
			}
			public FromEntSetter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private ListFilter getEntityConvertValueFilter()
		{
			return new EntityListFilter(this);
		}

		private sealed class EntityListFilter:ListFilter
		{
			private UFRelDialog dialog;
			public ListItem convert(object o)
			{
				EntityRef ent = (EntityRef)o;

				string entityName = genrap.ufn.helpers.UFNHelpers.getEntityUFName(this.dialog.ufn, ent.getEntityName());

				ListItem result = ListItem.create(entityName,
					null,null,null);
				return result;
			}
			public EntityListFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// The choices are fixed to one-to-one, one-to-many and many-to-one, in that order.
		/// Many-to-many is not offered.
		/// </summary>
		private InputField createConnectivityInput(Model inputsM)
		{
			Model m = new FilterModel(inputsM,new ConnectivityFilter(this));
			ArgProc p = new ConnectivitySetter(this);

			Connectivity[] connectivities = new Connectivity[]{
							Connectivity.createOneToOne(),
							Connectivity.createOneToMany(),
							Connectivity.createManyToOne()
			};
			Model connectivitiesM = new ConstModel((object) connectivities);
			ConnectivityListFilter convF = new ConnectivityListFilter(this);
			InputField result = InputField.createDropDown(m,p,
				dictionary.get(LabelDictLabelKeys.getUserDefRelConnectivity()),
				CharGraphicUnit.create(0),
				TRUE_M,
				convF,
				connectivitiesM);

			return result;
		}

		private sealed class ConnectivityFilter:Filter
		{
			private UFRelDialog dialog;
			public object filter (object o)
			{
				return ObjectOption.createValue(((UFRelInputs)o).getConnectivity());
			}
			public ConnectivityFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		private sealed class ConnectivitySetter:ArgProc
		{
			private UFRelDialog dialog;
			public void run(object  o)
			{
				UFRelInputs inputs = (UFRelInputs)dialog.getInputsM().get();
				ObjectOption option = (ObjectOption)o;
				if (option.isValue())
				{
					inputs = inputs.setConnectivity((Connectivity)option.asValue());
					dialog.setInputs(inputs);
				}
				else if (option.isNone())
				{
					throw Err.err();
				}
				else 
				{
					throw Err.errM(option);
				}
			}
			public ConnectivitySetter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Gets each connectivity's label text from the dictionary. Any other value raises an
		/// error.
		/// </summary>
		private sealed class ConnectivityListFilter:ListFilter
		{
			private UFRelDialog dialog;
			public ListItem convert(object o)
			{
				Connectivity option = (Connectivity)o;
				ListItem result;
				if (option.isOneToOne())
				{
					result = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getUserDefRelOneToOne()).get(), null, null, null);
				}
				else if (option.isOneToMany())
				{
					result = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getUserDefRelOneToMany()).get(), null, null, null);
				}
				else if (option.isManyToOne())
				{
					result = ListItem.create((string)dialog.dictionary.get(OtherlabelDictLabelKeys.getUserDefRelManyToOne()).get(), null, null, null);
				}
				else 
				{
					throw Err.errM(option);
				}
				return result;
			}
			public ConnectivityListFilter(UFRelDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Edit entry point. Passing the relationship with no from entity makes the constructor
		/// choose the edit header and copy the relationship's values. The result is null on Cancel.
		/// </summary>
		public static UFUserDefRel tryShowDialog(ParentComp pc, CompsFactory cf,
			EntitiesIndex entitiesIndex,
			Model docM, UFNames ufn,
			UFUserDefRel rel, SchemaPrivileges privilegesOrNull,
			Dictionary dictionary, Model ufsConfM)
		{
			UFRelDialog dialog = new UFRelDialog(cf, pc, entitiesIndex, rel, null, docM, ufn,
				dictionary, privilegesOrNull, true, ufsConfM);
			return dialog.tryDoShow(pc, true);
		}

		/// <summary>
		/// Add entry point. fromEnt becomes the proposed from entity, and the other inputs get the
		/// defaults described in getInputs.
		/// </summary>
		public static UFUserDefRel tryShowDialog(ParentComp pc, CompsFactory cf,EntitiesIndex entitiesIndex,
			Model docM, UFNames ufn,
			EntityRef fromEnt, SchemaPrivileges privilegesOrNull,
			Dictionary dictionary, Model ufsConfM)
		{
			UFRelDialog dialog = new UFRelDialog(cf, pc, entitiesIndex,null,fromEnt, docM, ufn,
				dictionary, privilegesOrNull, false, ufsConfM);
			return dialog.tryDoShow(pc, false);
		}

		/// <summary>
		/// Builds the result from the latest inputs, reusing ident so that an edited relationship
		/// keeps its identifier. The two quantities are derived from the connectivity, and the
		/// conditions are taken as they are.
		/// </summary>
		private UFUserDefRel createResult()
		{
			UFRelDialog uFRelDialog = this;
			UFRelInputs inputs = (UFRelInputs)uFRelDialog.getInputsM().get();
			UFUserDefRel result = UFUserDefRel.create(
				ident,
				genrap.ui.appLogic.dialog.InputHelper.getString(inputs.getName()),
				genrap.ui.appLogic.dialog.InputHelper.getString(inputs.getNameBackwards()), 
				UserDefRel.create(
					Relationship.create(
						inputs.getFromEnt(),
						inputs.getToEnt(),
						uFRelDialog.getFromQty(inputs.getConnectivity()),
						uFRelDialog.getToQty(inputs.getConnectivity())
					),
					inputs.getConditions()
				)
			);
			return result;
		}

		/// <summary>
		/// Gives the from-side quantity: Many only for ManyToOne, and One otherwise. A relationship
		/// edited from one-or-none quantities therefore comes back as One, because getConnectivity
		/// folded them together.
		/// </summary>
		private RelQty getFromQty(Connectivity connectivity)
		{
			RelQty result;
			if (connectivity.isOneToOne())
			{
				result = RelQty.createOne();
			}
			else if (connectivity.isOneToMany())
			{
				result = RelQty.createOne();
			}
			else if (connectivity.isManyToOne())
			{
				result = RelQty.createMany();
			}
			else 
			{
				throw Err.errM(connectivity);
			}
			return result;
		}

		/// <summary>
		/// Gives the to-side quantity: Many only for OneToMany, and One otherwise. For example,
		/// OneToMany yields from One and to Many.
		/// </summary>
		private RelQty getToQty(Connectivity connectivity)
		{
			RelQty result;
			if (connectivity.isOneToOne())
			{
				result = RelQty.createOne();
			}
			else if (connectivity.isOneToMany())
			{
				result = RelQty.createMany();
			}
			else if (connectivity.isManyToOne())
			{
				result = RelQty.createOne();
			}
			else 
			{
				throw Err.errM(connectivity);
			}
			return result;
		}

		/// <summary>
		/// The title is chosen by isEdit, while the header was chosen earlier from the constructor
		/// arguments. The document listener is disposed as soon as show returns, on OK and on
		/// Cancel alike. After that the result is built from the inputs, and any other dialog
		/// result raises an error.
		/// </summary>
		private UFUserDefRel tryDoShow(ParentComp pc, bool isEdit)
		{
			UFRelDialog uFRelDialog = this;
			Model title =(!isEdit)
				?dictionary.get(TitleDictLabelKeys.getAddUserDefRel())
				 :dictionary.get(TitleDictLabelKeys.getEditUserDefRel());
			DialogResult result1 = OkCancelDialog.show(pc, cf, title, content, dictionary);
			disposer.dispose();
			UFUserDefRel result;
			if (result1.isOK())
			{
				result = uFRelDialog.createResult();
			}
			else if (result1.isCANCEL())
			{
				result = null;
			}
			else 
			{
				throw Err.errM(result1);
			}

			return result;
		}
	}
}
