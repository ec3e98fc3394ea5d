/*
 * Builds WinForms menu items from the framework's Menu model and keeps them in step with its
 * models. createMenu walks the item list and turns actions into ActionMenuItem wrappers, submenus
 * into SubMenuItem trees built recursively by createSubMenu, and separators into "-" items. Each
 * wrapper is added to the caller's MultiDisposer so that its model listeners can be detached
 * later. The listener classes push label, checked and enabled changes onto the menu item through a
 * proc built from the given control. MenuDrawAgent owner-draws items with an icon column, caption
 * and right-aligned shortcut, and validateMnemonics strips the ampersand from later siblings that
 * repeat a mnemonic.
 */
using System;

using genrap.log.fact;
using genrap.log.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;

using ocean.common;
using ocean.delegates;
using ocean.models;

using Action = genrap.ui.compLib.@base.Action;
using Menu = genrap.ui.compLib.@base.Menu;

namespace genrap.ui.compLib.dotnet.helpers
{

	/// <summary>
	/// Only static members are used; the private constructor prevents instances.
	/// </summary>
	public class MenuHelper
	{

		private MenuHelper() { }

		/// <summary>
		/// Wraps action a in an ActionMenuItem, attaches a MenuDrawAgent for sizing and painting,
		/// and appends the item to m. OwnerDraw is set only when an image set is given, and
		/// WinForms raises MeasureItem and DrawItem only for owner-drawn items. Without an image
		/// set the handlers are attached but stay idle. The returned wrapper must be disposed by
		/// the caller; createSubMenu hands it to its MultiDisposer.
		/// </summary>
		public static Disposable addAction
			(System.Windows.Forms.Menu m,
			 Action a,
			 ImageSet ims,
			 Proc focusTransferOrNull,
			 System.Windows.Forms.Control ctrl)
		{
			ActionMenuItem mi = new ActionMenuItem(a, focusTransferOrNull, ctrl);
			System.Windows.Forms.MenuItem mic = mi.getComp();
			MenuDrawAgent ma = new MenuDrawAgent(ims, a);
			if (ims != null)
				mic.OwnerDraw = true;
			mic.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(ma.PopupMenuOnMeasureItem);
			mic.DrawItem += new System.Windows.Forms.DrawItemEventHandler(ma.PopupMenuOnDrawItem);
			m.MenuItems.Add(mic);
			return mi;
		}

		/// <summary>
		/// Passes main as true, so top-level submenu titles get no draw agent and keep native
		/// drawing, as a menu bar needs.
		/// </summary>
		public static System.Windows.Forms.MenuItem[] createMainMenu
			(Menu menu,
			 ImageSet imageSet,
			 MultiDisposer disp,
			 System.Windows.Forms.Control ctrl)
		{
			return createMenu(menu, imageSet, disp, true, ctrl);
		}

		/// <summary>
		/// Passes main as false, so top-level submenu titles also get a MenuDrawAgent, as in a
		/// popup menu.
		/// </summary>
		public static System.Windows.Forms.MenuItem[] createMenu
			(Menu menu,
			 ImageSet imageSet,
			 MultiDisposer disp,
			 System.Windows.Forms.Control ctrl)
		{
			return createMenu(menu, imageSet, disp, false, ctrl);
		}

