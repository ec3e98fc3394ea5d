/*
 * Moves report content between the report and the system clipboard and finishes drag-and-drop
 * drops. Copy and cut ask the current selection for clipboard data, turn its RTF part into text
 * and place the result on the clipboard; cut calls the logic model's cut first. Paste and drop
 * both get data remappers for the content and let the user choose among them. For the program's
 * own clipboard format they then fill in user-facing names, selected fields and function arguments
 * through dialogs, and a cancelled step stops the whole operation. The finished content goes to
 * the document model together with query arguments built from the chosen remapper actions against
 * the filtered document schema.
 */
namespace genrap.ui.appLogic.mgrs.operations
{
	using genrap.convertschema;
	using genrap.odl.intf.types;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.expr;
	using genrap.odl.intf.types.query;
	using genrap.reportschema;
	using genrap.reportschema.clipboard;
	using genrap.ufn.helpers;
	using genrap.ufn.intf.types;
	using genrap.ui.brireRelmpLib.@base;
	using genrap.logic.intf;
	using genrap.logic.intf.appliers;
	using genrap.logic.intf.types;
	using genrap.ui.appLogic.dialogs;
	using genrap.ui.appLogic.helpers;
	using genrap.ui.appLogic.intf;
	using genrap.ui.appLogic.intf.converter;
	using genrap.ui.appLogic.intf.types;
	using genrap.ui.appLogic.mgrs.helpers;
	using genrap.ui.appLogic.ufscomp;

	using ocean.common;
	using ocean.models;
	using PasteCmd = genrap.logic.intf.appliers.PasteCmd;

public class CutAndPasteOperations
{
	private readonly Clipboard clip;
	private readonly Functions func;
	private readonly SelectEntityFieldDialog efd;
	private readonly SelectRemapperDialog remap;
	private readonly LogicCmd.MMIntf logicMM;
	private readonly DocumentCmd.MMIntf docMM;
	private readonly ErrorDialog dialog;
	private readonly UFNameMgr ufNameMgr;
	/// <summary>
	/// Holds an ExtLogic value; user-facing names are read from it on every name lookup.
	/// </summary>
	private readonly Model logicM;
	/// <summary>
	/// Filtered, cached view of the document model; every read is cast to ODDLValue to reach the
	/// schema.
	/// </summary>
	private readonly Model oddlM;
	private readonly FunctionArgsDialog fArgsDialog;
	/// <summary>
	/// When true, the user-facing name prompt is skipped and the entity field dialog is asked to
	/// crop to user-facing names.
	/// </summary>
	private readonly bool userMode;
	private readonly ProcQueue downloadQueue;
	private readonly FontMS fms;
	private readonly ChartFactory chartFactory;
	private readonly ImageFormatConverter imgConverter;

	public CutAndPasteOperations(Clipboard clip, Model docM, DocumentCmd.MMIntf docMM, Functions func,
								 SelectRemapperDialog remap, FunctionArgsDialog fArgsDialog, ErrorDialog dialog, 
								 LogicCmd.MMIntf logicMM,
								 UFNameMgr ufNameMgr, SelectEntityFieldDialog efd, Model logicM, bool userMode, ProcQueue downloadQueue,
								 ChartFactory chartFactory, FontMS fms, ImageFormatConverter imgConverter)
	{
		this.clip = clip;
		this.func = func;
		this.remap = remap;
		this.fArgsDialog = fArgsDialog;
		this.dialog = dialog;
		this.logicMM = logicMM;
		this.docMM = docMM;
		this.ufNameMgr = ufNameMgr;
		this.efd = efd;
		this.logicM = logicM;
		// Built once here, so every schema lookup in this class goes through the same cached view.
		this.oddlM = createOddlModel(docM);
		this.userMode = userMode;
		this.downloadQueue = downloadQueue;
		this.fms = fms;
		this.chartFactory = chartFactory;
		this.imgConverter = imgConverter;
	}

