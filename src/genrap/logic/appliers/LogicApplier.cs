/*
 * Applies editing, layout, naming-schema and viewport commands to a report document, replacing the
 * document held in doc with each updated copy. Callers get a command sink from getMM, which wraps
 * a LogicMMAdapter that builds a new LogicMMImpl for each invoked command. Most LogicMMImpl
 * methods read the document logic state and ignore the request when it is None. Otherwise they
 * build an ExecuteCmd with a LogicMMCmdsFactory, and execute runs its logic command, then any
 * remote command, through a ReportLogicInvoker and stores the result. Schema edits rewrite the
 * UFSchema directly and usually send an update-operation command; viewport edits round-trip
 * through a ViewportApplier and may push a viewport window back into the logic state. dispose
 * comes last: it hands the document back, clears the field and moves a pending rendering request
 * to in-progress.
 */
using System;

namespace genrap.logic.appliers{
	
	/// <summary>An applier of commands on a logic state.</summary>
	/// <seealso cref="LogicCmd" />
	public class LogicApplier
	{
		/// <summary>
		/// Font measurement handed to every logic object built here: the invoker, the per-command
		/// factory and the initial-state function all receive this same instance.
		/// </summary>
		private readonly genrap.logic.intf.FontMS fontMS;
		/// <summary>
		/// Entity-relationship schema shared with the invoker, the command factory and the
		/// initial-state function; putUserDefEnt also reads its relations when updating favorites.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		/// <summary>
		/// The current document, replaced rather than mutated: every command reads it, builds an
		/// updated copy and assigns it back. dispose sets it to null, so no command may run on this
		/// applier after dispose.
		/// </summary>
		private genrap.logic.intf.appliers.LogicDoc doc;
		
		/// <summary>
		/// Only stores the three collaborators; nothing is validated or computed until a command
		/// runs.
		/// </summary>
		public LogicApplier(genrap.logic.intf.appliers.LogicDoc doc, genrap.logic.intf.FontMS fontMS, genrap.odl.intf.types.erschema.ERSchema schema)
		{
			this.fontMS = fontMS;
			this.doc = doc;
			this.schema = schema;
		}
		
		/// <summary>
		/// Each call wraps a new adapter, but every adapter points back at this applier, so
		/// commands sent through any of them act on the same doc field.
		/// </summary>
		public virtual genrap.logic.intf.appliers.LogicCmd.MMIntf getMM()
		{
			return genrap.logic.intf.appliers.LogicCmd.MMConv.asIntf(new LogicMMAdapter(this));
		}
		
		/// <summary>
		/// Hands the final document to the caller and ends this applier's use. The field is cleared
		/// before Err.ensure checks the taken value, so a second dispose finds null and fails that
		/// check. The returned copy has already passed through updateRendering.
		/// </summary>
		public virtual genrap.logic.intf.appliers.LogicDoc dispose()
		{
			genrap.logic.intf.appliers.LogicDoc varLclTmp = doc;
			doc = null;
            ocean.common.Err.ensure(varLclTmp != null);
			// A ToBeStarted rendering request becomes InProgress here, as part of releasing the
			// document, not while commands are being applied.
			varLclTmp = updateRendering(varLclTmp);
			return varLclTmp;
		}
		
		/// <summary>
		/// Recomputed on every call from the document's current UFSchema, so a command built after
		/// a schema edit sees the edited names.
		/// </summary>
		private genrap.ufn.intf.types.UFNames getUFNames()
		{
			return genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(doc.getUfs());
		}
		