		/// <summary>
		/// The result array matches the model's items one to one by index. Each action item is set
		/// to owner draw even when imageSet is null; MenuDrawAgent then falls back to EMPTY_IMAGE,
		/// which still reserves a blank 16-pixel icon column.
		/// </summary>
		private static System.Windows.Forms.MenuItem[] createMenu
			(Menu menu,
			 ImageSet imageSet,
			 MultiDisposer disp,
			 bool main,
			 System.Windows.Forms.Control ctrl)
		{
			Menu.ItemArray items = menu.getItems();
			System.Windows.Forms.MenuItem[] r = new System.Windows.Forms.MenuItem[items.size()];
			for (int i = 0, n = items.size(); i < n; i++)
			{
				Menu.Item item = items.get(i);
				if (item.isSubMenu())
				{
					Menu.SubMenu subMenu = item.asSubMenu();
					// Every nested action, however deep, uses this menu's focus-transfer proc.
					r[i] = createSubMenu(subMenu.getTitleM(), subMenu.getItems(), imageSet, disp, menu.tryGetFocusTransfer(), ctrl);
					if (!main)
					{
						MenuDrawAgent agent = new MenuDrawAgent(imageSet, subMenu.getEnabledM());
						if (imageSet != null)
							r[i].OwnerDraw = true;
						r[i].MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(agent.PopupMenuOnMeasureItem);
						r[i].DrawItem += new System.Windows.Forms.DrawItemEventHandler(agent.PopupMenuOnDrawItem);
					}
				}
				else if (item.isAction())
				{
					ActionMenuItem m = new ActionMenuItem(item.asAction(), menu.tryGetFocusTransfer(), ctrl);
					// Action wrappers are registered here; submenu wrappers register themselves
					// inside createSubMenu.
					disp.add(m);
					r[i] = m.getComp();
					MenuDrawAgent agent = new MenuDrawAgent(imageSet, item.asAction());
					r[i].OwnerDraw = true;
					r[i].MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(agent.PopupMenuOnMeasureItem);
					r[i].DrawItem += new System.Windows.Forms.DrawItemEventHandler(agent.PopupMenuOnDrawItem);
				}
				else if (item.isSeparator())
				{
					// A MenuItem whose text is "-" is shown by WinForms as a separator line; it
					// gets no draw agent.
					r[i] = new MyMenuItem("-");
				}
				else
				{
					// Any item that is not a submenu, action or separator aborts the whole build.
					throw Err.err();
				}
			}
			// Runs only once the array is complete, because duplicates are found by comparing
			// siblings. The check also recurses into submenus, so createSubMenu never needs to
			// call it.
			validateMnemonics(r);
			return r;
		}

		/// <summary>
		/// Builds one SubMenuItem whose label is bound to nameM and fills it depth first. Nested
		/// submenus always get a draw agent built from their enabled model, but are set to owner
		/// draw only when an image set is given. The submenu wrapper is added to disp after all of
		/// its children.
		/// </summary>
		private static System.Windows.Forms.MenuItem createSubMenu
			(Model nameM,
			 Menu.ItemArray items,
			 ImageSet imageSet,
			 MultiDisposer disp,
			 Proc focusTransferOrNull,
			 System.Windows.Forms.Control ctrl)
		{
			SubMenuItem result = new SubMenuItem(nameM, ctrl);
			for (int i = 0, n = items.size(); i < n; i++)
			{
				Menu.Item item = items.get(i);
				if (item.isAction())
				{
					Disposable m = addAction(result.getComp(), item.asAction(), imageSet, focusTransferOrNull, ctrl);
					disp.add(m);
				}
				else if (item.isSubMenu())
				{
					Menu.SubMenu subMenu = item.asSubMenu();
					System.Windows.Forms.MenuItem r = createSubMenu(subMenu.getTitleM(), subMenu.getItems(), imageSet, disp, focusTransferOrNull, ctrl);
					MenuDrawAgent agent = new MenuDrawAgent(imageSet, subMenu.getEnabledM());
					if (imageSet != null)
						r.OwnerDraw = true;
					r.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(agent.PopupMenuOnMeasureItem);
					r.DrawItem += new System.Windows.Forms.DrawItemEventHandler(agent.PopupMenuOnDrawItem);
					result.add(r);
				}
				else if (item.isSeparator())
				{
					result.addSeparator();
				}
				else
				{
					// Same rule as in createMenu: an unknown item kind raises an error, and items
					// already added to disp stay registered.
					throw Err.err();
				}
			}
			disp.add(result);
			return result.getComp();
		}

		/// <summary>
		/// Removes only the first '&amp;', so the label loses its mnemonic marker. The string is
		/// returned unchanged when it has no '&amp;' or the '&amp;' is its last character. For
		/// example, "Sa&amp;ve" becomes "Save", "&amp;Open" becomes "Open", and "Edit&amp;" stays
		/// as it is.
		/// </summary>
		private static String cleanLabel(String s)
		{
			if (s == null) return null;
			int idx = s.IndexOf('&');
			if (idx < 0 || idx == s.Length - 1) return s;
			if (idx == 0) return s.Substring(1);
			return s.Substring(0, idx) + s.Substring(idx + 1);
		}

