/*
 * A WinForms colour-picker combo. A small owner-painted control shows the chosen colour (or an
 * outline for "none", optionally under an image) and a drop-down arrow, and clicking it or
 * pressing Up/Down opens a borderless popup form hosting a ColorChooser. createColorCombo posts
 * construction to the UI thread through UIThread.postDlg, which runs invokeColorCombo, the
 * constructor and getHandle in turn. The outer class owns the models and listeners, collecting
 * their disposables in a MultiDisposer. The inner Combo paints and handles input, reading the
 * parent's shared fields such as popupShown, COMBO_WIDTH, COMBO_HEIGHT and sysSelColor. A pick
 * from the chooser reaches invokerRun, which passes it to the setter, closes the popup and
 * transfers focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ocean.common;
using ocean.models;
using ocean.delegates;
using genrap.lang.helpers;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.framework;
using genrap.ui.compLib.types;
using genrap.ui.lang;
using genrap.logic.intf;
using Size = System.Drawing.Size;


namespace genrap.ui.compLib.dotnet.comps 
	{
	
	public class ColorCombo
		{
		/// <summary>
		/// Width in pixels of the arrow area at the right edge. It also serves as the minimum font
		/// size in getSystemFont and as a rectangle height in drawChosenColor.
		/// </summary>
		private const int LIST_BUTTON_WIDTH = 11;		
		/// <summary>
		/// Added to the font size to get the minimum combo height in setComboHeight.
		/// </summary>
		private const int LABEL_Y_SPACE = 4;
		private const int DPI = 65536;
		/// <summary>
		/// Starting height, raised by setComboHeight when the font needs more room. Combo reads it
		/// when sizing and painting, so it must be settled before Combo is built.
		/// </summary>
		private int COMBO_HEIGHT = 21;
		/// <summary>
		/// Passed to every ColorChooser, including those rebuilt in getPopupForm.
		/// </summary>
		private int colorsInColumn = 8;
		
		private readonly ocean.common.MultiDisposer disposer;
		
		private readonly ocean.common.ArgProc setter;	
		private readonly ocean.common.ArgProc invoker;
		private readonly Proc focusTransfer;
		
		private CCLabel defaultColorLabel, moreColorLabel;
		
		private readonly RGBColorOption defaultColor;
		private readonly CCLabels labels;
		private readonly Model selectedM;
		private readonly Model userColorsM;
		private readonly Model enabled;
		private readonly Model moreColorLabelModel;
		private readonly Model defaultLabelModel;
		/// <summary>
		/// Boolean model for the hover/popup state; Combo.changeSel writes it and Combo repaints on
		/// change.
		/// </summary>
		private readonly SimpleModel activeM = new SimpleModel(java.lang.Boolean.FALSE);
		/// <summary>
		/// Boolean model for keyboard focus; Combo.changeFocus writes it and a listener on it
		/// repaints the control.
		/// </summary>
		private readonly SimpleModel activeF = new SimpleModel(java.lang.Boolean.FALSE);
		
		private SSFont font;
		private System.Drawing.Color sysSelColor;
		private RGBAColor selColor;
		private RGBColor winColor;
		
		/// <summary>
		/// Minimum width; setComboWidth only ever raises it.
		/// </summary>
		private int COMBO_WIDTH = 32;
		private Combo combo;
		
		private ToolTip tooltip = new ToolTip();
		/// <summary>
		/// Replaced by a new instance each time getPopupForm opens the popup, so model listeners
		/// always act on the latest chooser.
		/// </summary>
		private ColorChooser colorChooser;
		private readonly ParentComp parentComp;
		/// <summary>
		/// Snapshot of the selection, refreshed from selectedM when the popup is built.
		/// </summary>
		private ChoosedColorOption selected;
		
		private RGBColors userColors;
		private readonly RGBColors baseColors ;
		private readonly Dictionary dictionary ;
		
		/// <summary>
		/// Set by gotoClose; the outer listener callbacks return early once it is true.
		/// </summary>
		private bool disposed;
		private readonly MyHandler handler;
		private readonly FontMS fontMS;
		private readonly PopupWindowHelper popupHelper;
		/// <summary>
		/// True while the popup is open. Shared with Combo and MyHandler; it drives the highlighted
		/// painting and makes mouseDown toggle between open and close.
		/// </summary>
		private bool popupShown;
		private System.Drawing.Image imageOrNull;
		private Model tooltipTextOrNull;
		
		private delegate CompHandle ColorComboHandle(Model selected, Model userColors, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp, System.Drawing.Image imageOrNull, Model tooltipTextOrNull);
		 /// <summary>
		 /// The arguments array must match the ColorComboHandle parameter order exactly, because
		 /// postDlg invokes the delegate with it.
		 /// </summary>
		 public static CompHandle createColorCombo(Model selected, Model userColors, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp, System.Drawing.Image imageOrNull, Model tooltipTextOrNull)
			{
			 return (CompHandle) UIThread.postDlg(new ColorComboHandle(invokeColorCombo),
									new object[]{selected, userColors, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, comboWidth, isToolbarComp, imageOrNull, tooltipTextOrNull});
			}
		
		private static CompHandle invokeColorCombo(Model selected, Model userColors, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp, System.Drawing.Image imageOrNull, Model tooltipTextOrNull)
			{
			return (new ColorCombo(selected, userColors, enabled, pc, setter, focusTransfer, defaultColor, baseColors, fontMS, colorOpt, dictionary, comboWidth, isToolbarComp, imageOrNull, tooltipTextOrNull)).getHandle();
			}
		
		/// <summary>
		/// Order matters here: the width and font are fixed before Combo is created, because its
		/// constructor reads COMBO_WIDTH and COMBO_HEIGHT for its size and arrow polygons. The
		/// labels exist before the first ColorChooser takes them.
		/// </summary>
		private ColorCombo(Model selectedM, Model userColorsM, Model enabled, ParentComp pc, ArgProc setter, Proc focusTransfer, RGBColorOption defaultColor, RGBColors baseColors, FontMS fontMS, Model colorOpt, Dictionary dictionary, int comboWidth, bool isToolbarComp, System.Drawing.Image imageOrNull, Model tooltipTextOrNull)
			{
			setComboWidth(comboWidth);
			this.dictionary = dictionary;
			this.parentComp = pc;
			this.selectedM = selectedM;
			this.userColorsM = userColorsM;
			this.setter = setter;
			this.enabled = enabled;
			this.focusTransfer = focusTransfer; 
			this.fontMS = fontMS;
			this.imageOrNull = imageOrNull;
			this.tooltipTextOrNull = tooltipTextOrNull;
			this.popupHelper = new PopupWindowHelper();
			
			// The models must hold a ChoosedColorOption and an RGBColors, or these casts throw.
			selected = (ChoosedColorOption)selectedM.get();
			userColors = (RGBColors)userColorsM.get();
			this.baseColors = baseColors;
			
			this.defaultColor = defaultColor;
			// ColorChooser calls this invoker with the picked ColorChooserContent.
			invoker = new ArgProcDelegate(new ArgProcHandler(invokerRun));
			
			font = getSystemFont();
			setComboHeight();
			
			moreColorLabelModel = dictionary.get(ButtonDictLabelKeys.getMoreColours());
			defaultLabelModel = colorOpt;
			
			
			// Labels start from the models' current text; DoDefaultLabelChanged and
			// DoMoreColorLabelChanged keep them current later.
			defaultColorLabel = CCLabel.create((string)defaultLabelModel.get(), font);
			moreColorLabel = CCLabel.create((string)moreColorLabelModel.get(), font);
			labels = CCLabels.create(defaultColorLabel, moreColorLabel);
			
			handler = new MyHandler(this);
			
			sysSelColor = getSystemSelectionColor();
			selColor = getSelectionColor(sysSelColor);
			winColor = getWindowColor();
			
			colorChooser = new ColorChooser(parentComp, selected, userColors, invoker, baseColors, fontMS, colorsInColumn, defaultColor, labels.getDefaultLabel(), labels.getMoreColors(), handler, dictionary, selColor, winColor, font);
			// Combo receives the hover and focus models and their setters, and keeps a
			// back-reference to this instance for shared state.
			combo = new Combo(activeM.getModel(), activeM.getSetter(), activeF.getModel(), activeM.getSetter(), this,isToolbarComp);
			disposer = new MultiDisposer();

			Proc doSelectedChanged = new ProcDelegate(new ProcHandler(DoSelectedChangedProc));
			Proc doUserColorsChanged = new ProcDelegate(new ProcHandler(DoUserColorsChangedProc));
			// The tooltip is set up only when a tooltip model was given, and a listener updates
			// the text whenever that model changes.
			if(tooltipTextOrNull !=null){
				Model tooltipModel = tooltipTextOrNull;
				tooltip.SetToolTip(combo, (string)tooltipModel.get());
			
				Proc changeComboTooltip = new ProcDelegate(new ProcHandler(this.changeComboTooltip));
				disposer.add(tooltipModel.addListener(changeComboTooltip));
				}
			// Each listener's disposable goes into disposer, which getHandle passes to
			// createHandleWithDisposer together with the control.
			disposer.add(selectedM.addListener(WinFormsHelper.createWinFormsProc(combo, doSelectedChanged)));
			disposer.add(userColorsM.addListener(WinFormsHelper.createWinFormsProc(combo, doUserColorsChanged)));
			Proc doEnabledProc = new ProcDelegate(new ProcHandler(this.doEnabledProc));
			// Run once by hand so the control's Enabled state matches the model before any change
			// notifications arrive.
			doEnabledProc.run();
			disposer.add(enabled.addListener(WinFormsHelper.createWinFormsProc(combo, doEnabledProc)));
			disposer.add(moreColorLabelModel.addListener(WinFormsHelper.createWinFormsProc(combo, new ProcDelegate(new ProcHandler(this.DoMoreColorLabelChanged)))));
			disposer.add(defaultLabelModel.addListener(WinFormsHelper.createWinFormsProc(combo, new ProcDelegate(new ProcHandler(this.DoDefaultLabelChanged)))));
			// Routes the disposer's dispose to doDispose, which disposes the Combo control.
			disposer.add(new MyDisposer(this));
			}
		
		private void changeComboTooltip(){
			Model tooltipTextModelOrNull = tooltipTextOrNull;
			if(tooltipTextModelOrNull !=null)
				tooltip.SetToolTip(combo, (string)tooltipTextModelOrNull.get());
			}
		
		/// <summary>
		/// Takes the default WinForms font, truncates its size to an int and enforces at least
		/// LIST_BUTTON_WIDTH. For example, 8.25 truncates to 8 and is raised to 11. The font colour
		/// is the system WindowText colour.
		/// </summary>
		private SSFont getSystemFont(){
			Font f = Control.DefaultFont;
			int size = (int)f.Size;
			if(size < LIST_BUTTON_WIDTH){
				size = LIST_BUTTON_WIDTH;
				}
			System.Drawing.Color color = SystemColors.WindowText;
			return SSFont.create(f.Bold, f.Italic, f.Name, size, 1, RGBColor.create(color.R, color.G, color.B));
			}
		
		/// <summary>
		/// The system highlight colour with alpha 90 out of 255. It is used as a translucent fill
		/// behind the selected look.
		/// </summary>
		private System.Drawing.Color getSystemSelectionColor(){
			return System.Drawing.Color.FromArgb(90, SystemColors.Highlight);
			}
		
		private RGBAColor getSelectionColor(System.Drawing.Color sysC){
			return RGBAColor.create(sysC.R, sysC.G, sysC.B, sysC.A);
			}
		
		private RGBColor getWindowColor(){
			System.Drawing.Color logC = SystemColors.Window;
			return RGBColor.create(logC.R, logC.G, logC.B);
			}
		
		/// <summary>
		/// Only grows the width. A requested 24 keeps 32, while 40 becomes 40.
		/// </summary>
		private void setComboWidth(int comboWidth){
			if(comboWidth > COMBO_WIDTH){
				COMBO_WIDTH = comboWidth;
				}
			}
		
		/// <summary>
		/// Ensures the height fits the font plus LABEL_Y_SPACE. A font size of 11 needs 15, so 21
		/// stays; a size of 20 would raise it to 24.
		/// </summary>
		private void setComboHeight(){
			if(COMBO_HEIGHT <font.getFontSize()+LABEL_Y_SPACE){
				COMBO_HEIGHT= font.getFontSize()+LABEL_Y_SPACE;
				}
			}
		
		private void doDispose(){
			combo.dispose();
			}
		
		/// <summary>
		/// The value is handed to the setter before the popup is closed. popupShown is cleared so
		/// the next click opens the popup again instead of closing it, and then focus moves away.
		/// </summary>
		private void invokerRun(object param){
			ColorChooserContent choosed = (ColorChooserContent)param;
			setter.run(choosed);
			popupHelper.ClosePopup();
			popupShown = false;
            focusTransfer.run();
			}
		
		/// <summary>
		/// The preferred size is fixed from the control as built. gotoClose is the callback that
		/// marks this instance disposed.
		/// </summary>
		private CompHandle getHandle(){
			Model sizeModel = CompHelper.getConstPreferredSizeModel(combo);
			return CompHelper.createHandleWithDisposer(combo, sizeModel, disposer, new CompHelper.GotoClose(gotoClose));
			}
		
		private void gotoClose(){
			disposed = true;
			}
		
		/// <summary>
		/// The enabled model holds a java.lang.Boolean.
		/// </summary>
		private void doEnabledProc(){
			if(disposed)
				return;
			java.lang.Boolean en = (java.lang.Boolean)enabled.get();
			if(en.booleanValue())
				combo.Enabled = true;
			else
				combo.Enabled = false;
			}
		
		/// <summary>
		/// A "none" selection is ignored here. A colour is pushed to the current chooser and the
		/// control repainted, and any other option goes to Err.errM.
		/// </summary>
		private void DoSelectedChangedProc(){
			if(disposed)
				return;
			ChoosedColorOption choosed = (ChoosedColorOption)selectedM.get();
			if(choosed.isNone())
				return;
			if(choosed.isColor()){
				colorChooser.setSelected(choosed.asColor());
				combo.Refresh();
				}
			else
				Err.errM(choosed);
			}
		
		/// <summary>
		/// Forwards the new user colours to the current chooser and repaints.
		/// </summary>
		private void DoUserColorsChangedProc(){
			if(disposed)
				return;
			colorChooser.setUserColors((RGBColors)userColorsM.get());
			combo.Refresh();
			}
		
		/// <summary>
		/// setText returns a label that is stored back, so the next getPopupForm builds the chooser
		/// with the new text. The open chooser also gets a fresh label right away.
		/// </summary>
		private void DoMoreColorLabelChanged(){
			if(disposed)
				return;
			string text = (string)moreColorLabelModel.get();
			moreColorLabel = moreColorLabel.setText(text);
			colorChooser.setMoreColorsLabel(CCLabel.create(text, font));
			}
		
		/// <summary>
		/// The stored defaultColorLabel is what getPopupForm and getText read afterwards.
		/// </summary>
		private void DoDefaultLabelChanged(){
			if(disposed)
				return;
			string text = (string)defaultLabelModel.get();
			defaultColorLabel = defaultColorLabel.setText(text);
			colorChooser.setMoreColorsLabel(CCLabel.create(text, font));
			}
		
		/// <summary>
		/// Close callback given to ColorChooser. It does the same popup, flag and focus steps as
		/// invokerRun but sets no value.
		/// </summary>
		class MyHandler:ColorChooser.ColorChooserHandler{
			private PopupWindowHelper helper;
			private ColorCombo parent;
			public MyHandler(ColorCombo parent){
				this.helper = parent.popupHelper;
				this.parent = parent;
				}
			public void close(){
				helper.ClosePopup();
				parent.popupShown = false;
                parent.focusTransfer.run();
				}
			}

		/// <summary>
		/// Adapts the parent's doDispose to the Disposable interface so it can sit in the
		/// MultiDisposer.
		/// </summary>
		class MyDisposer : Disposable
			{
			private readonly ColorCombo parent;
			public MyDisposer(ColorCombo parent)
				{
				this.parent = parent;
				}
			public void dispose()
				{
				parent.doDispose();
				}
			}
		
		/// <summary>
		/// Owner-drawn control for the closed combo. Its paint state comes from mouseEnter,
		/// focused, selectedC and the parent's popupShown.
		/// </summary>
		class Combo : Control{
			bool mouseEnter;
			bool selectedC = false;
			bool focused = false;
			/// <summary>
			/// Points of the arrow triangle, with the shadow copy two pixels higher. With
			/// COMBO_WIDTH 32 the x values are 23, 29 and 26, at y 10, 10 and 13 for the arrow and
			/// y 8, 8 and 11 for the shadow.
			/// </summary>
			System.Drawing.Point[] polygon = new System.Drawing.Point[3];
			System.Drawing.Point[] polygonWidhShadow = new System.Drawing.Point[3];
			System.Drawing.Color white = System.Drawing.Color.White;
			System.Drawing.Color black = System.Drawing.Color.Black;
			System.Drawing.Color gray = System.Drawing.Color.Gray;
			int DPI = 65536;
			int SPACE = 4;

			private readonly Disposable disp1;
			private readonly Disposable disp2;
			private readonly Model sel;
			private readonly Model focusM;
			private readonly ocean.common.ArgProc selSetter;
			private readonly ocean.common.ArgProc focusSetter;
			
			private readonly ColorCombo parent;
			private bool disposing = false;
			private readonly Model content;
			private bool isToolbarComp;

			/// <summary>
			/// disposing is set first so listener callbacks arriving during teardown return before
			/// calling Refresh. Both listeners are removed before the control itself is disposed.
			/// </summary>
			public void dispose(){
				disposing = true;
				disp1.dispose();
				disp2.dispose();
				base.Dispose();
				}

			/// <summary>
			/// The hover state is true while the mouse is over the control, the popup is open or
			/// selectedC is set.
			/// </summary>
			private void changeSel(){
				if(disposing)
					return;
				if(mouseEnter || parent.popupShown || selectedC)
					selSetter.run(java.lang.Boolean.TRUE);
				else
					selSetter.run(java.lang.Boolean.FALSE);
				}

			private void changeFocus(){
				if(disposing)
					return;
				if(focused)
					focusSetter.run(java.lang.Boolean.TRUE);
				else
					focusSetter.run(java.lang.Boolean.FALSE);
				}

			public Combo(Model sel, ArgProc selSetter, Model focusM, ArgProc focusSetter, ColorCombo parent, bool isToolbarComp)
				{
				this.sel = sel;
				this.selSetter = selSetter;
				this.focusM = focusM;
				this.focusSetter = focusSetter;
				this.parent = parent;
				content = content;
				this.isToolbarComp = isToolbarComp;
				// Size comes from the parent's fields, which the parent finalised before creating
				// this control.
				this.Size = new System.Drawing.Size(parent.COMBO_WIDTH,parent.COMBO_HEIGHT);
				// User paint with double buffering: every pixel is drawn in doPaint, without
				// background flicker.
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.DoubleBuffer, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				Proc refreshProc = new ProcDelegate(new ProcHandler(this.refresh));
				// Refreshes whenever the hover model changes; the focus model's listener is
				// wrapped through createWinFormsProc for this control.
				disp1 = sel.addListener(refreshProc);
				disp2 = focusM.addListener(WinFormsHelper.createWinFormsProc(this, refreshProc));
				this.GotFocus += new EventHandler(gotFocus);
				this.LostFocus += new EventHandler(lostFocus);
				this.KeyDown += new KeyEventHandler(keyDown);
				this.Paint += new PaintEventHandler(doPaint);
                this.MouseDown += new MouseEventHandler(mouseDown);
                this.MouseEnter += new EventHandler(this.doMouseEnter);
				this.MouseLeave += new EventHandler(mouseExit);
				// Lets the control decide whether a popup dismissal goes ahead; see popupCancel.
				parent.popupHelper.PopupCancel += new PopupCancelEventHandler(popupCancel);
				SystemColorsChanged += new EventHandler(sysColorsChanged);
				polygon[0] = new System.Drawing.Point(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH+2, 10);
				polygon[1] = new System.Drawing.Point(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH+8, 10);
				polygon[2] = new System.Drawing.Point(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH+5, 13);
				polygonWidhShadow[0] = new System.Drawing.Point(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH+2, 8);
				polygonWidhShadow[1] = new System.Drawing.Point(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH+8, 8);
				polygonWidhShadow[2] = new System.Drawing.Point(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH+5, 11);
				// Forces creation of the window handle now instead of on first show.
				CreateControl();
				}

			private void refresh(){
				if(disposing)
					return;
				Refresh();
				}

			private void doPaint(Object sender, PaintEventArgs e){
				invokePaint(e.Graphics, this.Size, this.BackColor);
				}

			/// <summary>
			/// A disabled control always gets the disabled look. When enabled, hover, selectedC, an
			/// open popup or focus each select the highlighted look; otherwise the plain look is
			/// drawn.
			/// </summary>
			private void invokePaint(Graphics g, Size s, System.Drawing.Color bg){
				if(this.Enabled){
					if (mouseEnter || selectedC || parent.popupShown || focused){
						drawSelected(g, s, bg);
					}
					else{
						drawNormal(g,s,bg);
					}
				}
				else{
					drawDisabled(g,s, bg);
				}
			}

			private void drawDisabled(Graphics g, Size s, System.Drawing.Color bg)
				{
				// Both the left area and its outline are transparent, and the arrow is light grey
				// with no shadow.
				drawBackGroundRect(g, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Drawing2D.DashStyle.Solid, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-2);
				drawChosenColor(g, false, false);
				drawArrowRect(g, bg, System.Drawing.Color.LightGray , System.Drawing.Color.Transparent);
				}

			private void drawNormal(Graphics g, Size s, System.Drawing.Color bg){

				drawBackGroundRect(g, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Drawing2D.DashStyle.Solid, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-2);
				drawChosenColor(g, false, true);
				drawArrowRect(g, bg , black , System.Drawing.Color.Transparent);
				// Toolbar combos are drawn without the translucent black border.
				if(!isToolbarComp){
					drawBorder(g, System.Drawing.Color.FromArgb(90, 0, 0,0), parent.COMBO_WIDTH-1);
					}
				}
			
			private void drawSelected(Graphics g, Size s, System.Drawing.Color bg){
				// Highlight outline around the whole width, translucent highlight fill on the left
				// area, and the arrow area in the translucent selection colour. A highlight line
				// then separates the two areas.
				drawBackGroundRect(g, System.Drawing.SystemColors.Highlight, parent.sysSelColor, System.Drawing.Drawing2D.DashStyle.Solid, parent.COMBO_WIDTH-1);
				drawChosenColor(g, true, true);
				drawArrowRect(g, parent.sysSelColor , System.Drawing.Color.Gray , black);
				Pen p = new Pen((Brush)new SolidBrush(System.Drawing.SystemColors.Highlight));
				g.DrawLine(p, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-1, 0, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-1, parent.COMBO_HEIGHT);
				}
			
			/// <summary>
			/// Draws the outer rectangle plus the divider at COMBO_WIDTH-LIST_BUTTON_WIDTH-1, which
			/// is x = 20 when the width is 32.
			/// </summary>
			private void drawBorder(Graphics g, System.Drawing.Color border, int width){
				SolidBrush b = new SolidBrush(border);
				Pen p = new Pen((Brush) b);
				g.DrawRectangle(p, 0, 0, width, parent.COMBO_HEIGHT-1);
				g.DrawLine(p, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-1, 0, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-1, parent.COMBO_HEIGHT-1);
				}

			private void drawBackGroundRect(Graphics g, System.Drawing.Color border, System.Drawing.Color background, System.Drawing.Drawing2D.DashStyle dash, int rectWidth){
				System.Drawing.Point empty = System.Drawing.Point.Empty;
				// The fill always covers the area left of the arrow; rectWidth only sets the
				// outline width.
				Rectangle rec = new Rectangle(empty, new Size(parent.COMBO_WIDTH-LIST_BUTTON_WIDTH - 1 , parent.COMBO_HEIGHT));
				SolidBrush b = new SolidBrush(background);
				Pen p = new Pen((Brush) b);
				g.FillRectangle(b,rec);
				p.Color = border;
				p.DashStyle = dash;
				g.DrawRectangle(p, 0, 0, rectWidth , parent.COMBO_HEIGHT-1);
				}

			
			/// <summary>
			/// Reads the selection from selectedM at paint time, so a repaint always shows the
			/// model's value. sel draws a raised look: a translucent copy at the base position and
			/// a solid copy shifted up-left. With width 32 and height 21, rectWidth = 32-11-8-1 =
			/// 12, x = (21-12)/2+2 = 6 and y = (21-12)/2+2 = 6.
			/// </summary>
			private void drawChosenColor(Graphics g, bool sel, bool enabled){

				ChoosedColorOption choosed = (ChoosedColorOption)parent.selectedM.get();
				SolidBrush brush = new SolidBrush(black);
				Pen p = new Pen((Brush) brush);

				if(choosed.isNone()){
					/*rectangle draw*/
					int rectWidth = parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-2*SPACE - 1;
					int x = ((parent.COMBO_WIDTH - LIST_BUTTON_WIDTH) - rectWidth)/2+2;
					int y = ((parent.COMBO_HEIGHT-12)/2)+2;
					// With an image, the image is drawn 16x16 and the selection becomes a thin bar
					// below it instead of a swatch.
					if(parent.imageOrNull !=null){
						System.Drawing.Image img;
						if(sel){
							img = parent.imageOrNull;
							ControlPaint.DrawImageDisabled(g, img, 3, 3, SystemColors.Control);
							g.DrawImage( img, 1, 1, 16, 16);
							brush.Color = System.Drawing.Color.FromArgb(90, black.R, black.G, black.B);
							p.Color = brush.Color;
							g.DrawRectangle(p, x-3, y+10, rectWidth + 3, 3);
							brush.Color = black;
							p.Color = brush.Color;
							g.DrawRectangle(p, x-5, y + 8, rectWidth + 3, 3);
							}
						else{
							System.Drawing.Image img2 = parent.imageOrNull;
							if(enabled)
								g.DrawImage( img2, 2, 2, 16, 16);
							else
								ControlPaint.DrawImageDisabled(g, img2, 2, 2, SystemColors.Control);
							if(enabled)
								brush.Color = black;
							else
								brush.Color = gray;
							p.Color = brush.Color;
							g.DrawRectangle(p, x-4, y+9, rectWidth + 3, 3);
							}
						}
					else{
						if(sel){
							brush.Color = System.Drawing.Color.FromArgb(90, black.R, black.G, black.B);
							p.Color = brush.Color;
							g.DrawRectangle(p, x, y, rectWidth-1, LIST_BUTTON_WIDTH);
							// The raised copy moves to x = (21-12)/2-1 = 3 and y = 3 in the 32x21
							// example.
							x = (parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-rectWidth)/2-1;
							brush.Color =System.Drawing.Color.FromArgb(90, black.R, black.G, black.B) ;
							p.Color=brush.Color;
							g.DrawRectangle(p, x, y - 3, rectWidth-1, LIST_BUTTON_WIDTH);
							}
						else{
							x = (parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-rectWidth)/2;
							if(enabled) 
								brush.Color =System.Drawing.Color.FromArgb(255, black.R, black.G, black.B) ;
							else
								brush.Color = gray;
							p.Color=brush.Color;
							g.DrawRectangle(p, x, y - 2, rectWidth-1, 12);
							}
						}
					}
				else
					if(choosed.isColor()){
					ChoosedColor choosedColor = choosed.asColor();
					/*rectangle draw*/
					int rectWidth = parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-2*SPACE - 1;
					RGBColor c;
					// The default colour is shown as a white swatch; any option that is neither
					// default nor RGB throws.
					if(choosedColor.isDefault())
						c = RGBColor.create(255, 255, 255);
					else
						if(choosedColor.isRgb())
						c = choosedColor.asRgb();
					else
						throw Err.errM(choosedColor);
					int x = ((parent.COMBO_WIDTH - LIST_BUTTON_WIDTH) - rectWidth)/2+2;
					int y = ((parent.COMBO_HEIGHT-12)/2)+2;
					brush.Color = System.Drawing.Color.FromArgb(c.getR(), c.getG(), c.getB());
					if(parent.imageOrNull !=null){
						System.Drawing.Image img;
						if(sel){
							img = parent.imageOrNull;
							ControlPaint.DrawImageDisabled(g, img, 3, 3, SystemColors.Control);
							g.DrawImage( img, 1, 1, 16, 16);
							// Selected with image: a translucent bar at the base position, then a
							// solid bar two pixels up and left, each with its own outline.
							brush.Color = System.Drawing.Color.FromArgb(90, brush.Color.R, brush.Color.G, brush.Color.B);
							g.FillRectangle( brush , x-3, y+10, rectWidth + 4, 4);
							brush.Color = System.Drawing.Color.FromArgb(90, black.R, black.G, black.B);
							p.Color = brush.Color;
							g.DrawRectangle(p, x-3, y+10, rectWidth+3, 3);
							brush.Color = System.Drawing.Color.FromArgb(c.getR(), c.getG(), c.getB());
							g.FillRectangle( brush , x-5, y+8, rectWidth + 4, 4);
							brush.Color = black;
							p.Color = brush.Color;
							g.DrawRectangle(p, x-5, y+8, rectWidth + 3, 3);
							}
						else{
							System.Drawing.Image img2 = parent.imageOrNull;
							if(enabled){
								g.DrawImage( img2, 2, 2, 16, 16);
								brush.Color = System.Drawing.Color.FromArgb(c.getR(), c.getG(), c.getB());
								}
							else{
								// A disabled image is drawn greyed out and its bar is filled
								// transparent, leaving only a grey outline.
								ControlPaint.DrawImageDisabled(g, img2, 2, 2, SystemColors.Control);
								brush.Color = System.Drawing.Color.Transparent;
								}
							g.FillRectangle( brush , x-4, y+9, rectWidth + 4, 4);
							if(enabled)
								brush.Color = black;
							else
								brush.Color = gray;
							p.Color = brush.Color;
							g.DrawRectangle(p, x-4, y+9, rectWidth + 3, 3);
							}
						}
					else{
						if(sel){
							// Selected without image: a translucent swatch at (x, y), then a solid
							// swatch moved up by 3 and left to x = 3 in the 32x21 example.
							brush.Color = System.Drawing.Color.FromArgb(90, brush.Color.R, brush.Color.G, brush.Color.B);
							g.FillRectangle( brush , x, y, rectWidth, 12);
							brush.Color = System.Drawing.Color.FromArgb(90, black.R, black.G, black.B);
							p.Color = brush.Color;
							g.DrawRectangle(p, x, y, rectWidth-1, LIST_BUTTON_WIDTH);
							x = (parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-rectWidth)/2-1;
							y = y - 3;
							brush.Color = System.Drawing.Color.FromArgb(c.getR(), c.getG(), c.getB());
							g.FillRectangle( brush , x, y, rectWidth, 12);
							brush.Color = System.Drawing.Color.FromArgb(90, black.R, black.G, black.B);
							p.Color = brush.Color;
							g.DrawRectangle(p, x, y, rectWidth-1, LIST_BUTTON_WIDTH);
							}
						else{
							// When enabled, the whole control is first filled transparent and then
							// the swatch in the colour. When disabled, the swatch is transparent
							// with a grey outline.
							if(enabled){
								brush.Color = System.Drawing.Color.Transparent;
								g.FillRectangle( brush , 0, 0, parent.COMBO_WIDTH, parent.COMBO_HEIGHT);
								brush.Color = System.Drawing.Color.FromArgb(c.getR(), c.getG(), c.getB());
								}
							else{
								brush.Color = System.Drawing.Color.Transparent;
								}
							x = (parent.COMBO_WIDTH - LIST_BUTTON_WIDTH - rectWidth)/2;
							y = y - 2;

							g.FillRectangle( brush , x, y, rectWidth, 12);
							if(enabled) 
								brush.Color = black;
							else
								brush.Color = gray;
							p.Color = brush.Color;
							g.DrawRectangle(p, x, y, rectWidth-1, LIST_BUTTON_WIDTH);
							}
						}
					}
				else{
					throw Err.errM(choosed);
					}
				}
			/// <summary>
			/// Height in pixels: the metrics' ascent plus descent, times the truncated font size,
			/// divided by DPI, rounded up.
			/// </summary>
			private int getFontHeight(CCLabel label){
				FontMS.FontM m = parent.fontMS.getFontMetrics(label.getFont().getFontName(), label.getFont().getBold(), label.getFont().getItalic());
				double descent = m.getDescent();
				double ascent = m.getAscent();
				double h = (ascent+descent);
				h = h*((int)label.getFont().getFontSize());
				h = h/DPI;
				return (int) System.Math.Ceiling(h);
				}
			/// <summary>
			/// Shortens the parent's default label text to fit w pixels. Character widths are
			/// scaled as in getFontHeight. If even "..." is wider than w, it returns the first
			/// character plus "."; otherwise it adds widths until the next character would pass w
			/// minus the ellipsis width and returns that prefix plus "...". Text that fits is
			/// returned whole.
			/// </summary>
			private String getText(CCLabel defaultColorLabel, int w){
				FontMS.FontM m = parent.fontMS.getFontMetrics(defaultColorLabel.getFont().getFontName(), defaultColorLabel.getFont().getBold(), defaultColorLabel.getFont().getItalic());
				double elipsys = 3*m.getWidth('.')*((int)defaultColorLabel.getFont().getFontSize())/DPI;
	               
				if(elipsys>(double)w)
					return parent.defaultColorLabel.getText().Substring(0,1)+".";
				double width = 0;
				for(int i = 0; i < parent.defaultColorLabel.getText().Length; i ++){
					char c = (char) parent.defaultColorLabel.getText().ToCharArray(0, parent.defaultColorLabel.getText().Length).GetValue(i);
					if(width + m.getWidth(c)*((int)defaultColorLabel.getFont().getFontSize())/DPI >(double) w-elipsys)
						return parent.defaultColorLabel.getText().Substring(0, i)+"...";
					width += m.getWidth(c)*((int)defaultColorLabel.getFont().getFontSize())/DPI;
					}
				return defaultColorLabel.getText();
				}
			
			/// <summary>
			/// Fills the arrow area from y 1 with height COMBO_HEIGHT-2, then paints the arrow and
			/// its shadow. The shadow is transparent in the plain and disabled looks, so it only
			/// shows in drawSelected.
			/// </summary>
			private void drawArrowRect(Graphics g, System.Drawing.Color c, System.Drawing.Color arrowC, System.Drawing.Color shadow){
				SolidBrush b = new SolidBrush(c);
				g.FillRectangle(b, parent.COMBO_WIDTH-LIST_BUTTON_WIDTH-1, 1, LIST_BUTTON_WIDTH, parent.COMBO_HEIGHT-2);
				b.Color = arrowC;
				g.FillPolygon(b, polygon);
				b.Color = shadow;
				g.FillPolygon(b, polygonWidhShadow);
				}
			/// <summary>
			/// Acts as a toggle. When closed and enabled, the control takes focus and a freshly
			/// built popup is shown below it. Otherwise the popup is closed.
			/// </summary>
			private void mouseDown(object sender, MouseEventArgs e){
				if(!parent.popupShown && parent.combo.Enabled){
					this.Select();
					Form formPopup = getPopupForm();
					Form parentForm = this.FindForm();
					parent.popupHelper.ShowPopup(parentForm, formPopup , this.getComboLocation());
					parent.popupShown = true;
					}
				else{
					parent.popupShown = false;
					parent.popupHelper.ClosePopup();
					}
				}
			/// <summary>
			/// Up and Down count as input keys so they reach keyDown instead of moving focus
			/// between controls.
			/// </summary>
			protected override bool IsInputKey(Keys keyData){
				bool result = true;
				switch(keyData){
					case Keys.Up:
					case Keys.Down:
					break;
					default:
					result = base.IsInputKey(keyData);
					break;
					}
				return result;
				}
			/// <summary>
			/// Up or Down opens the popup; Escape only transfers focus.
			/// </summary>
			private void keyDown(object sender, KeyEventArgs ex){
				if(ex.KeyCode.Equals(Keys.Down) || ex.KeyCode.Equals(Keys.Up)){
					Form formPopup = getPopupForm();
					Form parentForm = this.FindForm();
					parent.popupHelper.ShowPopup(parentForm, formPopup , this.getComboLocation());
					parent.popupShown = true;
					}
				else
					if(ex.KeyCode.Equals(Keys.Escape)){
					parent.focusTransfer.run();
					}
				}
			
			private void gotFocus(object sender, EventArgs e){
				this.focused = true;
				changeFocus();
				}
			private void lostFocus(object sender, EventArgs e){
				this.focused = false;
				changeFocus();
				}
			private void doMouseEnter(object sender,EventArgs e){
				this.mouseEnter = true;
				changeSel();
				}
			private void mouseExit(object sender,EventArgs e){
				this.mouseEnter = false;
				changeSel();
				}

			/// <summary>
			/// Rebuilds the combo's rectangle as the area of control height directly above the
			/// popup's top-left corner, which is where getComboLocation places it. A cursor inside
			/// that area refuses the cancel; otherwise the popup counts as closed and the hover
			/// state is recomputed.
			/// </summary>
			private void popupCancel(object sender, PopupCancelEventArgs e){
				System.Drawing.Point loc = e.Popup.Bounds.Location;
				loc.Y = loc.Y - this.Size.Height;
				Rectangle rect = new Rectangle(loc, this.Size);
				if(rect.Contains(e.CursorLocation)){
					e.Cancel = true;
					}
				else{
					parent.popupShown = false;
					changeSel();
					}
				}

			/// <summary>
			/// Recomputes the translucent selection colours from the new system highlight, passes
			/// them to the current chooser and repaints.
			/// </summary>
			private void sysColorsChanged(object sender, EventArgs e){
				parent.sysSelColor = parent.getSystemSelectionColor();
				parent.selColor = parent.getSelectionColor(parent.sysSelColor);
				parent.colorChooser.setLook(parent.selColor, parent.winColor, parent.font);
				this.Refresh();
				}

			/// <summary>
			/// Screen point 21 pixels below the control's top-left corner, used as the popup
			/// position.
			/// </summary>
			private System.Drawing.Point getComboLocation(){
				return this.PointToScreen(new System.Drawing.Point(0, 21));
				}
			
			/// <summary>
			/// A borderless form with no taskbar entry, sized to the chooser. The chooser is
			/// rebuilt from the models' current values and current labels, and parent.colorChooser
			/// is replaced so later model updates reach this popup's chooser.
			/// </summary>
			private Form getPopupForm(){
				Form f = new Form();
				f.ControlBox = false;
				f.FormBorderStyle = FormBorderStyle.None;
				f.MinimizeBox = false;
				f.MaximizeBox = false;
				f.ShowInTaskbar = false;
				f.Text = "";
				parent.selected = (ChoosedColorOption)parent.selectedM.get();
				parent.userColors = (RGBColors)parent.userColorsM.get();
				parent.colorChooser = new ColorChooser(parent.parentComp, parent.selected, parent.userColors, parent.invoker, parent.baseColors, parent.fontMS, parent.colorsInColumn, parent.defaultColor, parent.defaultColorLabel, parent.moreColorLabel, parent.handler, parent.dictionary, parent.selColor, parent.winColor, parent.font);
				f.Controls.Add(parent.colorChooser);
				f.Size = parent.colorChooser.Size;
				return f;
				}
			}	
		}
	}
