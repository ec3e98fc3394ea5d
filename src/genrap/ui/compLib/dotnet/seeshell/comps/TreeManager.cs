/*
 * Hosts a tree view inside a bordered WinForms panel with a horizontal and a vertical scroll bar,
 * and drives it through a command queue. Events from the native control, scroll bar moves and
 * outside TrCmd requests all become TreeCmd values handed to post. Each TreeCmd is run against the
 * current TreeState by the tree implementation, and the state is replaced with the result. The
 * external commands that each run produces go to the native control, the scroll bar managers, the
 * clipboard plugin or the external MMIntf, and some feed new TreeCmds back into the same queue.
 * The layout of the three child controls is recomputed whenever the panel, a scroll bar or the
 * scroll content changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using seeshell.types;
using seeshell.scrollbar.intf.types;
using seeshell.tree.intf;
using seeshell.tree.intf.types;
using ts=seeshell.tree.intf.types;
using seeshell.textbox.intf.types;
using genrap.logic.intf;
using genrap.ui.framework.types;
using genrap.ui.framework;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.seeshell.helpers;
using scrollTo = genrap.ui.compLib.types.ScrollTo;
using genrap.ui.compLib.dotnet.helpers;
using models=ocean.models;
using ocean.common;
using genrap.ui.compLib.dotnet.seeshell.clipboard;
using genrap.ui.compLib.dotnet.seeshell.nativeComps;
using seeshell.tree.fact;
using Size = seeshell.types.Size;
using Point = seeshell.types.Point;
using Orientation = seeshell.types.Orientation;
using BlinkingCursor = seeshell.types.BlinkingCursor;
using DashStyle = System.Drawing.Drawing2D.DashStyle;
using KeyboardEvent = seeshell.types.KeyboardEvent;
using MouseEvent = seeshell.types.MouseEvent;
using Panel = System.Windows.Forms.Panel;
using RGBAColor = seeshell.types.RGBAColor;
using SSDrawCmds = seeshell.types.SSDrawCmds;
using SSFont = seeshell.types.SSFont;

using Color = System.Drawing.Color;
using ELSpecialKey = seeshell.types.ELSpecialKey;
using Key = seeshell.types.Key;
using Rect = seeshell.types.Rect;
using SpecialKey = seeshell.types.SpecialKey;


namespace genrap.ui.compLib.dotnet.seeshell.comps
{
	public class TreeManager
	{
									/// <summary>
									/// Order matters here: functions must exist before
									/// getLookSettings and createInitState use it, and treeSizeSM
									/// must exist before the native control is created with it.
									/// Both scroll contents start as none, so the first doLayout
									/// gives the tree the whole inner area.
									/// </summary>
									private TreeManager(ts.TreeContent content, Dim prefSize, 
	                    ImageSet imageSet, Icons icons,FontMS fm,TreeExtMMCmd.MMIntf ext,
	                    bool multi,int scrollIcon,bool editable)
									{
										this.fm = fm;
										this.externalMM= ext;
										this.disposer = new MultiDisposer();
										this.functions = TreeFunctionsFunc.createTreeFunctions(new FontMSImpl(fm));
										this.horScroll = ScrollContent.createNone();
										this.verScroll = ScrollContent.createNone();
										this.scWidth =LookAndFeelHelper.getScrollBarWidth();
										global::seeshell.tree.intf.types.TreeLookSettings lookSettings = getLookSettings();
										Dim size1 = Dim.create(prefSize.getW(), prefSize.getH());
										this.state = this.functions.createInitState(content, Size.create(size1.getW(), size1.getH()), true, lookSettings, icons, multi, editable);
										this.treeSizeSM = new ocean.models.SimpleModel((object)size1);


										// Enter with all three flags false is the only global key
										// handed to the native control.
										GlobalKeys gk=GlobalKeys.EMPTY;
										gk=gk.add(Key.createSpecial(ELSpecialKey.create(false,false,false,
										              SpecialKey.createEnter())));

										this.tree = NativeControl.create(new NativeControlExt(this), fm,
											                              imageSet, this.treeSizeSM, null,gk,scrollIcon);

										this.hScrollManager = ScrollBarManager.create(fm, Orientation.createHorizontal(), new HScrollBarExt(this));
										this.vScrollManager = ScrollBarManager.create(fm, Orientation.createVertical(), new VScrollBarExt(this));
										this.panel = new MyPanel();
										this.panel.ContextMenu= null;

										this.panel.SetBounds(0, 0, size1.getW(), size1.getH());
										this.hScroll = this.hScrollManager.getComp();
										this.vScroll = this.vScrollManager.getComp();


										this.panel.Controls.Add(getNativeComponent(this.tree));
										this.panel.Controls.Add((Control)this.vScroll);
										this.panel.Controls.Add((Control)this.hScroll);

										// Handlers are attached only after the controls are added;
										// size changes of the scroll bars and of the panel both
										// end in doLayout.
										this.hScroll.SizeChanged += new EventHandler(this.scrollBarSizeChanged);
										this.vScroll.SizeChanged += new EventHandler(this.scrollBarSizeChanged);
										this.panel.Layout += new LayoutEventHandler(this.layoutPanel);
										this.panel.SizeChanged += new EventHandler(this.panelSizeChanged);



										CompHelper.initControl(this.panel);
										this.clipboard = ClipboardPlugin.create(new ClipboardExt(this));
										// No drain is running yet, so this Draw command is
										// processed through post before the constructor returns.
										this.post(ts.TreeCmd.createDraw());
									}
    public static TreeManager create(ts.TreeContent content, Dim prefSize, ImageSet imageSet, Icons icons,FontMS fm,
                                     TreeExtMMCmd.MMIntf ext,bool multi,int scrollIcon,bool editable)
    {
        return new TreeManager(content, prefSize, imageSet, icons,fm,ext, multi,scrollIcon,editable);
    }
			private bool disposed;
			private TreeState state;
			private ScrollBarManager vScrollManager;
			private ScrollBarManager hScrollManager;
			/// <summary>
			/// Draw region for input-field redraws and for the empty redraw issued when a rename
			/// ends.
			/// </summary>
			private Rect rename = Rect.create(0, 0, 0, 0);
			/// <summary>
			/// Latest scroll contents reported by the scroll bars; a none content means that bar
			/// gets no space in doLayout.
			/// </summary>
			private ScrollContent horScroll;
			private ScrollContent verScroll;
			/// <summary>
			/// System scroll bar thickness, used both as the height of the horizontal bar and as
			/// the width of the vertical bar.
			/// </summary>
			private int scWidth;
			private NativeControl tree;
			private TreeExtMMCmd.MMIntf externalMM;
			/// <summary>
			/// Pending TreeCmds, taken from the front by post; applying marks that a drain loop is
			/// already running.
			/// </summary>
			private ts.TreeCmds queue = ts.TreeCmds.EMPTY;
			/// <summary>
			/// Id of the most recent paste request; pasteResult ignores answers that carry any
			/// other id.
			/// </summary>
			private ClipboardCmdId clipId = ClipboardCmdId.create("");
			private FontMS fm;
			private TreeFunctionsIntfFunc functions;
			private Panel panel;
			private ocean.models.SimpleModel treeSizeSM;
			private ScrollBar hScroll;
			private ScrollBar vScroll;
			private readonly ocean.common.MultiDisposer disposer;
			private bool applying;
			private ClipboardPlugin clipboard;
			/// <summary>
			/// Incremented on every clipboard command, paste or send, so each new paste id differs
			/// from the previous one.
			/// </summary>
			private int clipCount;

			///////////////////////////////////
			private class CompHandleWithFocusTransfer : CompHandle
			{
				/// <summary>
				/// Forwards dispose and getComp to the wrapped handle, while reporting a separately
				/// supplied focus transfer.
				/// </summary>
				public CompHandleWithFocusTransfer(genrap.ui.framework.CompHandle baseHandle, ocean.common.Proc focusTransfer)
				{
					this.baseHandle = baseHandle;
					this.focusTransfer = focusTransfer;
				}

				public void dispose()
				{
					this.baseHandle.dispose();
				}

				public genrap.ui.framework.Comp getComp()
				{
					return this.baseHandle.getComp();
				}

				public ocean.common.Proc getFocusTransfer()
				{
					return this.focusTransfer;
				}

				private readonly genrap.ui.framework.CompHandle baseHandle;
				private readonly ocean.common.Proc focusTransfer;
			}

			///////////////////////////////////
			private class VScrollBarExt : ScBarExtCmd.MMIntf
			{
				public VScrollBarExt(TreeManager m)
				{
					this.m = m;
				}

				/// <summary>
				/// The new content is stored first so that the final doLayout sees it. A none
				/// position scrolls the tree to 0, an offset is passed on unchanged, and any other
				/// ScrollTo kind throws. Layout is redone because the content may have switched
				/// between none and some.
				/// </summary>
				public void scroll(scrollTo value, ScrollContent content)
				{
					this.m.verScroll = content;
					if (value.isNone())
					{
						this.m.post(TreeCmd.createScrollVertical(0));
					}
					else
					{
						if (value.isOffset())
						{
							this.m.post(TreeCmd.createScrollVertical(value.asOffset()));
						}
						else
						{
							throw ocean.common.Err.errM(value);
						}
					}
					this.m.doLayout();
				}

				public void doLayout()
				{
				}

				private TreeManager m;
			}

			///////////////////////////////////
			private class HScrollBarExt : ScBarExtCmd.MMIntf
			{

				public HScrollBarExt(TreeManager m)
				{
					this.m = m;
				}

				/// <summary>
				/// Same steps as the vertical case, applied to the horizontal axis and horScroll.
				/// </summary>
				public void scroll(scrollTo value, ScrollContent content)
				{
					this.m.horScroll = content;
					if (value.isNone())
					{
						this.m.post(TreeCmd.createScrollHorizontal(0));
					}
					else
					{
						if (value.isOffset())
						{
							this.m.post(TreeCmd.createScrollHorizontal(value.asOffset()));
						}
						else
						{
							throw ocean.common.Err.errM(value);
						}
					}
					this.m.doLayout();
				}

				public void doLayout()
				{
				}

				private TreeManager m;
			}

			///////////////////////////////////
			private class NativeControlExt : NativeControlEvent.MMIntf
			{

				public NativeControlExt(TreeManager m)
				{
					this.m = m;
				}

				/// <summary>
				/// Each native event becomes one TreeCmd queued through post, so it is handled in
				/// order after any commands already pending.
				/// </summary>
				public void hasFocus(bool focusEvent)
				{
					TreeCmd cmd = TreeCmd.createSetFocus(focusEvent);
					this.m.post(cmd);
				}

				public void mouseEvent(MouseEvent mEvent)
				{
					TreeCmd cmd = TreeCmd.createMouseEvent(mEvent);
					this.m.post(cmd);
				}

				public void keyEvent(KeyboardEvent kEvent)
				{
					TreeCmd cmd = TreeCmd.createKeyboardEvent(kEvent);
					this.m.post(cmd);
				}

				public void sizeChanged(Size size)
				{
					TreeCmd cmd = TreeCmd.createSetSize(size);
					this.m.post(cmd);
				}

				/// <summary>
				/// Only the sign of value is kept: any negative value becomes 18, and zero or
				/// positive becomes -18. The result goes to the vertical scroll bar manager as a
				/// scroll offset, not to the tree.
				/// </summary>
				public void vertScroll(int value)
				{
					if (value < 0)
					{
						value = 18;
					}
					else
					{
						value = -18;
					}
					this.m.vScrollManager.post(ScBarCmd.createSetScrollOffset(value));
				}

				private TreeManager m;
			}

			///////////////////////////////////
			private class ClipboardExt : SeeshellClipboardExtCmd.MMIntf
			{


				public ClipboardExt(TreeManager parent)
				{
					this.parent = parent;
				}

				/// <summary>
				/// Only the answer to the latest paste request is inserted as text; a stale id or
				/// null text is dropped.
				/// </summary>
				public void pasteResult(ClipboardCmdId id, string textOrNull)
				{
					if (id.eq(this.parent.clipId) && textOrNull != null)
					{
						this.parent.post(TreeCmd.createInsertText((string)textOrNull));
					}
				}

				private TreeManager parent;
			}

			///////////////////////////////////
			private class TreeExternalAccumulator : TreeExternalCmds.AccIntfFunc
			{
				/// <summary>
				/// Collects external commands in arrival order; post and doInvoke both append, and
				/// getResult returns the collection.
				/// </summary>
				private TreeExternalCmds cmds = TreeExternalCmds.EMPTY;

				public void post(TreeExternalCmd cmd)
				{
					this.doInvoke(cmd);
				}

				public void doInvoke(TreeExternalCmd cmd)
				{
					this.cmds = this.cmds.add(cmd);
				}

				public TreeExternalCmds getResult()
				{
					return this.cmds;
				}
			}

			////////////////

			private class MyPanel : Panel
			{
				/// <summary>
				/// Draws a one-pixel frame as four lines, where W and H are the panel size: top
				/// (0,0)-(W-1,0), left (0,1)-(0,H-1), bottom (1,H-1)-(W-1,H-1) and right
				/// (W-1,H-2)-(W-1,1). For a 100x50 panel, the right edge runs from (99,48) to
				/// (99,1).
				/// </summary>
				protected override void OnPaint(PaintEventArgs  e)
				{
					Color borderColor = LookAndFeelHelper.BORDER_COLOR;
				    SolidBrush border = new SolidBrush(borderColor);
				    Pen myPen = new Pen(border);
				    myPen.DashStyle = DashStyle.Solid;
				    System.Drawing.Point myNewPoint = new System.Drawing.Point();
				    myNewPoint.X = 0;
				    myNewPoint.Y = 0;
				    System.Drawing.Point myOtherPoint = new System.Drawing.Point();
				    myOtherPoint.X = this.Size.Width - 1;
				    myOtherPoint.Y = 0;
				    e.Graphics.DrawLine(myPen, myNewPoint, myOtherPoint);
				    myNewPoint.Y = 1;
				    myOtherPoint.X = 0;
				    myOtherPoint.Y = this.Size.Height - 1;
				    e.Graphics.DrawLine(myPen, myNewPoint, myOtherPoint);
				    myNewPoint.X = this.Size.Width - 1;
				    myNewPoint.Y = this.Size.Height - 1;
				    myOtherPoint.X = 1;
				    e.Graphics.DrawLine(myPen, myOtherPoint, myNewPoint);
				    myOtherPoint.X = this.Size.Width - 1;
				    myOtherPoint.Y = 1;
				    myNewPoint.Y = this.Size.Height - 2;
				    e.Graphics.DrawLine(myPen, myNewPoint, myOtherPoint);
				}

			}

			private Control getNativeComponent(NativeControl c)
			{
				    return this.tree.getControl();
			}

			/// <summary>
			/// Reports the native control's current WinForms bounds back to it, so its own position
			/// and size stay in step with layout.
			/// </summary>
			private void layoutPanel(object sender, LayoutEventArgs e)
			{
				Control nativeComponent = this.getNativeComponent(this.tree);
				System.Drawing.Rectangle bounds = nativeComponent.Bounds;
				this.tree.post(NativeControlCmd.mkSetBounds(Point.create(bounds.X,bounds.Y), Size.create(bounds.Width, bounds.Height)));
			}

			/// <summary>
			/// Same bounds report as layoutPanel, then doLayout resizes the children to the new
			/// panel size.
			/// </summary>
			private void panelSizeChanged(object sender, EventArgs e)
			{
				Control nativeComponent = this.getNativeComponent(this.tree);
				System.Drawing.Rectangle bounds = nativeComponent.Bounds;
				this.tree.post(NativeControlCmd.mkSetBounds(Point.create(bounds.X, bounds.Y), Size.create(bounds.Width, bounds.Height)));
				this.doLayout();
			}

			public CompHandle getCompHandle()
			{
				// The handle disposes through the shared disposer and reports the tree size model;
				// closing only sets the disposed flag.
				CompHandle baseHandle = CompHelper.createHandleWithDisposer(this.panel, this.treeSizeSM.getModel(), this.disposer,  new CompHelper.GotoClose(this.goToClose));
				// The focus transfer is the native tree control's own, not one for the panel.
				Proc focusTransfer = this.tree.getCompHandle().getFocusTransfer();
				return new CompHandleWithFocusTransfer(baseHandle, focusTransfer);
			}

			private void goToClose()
			{
				this.disposed = true;
			}

			private global::seeshell.tree.intf.types.TreeLookSettings getLookSettings()
			{
				// Highlight with alpha 128 becomes the focus color; the window color is converted
				// twice and fills two slots.
				RGBAColor systemColor = TypesConverter.convertToRGBAColor(SystemColors.Highlight);
				RGBAColor focusColor = systemColor.setA(128);
				RGBAColor systemColor2 = TypesConverter.convertToRGBAColor(SystemColors.Window);
				RGBAColor systemColor3 = TypesConverter.convertToRGBAColor(SystemColors.Window);
				SSFont systemTreeFont = LookAndFeelHelper.getSystemTreeFont();
				InFdLookSettings inFdLookSettings = InFdLookSettings.create(LookAndFeelHelper.getSystemHighlightColor(255), LookAndFeelHelper.getSystemTextBoxFont(), 96);
				return this.functions.getLookSettings(systemColor, focusColor, systemColor2, systemTreeFont, 96, systemColor3, inFdLookSettings);
			}

			private void scrollBarSizeChanged(object sender, EventArgs e)
			{
				this.doLayout();
			}

			/// <summary>
			/// A bar whose content is none gets size 0, so h and w are 0 and the tree spans width-2
			/// by height-2. Example: a 200x100 panel, scWidth 17, border 1 and both bars shown put
			/// the tree at (1,1) sized 181x81. The horizontal bar goes at (1,82) sized 181x17, and
			/// the vertical bar at (182,1) sized 17x81.
			/// </summary>
			private void doLayout()
			{
				Size size;
				if (this.horScroll.isNone())
				{
					size = Size.create(0, 0);
				}
				else
				{
					size = Size.create(this.hScroll.Width, this.scWidth);
				}
				Size size2;
				if (this.verScroll.isNone())
				{
					size2 = Size.create(0, 0);
				}
				else
				{
					size2 = Size.create(this.scWidth, this.vScroll.Height);
				}
				int width = this.panel.Width;
				int height = this.panel.Height;
				int h = size.getH();
				int w = size2.getW();
				int borderThickness = LookAndFeelHelper.BORDER_THICKNESS;
				this.tree.post(NativeControlCmd.mkSetBounds(Point.create(borderThickness, borderThickness), Size.create(width - w - 2, height - h - 2)));
				this.hScrollManager.post(ScBarCmd.mkSetBounds(Point.create(borderThickness, height - h - borderThickness), Size.create(width - w - 2 * borderThickness, h)));
				this.vScrollManager.post(ScBarCmd.mkSetBounds(Point.create(width - w - borderThickness, borderThickness), Size.create(w, height - h - 2 * borderThickness)));
			}

			/// <summary>
			/// Appends cmd and, unless a drain is already running, drains the queue from the front.
			/// Commands posted during a drain, such as those from doApplyExternal, are only
			/// appended. They therefore run after all external effects of the current command,
			/// never nested inside them.
			/// </summary>
			private void post(TreeCmd cmd)
			{
				this.queue = this.queue.add(cmd);
				if (!this.applying)
				{
					this.applying = true;
					while (this.queue.size() > 0)
					{
						TreeCmd cmd2 = this.queue.get(0);
						this.queue = this.queue.remove(0);
						this.doInvoke(cmd2);
					}
					this.applying = false;
				}
			}

			private void doInvoke(TreeCmd cmd)
			{
				// A fresh tree implementation and accumulator are made for each command; only
				// state carries over between commands.
				TreeIntfFunc treeImpl = TreeFactoryFunc.createTreeImpl(new FontMSImpl(this.fm));
				TreeExternalCmds.AccST acc = new TreeExternalCmds.AccST();
				this.state = treeImpl.invoke(this.state, cmd, acc);
				TreeExternalCmds result = acc.getResult();
				// External commands are applied after state is replaced, so any handler that reads
				// state sees this command's result.
				this.applyExternal(result);
			}

			private void applyExternal(TreeExternalCmds results)
			{
				int i = 0;
				while (i < results.size())
				{
					this.doApplyExternal(results.get(i));
					i++;
				}
			}

			/// <summary>
			/// Dispatches one external command by kind; each branch returns, and a kind not listed
			/// throws.
			/// </summary>
			private void doApplyExternal(TreeExternalCmd res)
			{
				if (res.isAccept())
				{
					this.externalMM.accept(res.asAccept());
					return;
				}
				if (res.isExpand())
				{
					this.externalMM.expand(res.asExpand());
					return;
				}
				// Full redraws cover the whole control, while input-field redraws cover only the
				// rename rectangle.
				if (res.isRedraw())
				{
					SSDrawCmds cmds = res.asRedraw();
					this.tree.post(NativeControlCmd.mkRedraw(cmds, DrawRegion.createWhole()));
					return;
				}
				if (res.isRedrawInFd())
				{
					SSDrawCmds cmds2 = res.asRedrawInFd();
					this.tree.post(NativeControlCmd.mkRedraw(cmds2, DrawRegion.createRect(this.rename)));
					return;
				}
				if (res.isSetBlinkingCursor())
				{
					BlinkingCursor cursor = res.asSetBlinkingCursor();
					this.tree.post(NativeControlCmd.createSetBlinkingCursor(cursor));
					return;
				}
				if (res.isSetContent())
				{
					this.externalMM.setContent(res.asSetContent());
					return;
				}
				if (res.isSetHScroll())
				{
					this.hScrollManager.post(ScBarCmd.createSetScroll(res.asSetHScroll()));
					return;
				}
				if (res.isSetVScroll())
				{
					this.vScrollManager.post(ScBarCmd.createSetScroll(res.asSetVScroll()));
					return;
				}
				if (res.isShowContextMenu())
				{
					this.externalMM.showContextMenu(res.asShowContextMenu());
					return;
				}
				if (res.isStartDrag())
				{
					this.externalMM.startDrag(res.asStartDrag());
					return;
				}
				if (res.isSetFocus())
				{
					this.tree.post(NativeControlCmd.createSetFocus(res.asSetFocus()));
					return;
				}
				if (res.isKeyPressed())
				{
					this.externalMM.keyPressed(res.asKeyPressed());
					return;
				}
				// A drain is active here, so SetEditMode(false) is queued and runs after this
				// batch; the rename rectangle is cleared with an empty drawing.
				if (res.isCancelRename())
				{
					this.post(TreeCmd.createSetEditMode(false));
					this.tree.post(NativeControlCmd.createRedraw(Drawing.create(SSDrawCmds.EMPTY, DrawRegion.createRect(this.rename))));
					return;
				}
				// The new name is reported with the focused node of the already updated state,
				// before the queued edit-mode change runs; the blinking cursor is then hidden.
				if (res.isSetName())
				{
					this.post(TreeCmd.createSetEditMode(false));
					string @string = res.asSetName();
					this.externalMM.setName(@string, this.state.getContent().getFocusedNode());
					this.tree.post(NativeControlCmd.createRedraw(Drawing.create(SSDrawCmds.EMPTY, DrawRegion.createRect(this.rename))));
					this.tree.post(NativeControlCmd.createSetBlinkingCursor(BlinkingCursor.createNone()));
					return;
				}
				// Input-field content and state come back in as tree commands, queued behind the
				// current batch.
				if (res.isSetInputFieldContent())
				{
					this.post(TreeCmd.createSetInputFieldContent(res.asSetInputFieldContent()));
					return;
				}
				if (res.isSetInFdState())
				{
					this.post(TreeCmd.createSetInFdState(res.asSetInFdState()));
					return;
				}
				if (res.isCollapse())
				{
					this.externalMM.collapse(res.asCollapse());
					return;
				}
				if (res.isClip())
				{
					this.doClip(res.asClip());
					return;
				}
				throw ocean.common.Err.errM(res);
			}

			/// <summary>
			/// A paste builds a new id from ToString and the counter, for example the type name
			/// followed by 3 on the third clipboard command. It stores that id in clipId and
			/// requests the text, which arrives later through ClipboardExt.pasteResult. A send
			/// passes the data straight to the clipboard, and other kinds throw.
			/// </summary>
			private void doClip(ClipboardExtCmd clip)
			{
				this.clipCount++;
				if (clip.isPaste())
				{
					this.clipId = ClipboardCmdId.create((string)this.ToString() + this.clipCount);
					this.clipboard.post(SeeshellClipboardCmd.createPasteRequest(this.clipId));
					return;
				}
				if (clip.isSend())
				{
					this.clipboard.post(SeeshellClipboardCmd.createSendToClipboard(clip.asSend()));
					return;
				}
				throw ocean.common.Err.errM(clip);
			}

			/// <summary>
			/// Content, enabled and editable changes become TreeCmds through the queue. Focus
			/// requests and drag starts go straight to the native control, and unknown kinds throw.
			/// </summary>
			public void post(TrCmd cmd)
			{
				if (cmd.isSetContent())
				{
					global::seeshell.tree.intf.types.TreeContent content = cmd.asSetContent();
					// The content is unpacked into nodes, selection, optional selection anchor,
					// focused node and expanded nodes.
					TreeCmd treeCmd = TreeCmd.mkSetContent(content.getNodes(), content.getSelection(), content.tryGetSelectionAnchor(), content.getFocusedNode(), content.getExpandedNodes());
					this.post(treeCmd);
					return;
				}
				if (cmd.isEnable())
				{
					TreeCmd treeCmd2 = TreeCmd.createEnabled(cmd.asEnable());
					this.post(treeCmd2);
					return;
				}
				if (cmd.isRequestFocus())
				{
					this.tree.post(NativeControlCmd.createSetFocus(ChangeFocus.createRequest(true)));
					return;
				}
				if (cmd.isDragStart())
				{
					this.tree.post(NativeControlCmd.createStartDrag(cmd.asDragStart()));
					return;
				}
				if (cmd.isSetIsEditabel())
				{
					TreeCmd treeCmd3 = TreeCmd.createSetTreeEditable(cmd.asSetIsEditabel());
					this.post(treeCmd3);
					return;
				}
				throw ocean.common.Err.errM(cmd);
			}
	}
}