		private static void validateMnemonics(System.Windows.Forms.MenuItem[] items)
		{
			validateIList(items);
		}

		/// <summary>
		/// For each item, the method first recurses into its children and then compares its
		/// mnemonic with every later sibling. Each later match is logged and loses its ampersand,
		/// so the first item keeps the key. For example, with "&amp;File" followed by "&amp;Find",
		/// the second becomes "Find". Only items in the same list are compared.
		/// </summary>
		private static void validateIList(System.Collections.IList items)
		{
			for (int i = 0, n = items.Count; i < n; i++)
			{
				System.Windows.Forms.MenuItem item = (System.Windows.Forms.MenuItem)items[i];
				if (item.IsParent)
					validateIList(item.MenuItems);
				char mnemonic = item.Mnemonic;
				// A zero mnemonic means the text has no '&' marker, so there is nothing to
				// compare.
				if (mnemonic == 0) continue;
				for (int j = i + 1; j < n; j++)
				{
					System.Windows.Forms.MenuItem other = (System.Windows.Forms.MenuItem)items[j];
					if (other.Mnemonic != mnemonic) continue;
					GenrapLogFact.getInstance().log(InfoMsgType.createMnemonicCollision(), "duplicate mnemonic: " + item.Text + " and " + other.Text);
					// For a MyMenuItem the caption field is cleaned as well, because the
					// owner-draw code paints caption rather than Text.
					if (other is MyMenuItem)
					{
						MyMenuItem my = (MyMenuItem)other;
						my.caption = cleanLabel(my.caption);
						my.Text = my.caption;
					}
					else
					{
						other.Text = cleanLabel(other.Text);
					}
				}
			}
		}

		/// <summary>
		/// Keeps a MyMenuItem's Text and caption in step with a string model. The listener is
		/// wrapped by WinFormsHelper.createWinFormsProc with ctrl. No initial call is made, because
		/// the item's constructor already used the model's value.
		/// </summary>
		private class MenuLabelListener
		{

			private readonly Model m;
			private readonly MyMenuItem menu;
			private readonly Disposable dispose;

			private bool disposing;

			public MenuLabelListener(MyMenuItem menu, Model m, System.Windows.Forms.Control ctrl)
			{
				this.m = m;
				this.menu = menu;
				this.dispose = m.addListener(WinFormsHelper.createWinFormsProc(ctrl, new ProcDelegate(labelChanged)));
			}

			public void labelChanged()
			{
				// Dispose sets this flag before removing the listener, so a change that arrives
				// during or after removal is ignored.
				if (this.disposing) return;
				this.menu.Text = (string)this.m.get();
				if (this.menu.OwnerDraw)
				{
					// menu.Text is for the accelerator key (&str). If owner draw is true, then native drawing is disabled.
					// This is faster though. (Native draw is too slow on strings with underscores (a know issue in .NET).
					// To keep accelerator keys enabled, we must keep a reference to the original text.
					this.menu.OwnerDraw = false;
					this.menu.caption = (string)this.m.get();
					this.menu.OwnerDraw = true;
				}
			}

			public void Dispose()
			{
				this.disposing = true;
				this.dispose.dispose();
			}
		}

		/// <summary>
		/// Mirrors a selected model onto the item's Checked state. The model must hold a
		/// BoolOption, or the cast fails.
		/// </summary>
		private class MenuSelectedListener
		{

			private readonly Model m;
			private readonly System.Windows.Forms.MenuItem menu;
			private readonly Disposable dispose;

			private bool disposing;

			public MenuSelectedListener(System.Windows.Forms.MenuItem menu, Model m, System.Windows.Forms.Control ctrl)
			{
				this.m = m;
				this.menu = menu;
				this.dispose = m.addListener(WinFormsHelper.createWinFormsProc(ctrl, new ProcDelegate(this.selectedChanged)));
			}

			public void selectedChanged()
			{
				if (this.disposing) return;
				BoolOption o = (BoolOption)this.m.get();
				this.menu.Checked = o.isTrue();
			}

			public void Dispose()
			{
				this.disposing = true;
				this.dispose.dispose();
			}
		}