		/// <summary>
		/// A new invoker for each execution, built from the current schema's optional privileges
		/// and freshly enhanced names; none of these is cached between commands.
		/// </summary>
		private genrap.logic.impl.ReportLogicInvoker createInvoker()
		{
			return genrap.logic.impl.ReportLogicInvoker.createReportLogicInvoker(fontMS, this.schema, doc.getUfs().tryGetPrivileges(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(doc.getUfs()));
		}
		
		/// <summary>
		/// Used by LogicMMAdapter.invoke, so each dispatched command gets its own LogicMMImpl bound
		/// to this applier.
		/// </summary>
		private genrap.logic.intf.appliers.LogicCmd.MMIntf createLogicMM()
		{
			return new LogicMMImpl(this);
		}
		
		/// <summary>
		/// Folds the strings into refs starting from EntityRefs.EMPTY, creating one EntityRef per
		/// string in index order; an empty array returns EMPTY as it is.
		/// </summary>
		private genrap.odl.intf.types.expr.EntityRefs toEntityRefs(genrap.logic.intf.types.StringArray values)
		{
			genrap.odl.intf.types.expr.EntityRefs NotImplementedReturn;
			genrap.odl.intf.types.expr.EntityRefs tmpRefs = genrap.odl.intf.types.expr.EntityRefs.EMPTY;
			for (int i = 0; i < values.size(); i++)
			{
				tmpRefs = tmpRefs.add(genrap.odl.intf.types.expr.EntityRef.create(values.get(i)));
			}
			NotImplementedReturn = tmpRefs;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// Returns name if no folder under parent already uses it as temporary ident; otherwise
		/// appends a counter from 0 upward until a free ident is found. Example: with "Data" and
		/// "Data0" taken under parent, the loop tries "Data0" (taken), then "Data1", and returns
		/// "Data1". Only folders with the same parent count, compared through getTmpIdent.
		/// </summary>
		private string getUniqueIdent(string name, genrap.odl.intf.types.expr.EntityRef parent, genrap.ufn.intf.types.UFFolderArray all)
		{
			string NotImplementedReturn;
			string tmpIdent = name;
			int count = 0;
			while (find(all, tmpIdent, parent) != -1)
			{
				// count++ yields the old value, so the first suffix tried is 0 and the next loop
				// round uses 1.
				tmpIdent = new System.Text.StringBuilder().Append(name).Append((count++)).ToString();
			}
			NotImplementedReturn = tmpIdent;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// Returns the first folder whose parent equals the attribute's entity and whose children
		/// include the attribute, or null when none does; updateFolderForUFExpr treats null as
		/// nothing to rename.
		/// </summary>
		private genrap.ufn.intf.types.UFFolder tryFindFolderContainingAttr(genrap.ufn.intf.types.UFFolderArray all, genrap.odl.intf.types.erschema.EntityAttrRef attr)
		{
			genrap.ufn.intf.types.UFFolder NotImplementedReturn;
			for (int i = 0; i < all.size(); i++)
			{
				genrap.ufn.intf.types.UFFolder folder = all.get(i);
				// The parent check runs first, so hasAttr only scans the children of folders that
				// belong to the attribute's entity.
				if (folder.getParent().eq(attr.getEntity()) && hasAttr(folder, attr))
				{
					return folder;
				}
			}
			NotImplementedReturn = null;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// Linear scan of the folder's children, comparing each with the attribute part of attr
		/// through eq; true on the first match.
		/// </summary>
		private bool hasAttr(genrap.ufn.intf.types.UFFolder folder, genrap.odl.intf.types.erschema.EntityAttrRef attr)
		{
			bool NotImplementedReturn;
			for (int i = 0; i < folder.getChildren().size(); i++)
			{
				if (folder.getChildren().get(i).eq(attr.getAttr()))
				{
					return true;
				}
			}
			NotImplementedReturn = false;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// Removes attr from every folder whose parent equals parent, not only the first such
		/// folder. Folders and arrays are handled as values: each change builds a new children
		/// array and folder and puts it back at the same index. Folders under other parents are
		/// never touched.
		/// </summary>
		private genrap.ufn.intf.types.UFFolderArray removeFromFolder(genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.intf.types.expr.EntityRef parent, genrap.ufn.intf.types.UFFolderArray folders)
		{
			genrap.ufn.intf.types.UFFolderArray NotImplementedReturn;
			for (int i = 0; i < folders.size(); i++)
			{
				genrap.ufn.intf.types.UFFolder folder = folders.get(i);
				if (!folder.getParent().eq(parent))
				{
					continue;
				}
				genrap.ufn.intf.types.AttrRefArray attrs = folder.getChildren();
				// An index of -1 means this folder does not hold attr, and it is left as it is.
				int idx = attrs.find(attr);
				if (idx != -1)
				{
					attrs = attrs.remove(idx);
					folder = folder.setChildren(attrs);
					folders = folders.put(i, folder);
				}
			}
			NotImplementedReturn = folders;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// Adds attr to the folder in folders that matches folder by parent and name; the
		/// precondition check fails when no such folder exists. The stored folder is re-read, so
		/// the children of the passed-in copy are ignored. The attribute is added only if absent,
		/// so repeated moves do not create duplicates.
		/// </summary>
		private genrap.ufn.intf.types.UFFolderArray moveAttrToFolder(genrap.odl.intf.types.expr.AttrRef attr, genrap.ufn.intf.types.UFFolder folder, genrap.ufn.intf.types.UFFolderArray folders)
		{
            ocean.common.Err.ensure(find(folders, folder) >= 0);
			folder = folders.get(find(folders, folder));
			genrap.ufn.intf.types.AttrRefArray attrs = folder.getChildren();
			if (attrs.find(attr) == -1)
			{
				attrs = attrs.add(attr);
				folder = folder.setChildren(attrs);
			}
			// The index is looked up again by parent and name after setChildren, then the updated
			// folder is put back there.
			return folders.put(find(folders, folder), folder);
		}
		
		/// <summary>
		/// Finds a folder by parent (eq) and display name (string Equals); returns the first
		/// matching index or -1. moveAttrToFolder relies on this matching.
		/// </summary>
		private int find(genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFFolder folder)
		{
			int NotImplementedReturn;
			for (int i = 0; i < folders.size(); i++)
			{
				if (folders.get(i).getParent().eq(folder.getParent()) && folders.get(i).getName().Equals(folder.getName()))
				{
					return i;
				}
			}
			NotImplementedReturn = - 1;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// Same search as above but keyed on the temporary ident; getUniqueIdent loops until this
		/// returns -1.
		/// </summary>
		private int find(genrap.ufn.intf.types.UFFolderArray folders, string ident, genrap.odl.intf.types.expr.EntityRef parent)
		{
			int NotImplementedReturn;
			for (int i = 0; i < folders.size(); i++)
			{
				if (folders.get(i).getParent().eq(parent) && folders.get(i).getTmpIdent().Equals(ident))
				{
					return i;
				}
			}
			NotImplementedReturn = - 1;
			return NotImplementedReturn;
		}
		
		/// <summary>
		/// The folder list as stored in the document's current UFSchema; callers edit a copy and
		/// store it back through setFolders.
		/// </summary>
		private genrap.ufn.intf.types.UFFolderArray getAllFolders()
		{
			return doc.getUfs().getFolders();
		}
		
		/// <summary>
		/// Properties are stored both on the schema and on its names object, and both are updated
		/// here so the two copies stay equal; changeUfnProperties stores the result.
		/// </summary>
		private genrap.ufn.intf.types.UFSchema setProperties(genrap.ufn.intf.types.UFPropertyArray properties, genrap.ufn.intf.types.UFSchema ufs)
		{
			ufs = ufs.setProperties(properties);
			ufs = ufs.setNames(ufs.getNames().setProperties(properties));
			return ufs;
		}
		
		/// <summary>
		/// Rebuilds the logic state with its query-args-to-update merged with ArgNamesDict.EMPTY
		/// and stores it through setDls. setData calls it after applying new data. A None state is
		/// left alone, and any state that is neither None nor Logic raises an error.
		/// </summary>
		private void  resetArgsToUpdate()
		{
			genrap.logic.intf.appliers.DocumentLogicState dls = getDls();
			if (dls.isNone())
			{
				// NOP
			}
			else if (dls.isLogic())
			{
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					// ELState is rebuilt and re-wrapped; assigning to els alone would not change
					// the document until setDls stores it.
					genrap.logic.intf.types.ELState els = dls.asLogic();
					els = els.setQueryArgsToUpdate(addQueryArgsToUpdate(els.getQueryArgsToUpdate(), genrap.logic.intf.types.ArgNamesDict.EMPTY));
					setDls(genrap.logic.intf.appliers.DocumentLogicState.createLogic(els));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			else
			{
				throw ocean.common.Err.err();
			}
		}
		
		/// <summary>
		/// Runs Err.errN on each entry of argsToAdd and then puts it into args. The code keeps the
		/// value returned by put, so the dictionary passed in is never assumed to change in place;
		/// the accumulated result is returned.
		/// </summary>
		private genrap.logic.intf.types.ArgNamesDict addQueryArgsToUpdate(genrap.logic.intf.types.ArgNamesDict args, genrap.logic.intf.types.ArgNamesDict argsToAdd)
		{
			{
				foreach (genrap.logic.intf.types.ArgName argName in argsToAdd.getAll())
				{
					ocean.common.Err.errN(argName);
					args = args.put(argName);
				}
			}
			return args;
		}
		
		/// <summary>
		/// Mirror of addQueryArgsToUpdate: each entry of argsToRemove is checked with Err.errN and
		/// removed from args by its name, so a removal matches on the name alone.
		/// </summary>
		private genrap.logic.intf.types.ArgNamesDict removeQueryArgsToUpdate(genrap.logic.intf.types.ArgNamesDict args, genrap.logic.intf.types.ArgNamesDict argsToRemove)
		{
			{
				foreach (genrap.logic.intf.types.ArgName argName in argsToRemove.getAll())
				{
					ocean.common.Err.errN(argName);
					args = args.remove(argName.getName());
				}
			}
			return args;
		}
		
		/// <summary>
		/// Builds the function that creates a fresh initial ELState; used only by initState and
		/// insertInitReport.
		/// </summary>
		private genrap.logic.intf.LogicIntf createLogicFunc()
		{
			return genrap.logic.internalfactory.InternalLogicFactory.createFunc(fontMS, this.schema);
		}
		
		/// <summary>
		/// Wraps an ELState as a Logic document state; initState uses it to enter the Logic state
		/// whatever the previous state was.
		/// </summary>
		private static genrap.logic.intf.appliers.DocumentLogicState changeLogic(genrap.logic.intf.types.ELState els)
		{
			return genrap.logic.intf.appliers.DocumentLogicState.createLogic(els);
		}
		
		private genrap.logic.intf.appliers.DocumentLogicState getDls()
		{
			return doc.getDocumentLogicState();
		}
		
		/// <summary>
		/// Each state change goes through here, so the document copy is replaced on every executed
		/// command.
		/// </summary>
		private void  setDls(genrap.logic.intf.appliers.DocumentLogicState dls)
		{
			doc = doc.setDocumentLogicState(dls);
		}
		
		/// <summary>
		/// Decides what release does to rendering. A None state returns the document unchanged. In
		/// the Logic state, No, InProgress and Ignore are kept; ToBeStarted(n) becomes InProgress(n
		/// + 1), so ToBeStarted(3) turns into InProgress(4). Any other rendering variant, or a
		/// document state that is neither None nor Logic, raises an error through Err.errM.
		/// </summary>
		private static genrap.logic.intf.appliers.LogicDoc updateRendering(genrap.logic.intf.appliers.LogicDoc doc)
		{
			genrap.logic.intf.appliers.DocumentLogicState dls = doc.getDocumentLogicState();
			if (dls.isNone())
			{
				return doc;
			}
			else if (dls.isLogic())
			{
				genrap.logic.intf.types.ELState els = dls.asLogic();
				genrap.logic.intf.types.RenderingState rs = els.getRendering();
				if (rs.isNo() || rs.isInProgress() || rs.isIgnore())
				{
					// NOP
				}
				else if (rs.isToBeStarted())
				{
					int n = rs.asToBeStarted();
					els = els.setRendering(genrap.logic.intf.types.RenderingState.createInProgress(n + 1));
					dls = genrap.logic.intf.appliers.DocumentLogicState.createLogic(els);
					// The new state is written into the local doc copy, which is what dispose
					// returns; the cleared field is not involved.
					doc = doc.setDocumentLogicState(dls);
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.types.RenderingState) rs);
				}
				return doc;
			}
			else
			{
				throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
			}
		}
		
		/// <summary>
		/// The viewport applier works on a copy of the current viewport; callers must store its
		/// dispose result with setViewport, or the viewport change is lost.
		/// </summary>
		private ViewportApplier createViewportApplier()
		{
			return new ViewportApplier(doc.getViewport());
		}
		
		/// <summary>
		/// Implements each editor command as a method on the enclosing applier's document. The
		/// common shape is: None ignores the request, Logic builds an ExecuteCmd from the current
		/// ELState and passes it to execute, and any other state raises an error. Schema-editing
		/// methods instead rewrite the UFSchema and usually finish with updateOperation.
		/// </summary>
		public class LogicMMImpl:genrap.logic.intf.appliers.LogicCmd.MMIntf
		{
			public LogicMMImpl(LogicApplier enclInstance)
			{
				applier = enclInstance;
			}
			/// <summary>
			/// A new factory per command, built with the current enhanced names, so factory
			/// commands always see the latest naming schema.
			/// </summary>
			private genrap.logic.impl.LogicMMCmdsFactory createLogic()
			{
				return genrap.logic.impl.LogicMMCmdsFactory.createMM(applier.fontMS, applier.schema, applier.getUFNames());
			}
			
			/// <summary>
			/// Runs an ExecuteCmd against the stored logic state. The logic command is applied
			/// first and any remote command is applied to that result, using the same invoker; only
			/// then is the new state stored. A None state ignores the command and any other
			/// non-Logic state raises an error.
			/// </summary>
			private void execute(genrap.logic.types.ExecuteCmd executeCmd)
			{
				if (applier.getDls().isLogic())
				{
					genrap.logic.intf.types.ELState newState = applier.getDls().asLogic();
					genrap.logic.impl.ReportLogicInvoker invoker = applier.createInvoker();
					newState = invoker.invoke(newState, executeCmd.getLogicCmd());
					if (executeCmd.tryGetRemoteCmd() != null)
					{
						// The remote command works on the state that the logic command produced,
						// so swapping these two calls changes the outcome.
						newState = invoker.invoke(newState, executeCmd.tryGetRemoteCmd());
					}
					applier.setDls(genrap.logic.intf.appliers.DocumentLogicState.createLogic(newState));
				}
				else
				{
					if (applier.getDls().isNone())
					{
						// NOP
					}
					else
					{
						throw ocean.common.Err.err();
					}
				}
			}
			
			/// <summary>
			/// Brings the viewport in line with the logic state after commands that can move
			/// content or pages. The viewport is updated from the ELState and stored first; then
			/// updateLogicFromViewport reads the stored viewport and may send a new viewport window
			/// back through execute. None does nothing; other states raise an error.
			/// </summary>
			private void  updateViewport()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isLogic())
				{
					ViewportApplier viewApp = applier.createViewportApplier();
					viewApp.getMM().update(dls.asLogic());
					// Must come before updateLogicFromViewport, which reads
					// applier.doc.getViewport rather than the local viewApp.
					applier.doc = applier.doc.setViewport(viewApp.dispose());
					updateLogicFromViewport();
				}
				else
				{
					if (dls.isNone())
					{
						// NOP
					}
					else
					{
						throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
					}
				}
			}
			
			/// <summary>
			/// Builds a table of the given column and row counts through the factory; the counts
			/// are passed on unchecked.
			/// </summary>
			public virtual void  createTable(int columns, int rows)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.createTable(applier.getDls().asLogic(), columns, rows));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Chart commands also receive the current UF names, unlike the plain table and row
			/// commands.
			/// </summary>
			public virtual void  createChart(genrap.reportschema.document.ChartDesc chart)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.createChart(dls.asLogic(), applier.getUFNames(), chart));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Same flow as createChart, but the factory builds an edit of the chart described by
			/// chart.
			/// </summary>
			public virtual void  editChart(genrap.reportschema.document.ChartDesc chart)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.editChart(dls.asLogic(), applier.getUFNames(), chart));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Uses the factory's processDelete on the current state, the same call processDelete
			/// makes further down; the overload taking a ChartElemPtr uses deleteChartElem instead.
			/// </summary>
			public virtual void  deleteChartElem()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.processDelete(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Passes the style modification together with the current UF names to the factory.
			/// </summary>
			public virtual void  changeChartElemStyle(genrap.reportschema.document.ChartStyleModify chartModify)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.changeChartElemStyle(dls.asLogic(), applier.getUFNames(), chartModify));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Inserts the anchor described by specElem; no UF names are needed for anchors.
			/// </summary>
			public virtual void  insertAnchor(genrap.reportschema.document.RSAnchorData specElem)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.insertAnchor(dls.asLogic(), specElem));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  editAnchor(genrap.reportschema.document.RSAnchorData specElem)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.editAnchor(dls.asLogic(), specElem));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The barcode commands report an unexpected state through Err.errM with the state
			/// itself, unlike most commands, which use the bare Err.err.
			/// </summary>
			public virtual void  insertBarcode(genrap.reportschema.document.BarcodeDesc barcode)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.insertBarcode(dls.asLogic(), applier.getUFNames(), barcode));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			public virtual void  editBarcode(genrap.reportschema.document.BarcodeDesc barcode)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.editBarcode(dls.asLogic(), applier.getUFNames(), barcode));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// Forwards expr and the current UF names to the factory's changeExprIntoBarcode.
			/// </summary>
			public virtual void  changeBarcodeIntoExpr(string expr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.changeExprIntoBarcode(dls.asLogic(), applier.getUFNames(), expr));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// isInsertedUnder is passed through unchanged to choose where the factory inserts the
			/// row.
			/// </summary>
			public virtual void  insertRow(bool isInsertedUnder)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().insertRow(applier.getDls().asLogic(), isInsertedUnder));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// isInsertedAfter is passed through unchanged to choose where the factory inserts the
			/// column.
			/// </summary>
			public virtual void  insertCol(bool isInsertedAfter)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().insertCol(dls.asLogic(), isInsertedAfter));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Row and column identify the cell to split; they are passed on without range checks.
			/// </summary>
			public virtual void  splitCell(int row, int col)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().splitCell(dls.asLogic(), row, col));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Takes no arguments; the factory works from the current state.
			/// </summary>
			public virtual void  mergeCells()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().mergeCells(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Redo and undo are factory commands on the current ELState, so history handling lives
			/// in the logic state, not in this applier.
			/// </summary>
			public virtual void  redo()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().redo(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Undo is applied through the same execute path as any edit.
			/// </summary>
			public virtual void  undo()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().undo(applier.getDls().asLogic()));
				}
				else
				{
					ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Margin side and length are forwarded to the factory, which builds the margin change.
			/// </summary>
			public virtual void  setDocMargin(genrap.logic.intf.types.MarginSide side, genrap.reportschema.@base.Length value)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().setDocMargin(applier.getDls().asLogic(), side, value));
				}
				else
				{
					ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Toggles the border chosen by border through the factory.
			/// </summary>
			public virtual void  toggleBorder(genrap.logic.intf.types.BorderQualifier border)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().toggleBorder(applier.getDls().asLogic(), border));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeBorderLine(genrap.logic.intf.types.BorderLineModify line)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeBorderLine(applier.getDls().asLogic(), line));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeHTabSettings(genrap.logic.intf.types.HTabSettingsModify tabModify)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeHTabSettings(applier.getDls().asLogic(), tabModify));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Inserts the tab position described by tabPos through the factory.
			/// </summary>
			public virtual void  insertHTabPos(genrap.reportschema.document.RSHTabPos tabPos)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().insertHTabPos(applier.getDls().asLogic(), tabPos));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The tab stop to remove is identified by its logical pixel position.
			/// </summary>
			public virtual void  removeHTabPos(long logPxValue)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().removeHTabPos(applier.getDls().asLogic(), logPxValue));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeMargins(genrap.logic.intf.types.MarginModify margin)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeMargins(applier.getDls().asLogic(), margin));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The vertical, horizontal and text alignment commands follow the same shape and
			/// differ only in the factory method and alignment type.
			/// </summary>
			public virtual void  changeVAlign(genrap.reportschema.document.RSVAlign align)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeVAlign(applier.getDls().asLogic(), align));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeHAlign(genrap.reportschema.document.RSHAlign align)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeHAlign(applier.getDls().asLogic(), align));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeTextAlign(genrap.reportschema.document.RSTextAlign align)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeTextAlign(applier.getDls().asLogic(), align));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Paragraph direction is forwarded as given.
			/// </summary>
			public virtual void  changeParDirection(genrap.reportschema.document.RSDirection dir)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changeParDirection(dls.asLogic(), dir));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The show toggles (variables, table lines, special signs, formulas) take no arguments
			/// and only flip display settings held in the logic state.
			/// </summary>
			public virtual void  toggleShowAllVariables()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().toggleShowAllVariables(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  toggleShowTableLines()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().toggleShowTableLines(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  toggleShowSpecialSigns()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().toggleShowSpecialSigns(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// deleteSel is passed through to the factory, which decides whether the dragged
			/// selection is removed.
			/// </summary>
			public virtual void  mouseDroppedOutside(bool deleteSel)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().mouseDroppedOutside(applier.getDls().asLogic(), deleteSel));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  externalDragCancel()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().externalDragCancel(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// realExternal is passed through to tell the factory whether the drag comes from
			/// outside.
			/// </summary>
			public virtual void  externalDrag(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard, bool realExternal)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().externalDrag(applier.getDls().asLogic(), loc, clipboard, realExternal));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Applies the style modification through the factory.
			/// </summary>
			public virtual void  modifyFont(genrap.logic.intf.types.StyleModify mod)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().modifyFont(applier.getDls().asLogic(), mod));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  modifyBorder(genrap.logic.intf.types.BorderModify mod)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().modifyBorder(applier.getDls().asLogic(), mod));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Unexpected states are reported with the state itself through Err.errM.
			/// </summary>
			public virtual void  modifyBackgroundStyle(genrap.reportschema.document.BackgroundStyle mod)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().modifyBackgroundStyle(dls.asLogic(), mod));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// Selects everything through the factory.
			/// </summary>
			public virtual void  selectAll()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().selectAll(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  processBackspace()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().processBackspace(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  processParElem(genrap.logic.intf.types.ParElem elem)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().processParElem(applier.getDls().asLogic(), elem));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Caret moves are ordinary factory commands; the viewport is not refreshed here,
			/// unlike processMouse.
			/// </summary>
			public virtual void  processCaretMove(genrap.logic.intf.types.CaretMove cm)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().processCaretMove(applier.getDls().asLogic(), cm));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  processDelete()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().processDelete(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The key string is forwarded as received.
			/// </summary>
			public virtual void  processKey(string key)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().processKey(applier.getDls().asLogic(), key));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// In any non-None state the viewport is refreshed after the mouse command, so the view
			/// follows the new logic state; a state that is neither None nor Logic raises an error
			/// before that refresh.
			/// </summary>
			public virtual void  processMouse(genrap.logic.intf.types.ELMouseEvent evt)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else
				{
					if (applier.getDls().isLogic())
					{
						execute(createLogic().processMouse(applier.getDls().asLogic(), evt));
					}
					else
					{
						throw ocean.common.Err.err();
					}
					updateViewport();
				}
			}
			
			/// <summary>
			/// Order matters: the new data is applied first, then resetArgsToUpdate rewrites the
			/// query arguments of the resulting state, and only then is the viewport recomputed
			/// from that final state.
			/// </summary>
			public virtual void  setData(genrap.odl.intf.types.datatypes.LimitedTreeData data)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().updateData(applier.getDls().asLogic(), data));
					applier.resetArgsToUpdate();
					updateViewport();
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  toggleShowFormulas()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().toggleShowFormulas(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Expression edits pass freshly enhanced UF names built from the document, the same
			/// names getUFNames builds.
			/// </summary>
			public virtual void  changeExpression(string baseId, string expr, string newExprId)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeExpression(applier.getDls().asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs()), baseId, expr, newExprId));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The new expression format is forwarded as given.
			/// </summary>
			public virtual void  changeExpressionFormat(genrap.ufn.intf.types.ExprFormat exprf)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeExpressionFormat(applier.getDls().asLogic(), exprf));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Any state other than None goes straight to asLogic here, and the enhanced UF names
			/// are passed along with the title, expression, style modifier and grid-cells flag.
			/// </summary>
			public virtual void  createCondSel(string title, string expr, genrap.reportschema.document.RSStyleModifier smod, java.lang.Boolean gridCells)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else
				{
					execute(createLogic().createCondSel(applier.getDls().asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs()), title, expr, smod, gridCells));
				}
			}
			
			/// <summary>
			/// The two indexes are forwarded as given; the same pair identifies the conditional
			/// selection in the remove, move, change and goto commands below.
			/// </summary>
			public virtual void  selectCondSel(int ix, int ixx)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().selectCondSel(applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removeCondSel(int ix, int ixx)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().removeCondSel(applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  moveUpCondSel(int ix, int ixx)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().moveUpCondSel(applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  moveDownCondSel(int ix, int ixx)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().moveDownCondSel(applier.getDls().asLogic(), ix, ixx));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Besides the indexes, changing a conditional selection also needs the current
			/// enhanced UF names.
			/// </summary>
			public virtual void  changeCondSel(int ix, int ixx, genrap.reportschema.CondSelModifierInfo mod)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeCondSel(applier.getDls().asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs()), ix, ixx, mod));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Forwards to the factory's gotoDownCondSel with the same index pair.
			/// </summary>
			public virtual void  gotoCondSel(int ix, int ixx)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().gotoDownCondSel(dls.asLogic(), ix, ixx));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Report links use the schema's stored names from getNames, not the enhanced names
			/// that most other commands use.
			/// </summary>
			public virtual void  createRptLink(string title, genrap.reportschema.RptLinkDest linkDest)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().createRptLink(dls.asLogic(), applier.doc.getUfs().getNames(), title, linkDest));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The selection and content indexes are taken out of ptr and passed separately to the
			/// factory's modifyRptLink.
			/// </summary>
			public virtual void  modifyRptLing(genrap.logic.intf.appliers.ContentSelPos ptr, genrap.logic.intf.appliers.LinkModifier linkModifier)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().modifyRptLink(dls.asLogic(), applier.doc.getUfs().getNames(), ptr.getSelIndex(), ptr.getContentIndex(), linkModifier));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Select and remove take the content index and the contents-path index directly.
			/// </summary>
			public virtual void  selectRptLink(int indexInContent, int indexContentsPath)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().selectRptLink(dls.asLogic(), indexInContent, indexContentsPath));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removeRptLink(int indexInContent, int indexContentsPath)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().removeRptLink(dls.asLogic(), indexInContent, indexContentsPath));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Removes the listed parameter keys through the factory.
			/// </summary>
			public virtual void  removeOddlParams(genrap.logic.intf.types.ODDLParamKeys values)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().removeODDLParams(dls.asLogic(), values));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Entity and value parameter changes are sent together as one factory command.
			/// </summary>
			public virtual void  setODDLParams(genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().setODDLParams(applier.getDls().asLogic(), qparams, vparams));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Merges argsToUpdate into the logic state's query arguments directly, without a
			/// factory command, and stores the rebuilt state. None does nothing; other states raise
			/// an error.
			/// </summary>
			public virtual void  addArgsToUpdate(genrap.logic.intf.types.ArgNamesDict argsToUpdate)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					if (dls.isNone())
					{
						// NOP
					}
					else if (dls.isLogic())
					{
						genrap.logic.intf.types.ELState els = dls.asLogic();
						els = els.setQueryArgsToUpdate(applier.addQueryArgsToUpdate(els.getQueryArgsToUpdate(), argsToUpdate));
						applier.setDls(genrap.logic.intf.appliers.DocumentLogicState.createLogic(els));
					}
					else
					{
						throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
					}
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Removes each listed name from the logic state's query arguments directly and stores
			/// the rebuilt state.
			/// </summary>
			public virtual void  removeArgsToUpdate(genrap.logic.intf.types.ArgNamesDict argsToUpdate)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					if (dls.isNone())
					{
						// NOP
					}
					else if (dls.isLogic())
					{
						genrap.logic.intf.types.ELState els = dls.asLogic();
						els = els.setQueryArgsToUpdate(applier.removeQueryArgsToUpdate(els.getQueryArgsToUpdate(), argsToUpdate));
						applier.setDls(genrap.logic.intf.appliers.DocumentLogicState.createLogic(els));
					}
					else
					{
						throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
					}
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The sort direction and current enhanced names go to the factory.
			/// </summary>
			public virtual void  defaultSort(bool ascending)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().defaultSort(applier.getDls().asLogic(), ascending, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs())));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Sort order, filter and group-by changes on the base reference are separate factory
			/// commands; only group-by skips the UF names.
			/// </summary>
			public virtual void  changeBaseRefOrderExpr(genrap.odl.intf.types.query.SortOrderText order)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeBaseRefOrderExpr(applier.getDls().asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs()), order));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeBaseRefFilterExpr(genrap.logic.intf.types.FilterExpr filter)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeBaseRefFilterExpr(applier.getDls().asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs()), filter));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr gbExpr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changeBaseRefGroupByExpr(dls.asLogic(), gbExpr));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Forwards the image to the factory's insertImage.
			/// </summary>
			public virtual void  insertImage(genrap.reportschema.@base.RSImage image)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().insertImage(applier.getDls().asLogic(), image));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The header, footer and page header/footer commands take no arguments; each maps to
			/// one factory method on the current state.
			/// </summary>
			public virtual void  showFooter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().showFooter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  showHeader()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().showHeader(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  showHideLastPageFooter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().showHideLastPageFooter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  showHideFirstPageHeader()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().showHideFirstPageHeader(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removePageFooter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().removePageFooter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removePageHeader()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().removePageHeader(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removeFooter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().removeFooter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removeHeader()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().removeHeader(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  showPageFooter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().showPageFooter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  showPageHeader()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().showPageHeader(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Unexpected states are reported with the state itself through Err.errM.
			/// </summary>
			public virtual void  setGridHeadersFooters(genrap.logic.intf.types.HeaderFooterModify hf)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().setGridHeadersFooters(dls.asLogic(), hf));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// Adds an expression of the given kind through the factory.
			/// </summary>
			public virtual void  addExpr(genrap.logic.intf.types.AdvExprKind kind)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().addExpr(applier.getDls().asLogic(), kind));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The grouping commands act on the current selection held in the logic state; only
			/// groupByMultipleItems takes an explicit expression.
			/// </summary>
			public virtual void  groupByEntity()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().groupByEntity(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  groupByExprs()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().groupByExprs(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  groupByMultipleItems(genrap.odl.intf.types.expr.GroupByExpr gbExpr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().groupByMultipleItems(dls.asLogic(), gbExpr));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  ungroup()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().ungroup(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  addGroupItemByExpr()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().addGroupItemByExpr(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  addGroupItemByEntity()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().addGroupItemByEntity(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  removeGroupItem()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().removeGroupItem(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Rewrites the naming schema with the new name, format and default fields, stores it,
			/// then sends an update-operation command so the logic state catches up with the new
			/// names.
			/// </summary>
			public virtual void  setUFName(genrap.ufn.intf.types.UFSchemaElem ufElem, genrap.ufn.intf.types.UFName name, genrap.ufn.intf.types.ExprFormat exprFormat, genrap.ufn.intf.types.DefaultFields fields)
			{
				genrap.ufn.intf.types.UFSchema newUfs = genrap.ufn.UFNFactory.create().setUFName(applier.doc.getUfs(), ufElem, name, exprFormat, fields);
				applier.doc = applier.doc.setUfs(newUfs);
				updateOperation();
			}
			
			/// <summary>
			/// Names are re-read from the document in each iteration, so each element's default
			/// format and fields are computed against the schema already changed by earlier
			/// elements. A single update-operation command follows the loop; an empty elems list
			/// only sends that command.
			/// </summary>
			public virtual void  autoSetUFNames(genrap.ufn.intf.types.UFSchemaElems elems)
			{
				genrap.ufn.intf.UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
				for (int i = 0, n = elems.size(); i < n; ++i)
				{
					genrap.ufn.intf.types.UFNames names = applier.doc.getUfs().getNames();
					genrap.ufn.intf.types.UFSchemaElem ufElem = elems.get(i);
					genrap.ufn.intf.types.UFName name = genrap.ufn.helpers.UFNHelpers.getDefaultUFName(ufElem);
					genrap.ufn.intf.types.ExprFormat exprFormat = ufnIntf.getUFFormat(names, ufElem);
					genrap.ufn.intf.types.DefaultFields fields = genrap.ufn.helpers.UFNHelpers.getEntityUFFields(names, ufElem);
					genrap.ufn.intf.types.UFSchema newUfs = ufnIntf.setUFName(applier.doc.getUfs(), ufElem, name, exprFormat, fields);
					applier.doc = applier.doc.setUfs(newUfs);
				}
				updateOperation();
			}
			
			/// <summary>
			/// Removes the name and refreshes the logic state through updateOperation.
			/// </summary>
			public virtual void  removeUFName(genrap.ufn.intf.types.UFSchemaElem elem)
			{
				genrap.ufn.intf.types.UFSchema newUfs = genrap.ufn.helpers.UFNHelpers.removeUFName(applier.doc.getUfs(), elem);
				applier.doc = applier.doc.setUfs(newUfs);
				updateOperation();
			}
			
			/// <summary>
			/// Removes the expressions one by one from a running schema value and stores the result
			/// once. No update-operation command is sent, so the logic state is not refreshed here.
			/// </summary>
			public virtual void  removeUFExprs(genrap.odl.intf.types.erschema.EntityAttrRefs attrs)
			{
				genrap.ufn.intf.UFExprsIntf ufeIntf = genrap.ufn.UFNFactory.createUFExprs();
				genrap.ufn.intf.types.UFSchema ufs = applier.doc.getUfs();
				for (int i = 0; i < attrs.size(); i++)
				{
					ufs = ufeIntf.removeUFExpr(ufs, attrs.get(i));
				}
				applier.doc = applier.doc.setUfs(ufs);
			}
			
			/// <summary>
			/// Stores the schema with the given expression set; like removeUFExprs it sends no
			/// update-operation command.
			/// </summary>
			public virtual void  setUFExpr(genrap.ufn.intf.types.UFExpr ufe)
			{
				genrap.ufn.intf.types.UFSchema ufs = genrap.ufn.UFNFactory.createUFExprs().setUFExpr(applier.doc.getUfs(), ufe);
				applier.doc = applier.doc.setUfs(ufs);
			}
			
			/// <summary>
			/// Adds the potential expressions to the schema without refreshing the logic state.
			/// </summary>
			public virtual void  addUFExprs(genrap.ufn.intf.types.UFPotExprs exprs)
			{
				genrap.ufn.intf.types.UFSchema newUfs = genrap.ufn.UFNFactory.createUFExprs().addUFExprs(applier.doc.getUfs(), exprs);
				applier.doc = applier.doc.setUfs(newUfs);
			}
			
			/// <summary>
			/// Before adding, the relation's ident is derived from its name so that it is unique
			/// among the existing relations (see getUniqueId); then the schema is stored and the
			/// logic state refreshed.
			/// </summary>
			public virtual void  addUserDefRel(genrap.ufn.intf.types.UFUserDefRel userDefRel)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				genrap.ufn.intf.types.UFUserDefRelArray userDefRels = ufSchema.getUserDefRels();
				userDefRel = userDefRel.setIdent(getUniqueId(userDefRels, userDefRel.getName()));
				ufSchema = ufSchema.setUserDefRels(userDefRels.add(userDefRel));
				applier.doc = applier.doc.setUfs(ufSchema);
				updateOperation();
			}
			
			/// <summary>
			/// Folders are stored both on the schema and on its names object, and both are updated
			/// so they stay equal; every folder edit ends here, followed by updateOperation.
			/// </summary>
			private void  setFolders(genrap.ufn.intf.types.UFFolderArray folders)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				ufSchema = ufSchema.setFolders(folders);
				genrap.ufn.intf.types.UFNames names = ufSchema.getNames();
				ufSchema = ufSchema.setNames(names.setFolders(folders));
				applier.doc = applier.doc.setUfs(ufSchema);
				updateOperation();
			}
			
			/// <summary>
			/// Returns id when no relation uses it; otherwise appends a number from 1 upward.
			/// Example: with "Orders" and "Orders1" taken, "Orders1" is found, then "Orders2" is
			/// free and returned. Unlike getUniqueIdent, the suffix starts at 1.
			/// </summary>
			private string getUniqueId(genrap.ufn.intf.types.UFUserDefRelArray array, string id)
			{
				if (!existsIdent(id, array))
				{
					return id;
				}
				else
				{
					int idNumber = 1;
					while (true)
					{
						if (!existsIdent(new System.Text.StringBuilder().Append(id).Append(idNumber).ToString(), array))
						{
							return new System.Text.StringBuilder().Append(id).Append(idNumber).ToString();
						}
						idNumber++;
					}
				}
			}
			
			/// <summary>
			/// Exact, case-sensitive string comparison of each relation's ident.
			/// </summary>
			private bool existsIdent(string id, genrap.ufn.intf.types.UFUserDefRelArray array)
			{
				bool NotImplementedReturn;
				for (int i = 0; i < array.size(); i++)
				{
					if (array.get(i).getIdent().Equals(id))
					{
						return true;
					}
				}
				NotImplementedReturn = false;
				return NotImplementedReturn;
			}
			
			/// <summary>
			/// Each ident removes at most the first relation carrying it; idents that match nothing
			/// leave the list as it is.
			/// </summary>
			public virtual void  removeUserDefRels(genrap.logic.intf.types.StringArray idents)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				for (int i = 0; i < idents.size(); i++)
				{
					ufSchema = ufSchema.setUserDefRels(remove(ufSchema.getUserDefRels(), idents.get(i)));
				}
				applier.doc = applier.doc.setUfs(ufSchema);
				updateOperation();
			}
			
			/// <summary>
			/// Only the first relation with the ident is removed.
			/// </summary>
			private genrap.ufn.intf.types.UFUserDefRelArray remove(genrap.ufn.intf.types.UFUserDefRelArray userDefRels, string ident)
			{
				genrap.ufn.intf.types.UFUserDefRelArray NotImplementedReturn;
				for (int i = 0; i < userDefRels.size(); i++)
				{
					if (userDefRels.get(i).getIdent().Equals(ident))
					{
						return userDefRels.remove(i);
					}
				}
				NotImplementedReturn = userDefRels;
				return NotImplementedReturn;
			}
			
			/// <summary>
			/// Replaces the relation with the same ident; if none matches, the list is left
			/// unchanged, so this never adds a relation.
			/// </summary>
			public virtual void  setUserDefRel(genrap.ufn.intf.types.UFUserDefRel userDefRel)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				ufSchema = ufSchema.setUserDefRels(change(ufSchema.getUserDefRels(), userDefRel.getIdent(), userDefRel));
				applier.doc = applier.doc.setUfs(ufSchema);
				updateOperation();
			}
			
			/// <summary>
			/// The replacement goes to the index of the first match.
			/// </summary>
			private genrap.ufn.intf.types.UFUserDefRelArray change(genrap.ufn.intf.types.UFUserDefRelArray userDefRels, string ident, genrap.ufn.intf.types.UFUserDefRel userDefRel)
			{
				genrap.ufn.intf.types.UFUserDefRelArray NotImplementedReturn;
				for (int i = 0; i < userDefRels.size(); i++)
				{
					if (userDefRels.get(i).getIdent().Equals(ident))
					{
						return userDefRels.put(i, userDefRel);
					}
				}
				NotImplementedReturn = userDefRels;
				return NotImplementedReturn;
			}
			
			/// <summary>
			/// The string names are turned into EntityRefs before being handed to the removal.
			/// </summary>
			public virtual void  removeUserDefEnts(genrap.logic.intf.types.StringArray values)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				ufSchema = genrap.ufn.UFNFactory.create().removeUserDefEnts(ufSchema, applier.toEntityRefs(values));
				applier.doc = applier.doc.setUfs(ufSchema);
				updateOperation();
			}
			
			/// <summary>
			/// Favorites are updated for the entity first, using the relations of the ER schema;
			/// then the entity is stored by name, replacing an entry with the same name or
			/// appending when there is none.
			/// </summary>
			public virtual void  putUserDefEnt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				ufSchema = genrap.ufn.UFNFactory.create().updateFavoritesForUserDefEnt(ufSchema, userDefEnt, applier.schema.getRels());
				ufSchema = ufSchema.setUserDefEnts(change(ufSchema.getUserDefEnts(), userDefEnt));
				applier.doc = applier.doc.setUfs(ufSchema);
				updateOperation();
			}
			
			/// <summary>
			/// Stores the key through change and does not send an update-operation command.
			/// </summary>
			public virtual void  putUserDefKeys(genrap.ufn.intf.types.UFDefKey userDefKey)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				ufSchema = ufSchema.setUserDefKeys(change(ufSchema.getUserDefKeys(), userDefKey));
				applier.doc = applier.doc.setUfs(ufSchema);
			}
			
			/// <summary>
			/// Replaces the schema privileges; createInvoker reads them on the next command.
			/// </summary>
			public virtual void  setPrivileges(genrap.odl.intf.types.erschema.SchemaPrivileges privileges)
			{
				genrap.ufn.intf.types.UFSchema ufSchema = applier.doc.getUfs();
				ufSchema = ufSchema.setPrivileges(privileges);
				applier.doc = applier.doc.setUfs(ufSchema);
			}
			
			/// <summary>
			/// Upsert by exact name: the first entry with the same name is replaced, and when no
			/// entry matches the entity is appended at the end.
			/// </summary>
			private genrap.ufn.intf.types.UFUserDefEntArray change(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.ufn.intf.types.UFUserDefEnt userDefEnt)
			{
				genrap.ufn.intf.types.UFUserDefEntArray NotImplementedReturn;
				string entName = userDefEnt.getName();
				for (int i = 0; i < userDefEnts.size(); i++)
				{
					if (userDefEnts.get(i).getName().Equals(entName))
					{
						return userDefEnts.put(i, userDefEnt);
					}
				}
				NotImplementedReturn = userDefEnts.add(userDefEnt);
				return NotImplementedReturn;
			}
			
			/// <summary>
			/// Matches keys on entity name. A key with columns replaces the first entry with the
			/// same entity name; when no entry matches, the key is appended.
			/// </summary>
			private genrap.ufn.intf.types.UFUserDefKeysArray change(genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys, genrap.ufn.intf.types.UFDefKey userDefKey)
			{
				genrap.ufn.intf.types.UFUserDefKeysArray NotImplementedReturn;
				string entName = userDefKey.getEntName();
				for (int i = 0; i < userDefKeys.size(); i++)
				{
					if (userDefKeys.get(i).getEntName().Equals(entName))
					{
						if (userDefKey.getCols().size() == 0)
						{
							userDefKeys = userDefKeys.remove(i);
						}
						else
						{
							return userDefKeys.put(i, userDefKey);
						}
					}
				}
				NotImplementedReturn = userDefKeys.add(userDefKey);
				return NotImplementedReturn;
			}
			
			/// <summary>
			/// Carries the drop location, clipboard data, remapper array and both flags to the
			/// factory unchanged.
			/// </summary>
			public virtual void  externalDragStop(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard data, genrap.reportschema.SelectedRemapperArray sarr, bool realExternal, bool forcePasteAtPlace)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().externalDragStop(applier.getDls().asLogic(), loc, data, sarr, realExternal, forcePasteAtPlace));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  cut()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().cut(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Forwards the clipboard data and remapper array to the factory's paste.
			/// </summary>
			public virtual void  paste(genrap.convertschema.ClipboardDataToPaste data, genrap.reportschema.SelectedRemapperArray sarr)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().paste(applier.getDls().asLogic(), data, sarr));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Builds a one-command list holding a set-clipboard command, with no remote command,
			/// instead of asking the factory.
			/// </summary>
			public virtual void  setClipboard(genrap.reportschema.clipboard.RSClipboard clipboard)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					genrap.logic.types.LogicCmd set = genrap.logic.types.LogicCmd.createSetClipboard(clipboard);
					execute(genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY.add(set), null));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Replaces whatever document state there was with a Logic state built from scratch;
			/// this is how a document in the None state becomes editable, since most commands
			/// ignore None.
			/// </summary>
			public virtual void  initState(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress)
			{
				genrap.logic.intf.LogicIntf logicIntf = applier.createLogicFunc();
				applier.setDls(LogicApplier.changeLogic(logicIntf.initState(rs, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress)));
			}
			
			/// <summary>
			/// Builds a fresh initial state, then builds and invokes the insert-init-report command
			/// on it before storing anything. It repeats execute's order (logic command, then
			/// remote command) but works on the new state, so the previous document state is
			/// neither read nor required to be Logic.
			/// </summary>
			public virtual void  insertInitReport(genrap.reportschema.document.InitReport initReport, genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.datatypes.LimitedTreeData data, genrap.ufn.intf.types.UFSchema ufn, bool convert, genrap.odl.intf.types.erschema.ERSchema fileSchema, genrap.reportschema.SimpleDataDict sdd, genrap.config.VisualFlags vf, bool renderingInProgress)
			{
				genrap.logic.intf.LogicIntf logicIntf = applier.createLogicFunc();
				genrap.logic.intf.types.ELState newState = logicIntf.initState(rs, data, ufn, convert, fileSchema, sdd, vf, renderingInProgress);
				genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
				genrap.logic.types.ExecuteCmd executeCmd = logicMM.insertInitReport(newState, applier.getUFNames(), initReport);
				genrap.logic.impl.ReportLogicInvoker invoker = applier.createInvoker();
				newState = invoker.invoke(newState, executeCmd.getLogicCmd());
				genrap.logic.intf.types.RemoteCmd remoteCmd = executeCmd.tryGetRemoteCmd();
				if (remoteCmd != null)
				{
					newState = invoker.invoke(newState, remoteCmd);
				}
				applier.setDls(genrap.logic.intf.appliers.DocumentLogicState.createLogic(newState));
			}
			
			/// <summary>
			/// After this every state-dependent command does nothing until initState runs again.
			/// </summary>
			public virtual void  close()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else
				{
					applier.setDls(genrap.logic.intf.appliers.DocumentLogicState.createNone());
				}
			}
			
			/// <summary>
			/// Also reached from updateLogicFromViewport whenever the viewport asks to push its
			/// window into the logic state.
			/// </summary>
			public virtual void  setViewportWindow(genrap.logic.intf.types.ViewportWindow value)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().setViewportWindow(applier.getDls().asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Forwards to the factory's resetState on the current state.
			/// </summary>
			public virtual void  resetState()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().resetState(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  expandOuter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().expandOuter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  expandInner()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().expandInner(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Replaces the whole naming schema and refreshes the logic state against it.
			/// </summary>
			public virtual void  initUfs(genrap.ufn.intf.types.UFSchema ufs)
			{
				applier.doc = applier.doc.setUfs(ufs);
				updateOperation();
			}
			
			public virtual void  insertDetailsRow()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().insertDetailsRow(dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  toggleEditHeaderFooter()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().toggleEditHeaderFooter(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeHeaderFooterStyle(genrap.logic.intf.types.HeaderFooterStyle style)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeHeaderFooterStyle(applier.getDls().asLogic(), style));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeSpecialHeaders(genrap.logic.intf.types.SpecialHeadersPresence headersPresence)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changeSpecialHeaders(dls.asLogic(), headersPresence));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Forwards the page dimensions to the factory.
			/// </summary>
			public virtual void  changePageSize(genrap.reportschema.document.PageDim dim)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changePageSize(applier.getDls().asLogic(), dim));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  toogleBreakGridRows()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().toogleBreakGridRows(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Replaces only the names part of the schema, then sends an update-operation command.
			/// </summary>
			public virtual void  setUFNames(genrap.ufn.intf.types.UFNames names)
			{
				genrap.ufn.intf.types.UFSchema newUfs = applier.doc.getUfs().setNames(names);
				applier.doc = applier.doc.setUfs(newUfs);
				updateOperation();
			}
			
			/// <summary>
			/// Changes the database server option only; the logic state is not refreshed.
			/// </summary>
			public virtual void  setServerOption(genrap.ufn.intf.types.DatabaseServerOption server)
			{
				applier.doc = applier.doc.setUfs(applier.doc.getUfs().setServer(server));
			}
			
			public virtual void  changeParSettings(genrap.logic.intf.types.ParSettingsModify parModify)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changeParSettings(dls.asLogic(), parModify));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The search parameters are passed on to the factory's find.
			/// </summary>
			public virtual void  find(genrap.logic.intf.types.SearchParams value)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().find(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Runs a viewport command on a copy of the viewport, stores the result, then lets the
			/// viewport push its window into the logic state. This works in any document state
			/// because updateLogicFromViewport ends in setViewportWindow, which ignores None.
			/// </summary>
			public virtual void  viewportCmd(genrap.logic.intf.appliers.ViewportCmd cmd)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				genrap.logic.intf.appliers.ViewportCmd.MMConv.asSimple(viewApp.getMM()).invoke(cmd);
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
			}
			
			/// <summary>
			/// The page, zoom, size and scroll setters below share one sequence: change the
			/// viewport copy, store it with setViewport, then sync the logic state from it.
			/// </summary>
			public virtual void  incPageNo(int diff)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				viewApp.getMM().incPageNo(diff);
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
			}
			
			public virtual void  setPageNo(int page)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				viewApp.getMM().setUserPage(page);
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
			}
			
			public virtual void  setZoom(genrap.logic.intf.appliers.Zoom zoom)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				viewApp.getMM().setZoom(zoom);
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
			}
			
			public virtual void  setViewSize(int width, int height)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				viewApp.getMM().setViewSize(width, height);
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
			}
			
			public virtual void  scrollLogY(long y)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				viewApp.getMM().setLogY(y);
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
			}
			
			/// <summary>
			/// Hidden viewports change nothing. A shown viewport whose update flag is set builds a
			/// viewport window from its visible pages, first page number and go-to-caret flag and
			/// sends it through setViewportWindow. Any other viewport variant raises an error.
			/// </summary>
			private void  updateLogicFromViewport()
			{
				genrap.logic.intf.appliers.ViewportDoc docViewport = applier.doc.getViewport();
				if (docViewport.isHidden())
				{
					// NOP
				}
				else if (docViewport.isShown())
				{
					genrap.logic.intf.appliers.Viewport viewport = docViewport.asShown();
					if (viewport.getUpdateViewportWindow())
					{
						genrap.logic.intf.types.ViewportWindow viewportWindow = genrap.logic.intf.types.ViewportWindow.create(viewport.getVisiblePages(), viewport.getFirstPageNo(), viewport.getGoToCaret());
						setViewportWindow(viewportWindow);
					}
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.ViewportDoc) docViewport);
				}
			}
			
			/// <summary>
			/// Forwards the cell margin change to the factory.
			/// </summary>
			public virtual void  applyTableGridCellMarginModify(genrap.logic.intf.types.MarginModify modify)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().applyTableGridCellMarginModify(dls.asLogic(), modify));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changePageSetup(genrap.logic.intf.types.PageSetup value)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changePageSetup(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Like setClipboard, builds a single set-simple-dictionary command directly with no
			/// remote command.
			/// </summary>
			public virtual void  changeSimpleDataDict(genrap.reportschema.SimpleDataDict sdd)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY.add(genrap.logic.types.LogicCmd.createSetSimpleDict(sdd)), null));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeChartIntoGrid()
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeChartIntoGrid(applier.getDls().asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Converts the current grid into the described chart through the factory.
			/// </summary>
			public virtual void  changeGridIntoChart(genrap.reportschema.document.ChartDesc desc)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().changeGridIntoChart(applier.getDls().asLogic(), desc));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Sends a single update-operation command so the logic state is recomputed after a
			/// schema edit. With no open logic state it does nothing, so schema edits still apply
			/// to the stored schema.
			/// </summary>
			private void  updateOperation()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY.add(genrap.logic.types.LogicCmd.createUpdateOperation()), null));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The factory builds this command without reading the current state.
			/// </summary>
			public virtual void  mouseDraggedCancel()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().mouseDraggedCancel());
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The id and expression go to the factory together with the enhanced names.
			/// </summary>
			public virtual void  addExpression(string expr, string id)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().addExpression(dls.asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs()), expr, id));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The header-or-footer place, alignment and first/last flag are forwarded unchanged.
			/// </summary>
			public virtual void  doInsertPageNumberProc(genrap.logic.intf.types.PageNumberPlace headerOrFooter, genrap.logic.intf.types.PageNumberAlign pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().doInsertPageNumberProc(dls.asLogic(), headerOrFooter, pageAlign, firstLastPgNr));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  setImageScale(genrap.logic.intf.types.ImageScale value)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().setImageScale(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  contextMenuClosed(genrap.logic.intf.types.Pnt value)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().contextMenuClosed(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// This overload names the chart element to delete and passes the current UF names.
			/// </summary>
			public virtual void  deleteChartElem(genrap.reportschema.document.ChartElemPtr chartElemPtr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.impl.LogicMMCmdsFactory logicMM = createLogic();
					execute(logicMM.deleteChartElem(dls.asLogic(), applier.getUFNames(), chartElemPtr));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The zoom from the flags is converted and applied to the viewport first, and the
			/// viewport syncs into the logic state; only then are the flags themselves applied to
			/// the logic state. The viewport part runs even in the None state.
			/// </summary>
			public virtual void  setVisualFlags(genrap.config.VisualFlags value)
			{
				ViewportApplier viewApp = applier.createViewportApplier();
				viewApp.getMM().setZoom(genrap.logic.appliers.helpers.ConfigHelper.convertToLogApp(value.getZoom()));
				applier.doc = applier.doc.setViewport(viewApp.dispose());
				updateLogicFromViewport();
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// nop
				}
				else if (dls.isLogic())
				{
					execute(createLogic().setVisualFlags(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The date string comes first in the factory call, ahead of the state.
			/// </summary>
			public virtual void  insertConstDate(string date)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().insertConstDate(date, dls.asLogic(), genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs())));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  changeTableGridColsWidth(genrap.reportschema.document.RSColsWidth value)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changeTableGridColsWidth(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// After the rendering step is applied the viewport is recomputed, so page counts and
			/// positions follow the new rendering.
			/// </summary>
			public virtual void  applyRenderingStep(genrap.logic.intf.types.RenderingStep step)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(genrap.logic.types.ExecuteCmd.create(genrap.logic.types.LogicCmds.EMPTY.add(genrap.logic.types.LogicCmd.createApplyRenderingStep(step)), null));
					updateViewport();
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// Sets rendering to No(0) directly on the state rather than through a factory command;
			/// updateRendering leaves a No state alone when the document is released.
			/// </summary>
			public virtual void  resetRendering()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.logic.intf.types.ELState state = dls.asLogic();
					state = state.setRendering(genrap.logic.intf.types.RenderingState.createNo(0));
					applier.setDls(genrap.logic.intf.appliers.DocumentLogicState.createLogic(state));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// Adds an empty folder under parent with the given display name and a temporary ident
			/// made unique among that parent's folders, then stores the folders.
			/// </summary>
			public virtual void  newFolder(string name, genrap.odl.intf.types.expr.EntityRef parent)
			{
				genrap.ufn.intf.types.UFFolderArray all = applier.getAllFolders();
				all = all.add(genrap.ufn.intf.types.UFFolder.create(applier.getUniqueIdent(name, parent, all), name, parent, genrap.ufn.intf.types.AttrRefArray.EMPTY));
				setFolders(all);
			}
			
			/// <summary>
			/// Locates the folder with the array's own find and stores the renamed copy at that
			/// index.
			/// </summary>
			public virtual void  setFolderName(genrap.ufn.intf.types.UFFolder folder, string name)
			{
				genrap.ufn.intf.types.UFFolderArray all = applier.getAllFolders();
				int idx = all.find(folder);
				all = all.put(idx, folder.setName(name));
				setFolders(all);
			}
			
			/// <summary>
			/// Each folder to remove is located with the array's own find on the running list.
			/// </summary>
			public virtual void  removeFolders(genrap.ufn.intf.types.UFFolderArray folders)
			{
				genrap.ufn.intf.types.UFFolderArray all = applier.getAllFolders();
				for (int i = 0; i < folders.size(); i++)
				{
					all = all.remove(all.find(folders.get(i)));
				}
				setFolders(all);
			}
			
			/// <summary>
			/// newFolders are appended first, so the target may be one of them; moveAttrToFolder
			/// requires the target to exist. Each element is removed from every folder under parent
			/// and, when the target is a folder, added to it; a None target just takes the elements
			/// out of their folders. Any other target variant raises an error.
			/// </summary>
			public virtual void  moveToFolder(genrap.ufn.intf.types.UFFolderArray newFolders, genrap.ufn.intf.types.AttrRefArray elems, genrap.ufn.intf.types.UFFolderOption target, genrap.odl.intf.types.expr.EntityRef parent)
			{
				genrap.ufn.intf.types.UFFolderArray all = applier.getAllFolders();
				all = all.concat(newFolders);
				for (int i = 0; i < elems.size(); i++)
				{
					genrap.odl.intf.types.expr.AttrRef elem = elems.get(i);
					all = applier.removeFromFolder(elem, parent, all);
					if (target.isFolder())
					{
						all = applier.moveAttrToFolder(elem, target.asFolder(), all);
					}
					else
					{
						if (target.isNone())
						{
							// NOP
						}
						else
						{
							throw ocean.common.Err.errM((genrap.ufn.intf.types.UFFolderOption) target);
						}
					}
				}
				setFolders(all);
			}
			
			/// <summary>
			/// Renames an expression's folder entry: it returns early when no folder of the entity
			/// holds the expression; otherwise the old attribute is removed from the entity's
			/// folders and an AttrRef built from newName is added to the folder that held it.
			/// </summary>
			public virtual void  updateFolderForUFExpr(genrap.odl.intf.types.erschema.EntityAttrRef exprRef, string newName)
			{
				genrap.ufn.intf.types.UFFolderArray all = applier.getAllFolders();
				genrap.ufn.intf.types.UFFolder folder;
				if ((folder = applier.tryFindFolderContainingAttr(all, exprRef)) == null)
				{
					return ;
				}
				all = applier.removeFromFolder(exprRef.getAttr(), exprRef.getEntity(), all);
				all = applier.moveAttrToFolder(genrap.odl.intf.types.expr.AttrRef.create(newName), folder, all);
				setFolders(all);
			}
			
			/// <summary>
			/// Forwards the row heights to the factory.
			/// </summary>
			public virtual void  changeRowHeight(genrap.reportschema.document.RSRowsHeight value)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().changeRowHeight(dls.asLogic(), value));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Replaces the grid with an expression of the given kind through the factory.
			/// </summary>
			public virtual void  replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind kind)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().replaceGridWithExpr(dls.asLogic(), kind));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// This factory call gets the whole UFSchema rather than only the names.
			/// </summary>
			public virtual void  expandAggregation()
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().expandAggregation(dls.asLogic(), applier.doc.getUfs()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Updates the properties in the schema and its names together (see setProperties),
			/// then refreshes the logic state.
			/// </summary>
			public virtual void  changeUfnProperties(genrap.ufn.intf.types.UFPropertyArray properties)
			{
				genrap.ufn.intf.types.UFSchema ufs = applier.doc.getUfs();
				ufs = applier.setProperties(properties, ufs);
				applier.doc = applier.doc.setUfs(ufs);
				updateOperation();
			}
			
			/// <summary>
			/// The extended put takes all the copy options, fields, relations, base name, folders,
			/// expressions and an optional key in one schema call, then refreshes the logic state.
			/// </summary>
			public virtual void  putUserDefEntExt(genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, string baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKeyOrNull)
			{
				genrap.ufn.intf.types.UFSchema ufs = applier.doc.getUfs();
				ufs = genrap.ufn.UFNFactory.create().putUserDefEntExt(ufs, userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKeyOrNull);
				applier.doc = applier.doc.setUfs(ufs);
				updateOperation();
			}
			
			/// <summary>
			/// Changes the filter expression of the named entity and refreshes the logic state even
			/// when nothing was changed.
			/// </summary>
			public virtual void  editEntFilter(string name, genrap.odl.intf.types.expr.ValueExpr filterExpr)
			{
				genrap.ufn.intf.types.UFSchema ufs = applier.doc.getUfs();
				ufs = ufs.setUserDefEnts(changeFilterEnt(ufs.getUserDefEnts(), name, filterExpr));
				applier.doc = applier.doc.setUfs(ufs);
				updateOperation();
			}
			
			/// <summary>
			/// Only the first entity with the name is examined. A base-entity filter gets the new
			/// expression and is stored back at its index; stored procedures, user queries and
			/// union entities are returned unchanged; an unknown kind raises an error. When no
			/// entity has the name, the array is returned as it is.
			/// </summary>
			private genrap.ufn.intf.types.UFUserDefEntArray changeFilterEnt(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, string name, genrap.odl.intf.types.expr.ValueExpr filterExpr)
			{
				genrap.ufn.intf.types.UFUserDefEntArray NotImplementedReturn;
				for (int i = 0; i < userDefEnts.size(); i++)
				{
					genrap.ufn.intf.types.UFUserDefEnt userDefEnt = userDefEnts.get(i);
					if (userDefEnt.getName().Equals(name))
					{
						genrap.ufn.intf.types.EntKind entKind = userDefEnt.getEntKind();
						if (entKind.isStProc())
						{
							// NOP
						}
						else if (entKind.isUserQuery())
						{
							// NOP
						}
						else if (entKind.isBaseEntFilter())
						{
							genrap.odl.intf.types.erschema.BaseEntFilter baseEntFilter = entKind.asBaseEntFilter();
							baseEntFilter = baseEntFilter.setExpr(filterExpr);
							userDefEnt = userDefEnt.setEntKind(genrap.ufn.intf.types.EntKind.createBaseEntFilter(baseEntFilter));
							return userDefEnts.put(i, userDefEnt);
						}
						else if (entKind.isUnionEnt())
						{
							// nop
						}
						else
						{
							throw ocean.common.Err.errM((genrap.ufn.intf.types.EntKind) entKind);
						}
						return userDefEnts;
					}
				}
				NotImplementedReturn = userDefEnts;
				return NotImplementedReturn;
			}
			
			/// <summary>
			/// Forwards the stratification options to the factory.
			/// </summary>
			public virtual void  stratification(genrap.logic.intf.types.Stratification strat)
			{
				if (applier.getDls().isNone())
				{
					// NOP
				}
				else if (applier.getDls().isLogic())
				{
					execute(createLogic().stratification(applier.getDls().asLogic(), strat));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			public virtual void  stratificationDate(genrap.logic.intf.types.StratificationDate strat)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().stratificationDate(dls.asLogic(), strat));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The gap setup and expression go first in the factory call, followed by the state and
			/// the enhanced names.
			/// </summary>
			public virtual void  detectGap(genrap.logic.intf.appliers.GapDetectionSetup setup, string expr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					genrap.ufn.intf.types.UFNames names = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(applier.doc.getUfs());
					execute(createLogic().detectGap(setup, expr, dls.asLogic(), names));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Forwards the grouping expression used for duplicate detection.
			/// </summary>
			public virtual void  detectDuplicate(genrap.odl.intf.types.expr.GroupByExpr duplicateExpr)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().detectDuplicate(dls.asLogic(), duplicateExpr));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// The options go first, then the state.
			/// </summary>
			public virtual void  benfordAnalysis(genrap.logic.intf.types.BenfordOptions benfordOptions)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().benfordAnalysis(benfordOptions, dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Removals run before additions, so a name listed in both dictionaries is removed and
			/// then added back. Both steps write the state, which is read again afterwards so the
			/// prompting settings apply to the updated arguments.
			/// </summary>
			public virtual void  updateArgsAndPromptingSettings(genrap.logic.intf.types.ArgNamesDict addArgsToUpdate, genrap.logic.intf.types.ArgNamesDict removeArgsToUpdate, genrap.logic.intf.types.EntityParamChangesDict qparams, genrap.logic.intf.types.ValueParamChangesDict vparams, genrap.logic.intf.types.PromptChangesDict updatePrompt)
			{
				this.removeArgsToUpdate(removeArgsToUpdate);
				this.addArgsToUpdate(addArgsToUpdate);
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().updatePromptingSettings(dls.asLogic(), qparams, vparams, updatePrompt));
				}
				else
				{
					throw ocean.common.Err.errM((genrap.logic.intf.appliers.DocumentLogicState) dls);
				}
			}
			
			/// <summary>
			/// Forwards the expression id to the factory's selectExpression.
			/// </summary>
			public virtual void  selectExpression(string id)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().selectExpression(dls.asLogic(), id));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			
			/// <summary>
			/// Rewrites the union entity inside the user-defined entities and refreshes the logic
			/// state.
			/// </summary>
			public virtual void  editUnionEnt(genrap.odl.intf.types.erschema.UnionEnt unionEnt)
			{
				genrap.ufn.intf.types.UFSchema ufs = applier.doc.getUfs();
				ufs = ufs.setUserDefEnts(genrap.ufn.UFNFactory.create().editUnionEnt(ufs.getUserDefEnts(), unionEnt));
				applier.doc = applier.doc.setUfs(ufs);
				updateOperation();
			}
			
			/// <summary>
			/// No state check here; execute itself ignores None and raises an error on other
			/// non-Logic states.
			/// </summary>
			public virtual void  startAutoScroll()
			{
				execute(createLogic().startAutoScroll());
			}
			
			public virtual void  stopAutoScroll()
			{
				execute(createLogic().stopAutoScroll());
			}
			
			/// <summary>
			/// The location goes first in the factory call, then the state.
			/// </summary>
			public virtual void  setAutoScrollLocation(genrap.logic.intf.types.Loc location)
			{
				genrap.logic.intf.appliers.DocumentLogicState dls = applier.getDls();
				if (dls.isNone())
				{
					// NOP
				}
				else if (dls.isLogic())
				{
					execute(createLogic().setAutoScrollLocation(location, dls.asLogic()));
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			/// <summary>
			/// The enclosing applier; every command reads and replaces its doc field.
			/// </summary>
			private LogicApplier applier;
		}
		
		/// <summary>
		/// Adapts the command interface to a single invoke entry point: each command is dispatched
		/// through MMConv.asSimple to a LogicMMImpl created for that call on the same applier.
		/// </summary>
		public class LogicMMAdapter:genrap.logic.intf.appliers.LogicCmd.MM
		{
			public virtual void  invoke(genrap.logic.intf.appliers.LogicCmd cmd)
			{
				genrap.logic.intf.appliers.LogicCmd.MMConv.asSimple(applier.createLogicMM()).invoke(cmd);
			}
			
			public LogicMMAdapter(LogicApplier enclInstance)
			{
				applier = enclInstance;
			}
			private LogicApplier applier;
		}
	}
}