	/// <summary>
	/// Wraps the document model in a filter that maps each DocumentOption to its ODDL value, then
	/// caches that with a reference comparator.
	/// </summary>
	private static Model createOddlModel(Model docM)
	{
		Filter filter = new OddlValueFilter();
		return new CachedModel(new FilterModel(docM, filter), Comparators.getReferenceComparator());
	}

	/// <summary>
	/// Shows the failure dialog and still returns null when no formats can be read, so callers must
	/// check for null.
	/// </summary>
	public virtual AvailableClipDataFormats tryGetFormats()
	{
		AvailableClipDataFormats dataFormats = this.clip.tryGetDataFormats();
		if (dataFormats == null)
		{
			this.dialog.showOperationFailed();
		}
		return dataFormats;
	}

	/// <summary>
	/// Null data means the selection could not supply clipboard data and is reported as a failure;
	/// data with no usable part is skipped silently and the clipboard stays as it was.
	/// </summary>
	public virtual void doCopy()
	{
		RSClipboardData data = this.func.getSelFunc().tryGetClipboardData(false);
		if (data != null)
		{
			if (isNotEmpty(data))
			{
				ClipboardData dataToPaste = prepareData(data);
				clip.setData(dataToPaste);
			}
		}
		else
		{
			this.dialog.showOperationFailed();
		}
	}

	/// <summary>
	/// Only the RTF part is converted, using the chart factory, fonts and image converter; the
	/// other parts are passed on as they are and may be null.
	/// </summary>
	private ClipboardData prepareData(RSClipboardData data)
	{
		string rtfText = RtfUtil.tryConvertToString(data.getRtf(), this.chartFactory, this.fms, this.imgConverter, this.dialog);
		return ClipboardData.create(data.tryGetOwn(), data.tryGetHtml(), data.tryGetTxt(), data.tryGetImage(), rtfText);
	}

	/// <summary>
	/// Same flow as doCopy, except that the selection is asked for its data with the flag set to
	/// true.
	/// </summary>
	public virtual void doCopyAsRtf()
	{
		RSClipboardData data = this.func.getSelFunc().tryGetClipboardData(true);
		if (data != null)
		{
			if (isNotEmpty(data))
			{
				ClipboardData dataToPaste = prepareData(data);
				clip.setData(dataToPaste);
			}
		}
		else
		{
			this.dialog.showOperationFailed();
		}
	}

	/// <summary>
	/// The clipboard data is prepared before the logic model's cut is called, so if preparing
	/// throws, nothing has been cut yet.
	/// </summary>
	public virtual void doCut()
	{
		RSClipboardData data = this.func.getSelFunc().tryGetClipboardData(false);
		if (data != null)
		{
			if (isNotEmpty(data))
			{
				ClipboardData dataToPaste = prepareData(data);
				this.logicMM.cut();
				clip.setData(dataToPaste);
			}
		}
		else
		{
			this.dialog.showOperationFailed();
		}
	}

	/// <summary>
	/// An image alone does not count: data holding only an image gives false, so copy and cut do
	/// nothing for it.
	/// </summary>
	private static bool isNotEmpty(RSClipboardData data)
	{
		return
			(data.tryGetHtml() != null)
			||
			(data.tryGetOwn() != null)
			||
			(data.tryGetTxt() != null)
			||
			(data.getRtf().size() > 0)
			 ;
	}

	/// <summary>
	/// Pastes what the clipboard holds (special: the user picks the fields to paste); an empty
	/// clipboard pastes nothing.
	/// </summary>
	public virtual void doPaste(bool special)
	{
		ClipboardDataToPaste data = this.clip.tryGetData(this.downloadQueue);
		if (data != null)
		{
			doPaste(data, special, true);
		}
	}

	/// <summary>
	/// Pastes the clipboard's data in the format the user chose in the paste dialog.
	/// </summary>
	public virtual void doPasteInFormat(ClipDataFormat format)
	{
		ClipboardDataToPaste data = this.clip.tryGetDataInFormat(this.downloadQueue, format);
		if (data != null)
		{
			doPaste(data, false, true);
		}
	}