		/// <summary>
		/// Mirrors an enabled model onto the item's Enabled state. The model must hold a
		/// java.lang.Boolean.
		/// </summary>
		private class MenuEnabledListener
		{

			private readonly Model m;
			private readonly System.Windows.Forms.MenuItem menu;
			private readonly Disposable dispose;

			private bool disposing;

			public MenuEnabledListener(System.Windows.Forms.MenuItem menu, Model m, System.Windows.Forms.Control ctrl)
			{
				this.m = m;
				this.menu = menu;
				this.dispose = m.addListener(WinFormsHelper.createWinFormsProc(ctrl, new ProcDelegate(this.enabledChanged)));
			}

			public void enabledChanged()
			{
				if (this.disposing) return;
				java.lang.Boolean b = (java.lang.Boolean)this.m.get();
				this.menu.Enabled = b.booleanValue();
			}

			public void Dispose()
			{
				this.disposing = true;
				this.dispose.dispose();
			}
		}

		/// <summary>
		/// Adds caption and shortcut fields that PopupMenuOnDrawItem paints separately. For action
		/// items, Text holds the caption followed by the shortcut.
		/// </summary>
		private class MyMenuItem : System.Windows.Forms.MenuItem
		{

			public readonly String shortcut;
			public String caption;

			/// <summary>
			/// The shortcut string is appended straight to the caption in Text. That combined text
			/// is what PopupMenuOnMeasureItem measures, so the measured width covers both parts.
			/// </summary>
			public MyMenuItem(String caption, System.EventHandler handler, String shortcut) : base(caption + shortcut, handler)
			{
				this.shortcut = shortcut;
				this.caption = caption;
			}

			public MyMenuItem(String caption) : base(caption)
			{
				// Submenu and separator items get an empty shortcut, so the drawing code always
				// has a non-null string to measure.
				this.shortcut = "";
				this.caption = caption;
			}
		}

		/// <summary>
		/// Binds one Action to a MyMenuItem. The label, the optional selected state and the enabled
		/// state are bound through listeners, and a click runs the action's handler. The selected
		/// and enabled listeners are run once at construction to apply the current values. dispose
		/// detaches every listener while holding the sync monitor.
		/// </summary>
		private class ActionMenuItem : Disposable
		{

			private readonly Action a;
			private readonly MyMenuItem comp;
			private readonly MenuLabelListener mll;
			private readonly MenuSelectedListener msl;
			private readonly MenuEnabledListener mel;
			private readonly Proc focusTransferOrNull;
			private readonly Monitor sync = new Monitor();

			public ActionMenuItem(Action a, Proc focusTransferOrNull, System.Windows.Forms.Control ctrl)
			{
				this.a = a;
				this.focusTransferOrNull = focusTransferOrNull;
				// The label model must hold a string. Action.getShortcutStr supplies the shortcut
				// text that is shown at the right.
				this.comp = new MyMenuItem((string)a.label.get(), new System.EventHandler(this.doMenuClicked), Action.getShortcutStr(a));
				this.mll = new MenuLabelListener(comp, a.label, ctrl);
				if (a.selectedOrNull != null)
				{
					this.msl = new MenuSelectedListener(comp, a.selectedOrNull, ctrl);
					this.msl.selectedChanged();
				}
				this.mel = new MenuEnabledListener(comp, a.enabled, ctrl);
				this.mel.enabledChanged();
			}

			public void dispose()
			{
				lock (this.sync)
				{
					this.mll.Dispose();
					if (this.msl != null) this.msl.Dispose();
					this.mel.Dispose();
				}
			}

			public System.Windows.Forms.MenuItem getComp()
			{
				lock (this.sync)
				{
					return this.comp;
				}
			}

			/// <summary>
			/// Items inside a context menu have no main menu, so the form update is skipped for
			/// them. Otherwise the form's pending paint is flushed before the handler runs. The
			/// focus-transfer proc runs after the handler.
			/// </summary>
			private void doMenuClicked(object sender, System.EventArgs e)
			{
				if (this.comp.GetMainMenu() != null && this.comp.GetMainMenu().GetForm() != null)
				{
					this.comp.GetMainMenu().GetForm().Update();
				}
				this.a.handler.run();
				if (this.focusTransferOrNull != null)
				{
					this.focusTransferOrNull.run();
				}
			}
		}

