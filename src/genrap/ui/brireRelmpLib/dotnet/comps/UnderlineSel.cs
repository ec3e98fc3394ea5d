/*
 * Builds a combo box for picking one of six underline styles from a fixed list. create hands
 * construction to the UI thread through UIThread.postDlg and the Create delegate. invokeCreate
 * runs there: the constructor binds a ListAction to the model, setter, enabled model and the
 * constant list, and getHandle turns that action into an owner-drawn combo box. Each entry's label
 * comes from the nested filter, which calls back into undrFilter. The painter draws the localized
 * "none" label for the first entry and a sample line for every other entry.
 */
using System;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using genrap.ui.compLib.types;
using genrap.reportschema.@base;
using genrap.ui.brireRelmpLib.dotnet.helpers;
using System.Windows.Forms;
using System.Drawing;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.dotnet.comps;
using genrap.lang.helpers;
using ComboBox = genrap.ui.compLib.dotnet.comps.ComboBox;
using Menu = genrap.ui.compLib.@base.Menu;


using Color = System.Drawing.Color;

namespace genrap.ui.brireRelmpLib.dotnet.comps {
	public class UnderlineSel {
		/// <summary>
		/// The painter indexes this array by combo box item index and always draws index 0 as text,
		/// so the none style must stay first.
		/// </summary>
		private static readonly Underline[] UNDERLINES = new Underline[] { 
		    Underline.createNone(),
		    Underline.createSingle(),
		    Underline.createDouble(),
		    Underline.createStrong(),
		    Underline.createDotted(),
		    Underline.createDashed() };
		private readonly Menu menu;
		private readonly ListAction action;
		private readonly Proc focusTransfer;
		private readonly Dictionary dictionary;
		
		public static CompHandle create(Model m, ArgProc setter, Model enabled, 
				Proc focusTransfer, Menu menu, Dictionary dictionary) { 
			Create deleg = new Create(invokeCreate);
			return (CompHandle)UIThread.postDlg(deleg, m, setter, enabled, focusTransfer, menu, dictionary);
		}
		private static CompHandle invokeCreate(Model m, ArgProc setter, Model enabled, 
					Proc focusTransfer, Menu menu, Dictionary dictionary) {
			return new UnderlineSel(m, setter, enabled, 
					focusTransfer, menu, dictionary).getHandle();
		}
		private UnderlineSel(Model m, ArgProc setter, Model enabled, 
					Proc focusTransfer, Menu menu, Dictionary dictionary) {
			this.menu = menu;
			this.focusTransfer = focusTransfer;
			this.dictionary = dictionary;
			Model everything = new ConstModel(UNDERLINES);
			ListFilter filter = new UnderLineListFilter(this);
			this.action = new ListAction(setter, enabled, m, everything, filter);
		}

		private CompHandle getHandle() { 
			ComboBox.ItemPainter painter = new ComboBox.ItemPainter(undrStylePainter);
			return ComboBox.create(
					action, painter, 
					focusTransfer, menu);
		}
		
		/// <summary>
		/// The label is the item's ToString text, and the other three ListItem parts are left null.
		/// </summary>
		private ListItem undrFilter(Object o) { 
			return ListItem.create(o.ToString(), null, null, null);
		}

		private void undrStylePainter(DrawItemEventArgs e) { 
			e.DrawBackground();
		
			// Text and sample lines are inset 10 pixels from both sides of the item bounds.
			int left = e.Bounds.X + 10;
			int right = e.Bounds.Right - 10;
			int centerY = e.Bounds.Y + e.Bounds.Height / 2;
			if (e.Index == 0) { 
				Font font = FontFactory.createFont("Arial", 8f);
				// For text, centerY becomes the top of the string so that it sits vertically
				// centred. For example, bounds height 20 and font height 14 put the top 3 pixels
				// down, and the string is drawn 1 pixel higher still.
				centerY = e.Bounds.Y + (e.Bounds.Height - font.Height) / 2;
				e.Graphics.DrawString((string)(object)dictionary.get(OtherlabelDictLabelKeys.getNone()).get(),
						font, Brushes.Black, left, centerY - 1);
			} else { 
				Underline line = UNDERLINES[e.Index];
				Color color = Color.Black;
				// The sample is black, 1 pixel thick, and spans the inset width on the item's
				// vertical middle.
				UnderlineHelper.drawUnderline(e.Graphics, line, 
						color, 1f, left, right - left, centerY);
			}
		}
		/// <summary>
		/// Same signature as invokeCreate, so postDlg can run it with the six arguments on the UI
		/// thread.
		/// </summary>
		private delegate CompHandle Create(Model m, ArgProc setter, Model enabled, 
																			 Proc focusTransfer, Menu menu, Dictionary dictionary);

		/// <summary>
		/// Holds the owning selector so that list conversion can reach its instance method
		/// undrFilter.
		/// </summary>
		private class UnderLineListFilter : ListFilter { 
			
			private UnderlineSel parent;
			public UnderLineListFilter(UnderlineSel underLineSel) {
				this.parent = underLineSel;
			}
			
			public ListItem convert(Object o) {
				return parent.undrFilter(o);
			}
		} 

	}
}