	/// <summary>
	/// Shared paste path. A null remapper array or a cancelled remapper choice ends it silently.
	/// Own-format data is refined before pasting, while HTML, text, image and RTF data are pasted
	/// unchanged; any other format throws. Both public paste entries pass askUfn as true.
	/// </summary>
	public virtual void doPaste(ClipboardDataToPaste data, bool special, bool askUfn)
	{
		DataRemapperArray ronoArray = this.func.getRemapperFunc().tryGetDataRemapper(data, special);
		if (ronoArray != null)
		{
			SelectedRemapperArray sarr = this.remap.trySelectRemapper(ronoArray);
			if (sarr != null)
			{
				if (data.isOwn())
				{
					RSClipboard rsClipboard = data.asOwn();
					// The drop environment is only used by the function arguments dialog, yet
					// every own-format paste needs it; without one the paste ends silently.
					ExtendedEnv dropEnv = this.func.getExprTextFunc().tryGetCurrentExprEnv();
					if (dropEnv == null)
					{
						return;
					}
					if (rsClipboard != null)
					{
						rsClipboard = tryPrepareClipboard(rsClipboard, dropEnv, sarr, askUfn, special);
						if (rsClipboard == null)
						{
							return;
						}
						data = ClipboardDataToPaste.createOwn(rsClipboard);
					}
				}
				else if (data.isHtml() || data.isTxt() || data.isImage() || data.isRtf())
				{
				}
				else
				{
					throw Err.errM(data);
				}
				// Query arguments derived from the chosen remapper actions are sent along with the
				// paste command.
				docMM.pasteWithParam(getArgsForAction(sarr), LogicCmd.createPaste(PasteCmd.create(data, sarr)));
			}
		}
	}

	/// <summary>
	/// Each failed or cancelled step calls externalDragCancel before returning, so the logic model
	/// is told that the drag ended without a drop.
	/// </summary>
	public virtual void doDndStop(DragContent dcont, Loc loc, bool delete)
	{
		bool shouldDelete = true;

		bool special = dcont.getSpecial();
		DataRemapperArray ronoArray = this.func.getRemapperFunc().tryGetDataRemapperForLoc(loc, dcont.getClip(), special);
		{
			ExtendedEnv dropEnv = this.func.getExprTextFunc().tryGetDropExprEnv(loc, dcont.getClip());
			RSClipboard clipboard = dcont.getClip();
			if (ronoArray == null || dropEnv == null)
			{
				logicMM.externalDragCancel();
				return;
			}
			SelectedRemapperArray sarr = this.remap.trySelectRemapper(ronoArray);
			if (sarr == null)
			{
				logicMM.externalDragCancel();
				return;
			}
			clipboard = tryPrepareClipboard(clipboard, dropEnv, sarr, true, special);
			if (clipboard == null)
			{
				logicMM.externalDragCancel();
				return;
			}
            // shouldDelete is always true, so the flag passed is the inverse of delete: delete
            // true gives false, and delete false gives true.
            docMM.externalDrag(getArgsForAction(sarr), LogicCmd.createExternalDragStop(ExternalDragStopCmd.create(loc, clipboard, sarr, dcont.getRealExternal(), delete ^ shouldDelete)));
		}
	}

	/// <summary>
	/// Starts from RSQueryArgs.EMPTY, so an empty selection gives empty arguments; each remapper
	/// may add one argument, and the schema is read again from the cached model for each one.
	/// </summary>
	private RSQueryArgs getArgsForAction(SelectedRemapperArray remaperArray)
	{
		RSQueryArgs args = RSQueryArgs.EMPTY;
		for (int i = 0, n = remaperArray.size(); i < n; i++)
		{
			SelectedRemapper remapper = remaperArray.get(i);
			{
				args = addODDLParamForAction(((ODDLValue)oddlM.get()).getSchema().getSchema(), args, remapper);
			}
		}
		return args;
	}