		/// <summary>
		/// Submenu wrapper whose only live binding is its label. Children are added as ready-built
		/// MenuItems, and separators as "-" items.
		/// </summary>
		private class SubMenuItem : Disposable
		{
			private readonly MyMenuItem comp;
			private readonly MenuLabelListener mll;
			private readonly Model labelM;
			private readonly Monitor sync = new Monitor();

			public SubMenuItem(Model labelM, System.Windows.Forms.Control ctrl)
			{
				this.labelM = labelM;
				this.comp = new MyMenuItem((String)labelM.get());
				this.mll = new MenuLabelListener(comp, labelM, ctrl);
			}

			public void dispose()
			{
				lock (this.sync)
				{
					this.mll.Dispose();
				}
			}

			public System.Windows.Forms.MenuItem getComp()
			{
				lock (this.sync)
				{
					return this.comp;
				}
			}

			public void add(System.Windows.Forms.MenuItem menuItem)
			{
				this.comp.MenuItems.Add(menuItem);
			}

			public void addSeparator()
			{
				System.Windows.Forms.MenuItem separator = new MyMenuItem("-");
				this.comp.MenuItems.Add(separator);
			}
		}

		/// <summary>
		/// Measures and paints one owner-drawn item: a 16x16 image column on the left, the caption
		/// after it and the shortcut at the right. The text is grey when the enabled model is
		/// false. The static glyph bitmaps and EMPTY_IMAGE are shared by all agents.
		/// </summary>
		private class MenuDrawAgent
		{
			private ImageSet ims;
			private Model enabled;
			private Model selected;
			private System.Drawing.Image img;

			private static int ICON_DIM = 16;
			/// <summary>
			/// checkImage marks checked items that have no icon of their own.
			/// </summary>
			private static System.Drawing.Bitmap checkImage = mkTransparentGlyph(System.Windows.Forms.MenuGlyph.Checkmark);
			private static System.Drawing.Bitmap arrowImage = mkTransparentGlyph(System.Windows.Forms.MenuGlyph.Arrow);
			/// <summary>
			/// Drawing code compares against this instance by reference to tell that an item has no
			/// icon.
			/// </summary>
			private static System.Drawing.Image EMPTY_IMAGE = new System.Drawing.Bitmap(ICON_DIM, ICON_DIM);

			/// <summary>
			/// img is the action's image from the set when both exist, otherwise EMPTY_IMAGE.
			/// selected may be null for actions that cannot be checked.
			/// </summary>
			public MenuDrawAgent(ImageSet ims, Action a)
			{
				this.ims = ims;
				if (ims != null && a.image.isImage())
					this.img = ims.getImage(a.image.asImage());
				else
					this.img = EMPTY_IMAGE;
				this.enabled = a.enabled;
				this.selected = a.selectedOrNull;
			}

			/// <summary>
			/// Used for submenu titles: the icon is always blank and selected is fixed to a false
			/// BoolOption, so the title is never drawn as checked.
			/// </summary>
			public MenuDrawAgent(ImageSet ims, Model enabled)
			{
				this.ims = ims;
				this.img = EMPTY_IMAGE;
				this.enabled = enabled;
				this.selected = new ConstModel(BoolOption.createFalse());
			}

			/// <summary>
			/// Width is the text width, measured with a 1000-pixel limit, plus the image width.
			/// Height is the system menu height minus 1, rounded up. For example, text 60.3 pixels
			/// wide with the 16-pixel blank image gives Ceiling(76.3), so ItemWidth is 77.
			/// </summary>
			public void PopupMenuOnMeasureItem(object obj, System.Windows.Forms.MeasureItemEventArgs miea)
			{
				System.Windows.Forms.MenuItem mi = (System.Windows.Forms.MenuItem)obj;

				// Grab the font for the control, which is actually
				// the font for the system menus.
				//
				System.Drawing.Font ft = System.Windows.Forms.SystemInformation.MenuFont;
				System.Drawing.StringFormat fmt = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericDefault);

				// Measure the width and height of the string as
				// it will appear on the menu.
				//
				System.Drawing.SizeF size = miea.Graphics.MeasureString(mi.Text, ft, 1000, fmt);

