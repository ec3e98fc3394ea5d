/*
 * Turns UI events and commands for a tree view into a new tree state plus outgoing external
 * commands. invoke dispatches each TreeCmd in one of two ways. While an inline input field is
 * active, it sends keyboard, mouse, focus, field-content and insert-text commands to that field
 * through doInvokeInFd. Otherwise it translates keyboard and mouse events into TreeLogicCmd values
 * and runs them through a TreeLogicFunc built for that call. Two nested forwarders map the field's
 * and the logic layer's outgoing commands onto the caller's external channel. After dispatch,
 * invoke compares the old and new states to decide whether to post scroll bars, a redraw and a
 * cleared blinking cursor.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using seeshell.intf;
using seeshell.textbox.fact;
using seeshell.textbox.intf.types;
using seeshell.textbox.intf;
using seeshell.tree.intf.types;
using seeshell.tree.intf;
using seeshell.types;

namespace seeshell.tree.impl
{
	
	[JavaInterfaces("1;seeshell/tree/intf/TreeIntfFunc;")]
	public class TreeImplFunc : TreeIntfFunc
	{
		/// <summary>
		/// Instances come only from create. The stored fonts are handed to every logic function,
		/// renderer, cursor parser and input field this class builds, and are used to compute
		/// element heights.
		/// </summary>
		private TreeImplFunc(FontMSFunc fonts)
		{
			this.fonts = fonts;
		}
		private readonly FontMSFunc fonts;
		
		public static TreeImplFunc create(FontMSFunc fonts)
		{
			return new TreeImplFunc(fonts);
		}
		
		/// <summary>
		/// The incoming state is kept untouched as the "before" value, and newState collects the
		/// result of the branch. The checks after the branch compare the two, so every branch must
		/// leave its result in newState. A branch that does nothing returns state itself.
		/// </summary>
		public virtual TreeState invoke(TreeState state, TreeCmd cmd, TreeExternalCmds.AccIntfFunc externalMM)
		{
			TreeImplFunc tree = this;
			TreeState newState = state;

			TreeLogicCmd logicCmd = null;
			// A fresh logic function is built on each call. logicExtCmd is bound to the incoming
			// state, not to newState, so rename and field-viewport requests raised by the logic
			// layer are applied to the state as it was before this command.
			TreeLogicFunc treeFunc = TreeLogicFunc.create(fonts);
			seeshell.tree.intf.types.TreeLogicExtCmds.AccIntfFunc logicExtCmd = createExternalCmd(externalMM, state);

			// In edit mode, keyboard input goes only to the input field, never to tree navigation.
			// If edit mode reports no field state, the event is dropped and newState stays equal
			// to state.
			if (cmd.isKeyboardEvent())
			{
				EditMode editMode = state.getEditMode();
				if (editMode.getIsInEditMode())
				{
					InputFieldState inFdState = editMode.tryGetState();
					if (inFdState != null)
					{
						newState = doInvokeInFd(InputFieldCmd.createKeyboardEvent(cmd.asKeyboardEvent()), inFdState, state, externalMM);
					}
				}
				else
				{
					// A null result means the key produced no logic command: key-up, typed keys,
					// or keys that only post external commands such as Escape, Delete or Tab. The
					// state is then left as it was.
					logicCmd = tryCreateKeyboardCmd(cmd.asKeyboardEvent(), externalMM);
					if (logicCmd != null)
					{
						newState = treeFunc.invoke(newState, logicCmd, logicExtCmd);
					}
				}
			}
			else if (cmd.isMouseEvent())
			{
				// Mouse events follow the same rule as keyboard events: while editing they belong
				// to the field, otherwise they are hit-tested against the tree.
				EditMode editMode = state.getEditMode();
				if (editMode.getIsInEditMode())
				{
					InputFieldState inFdState = editMode.tryGetState();
					if (inFdState != null)
					{
						newState = doInvokeInFd(InputFieldCmd.createMouseEvent(cmd.asMouseEvent()), inFdState, state, externalMM);
					}
				}
				else
				{
					logicCmd = tryCreateMouseCmd(state, cmd.asMouseEvent(), externalMM);
					if (logicCmd != null)
					{
						newState = treeFunc.invoke(newState, logicCmd, logicExtCmd);
					}
				}
			}
			else if (cmd.isSetContent())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetContent(cmd.asSetContent()), logicExtCmd);
			}
			else if (cmd.isScrollHorizontal())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createScrollHorizontal(cmd.asScrollHorizontal()), logicExtCmd);
				// Scrolling moves the viewport under an open input field, so the field is drawn
				// again with InitDraw at its new position. The tree state returned by that redraw
				// is discarded inside drawInputField.
				if (newState.getEditMode().getIsInEditMode())
				{
					drawInputField(newState, externalMM);
				}
			}
			else if (cmd.isScrollVertical())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createScrollVertical(cmd.asScrollVertical()), logicExtCmd);
				if (newState.getEditMode().getIsInEditMode())
				{
					drawInputField(newState, externalMM);
				}
			}
			else if (cmd.isSetSize())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetViewPortSize(cmd.asSetSize()), logicExtCmd);
			}
			else if (cmd.isEnabled())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createEnabled(cmd.asEnabled()), logicExtCmd);
			}
			else if (cmd.isSetFocus())
			{
				// While editing, the focus change is first applied to the field. The tree logic
				// then receives the same focus command, applied to the state that already holds
				// the field's update, so both layers see it.
				EditMode editMode = state.getEditMode();
				if (editMode.getIsInEditMode())
				{
					InputFieldState inFdState = editMode.tryGetState();
					if (inFdState != null)
					{
						newState = doInvokeInFd(InputFieldCmd.createSetFocus(cmd.asSetFocus()), inFdState, state, externalMM);
					}
				}

				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetFocus(cmd.asSetFocus()), logicExtCmd);
			}

			else if (cmd.isSetLookAndFeel())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetLookAndFeel(cmd.asSetLookAndFeel()), logicExtCmd);
			}
			else if (cmd.isDraw())
			{
				// Draw does not reassign newState. It always posts both scroll bars and a full
				// redraw built from the current state, using the element height of the current
				// font at the current screen resolution.
				int h = GeomHelperFunc.getElemHeight(state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
				tree.maybeShowScrollBar(externalMM, state, h);

				TreeRendererFunc renderer = TreeRendererFunc.create(fonts, state);
				externalMM.post(TreeExternalCmd.createRedraw(renderer.draw()));
			}
			else if (cmd.isSetEditMode())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetEditMode(cmd.asSetEditMode()), logicExtCmd);
			}
			else if (cmd.isSetInputFieldContent())
			{
				// Content for the input field is ignored unless the tree is in edit mode and has a
				// field state to update.
				EditMode editMode = state.getEditMode();
				if (editMode.getIsInEditMode())
				{
					InputFieldState inFdState = editMode.tryGetState();
					if (inFdState != null)
					{
						newState = doInvokeInFd(InputFieldCmd.createSetContent(cmd.asSetInputFieldContent()), inFdState, state, externalMM);
					}
				}
			}
			else if (cmd.isSetInFdState())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetInFdState(cmd.asSetInFdState()), logicExtCmd);
				if (newState.getEditMode().getIsInEditMode())
				{
					drawInputField(newState, externalMM);
				}
			}
			else if (cmd.isInsertText())
			{
				EditMode editMode = state.getEditMode();
				if (editMode.getIsInEditMode())
				{
					InputFieldState inFdState = editMode.tryGetState();
					if (inFdState != null)
					{
						newState = doInvokeInFd(InputFieldCmd.createInsertText(cmd.asInsertText()), inFdState, state, externalMM);
					}
				}
			}
			else if (cmd.isSetTreeEditable())
			{
				newState = treeFunc.invoke(newState, TreeLogicCmd.createSetTreeEditable(cmd.asSetTreeEditable()), logicExtCmd);
			}
			else
			{
				// Any TreeCmd kind not handled above raises the error built by Err.errM, so each
				// new command kind needs its own branch here.
				throw Err.errM(cmd);
			}

			// Scroll bars are re-posted only when the content size or the viewport size changed.
			// The element height still comes from the look settings of the old state, even if this
			// command changed them.
			if (!newState.getSize().eq(state.getSize()) || !newState.getViewportSize().eq(state.getViewportSize()))
			{
				int h = GeomHelperFunc.getElemHeight(state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
				tree.maybeShowScrollBar(externalMM, newState, h);

			}

			// checkRedraw compares the listed fields of both states. For example, a SetFocus that
			// flips getHasFocus from false to true triggers a redraw of the whole tree built from
			// newState.
			if (tree.checkRedraw(state, newState))
			{
				TreeRendererFunc renderer = TreeRendererFunc.create(fonts, newState);
				externalMM.post(TreeExternalCmd.createRedraw(renderer.draw()));
			}

			// Only the transition out of edit mode posts anything here, and that is a cleared
			// blinking cursor. Entering edit mode posts nothing from this block.
			if (newState.getEditMode().getIsInEditMode() != state.getEditMode().getIsInEditMode())
			{
				if (!newState.getEditMode().getIsInEditMode())
				{
					externalMM.post(TreeExternalCmd.createSetBlinkingCursor(BlinkingCursor.createNone()));
				}
			}

			return newState;

		}
		
		/// <summary>
		/// Sends InitDraw to the current field state, if there is one. The tree state that
		/// doInvokeInFd returns is dropped, so only the commands the field posts (redraw, cursor,
		/// and so on) take effect.
		/// </summary>
		private void drawInputField(TreeState newState, TreeExternalCmds.AccIntfFunc externalMM)
		{
			TreeImplFunc tree = this;
			InputFieldState inFdState = newState.getEditMode().tryGetState();
			if (inFdState != null)
			{
				tree.doInvokeInFd(InputFieldCmd.createInitDraw(), inFdState, newState, externalMM);
			}
		}
		
		/// <summary>
		/// Runs one input-field command and stores the field's new state back into the tree's edit
		/// mode. Field output is forwarded through InFdExtCmdForwarder as tree external commands.
		/// </summary>
		private TreeState doInvokeInFd(InputFieldCmd cmd, InputFieldState state, TreeState treeState, TreeExternalCmds.AccIntfFunc externalMM)
		{
			// A new field implementation is built on every call, and this class keeps no field
			// object between calls. Field state reaches the next call only through the state
			// argument and the tree's edit mode.
			InputFieldIntfFunc inFd = InFdFactoryFunc.createInputFieldImpl(fonts);

			InputFieldExternalCmds.AccIntfFunc inFdExternalCmd = new InFdExtCmdForwarder(this, externalMM);

			state = inFd.invoke(state, cmd, inFdExternalCmd);
			// The result is built from treeState, the caller's chosen base, not from any newer
			// tree state elsewhere. Callers that discard the return value keep only the field's
			// posted output.
			treeState = treeState.setEditMode(treeState.getEditMode().setState(state));

			return treeState;
		}
		
		/// <summary>
		/// Maps every field output kind onto a tree external command, except SetFocus, which is
		/// swallowed without posting anything. Accept becomes SetName with the accepted text;
		/// Cancel becomes CancelRename. Redraw becomes RedrawInFd, and cursor, content and clip are
		/// passed through. Any other kind throws.
		/// </summary>
		[Inner, JavaFlags(32), JavaInterfaces("1;seeshell/textbox/intf/types/InputFieldExternalCmds+AccIntfFunc;")]
		public class InFdExtCmdForwarder : InputFieldExternalCmds.AccIntfFunc
		{
			public InFdExtCmdForwarder(TreeImplFunc enclosingInstance, TreeExternalCmds.AccIntfFunc externalMM)
			{
				this.enclosingInstance = enclosingInstance;
				this.externalMM = externalMM;
			}
			[EditorBrowsable(EditorBrowsableState.Never)]
			private TreeImplFunc enclosingInstance;
			public readonly TreeExternalCmds.AccIntfFunc externalMM;
			/// <summary>
			/// Each call posts at most one tree external command, on the channel given at
			/// construction.
			/// </summary>
			public virtual void post(InputFieldExternalCmd cmd)
			{
				if (cmd.isAccept())
				{
					String name = cmd.asAccept();
					externalMM.post(TreeExternalCmd.createSetName(name));
				}
				else if (cmd.isCancel())
				{
					externalMM.post(TreeExternalCmd.createCancelRename());
				}
				else if (cmd.isRedraw())
				{
					SSDrawCmds fdRendererCmd = cmd.asRedraw();
					externalMM.post(TreeExternalCmd.createRedrawInFd(fdRendererCmd));
				}
				else if (cmd.isSetBlinkingCursor())
				{
					BlinkingCursor blinkingCursor = cmd.asSetBlinkingCursor();
					externalMM.post(TreeExternalCmd.createSetBlinkingCursor(blinkingCursor));
				}
				else if (cmd.isSetFocus())
				{
					
				}
				else if (cmd.isSetContent())
				{
					InputFieldContent inFdContent = cmd.asSetContent();
					externalMM.post(TreeExternalCmd.createSetInputFieldContent(inFdContent));
				}
				
				else if (cmd.isClip())
				{
					externalMM.post(TreeExternalCmd.createClip(cmd.asClip()));
				}
				else
				{
					throw Err.errM(cmd);
				}
			}
		}
		
		/// <summary>
		/// Binds the logic layer's outgoing commands to the caller's channel and to the tree state
		/// captured at the start of invoke.
		/// </summary>
		private TreeLogicExtCmds.AccIntfFunc createExternalCmd(TreeExternalCmds.AccIntfFunc externalMM, TreeState treeState)
		{
			return new LogicExtCmdForwarder(this, externalMM, treeState);
		}
		
		/// <summary>
		/// Most logic outputs are rewrapped one-to-one as tree external commands; SetFocus is
		/// wrapped as a focus request. Rename and SetInFdViewPort instead drive the input field
		/// directly, using the captured treeState.
		/// </summary>
		[Inner, JavaFlags(32), JavaInterfaces("1;seeshell/tree/intf/types/TreeLogicExtCmds+AccIntfFunc;")]
		public class LogicExtCmdForwarder : TreeLogicExtCmds.AccIntfFunc
		{
			public LogicExtCmdForwarder(TreeImplFunc enclosingInstance, TreeExternalCmds.AccIntfFunc externalMM, TreeState treeState)
			{
				this.enclosingInstance = enclosingInstance;
				this.externalMM = externalMM;
				this.treeState = treeState;
			}
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			private TreeImplFunc enclosingInstance;
			public readonly TreeExternalCmds.AccIntfFunc externalMM;
			public readonly TreeState treeState;
			public virtual void post(TreeLogicExtCmd cmd)
			{
				TreeImplFunc tree = enclosingInstance;
				if (cmd.isSetContent())
				{
					TreeContent content = cmd.asSetContent();
					externalMM.post(TreeExternalCmd.createSetContent(content));
				}
					
				else if (cmd.isExpand())
				{
					externalMM.post(TreeExternalCmd.createExpand(cmd.asExpand()));
				}
				
				else if (cmd.isAccept())
				{
					externalMM.post(TreeExternalCmd.createAccept(cmd.asAccept()));
				}
				
				else if (cmd.isShowContextMenu())
				{
					externalMM.post(TreeExternalCmd.createShowContextMenu(cmd.asShowContextMenu()));
				}
				
				else if (cmd.isSetVScroll())
				{
					externalMM.post(TreeExternalCmd.createSetVScroll(cmd.asSetVScroll()));
				}
				
				else if (cmd.isSetHScroll())
				{
					externalMM.post(TreeExternalCmd.createSetHScroll(cmd.asSetHScroll()));
				}
				
				else if (cmd.isSetFocus())
				{
					externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createRequest(cmd.asSetFocus())));
				}
				
				else if (cmd.isRename())
				{
					// The logic layer supplies the field state to open. InitDraw draws it, and the
					// returned tree state is dropped, so this call contributes only the field's
					// posted output.
					tree.doInvokeInFd(InputFieldCmd.createInitDraw(), cmd.asRename(), treeState, externalMM);
				}
				
				else if (cmd.isCancelRename())
				{
					externalMM.post(TreeExternalCmd.createCancelRename());
				}
				
				else if (cmd.isCollapse())
				{
					externalMM.post(TreeExternalCmd.createCollapse(cmd.asCollapse()));
				}
				
				else if (cmd.isSetInFdViewPort())
				{
					// Does nothing when the captured state has no field. Otherwise the viewport
					// change is applied to the field, and the resulting field state is posted out
					// as SetInFdState. When a SetInFdState command reaches invoke, it is stored
					// through the logic layer and the field is redrawn.
					InputFieldState state = treeState.getEditMode().tryGetState();
					if (state != null)
					{
						TreeState newTreeState = tree.doInvokeInFd(InputFieldCmd.createSetViewPort(cmd.asSetInFdViewPort()), state, treeState, externalMM);
						InputFieldState inFdState = newTreeState.getEditMode().tryGetState();
						if (inFdState != null)
						{
							externalMM.post(TreeExternalCmd.createSetInFdState(inFdState));
						}
					}
				}
				
				else
				{
					// Unknown logic output kinds raise the error built by Err.errM.
					throw Err.errM(cmd);
				}
			}
		}
		
		/// <summary>
		/// Returns at most one logic command per gesture, or null, and may also post focus requests
		/// or drag starts directly. A plain left click does nothing here, because left-button
		/// selection is handled on DragStart (press) and DragEnd (release).
		/// </summary>
		private TreeLogicCmd tryCreateMouseCmd(TreeState state, MouseEvent mEvent, TreeExternalCmds.AccIntfFunc externalMM)
		{
			TreeImplFunc tree = this;
			Point loc = mEvent.getLoc();
			bool ctrl = mEvent.getCtrl();
			bool shift = mEvent.getShift();
			MouseGesture gesture = mEvent.getGesture();

			if (gesture.isLeftClick())
			{
				//do nothing
			}
			else if (gesture.isRightClick())
			{
				// Focus is requested before the hit test whenever the tree lacks it. Both the
				// request and the command returned below are then processed.
				if (!state.getHasFocus())
				{
					externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createRequest(true)));
				}
				
				TreePtr ptr = TreeCursorParserFunc.getTreePtrForMouseClick(state, loc, fonts);
				
				seeshell.tree.intf.types.TreeSelection selection = state.getContent().getSelection();
				
				// With more than one selected node, the context menu opens with a null node
				// wherever the click landed. For example, with three nodes selected,
				// right-clicking a fourth node still opens the menu with no node and keeps the
				// selection. With zero or one node selected, tryCreateRightClickCmd decides.
				if (selection.isNodes())
				{
					
					TreeNodePtrs nodes = selection.asNodes();
					if (nodes.size() > 1)
					{
						return TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(null, loc));
					}
				}
				else if (selection.isEdition())
				{
					//do nothing
				}
				else
				{
					throw Err.errM(selection);
				}
				
				return tree.tryCreateRightClickCmd(ptr, loc);
			}
			else if (gesture.isDoubleClick())
			{
				if (!state.getHasFocus())
				{
					externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createRequest(true)));
				}
				
				TreePtr ptr = TreeCursorParserFunc.getTreePtrForMouseClick(state, loc, fonts);
				
				return tree.tryCreateDoubleClickCmd(ptr);
				
			}
			else if (gesture.isMulticlick())
			{
				if (!state.getHasFocus())
				{
					externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createRequest(true)));
				}
				
				TreePtr ptr = TreeCursorParserFunc.getTreePtrForMouseClick(state, loc, fonts);
				
				int click = gesture.asMulticlick();
				// A count of 2 acts as a double click, and a count of 3 on a label starts a
				// rename. Any other count, or 3 on another node part or on empty space, falls
				// through to the final null.
				if (click == 2)
				{
					return tree.tryCreateDoubleClickCmd(ptr);
				}
				else if (click == 3)
				{
					
					if (ptr.isNode())
					{
						TreeNodeLoc nloc = ptr.asNode();
						NodeKind kind = nloc.getKind();
						if (kind.isLabel())
						{
							return TreeLogicCmd.createRename();
						}
						else if (kind.isExpander() || kind.isCheckbox() || kind.isIcon())
						{
							//do nothing
						}
						else
						{
							throw Err.errM(kind);
						}
					}
						
					else if (ptr.isNone())
					{
						//do nothing
					}
					else
					{
						throw Err.errM(ptr);
					}
				}
			}
			
			else if (gesture.isMiddleClick())
			{
				//do nothing
			}
			else if (gesture.isMove())
			{
				
				// A plain move only matters while a press recorded in the state is still held.
				// maybeDrag posts a drag start each time the pointer is over a label.
				Drag drag = state.getDragStart();
				if (drag.isLeft() || drag.isRight())
				{
					tree.maybeDrag(state, loc, fonts, externalMM, drag);
					
				}
				else if (drag.isNone())
				{
					//do nothing
				}
				else
				{
					throw Err.errM(drag);
				}
				
			}
			
			else if (gesture.isDragStart())
			{
				
				// Press handling. If no click command results, the pressed button is recorded as
				// the drag start instead. When a command is returned, no drag start is recorded in
				// this call.
				MouseButton startDrag = gesture.asDragStart();
				if (!state.getHasFocus())
				{
					externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createRequest(true)));
				}

				TreePtr ptr = TreeCursorParserFunc.getTreePtrForMouseClick(state, loc, fonts);
				
				TreeLogicCmd logicCmd = null;
				if (startDrag.isLeft())
				{
					// Returns null on empty space, and on an icon or label already in a
					// multi-selection when ctrl is not held. Example: with {A, B} selected,
					// pressing A returns null, so Left is recorded and the selection stays for a
					// possible drag.
					logicCmd = tree.tryCreateLeftClickCmd(ctrl, shift, ptr, state);
					
					if (logicCmd == null)
					{
						return TreeLogicCmd.createSetDragStart(Drag.createLeft());
					}
				}
				else if (startDrag.isRight())
				{
					logicCmd = tree.tryCreateRightDownCmd(ctrl, shift, ptr, state);
					if (logicCmd == null)
					{
						return TreeLogicCmd.createSetDragStart(Drag.createRight());
					}
				}
				else
				{
					throw Err.errM(startDrag);
				}
				return logicCmd;
			}
			
			else if (gesture.isDragMove())
			{
				
				Drag drag = gesture.asDragMove();
				if (drag.isLeft() || drag.isRight())
				{
					tree.maybeDrag(state, loc, fonts, externalMM, drag);
				}
				else if (drag.isNone())
				{
					//do nothing
				}
				else
				{
					throw Err.errM(drag);
				}
				
			}
			
			else if (gesture.isDragEnd())
			{
				// Any external drag is ended first, for either button, before the release is
				// examined.
				externalMM.post(TreeExternalCmd.createStartDrag(Drag.createNone()));
				
				MouseButton endDrag = gesture.asDragEnd();
				if (endDrag.isLeft())
				{
					
					TreePtr ptr = TreeCursorParserFunc.getTreePtrForMouseClick(state, loc, fonts);
					
					if (ptr.isNone())
					{
						//do nothing
					}
					else if (ptr.isNode())
					{
						
						NodeKind kind = ptr.asNode().getKind();
						
						if (kind.isExpander() || kind.isCheckbox())
						{
							//do nothing
						}
						else if (kind.isIcon() || kind.isLabel())
						{
							seeshell.tree.intf.types.TreeSelection selection = state.getContent().getSelection();
							if (selection.isEdition())
							{
								//do nothing
							}
							else if (selection.isNodes())
							{
								
								TreeNodePtr nodePtr = ptr.asNode().getNode();
								TreeNodePtrs selectedNodes = selection.asNodes();
								// This completes the case deferred at press time. Releasing on A
								// from {A, B} without ctrl moves the selection to A alone, with
								// the shift flag passed through. With ctrl held, the selection is
								// left as it is.
								if (tree.contains(selectedNodes, nodePtr) && !ctrl)
								{
									return TreeLogicCmd.mkMoveSelection(shift, ctrl, Drag.createNone(), Direction.createIndex(nodePtr));
								}
								
							}
							else
							{
								throw Err.errM(selection);
							}
						}
						else
						{
							throw Err.errM(kind);
						}
					}
					else
					{
						throw Err.errM(ptr);
					}
				}
				else if (endDrag.isRight())
				{
					//do nothing
				}
				else
				{
					throw Err.errM(endDrag);
				}
				// Every release that does not return a selection move clears the recorded drag
				// start.
				return TreeLogicCmd.createSetDragStart(Drag.createNone());
			}
			
			else if (gesture.isEnter())
			{
				
				// Entering or leaving the tree discards any recorded press, so a button held
				// across the border does not continue a drag.
				return TreeLogicCmd.createSetDragStart(Drag.createNone());
			}
			
			else if (gesture.isLeave())
			{
				
				return TreeLogicCmd.createSetDragStart(Drag.createNone());
			}
			
			else
			{
				throw Err.errM(gesture);
			}
			// Reached by left and middle clicks, moves, drag moves, and the multiclick cases that
			// return nothing above.
			return null;
		}
		
		
		
		
		/// <summary>
		/// Only a label under the pointer starts an external drag, carrying the button that began
		/// it. Expanders, checkboxes, icons and empty space are ignored.
		/// </summary>
		private void maybeDrag(TreeState state, Point loc, FontMSFunc fonts, TreeExternalCmds.AccIntfFunc externalMM, Drag drag)
		{
			TreePtr ptr = TreeCursorParserFunc.getTreePtrForMouseClick(state, loc, fonts);
			
			if (ptr.isNode())
			{
				
				TreeNodeLoc nLoc = ptr.asNode();
				NodeKind kind = nLoc.getKind();
				if (kind.isLabel())
				{
					externalMM.post(TreeExternalCmd.createStartDrag(drag));
				}
				else if (kind.isCheckbox() || kind.isExpander() || kind.isIcon())
				{
					//do nothing
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			else if (ptr.isNone())
			{
				//do nothing
				
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		
		
		/// <summary>
		/// Icons and labels accept the node under the pointer. Checkboxes toggle, and expanders and
		/// empty space give null. The second click of a pair therefore acts on whatever lies under
		/// the pointer at that moment.
		/// </summary>
		private TreeLogicCmd tryCreateDoubleClickCmd(TreePtr ptr)
		{
			
			if (ptr.isNone())
			{
				return null;
			}
			else if (ptr.isNode())
			{
				
				TreeNodeLoc nloc = ptr.asNode();
				NodeKind kind = nloc.getKind();
				if (kind.isExpander())
				{
					return null;
				}
				else if (kind.isIcon() || kind.isLabel())
				{
					return TreeLogicCmd.createAccept(FocusOpt.createPtr(nloc.getNode()));
				}
				else if (kind.isCheckbox())
				{
					return TreeLogicCmd.createToggleCheckBox(nloc.getNode());
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		
		/// <summary>
		/// On press, an expander expands its node with a left drag and a checkbox toggles. Icons
		/// and labels either move the selection now or defer the decision to release, according to
		/// preserveMultiSel.
		/// </summary>
		private TreeLogicCmd tryCreateLeftClickCmd(bool ctrl, bool shift, TreePtr ptr, TreeState state)
		{
			
			TreeImplFunc tree = this;
			if (ptr.isNone())
			{
				return null;
			}
			else if (ptr.isNode())
			{
				
				TreeNodeLoc nloc = ptr.asNode();
				NodeKind kind = nloc.getKind();
				if (kind.isExpander())
				{
					return TreeLogicCmd.createExpand(Expand.create(FocusOpt.createPtr(nloc.getNode()), Drag.createLeft()));
				}
				else if (kind.isIcon() || kind.isLabel())
				{

					bool preserveSelection = tree.preserveMultiSel(state.getContent().getSelection(), nloc.getNode(), ctrl);

					if (preserveSelection)
					{
						return TreeLogicCmd.mkMoveSelection(shift, ctrl, Drag.createLeft(), Direction.createIndex(nloc.getNode()));
					}
					else
					{
						return null;
					}
				}
				else if (kind.isCheckbox())
				{
					return TreeLogicCmd.createToggleCheckBox(nloc.getNode());
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		
		/// <summary>
		/// Returns true when the press should move the selection at once. That holds for zero or
		/// one selected node, or for a multi-selection when the node is outside it or ctrl is held.
		/// It returns false in edition mode, and when pressing an already selected node of a
		/// multi-selection without ctrl.
		/// </summary>
		private bool preserveMultiSel(TreeSelection sel, TreeNodePtr ptr, bool ctrl)
		{
			TreeImplFunc tree = this;
			if (sel.isEdition())
			{
			}
			else if (sel.isNodes())
			{
				
				TreeNodePtrs nodes = sel.asNodes();
				if (nodes.size() > 1)
				{
					
					if (!tree.contains(nodes, ptr) || ctrl)
					{
						return true;
					}
				}
				else if (nodes.size() == 1 || nodes.size() == 0)
				{
					return true;
				}
			}
			else
			{
				throw Err.errM(sel);
			}
			return false;
		}
		
		/// <summary>
		/// A find result of -1 means the node is absent from the list; any other value counts as
		/// present.
		/// </summary>
		private bool contains(TreeNodePtrs selNds, TreeNodePtr ptr)
		{
			bool preserveSelection;
			if (selNds.find(ptr) != -1)
			{
				preserveSelection = true;
			}
			else
			{
				preserveSelection = false;
			}
			return preserveSelection;
		}
		
		/// <summary>
		/// Right press on a label or icon moves the selection to that node only when at most one
		/// node is selected. A larger selection, or edition mode, is kept as it is, and the
		/// right-click branch then opens the menu with no node.
		/// </summary>
		private TreeLogicCmd tryCreateRightDownCmd(bool ctrl, bool shift, TreePtr ptr, TreeState state)
		{
			
			if (ptr.isNone())
			{
				return null;
			}
			
			else if (ptr.isNode())
			{
				
				TreeNodeLoc nloc = ptr.asNode();
				NodeKind kind = nloc.getKind();
				
				if (kind.isCheckbox() || kind.isExpander())
				{
					return null;
				}
				
				else if (kind.isLabel() || kind.isIcon())
				{
					
					TreeSelection sel = state.getContent().getSelection();
					
					if (sel.isNodes())
					{
						
						TreeNodePtrs nodes = sel.asNodes();
						if (nodes.size() <= 1)
						{
							return TreeLogicCmd.mkMoveSelection(shift, ctrl, Drag.createRight(), Direction.createIndex(nloc.getNode()));
						}
						else
						{
							return null;
						}
					}
					else if (sel.isEdition())
					{
						
						return null;
					}
					else
					{
						throw Err.errM(sel);
					}
				}
				
				else
				{
					throw Err.errM(kind);
				}
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		
		/// <summary>
		/// Empty space and expanders open the menu at the pointer with no node, while icons and
		/// labels open it for their node. A right click on a checkbox opens nothing.
		/// </summary>
		private TreeLogicCmd tryCreateRightClickCmd(TreePtr ptr, Point loc)
		{
			
			if (ptr.isNone())
			{
				
				return TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(null, loc));
			}
			
			else if (ptr.isNode())
			{
				
				TreeNodeLoc nloc = ptr.asNode();
				NodeKind kind = nloc.getKind();
				if (kind.isExpander())
				{
					return TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(null, loc));
				}
				else if (kind.isIcon() || kind.isLabel())
				{
					
					return TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(nloc.getNode(), loc));
				}
				else if (kind.isCheckbox())
				{
					return null;
				}
				else
				{
					throw Err.errM(kind);
				}
			}
			else
			{
				throw Err.errM(ptr);
			}
		}
		
		/// <summary>
		/// Only key-down produces commands. Key-up and typed events are ignored here, since typed
		/// text is handled by the input field in edit mode.
		/// </summary>
		private TreeLogicCmd tryCreateKeyboardCmd(KeyboardEvent kEvent, TreeExternalCmds.AccIntfFunc externalMM)
		{
			
			TreeImplFunc tree = this;
			KeyEvent keyEvent = kEvent.getEvent();
			Key key = kEvent.getKey();
			if (keyEvent.isDown())
			{
				return tree.tryCreateKeyboardDownCmd(key, externalMM);
				
			}
			
			else if (keyEvent.isUp())
			{
				return null;
				
			}
			
			else if (keyEvent.isTyped())
			{
				
				return null;
			}
			else
			{
				throw Err.errM(keyEvent);
			}
		}
		
		private TreeLogicCmd tryCreateKeyboardDownCmd(Key key, TreeExternalCmds.AccIntfFunc externalMM)
		{
			TreeImplFunc tree = this;
            // Ordinary keys: "+" expands the focused node and "-" collapses. Any other text moves
            // the selection in a to-char direction carrying that text, with shift and ctrl both
            // false.
            if (key.isOrdinary())
			{
				String ordinaryKey = key.asOrdinary();
                if (StringImpl.equals(ordinaryKey, "+"))
				{
					return TreeLogicCmd.createExpand(Expand.create(FocusOpt.createFocusedNode(), Drag.createNone()));
				}
					
				else if (StringImpl.equals(ordinaryKey, "-"))
				{
					return TreeLogicCmd.createCollapse();
				}
					
				else
				{
					
					return TreeLogicCmd.mkMoveSelection(false, false, Drag.createNone(), Direction.createToChar(key.asOrdinary()));
				}
				
			}
			
			else if (key.isSpecial())
			{
				
				return tree.tryCreateSpecialKeyEvent(key.asSpecial(), externalMM);
			}
			else
			{
				throw Err.errM(key);
			}
		}

		/// <summary>
		/// Keys that only post an external command (Escape, Ctrl+S, Delete, F3, Tab) return null.
		/// Up, Down, Left and Right are matched above, so the later ignore list only takes effect
		/// for the other keys it names.
		/// </summary>
		private TreeLogicCmd tryCreateSpecialKeyEvent(ELSpecialKey elKey, TreeExternalCmds.AccIntfFunc externalMM)
		{
			TreeImplFunc tree = this;
			bool ctrl = elKey.getCtrl();
			bool shift = elKey.getShift();
			bool alt = elKey.getAlt();
			SpecialKey key = elKey.getKey();
			if (key.isEnter())
			{
				//do nothing
			}
			else if (key.isLeft())
			{
				return TreeLogicCmd.createCollapse();
			}
			else if (key.isRight())
			{
				return TreeLogicCmd.createExpand(Expand.create(FocusOpt.createFocusedNode(), Drag.createNone()));
			}
			else if (key.isBackspace())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createLevelUp());
			}
			else if (key.isHome())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createHome());
			}
			else if (key.isEnd())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createEnd());
			}
			else if (key.isPageUp())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createPageUp());
			}
			else if (key.isPageDown())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createPageDown());
			}
			else if (key.isUp())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createUp());
			}
			else if (key.isDown())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createDown());
			}
			else if (key.isSpacebar())
			{
				return tree.getMoveCmd(shift, ctrl, Direction.createNone());
			}
			else if (key.isEscape())
			{
				externalMM.post(TreeExternalCmd.createKeyPressed(TreeKey.createEscape()));
			}
			
			
			else if (key.isF2())
			{
				return TreeLogicCmd.createRename();
			}


			else if (key.isOrdinary())
			{
				// Only ctrl without alt or shift is handled here. Ctrl+A selects all, passing true
				// as the first flag, and Ctrl+S posts Save. Other letters or modifier mixes return
				// null.
				if (ctrl && !alt && !shift)
				{
					String charKey = key.asOrdinary();
					if (StringImpl.equalsIgnoreCase(charKey, "a"))
					{
						return TreeLogicCmd.createMoveSelection(TreeSelectionMoveCmd.create(true, false, Drag.createNone(), Direction.createAll()));
					}
					
					else if (StringImpl.equalsIgnoreCase(charKey, "s"))
					{
						externalMM.post(TreeExternalCmd.createKeyPressed(TreeKey.createSave()));
						return null;
					}
				}
			}
			
			else if (key.isDelete())
			{
				externalMM.post(TreeExternalCmd.createKeyPressed(TreeKey.createDelete()));
				
			}
			else if (key.isF3())
			{
				externalMM.post(TreeExternalCmd.createKeyPressed(TreeKey.createF3()));
			}
			
			
			else if (key.isContextMenu() || (shift && key.isF10()))
			{
				// Opens the menu with neither node nor location. Plain F10 skips this branch and
				// is ignored further down.
				return TreeLogicCmd.createOpenContextMenu(ContexMenuLocation.create(null, null));
			}
				
				
			else if (key.isTab())
			{
				// Tab alone moves focus forward, and Shift+Tab moves it backward. Any Tab with
				// ctrl or alt posts nothing.
				if (!ctrl && !alt && !shift)
				{
					externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createTransfer(Transfer.createForward())));
					
				}
				else if (!ctrl && !alt)
				{
					if (shift)
					{
						externalMM.post(TreeExternalCmd.createSetFocus(ChangeFocus.createTransfer(Transfer.createBackward())));
						
					}
				}
				
			}
			else if (key.isF1() || key.isF4() || key.isF5() || key.isF6() || key.isF7() || key.isF8() || key.isF9() || key.isF10() || key.isF11() || key.isF12() || key.isUp() || key.isDown() || key.isLeft() || key.isRight() || key.isInsert())
			{
				//do nothing
			}
			else
			{
				throw Err.errM(key);
			}
			return null;
		}
		
		/// <summary>
		/// Shift takes precedence over ctrl: with both held, only the shift flag is set. Either way
		/// the move carries no drag.
		/// </summary>
		private TreeLogicCmd getMoveCmd(bool shift, bool ctrl, Direction direction)
		{
			TreeLogicCmd cmd;
			if (shift)
			{
				cmd = TreeLogicCmd.mkMoveSelection(true, false, Drag.createNone(), direction);
			}
			else if (ctrl)
			{
				cmd = TreeLogicCmd.mkMoveSelection(false, true, Drag.createNone(), direction);
			}
			else
			{
				cmd = TreeLogicCmd.mkMoveSelection(false, false, Drag.createNone(), direction);
			}
			return cmd;
		}
		
		/// <summary>
		/// Both bars are posted on every call, either as a scroll or as none, and each axis is
		/// decided separately. Example: height 500, viewport height 200, viewport y 120, element
		/// height 16 gives Scroll(500, 120, 200, 16). The horizontal bar uses the same element
		/// height as its step.
		/// </summary>
		private void maybeShowScrollBar(TreeExternalCmds.AccIntfFunc logicExtCmd, TreeState newState, int h)
		{
			Size size = newState.getSize();
			Size viewPortSize = newState.getViewportSize();
			if (size.getH() > viewPortSize.getH())
			{
				int sumPixels = size.getH();
				int displayedPixels = viewPortSize.getH();
				int movedPixels = newState.getViewportLoc().getY();
				int elemHeight = h;

				Scroll scroll = Scroll.create(sumPixels, movedPixels, displayedPixels, elemHeight);
				logicExtCmd.post(TreeExternalCmd.createSetVScroll(SetScrollCmd.createScroll(scroll)));
			}
			else
			{
				logicExtCmd.post(TreeExternalCmd.createSetVScroll(SetScrollCmd.createNone()));
			}
			if (size.getW() > viewPortSize.getW())
			{
				int sumPixels = size.getW();
				int displayedPixels = viewPortSize.getW();
				int movedPixels = newState.getViewportLoc().getX();
				int elemHeight = h;

				Scroll scroll = Scroll.create(sumPixels, movedPixels, displayedPixels, elemHeight);
				logicExtCmd.post(TreeExternalCmd.createSetHScroll(SetScrollCmd.createScroll(scroll)));
			}
			else
			{
				logicExtCmd.post(TreeExternalCmd.createSetHScroll(SetScrollCmd.createNone()));
			}
		}
		
		/// <summary>
		/// Any difference in one of the listed fields asks for a redraw, and the order of the
		/// checks does not change the result. Fields not listed here, such as the recorded drag
		/// start, never cause a redraw on their own.
		/// </summary>
		private bool checkRedraw(TreeState state, TreeState newState)
		{
			bool result;
			if (!state.getContent().eq(newState.getContent()))
			{
				result = true;

			}
			else if (state.getEnabled() != newState.getEnabled())
			{
				result = true;
			}
			else if (state.getHasFocus() != newState.getHasFocus())
			{
				result = true;
			}
			else if (!state.getIcons().eq(newState.getIcons()))
			{
				result = true;
			}
			else if (!state.getLookSettings().eq(newState.getLookSettings()))
			{
				result = true;
			}
			else if (!state.getPreferredViewportSize().eq(newState.getPreferredViewportSize()))
			{
				result = true;
			}
			else if (!state.getSelectionKind().eq(newState.getSelectionKind()))
			{
				result = true;
			}
			else if (!state.getSize().eq(newState.getSize()))
			{
				result = true;
			}
			else if (!state.getViewportLoc().eq(newState.getViewportLoc()))
			{
				result = true;
			}
			else if (!state.getViewportSize().eq(newState.getViewportSize()))
			{
				result = true;
			}
			else if (!state.getEditMode().eq(newState.getEditMode()))
			{
				result = true;
			}
			
			else if (state.getEditable() != newState.getEditable())
			{
				result = true;
			}
			
			else
			{
				result = false;
			}
			return result;
		}
		
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