	/// <summary>
	/// AddParam and AddOptParam both add an entity argument, and AddVParam adds an argument with an
	/// empty value under the action's name. Link, domain, group, link-to-value and function actions
	/// add nothing, and any other action throws.
	/// </summary>
	private RSQueryArgs addODDLParamForAction(ODDLSchema oddl, RSQueryArgs args, SelectedRemapper remapper)
	{
		RemapperAction action = remapper.getAction();
		if (action.isAddParam())
		{
			args = args.add(
				getODDLEntityArg(action.asAddParam().getRef(), action.asAddParam().getEntity(), oddl)
			);
		}
		else if (action.isAddOptParam())
		{
			args = args.add(
				getODDLEntityArg(action.asAddOptParam().getRef(), action.asAddOptParam().getEntity(), oddl)
			);
		}
		else if (action.isAddVParam())
		{
			args = args.add(
				getValueArg(action.asAddVParam().getName())
			);
		}
		else if (action.isLinkTo() || action.isDomainAll() || action.isIterGroup() || action.isLinkToValue() || action.isFunction())
		{
			// do nothing
		}
		else
		{
			throw Err.errM(action);
		}
		return args;
	}

	private RSQueryArg getValueArg(string argName)
	{
		return genrap.odl.intf.types.query.RSQueryArgHelper.createArgWithEmptyValue(argName);
	}

	/// <summary>
	/// The argument name is the action's entity string; the empty value and the type are looked up
	/// in the schema by the entity name taken from the reference.
	/// </summary>
	private RSQueryArg getODDLEntityArg(EntityRef @ref, string argName, ODDLSchema oddl)
	{
		string entity = @ref.getEntityName();
		return genrap.odl.intf.types.query.RSQueryArgHelper.createEntityArg(argName, genrap.odl.intf.types.query.RSQueryArgHelper.getEmptyEntityArgValue(entity, oddl), genrap.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(oddl, entity));
	}

	/// <summary>
	/// Content that is not an entity part is returned unchanged, and null means the user cancelled.
	/// The name prompt comes first, so declining it stops before any field or argument dialog is
	/// shown.
	/// </summary>
	private RSClipboard tryPrepareClipboard(RSClipboard clipboard, ExtendedEnv dropEnv, SelectedRemapperArray sarr, bool askUfn, bool special)
	{
		EntityPart elem = tryGetElem(clipboard);
		if (elem == null)
		{
			return clipboard;
		}

		if (!promptForUFName(askUfn, elem))
		{
			return null;
		}

		if (elem.isEntity())
		{
			return tryUpdateEntityClip(elem.asEntity(), special);
		}
		else if (elem.isFun())
		{
			return tryUpdateFunClip(elem.asFun(), dropEnv, special, sarr);
		}
		else if (elem.isAttr())
		{
			return setAttrUFName(clipboard);
		}
		else
		{
			throw Err.err();
		}
	}

	/// <summary>
	/// Fields already on the clipboard are kept; otherwise the dialog is shown, and a cancel or an
	/// empty selection returns null. A user-facing name on the tail is kept, and a missing one is
	/// looked up from the logic model.
	/// </summary>
	private RSClipboard tryUpdateEntityClip(EntityClipboardExt entity, bool special)
	{
		string entityName = getEntityRef(entity.getTail()).getEntityName();
		SelectedEntityFieldArray fields = tryGetSelEntFields(special, entity.tryGetFileds(), entityName, userMode);
		if (fields == null || (fields.size() == 0))
		{
			return null;
		}

		EntityTail tail = entity.getTail();
		string ufname = tail.tryGetUfname();
		if (ufname == null)
		{
			ufname = getEntityUFName(entityName);
		}
		tail = tail.setUfname(ufname);
		
		return RSClipboard.createEntityPart(EntityPart.mkEntity(tail, fields));
	}