				// The menuheight value is the height of the menu bar
				// adjusted for the border. We are subtracting a 
				// little gap from the height so that we don't see any
				// lines above and below the item we are drawing.
				//
				float sysmenuheight = System.Windows.Forms.SystemInformation.MenuHeight - 1;
				float imgWidth = img.Width;

				// The image width is added to the text width.
				//
				float menuwidth = size.Width + imgWidth;

				// Set the height and the width. 
				miea.ItemHeight = (int)Math.Ceiling(sysmenuheight);
				miea.ItemWidth = (int)Math.Ceiling(menuwidth);
			}

			/// <summary>
			/// Tests the highlight state of the draw event, not the checked model.
			/// </summary>
			private bool IsSelectedItem(System.Windows.Forms.DrawItemEventArgs diea)
			{
				return (diea.State & System.Windows.Forms.DrawItemState.Selected) == System.Windows.Forms.DrawItemState.Selected;
			}

			private System.Drawing.Brush CreateBrush(System.Windows.Forms.DrawItemEventArgs diea)
			{
				if (IsSelectedItem(diea))
					return new System.Drawing.SolidBrush(System.Drawing.Color.White); // Hack to force a white font when the item is highlighted. It is a temporary solution due to poor styling supports on .NET
				else
					return System.Drawing.SystemBrushes.FromSystemColor(System.Drawing.SystemColors.MenuText);
			}

			/// <summary>
			/// Always paints the shared checkmark glyph, never img. When the item is highlighted, a
			/// remap table swaps black and white so the mark shows against the highlight colour.
			/// White in the glyph is already transparent.
			/// </summary>
			private void DrawImage(System.Windows.Forms.DrawItemEventArgs diea, System.Drawing.Graphics g, System.Drawing.Rectangle rectImg)
			{
				if (IsSelectedItem(diea)) // Hack to draw white checkmarks with selected items.
				{
					System.Drawing.Imaging.ColorMap[] colorMap = new System.Drawing.Imaging.ColorMap[2];
					colorMap[0] = new System.Drawing.Imaging.ColorMap();
					colorMap[0].OldColor = System.Drawing.Color.White;
					colorMap[0].NewColor = System.Drawing.Color.Black;
					colorMap[1] = new System.Drawing.Imaging.ColorMap();
					colorMap[1].OldColor = System.Drawing.Color.Black;
					colorMap[1].NewColor = System.Drawing.Color.White;
					System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
					attr.SetRemapTable(colorMap);
					g.DrawImage(checkImage, rectImg, 0, 0, rectImg.Width, rectImg.Height, System.Drawing.GraphicsUnit.Pixel, attr);
				}
				else
					g.DrawImage(checkImage, rectImg);
			}

			/// <summary>
			/// obj must be a MyMenuItem. The method paints the background, then the caption with
			/// '&amp;' drawn as an underline, then the right-aligned shortcut, then the icon. With
			/// no icon and selected true it draws the checkmark; with an icon it draws a highlight
			/// box behind the icon when selected. A disabled item gets grey text and a
			/// disabled-style icon, and no checkmark.
			/// </summary>
			public void PopupMenuOnDrawItem(object obj, System.Windows.Forms.DrawItemEventArgs diea)
			{
				MyMenuItem mi = (MyMenuItem)obj;
				System.Drawing.Graphics g = diea.Graphics;
				System.Drawing.Font ft = System.Windows.Forms.SystemInformation.MenuFont;
				int imgWidth = img.Width;
				int imgHeight = img.Height;

				// The rectangle allocated for the text.
				//
				System.Drawing.Rectangle rec = diea.Bounds;

				// fill out the image rectangle
				//
				System.Drawing.Rectangle rectImg = diea.Bounds;
				// The icon rectangle sits at the top-left of the item bounds and takes the image's
				// size, which is 16x16 for the blank image.
				rectImg.Width = imgWidth;
				rectImg.Height = imgHeight;

				// Offset the rectangle that will store the text.
				// Keep it clear of the image. (hackish)
				//
				rec.X += rectImg.Width;

				// Create a new drawitemeventhandler with the
				// menu background color, so that we can draw the background.
				//
				System.Windows.Forms.DrawItemEventArgs ndiea = new System.Windows.Forms.DrawItemEventArgs
					(g,
					 ft,
					 diea.Bounds,
					 diea.Index,
					 diea.State,
					 diea.ForeColor,
					 System.Drawing.SystemColors.Menu);
				// The copied event args carry the menu background colour, so DrawBackground fills
				// with it in place of the original back colour.
				ndiea.DrawBackground();

				System.Drawing.StringFormat fmt = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericDefault);
				fmt.LineAlignment = System.Drawing.StringAlignment.Center;

