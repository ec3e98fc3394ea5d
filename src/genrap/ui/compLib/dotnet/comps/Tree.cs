/*
 * Hosts a WinForms tree control that mirrors a tree model and sends the user's selection,
 * expansion, drag, rename and key actions to treeMM. Construction goes through create and
 * UIThread.postDlg. The constructor builds the control, fills it from the model and subscribes to
 * model changes. Each model change runs DoTreeModelChanged, which reconciles the displayed nodes
 * with the model's node list by id and then recolours the selection. The control's built-in
 * selection is cancelled, so the selection is held as id paths (TreeNodePtr) and shown only
 * through node colours. Unloaded children appear as one stub child, which is swapped for real
 * nodes when the node expands.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.delegates;
using ocean.models;
using genrap.ui.compLib.dotnet.helpers;
using ocean.common;
using schema.runtime.datatypes;
using Image = genrap.ui.framework.types.Image;
using Menu = genrap.ui.compLib.@base.Menu;
using TreeView = genrap.ui.compLib.types.TreeView;
using ContextMenu = System.Windows.Forms.ContextMenu;
using Point = System.Drawing.Point;



namespace genrap.ui.compLib.dotnet.comps {
	public class Tree {
		/// <summary>
		/// Lock object shared by every Tree instance, because the field is static. Model-change and
		/// menu-update handling run under it.
		/// </summary>
		private static Monitor sync = new Monitor();
		/// <summary>
		/// Set by gotoClose. Once it is true, model changes are ignored, so a closing control is
		/// not rebuilt.
		/// </summary>
		private bool disposing;

		/// <summary>
		/// Packs the arguments into an object array matching the Create delegate, hands both to
		/// UIThread.postDlg and casts its result to the handle.
		/// </summary>
		public static CompHandle create(Dim size, bool
				multi,
				Model treeM,
				TreeMM treeMM,
				Model menuMOrNull,
				ImageList images,
				ImageSet imageSet) {
			Create createX = new Create(invokeCreate);
			return (CompHandle)UIThread.postDlg(createX, new Object[] { size, multi, treeM, treeMM, menuMOrNull, images, imageSet });
		}

		private delegate CompHandle Create(Dim size, bool multi, Model treeM, TreeMM treeMM, Model menuMOrNull, ImageList images, ImageSet imageSet);

		/// <summary>
		/// Target of the Create delegate. It builds the whole component, so everything in the
		/// constructor runs wherever postDlg invokes the delegate.
		/// </summary>
		private static CompHandle invokeCreate(Dim size, bool multi, Model treeM, TreeMM treeMM, Model menuMOrNull, ImageList images, ImageSet imageSet) {
			return new Tree(size, multi, treeM, treeMM, menuMOrNull, images, imageSet).getHandle();
		}

		private readonly Model treeModel;
		private readonly MyTreeView comp;
		private readonly MultiDisposer disposer;
		private readonly MultiDisposer menuDisposer;
		private readonly TreeMM treeMM;
		private readonly bool multi;
		private readonly Model menuMOrNull;
		private readonly ImageSet imageSet;
		/// <summary>
		/// Area around the last mouse press, one system drag size wide and tall and centred on the
		/// press point. Rectangle.Empty means no drag is pending.
		/// </summary>
		private Rectangle dragFreeBounds;
		/// <summary>
		/// True when the current press used the right button. It is passed to treeMM.startDrag when
		/// a drag begins.
		/// </summary>
		private bool special;
		/// <summary>
		/// Set on press when the pressed node is already selected, so the selection change is
		/// deferred to mouse-up. A press that turns into a drag keeps the existing selection.
		/// </summary>
		private bool toBeSelected;
		/// <summary>
		/// Last selection applied to the display. DoSelectionChanged compares it with the model to
		/// decide which nodes to lowlight and highlight.
		/// </summary>
		private TreeNodesPtr selection;
		private readonly ToolTip tooltip;
		/// <summary>
		/// Together with lastClickTime, this counts repeated presses at exactly the same pixel
		/// within the system double-click time.
		/// </summary>
		private Point lastClickPoint;
		private DateTime lastClickTime;
		private int clickCount;
		/// <summary>
		/// True between KeyDown and KeyUp. While it is set, updateMenu skips rebuilding the context
		/// menu, and keyUp then rebuilds it.
		/// </summary>
		private bool isKeyDown;
		/// <summary>
		/// Node put into label editing by F2. The next mouse press ends that edit.
		/// </summary>
		private MyTreeNode editedNode;
		/// <summary>
		/// Set by a press or release on a node. It forces DoSelectionChanged to recolour even when
		/// the model's selection is unchanged, because the press handlers may already have
		/// lowlighted the node.
		/// </summary>
		private bool nodeClicked;
		/// <summary>
		/// True while the model is being applied. The expand, collapse and label-edit handlers
		/// check it, because UpdateTreeView itself expands, collapses and rebuilds nodes.
		/// </summary>
		private bool applyingModel;

		private Tree(Dim size, bool multi,
				Model treeM,
				TreeMM treeMM,
				Model menuMOrNull,
				ImageList images,
				ImageSet imageSet) {
			this.treeModel = treeM;
			this.treeMM = treeMM;
			this.multi = multi;
			this.menuMOrNull = menuMOrNull;
			this.imageSet = imageSet;
			// MyTreeView cancels the control's own selection. FullRowSelect and HideSelection only
			// shape how the control draws.
			comp = new MyTreeView();
			comp.Size = new System.Drawing.Size(size.getW(), size.getH());
			comp.ImageList = images;
			comp.FullRowSelect = true;
			comp.HideSelection = false;
			comp.ShowRootLines = true;
			comp.ShowPlusMinus = true;
			comp.MouseDown += new MouseEventHandler(this.DoMouseDown);
			comp.MouseUp += new MouseEventHandler(this.DoMouseUp);
			comp.MouseMove += new MouseEventHandler(this.DoMouseMove);
			// BeforeExpand loads the children from the model, AfterExpand reports the expansion to
			// treeMM, and BeforeCollapse drops the children and moves the selection.
			comp.BeforeExpand += new TreeViewCancelEventHandler(this.DoPrepareNodes);
			comp.AfterExpand += new TreeViewEventHandler(this.DoUpdateNodes);
			comp.BeforeCollapse += new TreeViewCancelEventHandler(this.DoClearNodes);
			comp.KeyDown += new KeyEventHandler(this.keyDown);
			comp.KeyUp += new KeyEventHandler(this.keyUp);
			comp.KeyPress += new KeyPressEventHandler(this.keyPress);
			special = false;
			selection = TreeNodesPtr.EMPTY;
			tooltip = new ToolTip();
			comp.LabelEdit = false;
			comp.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewAfterLabelEdit);
			comp.BeforeLabelEdit += new NodeLabelEditEventHandler(this.treeViewBeforeLabelEdit);
			tooltip.AutomaticDelay = 500;
			tooltip.Active = true;
			tooltip.ShowAlways = true;
			comp.SelectedNode = null;
			disposer = new MultiDisposer();
			menuDisposer = new MultiDisposer();
			// menuDisposer is nested in disposer, so disposing the component also releases
			// whatever the current context menu registered.
			disposer.add(menuDisposer);
			// FillRootNodes clears the control and adds the top-level nodes. DoTreeModelChanged
			// then reconciles them and applies the initial selection colours.
			FillRootNodes();
			DoTreeModelChanged();
			Proc modelListenerW = new ProcDelegate(DoTreeModelChanged);
			// The listener is wrapped with the control through WinFormsHelper. The subscription it
			// returns is added to disposer, so it ends when the component is disposed.
			disposer.add(treeModel.addListener(WinFormsHelper.createWinFormsProc(comp, modelListenerW)));
			if (menuMOrNull != null) {
				Proc menuListenerW = new ProcDelegate(updateMenu);
				disposer.add(menuMOrNull.addListener(WinFormsHelper.createWinFormsProc(comp, menuListenerW)));
				// Builds the first context menu. Later rebuilds come from the menu model's
				// listener and from keyUp.
				setMenu();
			}

			// Forces the underlying window handle to be created before the handle is returned.
			comp.CreateControl();
		}

		/// <summary>
		/// Disposing menuDisposer first releases what the previous context menu registered. The
		/// same disposer then collects the new menu's registrations.
		/// </summary>
		private void setMenu() {
			if (menuMOrNull != null) {
				menuDisposer.dispose();
				Menu menu = (Menu)menuMOrNull.get();
				ContextMenu contextMenu = ContextMenuHelper.createContextMenu(menu, imageSet, menuDisposer, comp);
				comp.ContextMenu = contextMenu;
			}
		}

		/// <summary>
		/// Wraps the control with a constant preferred-size model and the disposer. gotoClose is
		/// passed as the callback that marks the component as closing.
		/// </summary>
		private CompHandle getHandle() {
			Model sizeM = CompHelper.getConstPreferredSizeModel(comp);
			return CompHelper.createHandleWithDisposer(comp, sizeM, disposer, new CompHelper.GotoClose(gotoClose));
		}

		private void gotoClose() {
			disposing = true;
		}

		/// <summary>
		/// The multi flag decides how the model value is cast. A model holding the other type makes
		/// the cast throw.
		/// </summary>
		private TreeViewNodes GetTreeRoot() {
			if (multi)
				return ((MultiSelTreeView)treeModel.get()).getNodes();
			else
				return ((TreeView)treeModel.get()).getNodes();
		}

		/// <summary>
		/// Only root nodes are created. Each MyTreeNode with children gets a stub child instead of
		/// loading its subtree.
		/// </summary>
		private void FillRootNodes() {
			comp.Nodes.Clear();

			TreeViewNodes nodes = GetNodes(null);

			if (nodes != null)
			{
				for(int i=0; i<nodes.size(); ++i)
				{
					TreeViewNode node = nodes.get(i);
					comp.Nodes.Add(new MyTreeNode(this, node));
				}
			}
		}

		/// <summary>
		/// Returns the selection as a list of id paths. In single mode the one selected path is
		/// wrapped into a one-element list.
		/// </summary>
		private TreeNodesPtr getSelection() {
			TreeNodesPtr sel = TreeNodesPtr.EMPTY;
			if (multi)
				sel = ((MultiSelTreeView)treeModel.get()).getNodesPtr();
			else
				sel = sel.add(((TreeView)treeModel.get()).getNodePtr());
			return sel;
		}

		/// <summary>
		/// Only a multi-selection tree can be editable. In single mode renaming is never started.
		/// </summary>
		private bool isTreeEditable() {
			if (multi) {
				MultiSelTreeView tree = (MultiSelTreeView)treeModel.get();
				return tree.getIsTreeEditable();
			} else
				return false;
		}
		/// <summary>
		/// Runs under the shared lock. An empty or null root list clears the control; otherwise the
		/// existing nodes are reconciled in place, so expanded nodes keep their state.
		/// </summary>
		private void DoTreeModelChanged() {
			lock(sync) {
				if (disposing)
					return;
				applyingModel = true;
				TreeViewNodes nodes = GetNodes(null);

				if (nodes == null || nodes.size() == 0) {
					comp.Nodes.Clear();
				} else {
					UpdateTreeView(comp.Nodes, nodes);
				}

				// Runs after the nodes are rebuilt, so FindTreeNode can locate the newly selected
				// nodes.
				DoSelectionChanged(nodes);
				applyingModel = false;
			}
		}

		/// <summary>
		/// Rebuilds the context menu unless a key is held. keyUp calls this again once the key is
		/// released.
		/// </summary>
		private void updateMenu() {
			lock(sync) {
				if (!isKeyDown)
					setMenu();
			}
		}

		/// <summary>
		/// Stores the new model selection. Unless a click forced a refresh, it returns when nothing
		/// changed. Otherwise it resets the old nodes' colours and highlights the new ones, using
		/// the inactive colour when the control lacks focus.
		/// </summary>
		private void DoSelectionChanged(TreeViewNodes nodes) {
			TreeNodesPtr oldSelection = selection;
			selection = getSelection();

			if (!nodeClicked && selection.eq(oldSelection))
				return;

			int i;

			for (i = 0; i < oldSelection.size(); ++i) {
				MyTreeNode node = FindTreeNode(oldSelection.get(i));
				if (node != null)
					node.Lowlight();
			}
			// Scrolling happens only on a real selection change. A click-forced refresh of an
			// unchanged selection does not move the view.
			bool selectionChanged = !selection.eq(oldSelection);

			for (i = 0; i < selection.size(); ++i) {
				MyTreeNode node = FindTreeNode(selection.get(i));
				if (node != null) {
					node.Highlight(comp.Focused);
					// FindTreeNode has already loaded collapsed ancestors. EnsureVisible also
					// expands them, so the node can be shown.
					if (selectionChanged && !node.IsVisible)
						node.EnsureVisible();

				}
			}

			nodeClicked = false;
		}

		/// <summary>
		/// The interval is measured from the previous press, whatever its position. Example:
		/// presses 300 ms apart with a 500 ms system setting count as repeated.
		/// </summary>
		private bool isClickTimeOK(DateTime clickTime) {
			int clickTimeInMilliSeconds = SystemInformation.DoubleClickTime;
			return clickTime.Subtract(lastClickTime).TotalMilliseconds <= clickTimeInMilliSeconds;
		}

		private bool isClickPointOK(Point clickPoint) {
			return clickPoint.X == lastClickPoint.X && clickPoint.Y == lastClickPoint.Y;
		}

		/// <summary>
		/// Ends any F2 edit, then counts the click and arms drag detection. It acts only when the
		/// press lands on a node's label bounds, choosing the selection change by button, click
		/// count and modifier keys.
		/// </summary>
		private void DoMouseDown(object sender, MouseEventArgs e) {
			if (editedNode != null) {
				if (editedNode.IsEditing)
					editedNode.EndEdit(true);
				editedNode = null;
			}
			Point clickPoint = new Point(e.X, e.Y);
			DateTime clickTime = DateTime.Now;
			// A press at a different pixel, or after the double-click time, restarts the count at
			// 1.
			if (isClickPointOK(clickPoint) && isClickTimeOK(clickTime))
				++clickCount;
			else
				clickCount = 1;
			System.Drawing.Size dragSize = SystemInformation.DragSize;
			// Example: a press at (100, 50) with a 4x4 drag size gives the rectangle (98, 48, 4,
			// 4). Leaving it while the button is down starts a drag.
			dragFreeBounds = new Rectangle(new Point(e.X - dragSize.Width / 2, e.Y - dragSize.Height / 2), dragSize);
			MyTreeNode anode = (MyTreeNode)comp.GetNodeAt(e.X, e.Y);
			if (anode != null) {
				nodeClicked = true;
				TreeNodePtr ptr = anode.GetPtr();
				// GetNodeAt reports a node for the whole row, but these selection rules apply only
				// to presses on the label itself.
				if (anode.Bounds.Contains(e.X, e.Y))
				{
					switch (e.Button) {
						case MouseButtons.Left:
							special = false;
							// The click count selects the action: 1 chooses the selection mode, 2
							// is a double-click, and 3 or more falls to default.
							switch (clickCount) {
								case 1:
									if ((Control.ModifierKeys & Keys.Control) != 0) {
										//	add node to item selection
										if (isNodeSelected(ptr)) {
											// Ctrl+press on an already selected node is resolved
											// on mouse-up.
											toBeSelected = true;
										} else {
											anode.Lowlight();
											treeMM.selectAsAdditional(ptr);
										}
									} else if ((Control.ModifierKeys & Keys.Shift) != 0) {
										//	select range
										anode.Lowlight();
										treeMM.selectAsRange(ptr);
									} else {
										if (isNodeSelected(ptr)) {
											//	don't change state
											toBeSelected = true;
										} else {
											anode.Lowlight();
											treeMM.selectAsSingle(ptr);
										}
									}
									break;

								case 2:
									// Double-click is passed on only for nodes with no child nodes
									// in the control. Nodes holding a stub or loaded children are
									// excluded.
									if (anode.Nodes.Count == 0)
										treeMM.handleDoubleClick(ptr);
									break;

								// A third or later rapid press selects the node alone and resets
								// the count to 0. Example: a fourth press at the same point within
								// the time raises it to 1, which is treated as a fresh single
								// click.
								default:
									treeMM.selectAsSingle(ptr);
									clickCount = 0;
									break;
							}

							break;

						// Middle press selects the node and, when the tree is editable, starts
						// label editing. BeforeLabelEdit may still cancel the edit.
						case MouseButtons.Middle:
							treeMM.selectAsSingle(ptr);
							if (isTreeEditable()) {
								comp.LabelEdit = true;
								anode.BeginEdit();
							}
							break;

						// Right press marks the gesture as special for startDrag. It selects the
						// node unless it is already selected.
						case MouseButtons.Right:
							special = true;
							if (isNodeSelected(ptr))
								toBeSelected = true;
							else {
								anode.Lowlight();
								treeMM.selectAsSingle(ptr);
							}
							break;

						default:
							anode.Lowlight();
							break;
					}
				}
				else if (!isNodeSelected(ptr))
				{
					anode.Lowlight();
				}
			}
			lastClickPoint = clickPoint;
			lastClickTime = clickTime;
		}

		/// <summary>
		/// Clearing the drag area first ends drag detection. Deferred selections from the press are
		/// then applied, but only when the release lands on a node's label.
		/// </summary>
		private void DoMouseUp(object sender, MouseEventArgs e) {
			dragFreeBounds = Rectangle.Empty;
			MyTreeNode anode = comp.GetNodeForLocation(e.X, e.Y);
			if (anode != null) {
				nodeClicked = true;
				TreeNodePtr ptr = anode.GetPtr();
				switch (e.Button) {
					case MouseButtons.Left:
						if ((Control.ModifierKeys & Keys.Control) != 0) {
							//	add node to item selection
							if (toBeSelected) {
								anode.Lowlight();
								treeMM.selectAsAdditional(ptr);
								toBeSelected = false;
							}
						} else if ((Control.ModifierKeys & Keys.Shift) != 0) {
							//	select range
						} else {
							// A plain release on a node that was already selected at press time
							// makes it the only selection.
							if (toBeSelected) {
								//	deselect the node "only"
								anode.Lowlight();
								treeMM.selectAsSingle(ptr);
								toBeSelected = false;
							}
						}
						break;
					case MouseButtons.Middle:
						break;
					case MouseButtons.Right:
						// Right-release leaves the selection unchanged and only clears the
						// deferred flag and the node's colour. DoSelectionChanged restores the
						// highlight because nodeClicked is set.
						if (toBeSelected) {
							anode.Lowlight();
							toBeSelected = false;
						}
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Fires once per press. Leaving the drag area clears it before checking for a node, so a
		/// failed or refused drag is not retried until the next press.
		/// </summary>
		private void DoMouseMove(object sender, MouseEventArgs e) {
			if (dragFreeBounds != Rectangle.Empty) {
				//	drag
				if (!dragFreeBounds.Contains(e.X, e.Y)) {
					dragFreeBounds = Rectangle.Empty;
					MyTreeNode node = comp.GetNodeForLocation(e.X, e.Y);
					if (node != null) {
						tooltip.SetToolTip(comp, node.getTooltip());
						// Drag is started only if treeMM accepts it. The DataObject carries an
						// empty ImmOption, so the dragged content is not taken from the control.
						if (treeMM.startDrag(special)) {
							DataObject sdo = new DataObject();
							sdo.SetData(ImmOption.createNone());
							comp.DoDragDrop(sdo, DragDropEffects.Copy);
						}
					}
				}
			}
		}



		/// <summary>
		/// Loads the children from the model when the user expands a node. During model application
		/// UpdateTreeView calls DoExpand itself, so the handler stays inactive.
		/// </summary>
		private void DoPrepareNodes(object sender, TreeViewCancelEventArgs e)
		{
			if (!applyingModel) {
				MyTreeNode node = (MyTreeNode)e.Node;
				node.DoExpand();
			}
		}

		/// <summary>
		/// Reports the expanded node's path to treeMM after the user expands it.
		/// </summary>
		private void DoUpdateNodes(object sender, TreeViewEventArgs e)
		{
			if (!applyingModel) {
				MyTreeNode node = (MyTreeNode)e.Node;
				treeMM.expand(node.GetPtr());
			}
		}

		/// <summary>
		/// Lets the node drop its children and move any hidden selection to itself. The type check
		/// skips nodes that are not MyTreeNode.
		/// </summary>
		private void DoClearNodes(object sender, TreeViewCancelEventArgs e)
		{
			if (!applyingModel && ((TreeNode)e.Node) is MyTreeNode) {
				MyTreeNode node = (MyTreeNode)e.Node;
				node.DoCollapse(getSelection());
			}
		}

		/// <summary>
		/// A null path returns the root list. Otherwise it returns the children of the node at that
		/// path, or null if the path does not resolve.
		/// </summary>
		private TreeViewNodes GetNodes(TreeNodePtr ptr)
		{
			TreeViewNodes root = GetTreeRoot();
			return GetNodes(root, ptr);
		}

		/// <summary>
		/// Returns null when any id along the path is missing.
		/// </summary>
		private TreeViewNode FindNode(TreeNodePtr ptr)
		{
			TreeViewNodes root = GetTreeRoot();
			return GetNode(root, ptr);
		}

		/// <summary>
		/// Walks the control's nodes one id at a time. Intermediate nodes that are not expanded are
		/// loaded with DoExpand, without expanding them visually, so descendants can be reached. An
		/// empty path or a missing id yields null.
		/// </summary>
		private MyTreeNode FindTreeNode(TreeNodePtr ptr) {
			TreeNodeCollection nodes = comp.Nodes;
			for (int i = 0; i < ptr.size(); ++i) {
				bool found = false;
				String s = ptr.get(i);
				for (int j = 0; j < nodes.Count; ++j) {
					MyTreeNode node = (MyTreeNode)nodes[j];
					if (node.id.Equals(s)) {
						if (i < ptr.size() - 1) {
							// Without this step a collapsed ancestor holds only its stub child,
							// and the next id could not be matched.
							if (!node.IsExpanded)
								node.DoExpand();
							found = true;
							nodes = node.Nodes;
							break;
						} else
							return node;
					}
				}
				if (!found)
					return null;
			}

			return null;
		}

		/// <summary>
		/// Makes tnodes match the model list by id, position by position. Matches are moved into
		/// place, missing ids are inserted and extra nodes are cut from the end. Example: displayed
		/// [a,b,c] and model [b,c] give [b,a,c], then [b,c,a], and the trailing a is removed.
		/// </summary>
		private void UpdateTreeView(TreeNodeCollection tnodes, TreeViewNodes nodes) {

			for (int i = 0; i < nodes.size(); ++i) {
				TreeViewNode node = nodes.get(i);
				// The search starts at i, so nodes already placed before i are never reused. With
				// a duplicate id, the first match at or after i is taken.
				int pos = GetNodeIndex(node.getId(), i, tnodes);
				if (pos == -1) {
					tnodes.Insert(i, new MyTreeNode(this, node));
				} else {
					TreeNode tnode = tnodes[pos];
					if (i != pos) {
						tnodes.RemoveAt(pos);
						tnodes.Insert(i, tnode);
					}
					MyTreeNode mtnode = (MyTreeNode)tnode;
					bool wasExpanded = mtnode.isExpanded();
					// A node whose collapsed icon changed is rebuilt rather than updated. If it
					// was expanded, it is reloaded and expanded again.
					if (!mtnode.hasSameIcon(node.getCollapsedIcon())) {
						tnodes.RemoveAt(i);
						mtnode = new MyTreeNode(this, node);
						tnodes.Insert(i, mtnode);
						if (wasExpanded) {
							mtnode.DoExpand();
							mtnode.Expand();
						}
					}
					// Passes mtnode, so a node rebuilt above is the one updated.
					UpdateTreeNode(mtnode, node);
				}
			}
			// After the loop the first nodes.size() positions match the model. Whatever remains
			// beyond them is removed from the end.
			for (int i = tnodes.Count - nodes.size(); i > 0; --i)
				tnodes.RemoveAt(tnodes.Count - 1);
		}

		/// <summary>
		/// Copies the model node's data onto the displayed node. The subtree is reconciled only for
		/// expanded nodes, because collapsed ones hold just a stub.
		/// </summary>
		private void UpdateTreeNode(TreeNode tnode, TreeViewNode node) {
			MyTreeNode mtnode = (MyTreeNode)tnode;
			mtnode.Update(node);
			if (mtnode.IsExpanded)
				UpdateTreeView(mtnode.Nodes, getChildren(node.getChildren()));
		}

		/// <summary>
		/// Linear search by id from fromPos onward. It returns -1 when no node at or after fromPos
		/// has the id.
		/// </summary>
		private int GetNodeIndex(String id, int fromPos, TreeNodeCollection tnodes) {
			for (int i = fromPos; i < tnodes.Count; ++i) {
				MyTreeNode mn = (MyTreeNode)tnodes[i];
				if (mn.id.Equals(id))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// A path that does not resolve yields null, not an empty list. Callers use null to skip
		/// adding anything.
		/// </summary>
		private TreeViewNodes GetNodes(TreeViewNodes root, TreeNodePtr ptr)
		{
			TreeViewNodes retValue = null;

			if (ptr == null)
				retValue = root;
			else
			{
				TreeViewNode node = GetNode(root, ptr);
				if (node != null)
					retValue = getChildren(node.getChildren());
			}

			return retValue;
		}

		/// <summary>
		/// Resolves the path one id per level. It returns null when an id is missing or a non-final
		/// node has no children. A lazy node counts as non-empty, but its placeholder child has an
		/// empty id, so deeper paths stop there. A null or empty path also gives null.
		/// </summary>
		private TreeViewNode GetNode(TreeViewNodes root, TreeNodePtr ptr)
		{
			TreeViewNodes nodes = root;
			for (int i = 0; ptr != null && i < ptr.size(); ++i)
			{
				bool found = false;
				String s = ptr.get(i);
				for (int j = 0; j < nodes.size(); ++j)
				{
					TreeViewNode node = nodes.get(j);
					if (node.getId().Equals(s))
					{
						if (i < ptr.size() - 1) {
							// Stops the walk early when a path continues below a node that has no
							// children.
							if (!isEmpty(node.getChildren())) {
								nodes = getChildren(node.getChildren());
								found = true;
								break;
							} else
								return null;
						} else
							return node;
					}
				}
				if (!found)
					return null;
			}

			return null;
		}

		/// <summary>
		/// Lazy children count as non-empty, so a node with lazy children still gets a stub and can
		/// be expanded. Any other kind throws the error from Err.err().
		/// </summary>
		private static bool isEmpty(TreeChildren child) {
			if (child.isChildren())
				return child.asChildren().size() == 0;
			else if (child.isLazy())
				return false;
			else if (child.isNone())
				return true;
			else
				throw Err.err();
		}

		/// <summary>
		/// A lazy entry becomes a single placeholder node from getEmpty. Expanding a lazy node
		/// therefore shows that placeholder until the model supplies real children.
		/// </summary>
		private TreeViewNodes getChildren(TreeChildren children) {
			if (children.isNone())
				return TreeViewNodes.EMPTY;
			else if (children.isChildren())
				return children.asChildren();
			else if (children.isLazy())
				return TreeViewNodes.EMPTY.add(getEmpty());
			else
				throw Err.err();
		}

		/// <summary>
		/// Placeholder with empty id and text, icon key 0 for both states, and no children.
		/// </summary>
		private TreeViewNode getEmpty() {
			return TreeViewNode.create("", "", EditableOption.createNo(), imageSet.getIconKey(0), imageSet.getIconKey(0), null, (ImmObject)null, TreeChildren.createNone());
		}

		/// <summary>
		/// Prepended to a parent's id to form its stub child's id. The stub is then never equal to
		/// a real child id of that parent in the reconcile loops, unless the model uses that same
		/// prefix.
		/// </summary>
		private const String STUB_PREFIX = "stub:";

		//	Nodes with no children should not be expandable.
		//	So, on node opening the non empty nodes create an empty,invalid child node ptr.
		//	Children with this special node are noted as expandable.
		//	When such a node is expanded, invalid nodes are purged.

		private class MyTreeNode: TreeNode {
			/// <summary>
			/// Copies the display data from the model node. Nodes whose children are not empty get
			/// one stub child, which makes the plus sign appear without loading the subtree.
			/// </summary>
			public MyTreeNode(Tree parent, TreeViewNode node) {
				this.parent = parent;
				id = node.getId();
				expandedIcon = node.getExpandedIcon();
				collapsedIcon = node.getCollapsedIcon();
				setIcon(collapsedIcon);
				tooltip = node.tryGetTooltip();
				editableOption = node.getEditableOption();
				Text = node.getTextToDisplay();
				// Lazy children count as non-empty here, so lazy nodes also receive a stub.
				if (!isEmpty(node.getChildren()))
					InsertStubNode();
			}

			/// <summary>
			/// Builds the stub child. Its id is the parent's id with the stub prefix. It shares the
			/// parent's owning Tree for image lookup.
			/// </summary>
			private MyTreeNode(MyTreeNode parent) {
				this.id = Tree.STUB_PREFIX + parent.id;
				this.parent = parent.parent;
				setIcon(this.parent.imageSet.getIconKey(95));
			}

			private void setIcon(Image icon) {
			}

			/// <summary>
			/// Path segment used by GetPtr, FindTreeNode and the reconcile loops. It is the model
			/// node's id, or a stub id for stub children.
			/// </summary>
			public readonly String id;
			private EditableOption editableOption;
			private Image expandedIcon;
			private Image collapsedIcon;

			/// <summary>
			/// UpdateTreeView rebuilds the node when this returns false.
			/// </summary>
			public bool hasSameIcon(Image icon) {
				return icon.eq(collapsedIcon);
			}
			
			/// <summary>
			/// A Yes option allows editing except on top-level nodes. No denies it, and any other
			/// option throws the error from Err.errM.
			/// </summary>
			public bool isEditable() {
				EditableOption e = editableOption;
				if (e.isYes()) {
					return !isTopLevelNode();
				} else if (e.isNo()) {
					return false;
				} else
					throw Err.errM(e);
			}
			
			public bool isExpanded() {
				return IsExpanded;
			}
			
			public MyTreeNode tryGetPreviousSibling() {
				return (MyTreeNode)PrevNode;
			}
			
			public MyTreeNode tryGetNextSibling() {
				return (MyTreeNode)NextNode;
			}
			
			public MyTreeNode tryGetParent() {
				return (MyTreeNode)Parent;
			}
			
			public MyTreeNode tryGetLastChild() {
				return (MyTreeNode)LastNode;
			}
			
			public MyTreeNode tryGetFirstChild() {
				return (MyTreeNode)FirstNode;
			}
			
			/// <summary>
			/// With a Yes option, replaces the displayed text with the value carried by the option,
			/// so editing starts from that name. With No the text is kept.
			/// </summary>
			public void swapNamesForEdition() {
				EditableOption e = editableOption;
				if (e.isYes()) {
					Text = e.asYes();
				} else if (e.isNo()) {
					return;
				} else
					throw Err.errM(e);
			}
			
			public String getNameToDisplay() {
				return Text;
			}

			private void Highlight() {
				BackColor = SystemColors.Highlight;
				ForeColor = SystemColors.HighlightText;
			}
			
			/// <summary>
			/// Unfocused selections use InactiveCaption. MyTreeView swaps between the two
			/// background colours when focus changes.
			/// </summary>
			public void Highlight(bool focused) {
				if (focused) {
					BackColor = SystemColors.Highlight;
					ForeColor = SystemColors.HighlightText;
				} else {
					BackColor = SystemColors.InactiveCaption;
					ForeColor = SystemColors.HighlightText;
				}
			}

			/// <summary>
			/// Restores the owning control's colours, which is how a node is shown as unselected.
			/// </summary>
			public void Lowlight() {
				BackColor = TreeView.BackColor;
				ForeColor = TreeView.ForeColor;
			}

			/// <summary>
			/// Builds the path of ids from the root down to this node. Example: node c under b
			/// under a gives [a, b, c].
			/// </summary>
			public TreeNodePtr GetPtr()
			{
				TreeNodePtr ptr = new TreeNodePtr();

				MyTreeNode node = this;
				do
				{
					ptr = ptr.insert(0, node.id);
					node = (MyTreeNode)node.Parent;
				} while (node != null);

				return ptr;
			}
			
			/// <summary>
			/// A path of one id means the node sits directly in the control's root collection.
			/// </summary>
			public bool isTopLevelNode() {
				return GetPtr().size() <= 1;
			}
			
			public TreeViewNode GetNode()
			{
				return parent.FindNode(GetPtr());
			}

			/// <summary>
			/// Replaces the node's current children, usually the stub, with fresh nodes from the
			/// model. Children whose paths are in the current selection are highlighted. A path
			/// that no longer resolves leaves the node empty.
			/// </summary>
			public void DoExpand()
			{
				setIcon(expandedIcon);
				// Clearing first removes the stub. Without it, the stub would remain alongside the
				// loaded children.
				RemoveEmptyNode();
				TreeNodePtr ptr = GetPtr();
				TreeViewNodes nodes = parent.GetNodes(ptr);

				if (nodes != null) {
					TreeNode[] children = new TreeNode[nodes.size()];
					TreeNodePtr selPtr = GetPtr();
					for (int i = 0; i < nodes.size(); ++i) {
						MyTreeNode node = new MyTreeNode(parent, nodes.get(i));
						// Checks the stored selection, not the model. Children loaded during
						// DoSelectionChanged are then recoloured by its highlight pass.
						if (parent.isNodeSelected(selPtr.add(node.id)))
							node.Highlight();
						children[i] = node;
					}
					Nodes.AddRange(children);
				}
			}

			/// <summary>
			/// Deselects every selected descendant. If any were found, it also selects the node
			/// being collapsed, unless already selected, so the selection stays visible. The
			/// children are then dropped and a stub is put back.
			/// </summary>
			public void DoCollapse(TreeNodesPtr selections) {
				setIcon(collapsedIcon);
				TreeNodePtr ptr = GetPtr();
				// Only strict descendants count. The node's own path is excluded by isChild.
				TreeNodesPtr descs = getDescendantSels(ptr, selections);
				if (descs.size() > 0) {
					for (int i = 0; i < descs.size(); ++i)
						parent.treeMM.deselect(descs.get(i));
					if (selections.find(ptr) == -1)
						parent.treeMM.selectAsAdditional(ptr);
				}
				Nodes.Clear();		//	this may fire selection,changed
				InsertStubNode();
			}

			private TreeNodesPtr getDescendantSels(TreeNodePtr parent, TreeNodesPtr selections) {
				TreeNodesPtr descs = TreeNodesPtr.EMPTY;
				for (int i = 0; i < selections.size(); ++i) {
					TreeNodePtr sel = selections.get(i);
					if (isChild(parent, sel)) {
						descs = descs.add(sel);
					}
				}
				return descs;
			}

			/// <summary>
			/// True only when child is longer than parent and starts with all of parent's ids.
			/// Example: [a,b] and [a,b,c] give true; [a,b] and itself give false.
			/// </summary>
			private bool isChild(TreeNodePtr parent, TreeNodePtr child) {
				if (child.size() > parent.size()) {
					for (int i = 0; i < parent.size(); ++i) {
						if (!parent.get(i).Equals(child.get(i)))
							return false;
					}
					return true;
				} else
					return false;
			}

			public String getTooltip() {
				return tooltip;
			}

			/// <summary>
			/// The stub is what gives the node its expand button before its children are loaded.
			/// </summary>
			private void InsertStubNode() {
				Nodes.Add(new MyTreeNode(this));
			}

			private void RemoveEmptyNode()
			{
				Nodes.Clear();
			}

			/// <summary>
			/// Text is not overwritten during an in-place edit. The stub is kept in step with the
			/// model: removed, and the node collapsed, when children disappear, and added when they
			/// appear.
			/// </summary>
			public void Update(TreeViewNode node) {

				if (!Text.Equals(node.getTextToDisplay()) && !IsEditing)
					Text = node.getTextToDisplay();
				editableOption = node.getEditableOption();
				expandedIcon = node.getExpandedIcon();
				collapsedIcon = node.getCollapsedIcon();

				// Lazy children count as non-empty, so a lazy node keeps or gains its stub.
				if (Nodes.Count > 0 && isEmpty(node.getChildren())) {
					Nodes.Clear();
					if (IsExpanded)
						Collapse();
				} else if (Nodes.Count == 0 && !isEmpty(node.getChildren()))
					InsertStubNode();
			}

			private readonly Tree parent;
			private readonly String tooltip;
		}

		private class MyTreeView: System.Windows.Forms.TreeView {
			/// <summary>
			/// Every selection attempt, including keyboard and mouse, is cancelled. Selection lives
			/// only in the model and in node colours.
			/// </summary>
			protected override void OnBeforeSelect(TreeViewCancelEventArgs e) {
				//	lock the built-in single selection mechanism
				e.Cancel = true;
			}

			/// <summary>
			/// Recolours the inactive selection background to the active one when the control gains
			/// focus. OnLostFocus does the reverse.
			/// </summary>
			protected override void OnGotFocus(EventArgs e) {
				updateColor(Nodes, true);
			}

			protected override void OnLostFocus(EventArgs e) {
				updateColor(Nodes, false);
			}

			/// <summary>
			/// Recurses only into expanded nodes. Collapsed subtrees hold at most a stub.
			/// </summary>
			private void updateColor(TreeNodeCollection nodes, bool focusGained) {
				IEnumerator nenum = nodes.GetEnumerator();
				while (nenum.MoveNext()) {
					TreeNode node = (TreeNode)nenum.Current;
					if (focusGained) {
						if (node.BackColor == SystemColors.InactiveCaption) {
							node.BackColor = SystemColors.Highlight;
						}
					} else {
						if (node.BackColor == SystemColors.Highlight) {
							node.BackColor = SystemColors.InactiveCaption;
						}
					}
					if (node.IsExpanded) {
						updateColor(node.Nodes, focusGained);
					}
				}
			}

			/// <summary>
			/// Unlike GetNodeAt, returns null when the point lies on the row but outside the node's
			/// label bounds.
			/// </summary>
			public MyTreeNode GetNodeForLocation(int x, int y) {
				MyTreeNode node = (MyTreeNode)GetNodeAt(x, y);
				if (node != null) {
					if (!node.Bounds.Contains(x, y))
						node = null;
				}
				return node;
			}
		}


		/// <summary>
		/// Compares against the stored selection from the last DoSelectionChanged, not a fresh read
		/// of the model.
		/// </summary>
		private Boolean isNodeSelected(TreeNodePtr ptr) {
			return selection.find(ptr) != -1;
		}

		/// <summary>
		/// Turns label editing off again. A null label means the edit was cancelled, so nothing is
		/// sent. Otherwise the new name is sent for the first selected path, whichever node was
		/// edited.
		/// </summary>
		private void treeViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e) {
			String newName = e.Label;
			e.Node.TreeView.LabelEdit = false;
			if (!applyingModel && e.Label != null) {
				TreeNodesPtr selection = getSelection();
				TreeNodePtr selPtr = TreeNodePtr.EMPTY;
				if (selection.size() > 0) {
					selPtr = selection.get(0);
					treeMM.setName(selPtr, newName);
				}
			}
		}

		/// <summary>
		/// Cancelling here keeps the original text. Otherwise the text is switched to the editable
		/// name before the edit box opens.
		/// </summary>
		private void treeViewBeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
			//	last line - not a child
			//	top level node - just can't
			//	the node's name cannot be changed
			MyTreeNode node = (MyTreeNode)e.Node;
			if (node.isTopLevelNode() || !node.isEditable()) {
				e.CancelEdit = true;
			} else {
				node.swapNamesForEdition();
			}
		}
		/// <summary>
		/// Marks a key as held, which suppresses menu rebuilds until keyUp. Navigation keys move
		/// the selection through treeMM. F2 renames, and Escape, Ctrl+S, Delete and F3 are passed
		/// on as TreeKey values.
		/// </summary>
		private void keyDown(Object sender, KeyEventArgs e) {
			isKeyDown = true;
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Next)
				selectPageDown();
			if (keyCode == Keys.Prior)
				selectPageUp();
			if (keyCode == Keys.Up)
				selectPreviousNode();
			if (keyCode == Keys.Down)
				selectNextNode();
			if (keyCode == Keys.Left)
				selectParentOrCollapse();
			if (keyCode == Keys.Right)
				expandSelectedNode();
			if (keyCode == Keys.F2)
				doF2();
			if (keyCode == Keys.Escape)
				doEscape();
			if (keyCode == Keys.S && e.Control)
				doCtrlS();
			if (keyCode == Keys.Delete)
				doDelete();
			if (keyCode == Keys.F3)
				doF3();
		}

		private void doF3() {
			treeMM.keyPressed(TreeKey.createF3());
		}

		private void doDelete() {
			treeMM.keyPressed(TreeKey.createDelete());
		}

		private void doCtrlS() {
			treeMM.keyPressed(TreeKey.createCtrlS());
		}

		private void doEscape() {
			treeMM.keyPressed(TreeKey.createEscape());
		}

		/// <summary>
		/// Clears the held-key flag and applies any menu change that arrived while the key was
		/// down.
		/// </summary>
		private void keyUp(Object sender, KeyEventArgs e) {
			isKeyDown = false;
			updateMenu();
		}

		private void keyPress(Object sender, KeyPressEventArgs e) {
			char keyCode = e.KeyChar;
			goToNodeAtChar(keyCode);
		}

		/// <summary>
		/// Left arrow collapses an expanded node. Otherwise it selects the parent, if the node has
		/// one.
		/// </summary>
		private void selectParentOrCollapse() {
			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}
			if (node.IsExpanded) {
				node.Collapse();
			} else {
				if (!node.isTopLevelNode()) {
					MyTreeNode parent = node.tryGetParent();
					if (parent != null) {
						treeMM.selectAsSingle(parent.GetPtr());
					}
				}
			}
		}

		private void expandSelectedNode() {

			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}
			node.Expand();
		}
		/// <summary>
		/// Typed characters select the first sibling whose text starts with that character,
		/// ignoring case.
		/// </summary>
		private void goToNodeAtChar(char keyCode) {
			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}
			MyTreeNode foundNode = tryFindSiblingWithNameStartingWith(node, keyCode);
			if (foundNode != null) {
				treeMM.selectAsSingle(foundNode.GetPtr());
			}
		}
		/// <summary>
		/// Starts renaming the first selected node. editedNode lets the next mouse press end the
		/// edit.
		/// </summary>
		private void doF2() {
			MyTreeNode node = tryGetSelectedNode();
			if (!isTreeEditable() || node == null) {
				return;
			}
			this.editedNode = node;
			node.swapNamesForEdition();
			comp.LabelEdit = true;
			node.BeginEdit();
		}
		/// <summary>
		/// Scans the node's siblings from the first one, including the node itself. For top-level
		/// nodes the scan starts from the first previous sibling reachable through PrevNode; for
		/// others it starts at the parent's first child. Nodes with empty text are skipped, and
		/// null means no match.
		/// </summary>
		private MyTreeNode tryFindSiblingWithNameStartingWith(MyTreeNode node, char key) {
			MyTreeNode nodeInLoop;
			if (node.isTopLevelNode()) {
				MyTreeNode firstNodeToCheck = node;
				nodeInLoop = node;
				while (nodeInLoop != null) {
					nodeInLoop = nodeInLoop.tryGetPreviousSibling();
					firstNodeToCheck = nodeInLoop != null ? nodeInLoop : firstNodeToCheck;
				}
				nodeInLoop = firstNodeToCheck;
			} else {
				MyTreeNode parent = node.tryGetParent();
				if (parent == null) {
					return null;
				} else {
					nodeInLoop = parent.tryGetFirstChild();
				}
			}

			while (nodeInLoop != null) {
				String name = nodeInLoop.getNameToDisplay();
				if (name.Length > 0 && isSameCharIgnoreCase(name.ToCharArray(0, 1)[0], key)) {
					return nodeInLoop;
				}
				nodeInLoop = nodeInLoop.tryGetNextSibling();
			}
			return null;
		}
		private bool isSameCharIgnoreCase(char char1, char char2) {
			return Char.ToUpper(char1) == Char.ToUpper(char2);
		}
		/// <summary>
		/// Uses the first path of the selection and resolves it in the control. This may load
		/// collapsed ancestors, and it returns null when nothing is selected or the path is not
		/// displayed.
		/// </summary>
		private MyTreeNode tryGetSelectedNode() {
			TreeNodePtr first;
			TreeNodesPtr selNodes = getSelection();
			if (selNodes.size() > 0) {
				first = selNodes.get(0);
			} else {
				return null;
			}

			MyTreeNode node = tryFindTreeNode(first);
			if (node == null) {
				return null;
			}
			return node;
		}
		private void selectPreviousNode() {

			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}
			node = getPreviousNodeToSelect(node);

			treeMM.selectAsSingle(node.GetPtr());
		}

		/// <summary>
		/// Moves up one visible row. A previous sibling that is expanded leads to its deepest last
		/// visible descendant. With no previous sibling the parent is chosen, and a first root node
		/// stays where it is.
		/// </summary>
		private MyTreeNode getPreviousNodeToSelect(MyTreeNode node) {
			MyTreeNode retVal;
			MyTreeNode prevSibling = node.tryGetPreviousSibling();
			if (prevSibling == null) {
				MyTreeNode parent = node.tryGetParent();
				if (parent == null) {
					retVal = node;
				} else {
					retVal = parent;
				}
			} else if (prevSibling.isExpanded()) {
				retVal = tryGetLastDescendant(prevSibling);
			} else {
				retVal = prevSibling;
			}
			return retVal;
		}

		/// <summary>
		/// Steps down once per row that fits in the control. The walk stops moving at the last
		/// node, so the loop never runs off the end.
		/// </summary>
		private void selectPageDown() {

			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}

			// Example: with 20 visible rows, a selection 5 rows above the end ends on the last
			// node after 5 steps and stays there for the remaining 15.
			for (int i = 0; i < comp.VisibleCount; i++) {
				node = getNextNodeToSelect(node);
			}


			treeMM.selectAsSingle(node.GetPtr());
		}

		private void selectPageUp() {

			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}

			for (int i = 0; i < comp.VisibleCount; i++) {
				node = getPreviousNodeToSelect(node);
			}

			treeMM.selectAsSingle(node.GetPtr());
		}

		/// <summary>
		/// Follows last children while they are expanded. A node without children is its own last
		/// descendant.
		/// </summary>
		private MyTreeNode tryGetLastDescendant(MyTreeNode node) {
			MyTreeNode lastChild = node.tryGetLastChild();
			if (lastChild == null) {
				return node;
			}
			if (lastChild.isExpanded()) {
				return tryGetLastDescendant(lastChild);
			}
			return lastChild;
		}

		private MyTreeNode tryGetFirstChild(MyTreeNode node) {
			return node.tryGetFirstChild();
		}

		private void selectNextNode() {

			MyTreeNode node = tryGetSelectedNode();
			if (node == null) {
				return;
			}
			node = getNextNodeToSelect(node);

			treeMM.selectAsSingle(node.GetPtr());
		}

		/// <summary>
		/// Moves down one visible row: the first child of an expanded node, else the next sibling,
		/// else the next sibling of the nearest ancestor that has one. The last node stays where it
		/// is.
		/// </summary>
		private MyTreeNode getNextNodeToSelect(MyTreeNode node) {
			MyTreeNode retVal;
			if (node.isExpanded()) {
				retVal = tryGetFirstChild(node);
			} else {
				MyTreeNode nextSibling = node.tryGetNextSibling();
				if (nextSibling == null) {
					MyTreeNode parent = node.tryGetParent();
					if (parent == null) {
						retVal = node;
					} else {
						MyTreeNode nextUncle = tryGetNextUncle(parent);
						if (nextUncle == null) {
							retVal = node;
						} else {
							retVal = nextUncle;
						}
					}
				} else {
					retVal = nextSibling;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Climbs ancestors until one has a next sibling. Null means the start was in the tree's
		/// last branch.
		/// </summary>
		private MyTreeNode tryGetNextUncle(MyTreeNode parent) {
			MyTreeNode retVal;
			retVal = parent.tryGetNextSibling();
			while (retVal == null) {
				parent = parent.tryGetParent();
				if (parent == null) {
					return null;
				} else {
					retVal = parent.tryGetNextSibling();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Resolves a path in the control and may load collapsed ancestors on the way. The result
		/// is null when the path is not displayed.
		/// </summary>
		private MyTreeNode tryFindTreeNode(TreeNodePtr ptr) {
			return FindTreeNode(ptr);
		}
	}
}