	/// <summary>
	/// Table functions first need a field selection, and they are asked for arguments only when the
	/// chosen remappers form a function mapping. Other functions always go through the argument
	/// check. A null at any step cancels the paste.
	/// </summary>
	private RSClipboard tryUpdateFunClip(FunctionClipboardExt selFun, ExtendedEnv dropEnv, bool special, SelectedRemapperArray sarr)
	{
		RSClipboard retVal;
		if (PasteHelper.isTableFun(selFun.getRef(), getERSchema()))
		{
			selFun = tryUpdateSelectedFields(special, selFun);
			if (selFun == null)
			{
				retVal = null;
			}
			else
			{
				if (!PasteHelper.isFunctionMapping(sarr))
				{
					retVal = asRSClipboard(selFun);
				}
				else
				{
					selFun = tryUpdateFunctionArgs(selFun, dropEnv);
					if (selFun == null)
					{
						retVal = null;
					}
					else
					{
						retVal = asRSClipboard(selFun);
					}
				}
			}
		}
		else
		{
			selFun = tryUpdateFunctionArgs(selFun, dropEnv);
			if (selFun == null)
			{
				retVal = null;
			}
			else
			{
				retVal = asRSClipboard(selFun);
			}
		}
		return retVal;
	}

	private FunctionClipboardExt tryUpdateSelectedFields(bool special, FunctionClipboardExt selFun)
	{
		SelectedEntityFieldArray fields = tryGetSelEntFields(special, selFun.tryGetFileds(), selFun.getRef().getFn(), false);
		if (fields == null || (fields.size() == 0))
		{
			return null;
		}
		selFun = selFun.setFileds(fields);
		return selFun;
	}
	
	/// <summary>
	/// Arguments already on the clipboard are kept as they are; the dialog is shown only when there
	/// are none, and a cancel gives null.
	/// </summary>
	private FunctionClipboardExt tryUpdateFunctionArgs(FunctionClipboardExt selFun, ExtendedEnv dropEnv)
	{
		ValueExprs args = selFun.tryGetArgs();
		if (args == null)
		{
			args = this.fArgsDialog.tryGetArgs(selFun.getRef().getFn(), dropEnv, false);
			if (args == null)
			{
				return null;
			}
			selFun = selFun.setArgs(args);
		}
		return selFun;
	}

	private RSClipboard asRSClipboard(FunctionClipboardExt selFun)
	{
		return RSClipboard.createEntityPart(EntityPart.createFun(selFun));
	}

	/// <summary>
	/// The dialog is shown only when no selection was supplied. Entities pass userMode as
	/// cropToUFN, and functions pass false.
	/// </summary>
	private SelectedEntityFieldArray tryGetSelEntFields(bool special, SelectedEntityFieldArray sefaOrNull, string name, bool cropToUFN)
	{
		if (sefaOrNull == null)
		{
			return this.efd.tryGetSelectEntityFieldsDialog(name, false, special, cropToUFN, false);
		}
		else
		{
			return sefaOrNull;
		}
	}

	/// <summary>
	/// Returns whether to continue. User mode, elements without a name (functions and expression
	/// attributes) and askUfn set to false all skip the prompt.
	/// </summary>
	private bool promptForUFName(bool askUfn, EntityPart elem)
	{
		if (userMode)
		{
			return true;
		}
		UFSchemaElem ufSchemaElem = tryAsUFSchemaElem(elem);
		if (ufSchemaElem == null)
		{
			return true;
		}

		return !askUfn || this.ufNameMgr.promptForUFName(ufSchemaElem);
	}

	private UFSchemaElem tryAsUFSchemaElem(EntityPart elem)
	{
		UFSchemaElem ufSchemaElem;
		if (elem.isEntity())
		{
			EntityTail tail = elem.asEntity().getTail();
			ufSchemaElem = UFSchemaElem.createEntity(getEntityRef(tail));
		}
		else if (elem.isAttr())
		{
			AttributeClipboardExt attrClip = elem.asAttr();
			AttrRef attrRef = tryAsAttrRef(attrClip.getAttribute());
			if (attrRef == null)
			{
				ufSchemaElem = null;
			}
			else
			{
				ufSchemaElem = UFSchemaElem.createAttr(EntityAttrRef.create(getEntityRef(attrClip.getTail()), attrRef));
			}
		}
		else if (elem.isFun())
		{
			ufSchemaElem = null;
		}
		else
		{
			throw Err.errM(elem);
		}
		return ufSchemaElem;
	}