				// The enabled model is read at each paint, so the item shows the current state
				// without being rebuilt.
				bool enabled = ((java.lang.Boolean)(this.enabled.get())).booleanValue();

				if (enabled)
				{
					System.Drawing.Brush brush = CreateBrush(diea);
					fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
					g.DrawString(mi.caption, ft, brush, rec, fmt);
					// The shortcut is drawn with no hotkey prefix, so an '&' in it shows
					// literally.
					fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
					System.Drawing.SizeF shortcutSize = g.MeasureString(mi.shortcut, ft);
					int shortcutWidth = (int)Math.Ceiling(shortcutSize.Width);
					System.Drawing.Rectangle shortcutRect =
						new System.Drawing.Rectangle(rec.Width - shortcutWidth, rec.Y, shortcutWidth, rec.Height);
					g.DrawString(mi.shortcut, ft, brush, shortcutRect, fmt);
					if (img == EMPTY_IMAGE)
					{
						if (this.selected != null)
						{
							Boolean v = ((BoolOption)(this.selected.get())).isTrue();
							if (v)
							{
								this.DrawImage(diea, g, rectImg);
							}
						}
					}
					else
					{
						
						Boolean v = (this.selected != null && ((BoolOption)(this.selected.get())).isTrue());
						if (v)
						{
							// An alpha of 35 out of 255 gives a faint fill of the highlight colour
							// behind the icon, drawn under a solid border.
							System.Drawing.Color highlightColor = System.Drawing.Color.FromArgb(35, System.Drawing.SystemColors.Highlight);
							System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(highlightColor);
							System.Drawing.Pen selectedPen = new System.Drawing.Pen(System.Drawing.SystemColors.Highlight);
							g.FillRectangle(myBrush, rectImg);
							g.DrawRectangle(selectedPen, rectImg);
						}
						g.DrawImage(img, rectImg);
					}
				}
				else
				{
					System.Drawing.Brush brush = System.Drawing.SystemBrushes.FromSystemColor(System.Drawing.SystemColors.GrayText);
					fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
					g.DrawString(mi.caption, ft, brush, rec, fmt);
					fmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
					int shortcutWidth = (int)Math.Ceiling(g.MeasureString(mi.shortcut, ft).Width);
					System.Drawing.Rectangle shortcutRect =
						new System.Drawing.Rectangle(rec.Width - shortcutWidth, rec.Y, shortcutWidth, rec.Height);
					g.DrawString(mi.shortcut, ft, brush, shortcutRect, fmt);
					if (img != EMPTY_IMAGE) // Empty images are only used for submenus, so this should be False. But for security reasons i check anyway.
						System.Windows.Forms.ControlPaint.DrawImageDisabled(g, img, rectImg.X, rectImg.Y, System.Drawing.SystemColors.Menu); // Using the face color (SystemColors.Control) here would make the image look way too busy against the menu's solid background color
				}
			}

			/// <summary>
			/// Draws a menu glyph into an ICON_DIM-square bitmap, then makes white transparent so
			/// only the glyph's strokes remain.
			/// </summary>
			private static System.Drawing.Bitmap mkTransparentGlyph(System.Windows.Forms.MenuGlyph glyph)
			{
				System.Drawing.Bitmap b = new System.Drawing.Bitmap(ICON_DIM, ICON_DIM);
				System.Drawing.Graphics tg = System.Drawing.Graphics.FromImage(b);

				System.Windows.Forms.ControlPaint.DrawMenuGlyph(tg, 0, 0, ICON_DIM, ICON_DIM, glyph);
				b.MakeTransparent(System.Drawing.Color.White);
				return b;
			}
		}
	}
}
