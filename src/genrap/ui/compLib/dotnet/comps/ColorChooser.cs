/*
 * Hosts a custom-drawn color chooser whose logic lives in a ColorChooserIntf built by
 * ColorChooserFactory. Mouse moves, mouse releases, selected keys and the public setters are each
 * turned into a ColorChooserCmd and sent through doInvoke. doInvoke passes the current state to
 * intf.invoke, stores the returned state and then acts on the external commands collected during
 * that call. Those commands can hand an accepted choice to the setter, replace the draw commands
 * and repaint, close the chooser through the handler, or open the system color dialog for custom
 * colors, whose result goes back through doInvoke.
 */
namespace genrap.ui.compLib.dotnet.comps
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Text;

    using genrap.logic.intf;
    using genrap.ui.compLib.@base;
	using genrap.ui.compLib.dotnet;
	using genrap.ui.compLib.@base.comps.colorChooser.factory;
	using genrap.ui.compLib.@base.comps.colorChooser.intf;
	using genrap.ui.compLib.dotnet.helpers;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.lang;

    using ocean.common;
    using Color = System.Drawing.Color;


	//-----------------------------------------------------------------------

	public class ColorChooser : System.Windows.Forms.Control
	{
		public ColorChooser(ParentComp pc, ChoosedColorOption selected, RGBColors userColors, ArgProc invoker, RGBColors baseColors, FontMS fontMS, int colorsInColumn, genrap.ui.compLib.types.RGBColorOption defaultColor, genrap.ui.compLib.types.CCLabel defaultColorLabel, genrap.ui.compLib.types.CCLabel moreColorsLabel, ColorChooser.ColorChooserHandler handler, Dictionary dictionary, genrap.ui.compLib.types.RGBAColor selColor, genrap.ui.compLib.types.RGBColor winColor, genrap.ui.compLib.types.SSFont font)
		{
			this.parentComp = pc;
			this.dictionary = dictionary;

			this.defaultLabel = defaultColorLabel;
			this.moreColorsLabel = moreColorsLabel;
			this.fontMS = fontMS;

			setter = invoker;
			this.intf = ColorChooserFactory.createColorChooserImpl(fontMS);
			this.handler = handler;

			// The factory supplies both the starting state and its draw commands, so the control
			// can size and paint itself before any command has run.
			ColorChooserInitialState s = ColorChooserFactory.createInitialState(selected, userColors, colorsInColumn, baseColors, defaultColor, defaultColorLabel, moreColorsLabel, fontMS, selColor, winColor, font);
			lastState = s.getState();
			cmds = s.getDrawCmds();

			this.Size = new System.Drawing.Size(lastState.getSize().getW(), lastState.getSize().getH());

			// All painting happens in doPaint from cmds, double-buffered.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			Paint += new PaintEventHandler(doPaint);
			MouseUp += new MouseEventHandler(mouseUp);
			MouseMove += new MouseEventHandler(mouseMove);
			KeyDown += new KeyEventHandler(keyDown);

			this.CreateControl();
		}

		private void doPaint(Object sender, PaintEventArgs e)
		{
			Painter.paint(e.Graphics, this.cmds, this.fontMS);
		}

		private void mouseUp(Object sender, MouseEventArgs e)
		{
			System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
			
			// Left and right buttons map to click gestures; any other button leaves gesture null
			// and is still sent on. The three leading flags are passed as false here, as in
			// mouseMove and keyDown.
			MouseGesture gesture = null;
			if(e.Button == MouseButtons.Left)
				gesture = MouseGesture.createLeftClick();
			else if(e.Button == MouseButtons.Right)
				gesture = MouseGesture.createRightClick();

			MouseEvent ev = MouseEvent.create(false, false, false, gesture, genrap.ui.compLib.types.Point.create(p.X, p.Y));
			ColorChooserCmd c = ColorChooserCmd.createMouseEvent(ev);

			doInvoke(c);
		}

		private void mouseMove(Object sender, MouseEventArgs e)
		{
			int x = e.X;
			int y = e.Y;

			genrap.ui.compLib.types.Point p = genrap.ui.compLib.types.Point.create(x, y);
			MouseEvent ev = MouseEvent.create(false, false, false, MouseGesture.createMove(), p);
			ColorChooserCmd c = ColorChooserCmd.createMouseEvent(ev);

			doInvoke(c);
		}

		/// <summary>
		/// Returning true keeps these keys from being handled as dialog navigation, so they reach
		/// keyDown; Home and End are not listed and are left to the base class.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData)
			{
			case Keys.Escape:
			case Keys.Left:
			case Keys.Up:
			case Keys.Right:
			case Keys.Down:
			case Keys.Tab:
			case Keys.Return:
			case Keys.Back:
				return true;
			}

			return base.IsInputKey(keyData);
		}

		private void keyDown(Object sender, KeyEventArgs ex)
		{
			// Each handled key becomes a special-key event with all three flags false; any other
			// key returns without calling doInvoke.
			ColorChooserCmd c;
			if(ex.KeyCode.Equals(Keys.Up)) 
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createUp()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.Down))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createDown()));
				c = ColorChooserCmd.createKeyboardEvent(k);

			}
			else if(ex.KeyCode.Equals(Keys.Left))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createLeft()));
				c = ColorChooserCmd.createKeyboardEvent(k);

			}
			else if(ex.KeyCode.Equals(Keys.Right))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createRight()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.Home))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createHome()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.End))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createEnd()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.Tab))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createTab()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.Back))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createBackspace()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.Return))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false,false,false, SpecialKey.createEnter()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else if(ex.KeyCode.Equals(Keys.Escape))
			{
				Key k = Key.createSpecial(ELSpecialKey.create(false,false,false, SpecialKey.createEscape()));
				c = ColorChooserCmd.createKeyboardEvent(k);
			}
			else
				return;

			doInvoke(c);
		}

		private void doInvoke(ColorChooserCmd cmd)
		{
			// A fresh collector per call gathers only the external commands produced by this
			// invoke.
			ExternalCmd externalC = new ExternalCmd();	

			// lastState must be replaced before applyExternal runs, because showMoreColorDialog
			// calls doInvoke again from inside that loop, and calculateResult reads lastState.
			lastState = intf.invoke(lastState, cmd, ColorChooserExternalCmd.MMConv.asIntf(externalC));
		
			ColorChooserExternalCmds c = externalC.getResult();
			applyExternal(c); // uebergibt die externen Cmds an die entsprechenden Handler.
		}

		public void setDefaultLabel(genrap.ui.compLib.types.CCLabel defaultLabel)
		{
			// The field is kept so that each SetLabels command carries both current labels, not
			// just the changed one.
			this.defaultLabel = defaultLabel;
			doInvoke(ColorChooserCmd.createSetLabels(CCLabels.create(defaultLabel, moreColorsLabel)));
		}

		public void setMoreColorsLabel(genrap.ui.compLib.types.CCLabel moreColorsLabel)
		{
			this.moreColorsLabel = moreColorsLabel;
			doInvoke(ColorChooserCmd.createSetLabels(CCLabels.create(defaultLabel, moreColorsLabel)));
		}

		public void setSelected(genrap.ui.compLib.types.ChoosedColor selected)
		{
			doInvoke(ColorChooserCmd.createSetSelected(selected));
		}

		public void setUserColors(genrap.ui.compLib.types.RGBColors userColors)
		{
			doInvoke(ColorChooserCmd.createSetUserColors(userColors));
		}

		public void setLook(genrap.ui.compLib.types.RGBAColor newColor, genrap.ui.compLib.types.RGBColor winColor, genrap.ui.compLib.types.SSFont font)
		{
			doInvoke(ColorChooserCmd.createSetLook(CCLookSettings.create(newColor, winColor, font)));
		}

		private void applyExternal(ColorChooserExternalCmds result)
		{
			// Commands are handled in the order the chooser emitted them; an unrecognised kind
			// throws the value returned by Err.errM.
			for (int i = 0; i < result.size(); i++)
			{
				ColorChooserExternalCmd r = result.get(i);
				if(r.isAccept())
				{
					setter.run(r.asAccept());
				}
				else if(r.isRedraw())
				{
					// Replacing cmds and calling Refresh repaints at once from the new draw
					// commands.
					cmds = r.asRedraw();

					Refresh();
				}
				else if(r.isMoreColors())
				{
					// The chooser is closed through the handler before the modal dialog opens, and
					// the dialog's answer comes back as a MoreColorsClosed command.
					handler.close();

					showMoreColorDialog(r.asMoreColors());
				}
				else if(r.isCancel())
				{
					handler.close();
				}
				else 
				{
					throw Err.errM(r);
				}
			}
		}

		//-------------------------------------------------------------------------------------------------------------------------

		public interface ColorChooserHandler
		{
			void close();
		}

		private void showMoreColorDialog(RGBColors usrColors)
		{
			using (ColorDialog customDialog = new ColorDialog()) 
			{
				customDialog.AllowFullOpen = true;
				customDialog.FullOpen = true;
				customDialog.AnyColor = true;

				// CustomColors holds colors as integers with red in the low byte. Building
				// FromArgb(0, B, G, R) and taking ToArgb yields that layout, so RGB 255,128,0
				// becomes 0x000080FF.
				int[] customColors = customDialog.CustomColors;
				for (int i = 0; i < usrColors.size(); i++) 
				{
					RGBColor c = usrColors.get(i);
					Color col = Color.FromArgb(0, c.getB(), c.getG(), c.getR());
					customColors[i] = col.ToArgb();
				}
				customDialog.CustomColors = customColors;
			

				if(customDialog.ShowDialog() == DialogResult.OK)
				{
					// customColors still holds the values written before the dialog opened, so
					// calculateResult can find the slots the user changed.
					usrColors = calculateResult(customDialog.CustomColors, customColors, usrColors);
					RGB rgb = ColorHelper.toRGB(customDialog.Color);
					RGBColor c = RGBColor.create(rgb.getR(), rgb.getG(), rgb.getB());
					MoreColorsAccept accepted = MoreColorsAccept.create(c, usrColors);
					ColorChooserCmd cmd = ColorChooserCmd.createMoreColorsClosed(MoreColorsResult.createChoosed(accepted));
					doInvoke(cmd);
				}
				else
				{
					ColorChooserCmd cmd = ColorChooserCmd.createMoreColorsClosed(MoreColorsResult.createCancel());
					doInvoke(cmd);
				}
			}
		}

		/// <summary>
		/// Merges the slots the user changed in the dialog into usrColors. The dialog integers keep
		/// red in the low byte, so Color.FromArgb reads it as B, and create(c.B, c.G, c.R) restores
		/// the true order. White and colors already present are skipped. Below capacity
		/// (lastState.getNumColorsInColumn), a changed slot overwrites the same index or is
		/// appended. At capacity, an index past the end drops the first color and appends the new
		/// one. With 2 user colors, capacity 8 and slot 5 changed, the new color becomes the third
		/// entry.
		/// </summary>
		private RGBColors calculateResult(int[] dialogC, int[] customColors, RGBColors usrColors)
		{
			for (int i = 0; i < dialogC.Length; i++) 
			{
				if(!customColors[i].Equals(dialogC[i]))
				{
					Color c = Color.FromArgb(dialogC[i]);
					RGBColor rgbc = RGBColor.create(c.B, c.G, c.R);
					
					if(rgbc.getR() == 255 && rgbc.getB() == 255 && rgbc.getG() == 255) // wenn weiß, dann abblocken.
						continue;

					if(usrColors.find(rgbc) != -1)
						continue;
						
					if(usrColors.size() < lastState.getNumColorsInColumn())
					{
						if(i < usrColors.size())
							usrColors = usrColors.put(i, rgbc);
						else
							usrColors = usrColors.add(rgbc);
					}
					else
					{
						if(i < usrColors.size())
							usrColors = usrColors.put(i, rgbc);
						else
						{
							usrColors = usrColors.remove(0);
							usrColors = usrColors.add(rgbc);
						}
					}	
				}
			}

			return usrColors;
		}

		//----------------------------------------------------------

		private class ExternalCmd : ColorChooserExternalCmd.MM 
		{
			public ColorChooserExternalCmds getResult()
			{
				return cmds;
			}

			public void invoke(ColorChooserExternalCmd cmd)
			{
				cmds = cmds.add(cmd);
			}

			/// <summary>
			/// Collects the external commands passed to invoke during one intf.invoke call; add
			/// returns the collection, which is stored back here.
			/// </summary>
			private ColorChooserExternalCmds cmds = ColorChooserExternalCmds.EMPTY;
		}
			
		//---------------------------------------------------------------------------

		private ColorChooserState lastState;
		/// <summary>
		/// Draw commands painted by doPaint; set from the initial state and replaced on each redraw
		/// command.
		/// </summary>
		private SSDrawCmds cmds = SSDrawCmds.EMPTY;
		
		/// <summary>
		/// Receives each accepted choice from applyExternal.
		/// </summary>
		private readonly ArgProc setter;

		private readonly ColorChooserIntf intf;
		private readonly ParentComp parentComp;
		private readonly FontMS fontMS;
		private readonly ColorChooser.ColorChooserHandler handler;
		private readonly Dictionary dictionary;

		private genrap.ui.compLib.types.CCLabel defaultLabel;
		private genrap.ui.compLib.types.CCLabel moreColorsLabel;

		//--------------------------------------------------------------------------
	}
}