	/// <summary>
	/// A plain attribute gives its AttrRef and an expression gives null; any other kind throws.
	/// </summary>
	private AttrRef tryAsAttrRef(SelectedEntityField field)
	{
		SelectedAttrOrExpr attrOrExpr = field.getAttrOrExpr();
		if (attrOrExpr.isAttr())
		{
			return attrOrExpr.asAttr();
		}
		else if (attrOrExpr.isExpr())
		{
		}
		else
		{
			throw Err.errM(attrOrExpr);
		}
		
		return null;
	}

	private EntityRef getEntityRef(EntityTail tail)
	{
		return tail.getTailType();
	}
	
	/// <summary>
	/// For an attribute, the tail gets the entity's user-facing name, and a plain attribute field
	/// is renamed to the attribute's user-facing name, while an expression field keeps its name.
	/// All other content is returned unchanged or throws.
	/// </summary>
	private RSClipboard setAttrUFName(RSClipboard clip)
	{
		if (clip.isEmpty() || clip.isContent() || clip.isValue())
		{
			return clip;
		}
		else if (clip.isEntityPart())
		{
			EntityPart part = clip.asEntityPart();
			if (part.isEntity() || part.isFun())
			{
				return clip;
			}
			else if (part.isAttr())
			{
				AttributeClipboardExt attr = part.asAttr();
				EntityTail tail = attr.getTail();
				tail = tail.setUfname(getEntityUFName(getEntityRef(tail).getEntityName()));
				SelectedEntityField @field = attr.getAttribute();
				AttrRef attrRef = tryAsAttrRef(@field);
				if (attrRef != null)
				{
					@field = @field.setName(getAttrUFName(getEntityRef(tail).getEntityName(), attrRef.getKey()));
				}
				return RSClipboard.createEntityPart(EntityPart.mkAttr(tail, @field));
			}
			else
			{
				throw Err.errM(part);
			}
		}
		else
		{
			throw Err.errM(clip);
		}
	}

	/// <summary>
	/// Empty, content and value clipboards give null, which tryPrepareClipboard treats as nothing
	/// to prepare.
	/// </summary>
	private EntityPart tryGetElem(RSClipboard clipboard)
	{
		if (clipboard.isEmpty() || clipboard.isContent() || clipboard.isValue())
		{
			return null;
		}
		else if (clipboard.isEntityPart())
		{
			return clipboard.asEntityPart();
		}
		else
		{
			throw Err.errM(clipboard);
		}
	}

	private ERSchema getERSchema()
	{
		return ODDLHelper.getERSchema((ODDLValue)oddlM.get());
	}

	private UFNames getUFNames()
	{
		// The enhanced names are rebuilt from the logic model on every call, with no caching.
		return UFNHelpers.getEnhancedUFNames(((ExtLogic)logicM.get()).getUfs());
	}

	private string getEntityUFName(string entityName)
	{
		UFNames ufs = getUFNames();
		return UFNHelpers.getEntityUFName(ufs, entityName);
	}

	private string getAttrUFName(string entityName, string attrName)
	{
		UFNames ufs = getUFNames();
		return UFNHelpers.getAttrUFName(ufs, entityName, attrName);
	}

	/// <summary>
	/// Casts each object to DocumentOption, so an object of any other type throws
	/// InvalidCastException.
	/// </summary>
	public class OddlValueFilter : Filter
	{
		public virtual object filter(object o)
		{
			return ODDLHelper.getODDLValue((DocumentOption)o);
		}
	}
}
}
