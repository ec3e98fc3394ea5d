/*
 * Turns raw keyboard, mouse and setter commands for the color chooser into new ColorChooserState
 * values and outward callbacks. invoke sorts commands by kind. Input events go through
 * invokeThrougKeyboard or invokeThrougMouse, which turn them into selection moves for
 * ColorChooserLogic or into accept, moreColors and cancel calls on the caller's external command
 * sink. Setter commands are passed to the logic, and content changes are followed by a redraw that
 * ColorChooserGeomHelper builds from the new state and fontMS. The nested LogicExternalCmd adapter
 * lets the logic report cancel and accept back to that same caller sink.
 */
using schema.runtime.err;
using ocean.common;
using genrap.ui.compLib.types;
using genrap.ui.compLib.@base.comps.colorChooser.intf;
using genrap.logic.intf;
using Labels = genrap.ui.compLib.types.CCLabels;
using LookSettings = genrap.ui.compLib.types.CCLookSettings;

namespace genrap.ui.compLib.@base.comps.colorChooser.impl
{
	
	/**
	* Komponent wyboru koloru.
	* 
	*/
	public class ColorChooserImpl : ColorChooserIntf
	{
		/// <summary>
		/// ColorChooserLogic has no fields, and state always travels through the arguments, so this
		/// one instance serves every call.
		/// </summary>
		private readonly ColorChooserLogic logic;
		/// <summary>
		/// Font metrics used by every ColorChooserGeomHelper call, both for hit-testing mouse
		/// positions and for building draw commands.
		/// </summary>
		private readonly FontMS fontMS;

		private ColorChooserImpl(FontMS fontMS) 
		{
			this.logic = new ColorChooserLogic();
			this.fontMS = fontMS;
		}

		/// <summary>
		/// The only way to build the component, since the constructor is private.
		/// </summary>
		public static ColorChooserImpl create(FontMS fontMS)
		{
			return new ColorChooserImpl(fontMS);
		}

		/// <summary>
		/// Returns the state to keep and pass into the next call. A command of any kind not handled
		/// below ends in Err.errM.
		/// </summary>
		public virtual ColorChooserState invoke(ColorChooserState state, ColorChooserCmd cmd, ColorChooserExternalCmd.MMIntf externalCmd)
		{
			ColorChooserImpl _this = this;
			// Wraps the caller's sink so that cancel and accept raised inside the logic reach it;
			// a new wrapper is made on each call.
			CCLogicExternalCmd.MMIntf extCmd = 
				new LogicExternalCmd(externalCmd);

			if(cmd.isKeyboardEvent())
			{
				// przetwarzanie zdarzeñ klawiatury
				return _this.invokeThrougKeyboard(cmd.asKeyboardEvent(), state, externalCmd, extCmd);
			}
			else if(cmd.isMouseEvent())
			{
				// przetwarzanie zdarzeñ myszy
				SchemaException.ensure(cmd.isMouseEvent());
				return _this.invokeThrougMouse(cmd.asMouseEvent(), state, externalCmd, extCmd);
			}
			else if(cmd.isSetSelected())
			{
				// zmiana aktualnie zaznaczonego koloru - przekazanie dalej
				ChoosedColor selected = cmd.asSetSelected();
				ColorChooserState newState = logic.invoke(state, CCLogicCmd.createSetSelected(selected), extCmd);
				// Selected color, user palette and content changes always redraw, even when the
				// new state equals the old one.
				SSDrawCmds draws = ColorChooserGeomHelper.getSSDrawCmd(newState, fontMS);
				externalCmd.redraw(draws);
				
				return newState;
			}
			else if(cmd.isSetUserColors())
			{
				// zmiana listy palety kolorów u¿ytkownika - przekazanie dalej
				RGBColors pallete = cmd.asSetUserColors();
				ColorChooserState newState = logic.invoke(state, CCLogicCmd.createSetUserColors(pallete), extCmd);
				SSDrawCmds draws = ColorChooserGeomHelper.getSSDrawCmd(newState, fontMS);
				externalCmd.redraw(draws);
				
				return newState;
			}
			else if(cmd.isSetContent())
			{
				// zmiana zawartoœci - przekazanie dalej
				ColorChooserContent content = cmd.asSetContent().getContent();
				ColorChooserState newState = logic.invoke(state, CCLogicCmd.createSetContent(content), extCmd);
				SSDrawCmds draws = ColorChooserGeomHelper.getSSDrawCmd(newState, fontMS);
				externalCmd.redraw(draws);
				
				return newState;
			}
			else if(cmd.isMoreColorsClosed())
			{
				// przekazanie wyniku dialogu do logiki komponentu
				ColorChooserState newState = logic.invoke(state, CCLogicCmd.createMoreColorsClosed(cmd.asMoreColorsClosed()), extCmd);

				// The dialog result may replace the palette and call accept through extCmd, but no
				// redraw is sent here.
				return newState;
			}

			else if(cmd.isSetLabels())
			{
				// ustawienie wszystkich etykiet
				Labels values = cmd.asSetLabels();
				ColorChooserState newState = logic.invoke(state, CCLogicCmd.createSetLabels(values), extCmd);
				
				return newState;
			}
			else if(cmd.isSetLook())
			{
				// ustawienie preferencji wygl¹du
				LookSettings preferences = cmd.asSetLook();
				// Labels and look settings are stored without a redraw, and look settings go
				// straight to the state without passing through the logic.
				ColorChooserState newState = state.setLookSettings(preferences);

				return newState;
			}

			throw Err.errM(cmd);
		}

		/// <summary>
		/// Mouse moves only retarget the selection by hit-testing the pointer. Every other listed
		/// gesture commits whatever is already selected, wherever the pointer is. If a move hits
		/// nothing, the state is returned unchanged.
		/// </summary>
		private ColorChooserState invokeThrougMouse(MouseEvent @event, ColorChooserState state, ColorChooserExternalCmd.MMIntf externalCmd, CCLogicExternalCmd.MMIntf extCmd)
		{
			ColorChooserImpl _this = this;
			ColorChooserState newState = state;
			MouseGesture gesture = @event.getGesture();

			Point loc = @event.getLoc();
			int x = loc.getX();
			int y = loc.getY();
				
			Size viewSize = state.getSize();
			// columns comes from getNumColorsInRow and rows from getNumColorsInColumn; both are
			// used only by the geometry helper.
			int columns = state.getNumColorsInRow();
			int rows = state.getNumColorsInColumn();
			int rowHeight = 1;

			int viewWidth = viewSize.getW();

			if(gesture.isMove())
			{
				// przemieszczania kurora po komponencie powoduj¹ zmianê jego stanu
				if(ColorChooserGeomHelper.mouseInDefault(x, y, viewWidth, state, fontMS))
				{
					
					// przemieszczenie kursora obszar koloru standardowego
					CCLogicCmd cmd = CCLogicCmd.createSelect(CCSelection.createDefault());
					newState = logic.invoke(state, cmd, extCmd);
					
				}
				else if(ColorChooserGeomHelper.mouseInBase(x, y, state.getBaseColors().size(), viewWidth, columns, state, fontMS))
				{
					
					// przemieszczenie kursora nad paletê kolorów podstawowych
					int index = ColorChooserGeomHelper.getBaseColorIndex(x, y, rows, state, fontMS);
					// A hit position past the last base color leaves the selection as it was.
					if(state.getBaseColors().size() > index)
					{
						
						CCLogicCmd cmd = CCLogicCmd.createSelect(CCSelection.createBase(index));
						newState = logic.invoke(state, cmd, extCmd);
						
					}
				}
				else if(ColorChooserGeomHelper.mouseInUser(x, y, viewWidth, columns, rowHeight, state, fontMS) == true)
				{
					
					// przemieszczenie kursora nad paletê kolorów u¿ytkownika
					int index = ColorChooserGeomHelper.getUserColorIndex(x, y, rows, columns, state, fontMS);
					CCLogicCmd user = CCLogicCmd.createSelect(CCSelection.createUser(index));
					// The select command is built before the bounds check but is applied only when
					// the index names an existing user color.
					if(state.getContent().getUserColors().size() > index)
					{
						
						newState = logic.invoke(state, user, extCmd);
						
					}
				}
				else if(ColorChooserGeomHelper.mouseInMoreC(x, y, viewWidth, columns, rowHeight, state, fontMS) == true)
				{
					
					// przemieszczenie kursora nad przycisk wywo³ania dialogu "wiêcej kolorów"
					CCLogicCmd cmd = CCLogicCmd.createSelect(CCSelection.createMoreColors());
					newState = logic.invoke(state, cmd, extCmd);
					
				}

			}
			else if(gesture.isLeftClick() || gesture.isRightClick() || gesture.isDoubleClick() || gesture.isMulticlick() || gesture.isDragStart() || gesture.isDragMove() || gesture.isDragEnd() || gesture.isMiddleClick() || gesture.isEnter() || gesture.isLeave())
			{
				
				// Click, drag, enter and leave all commit the current selection. A null result
				// means the more-colors item is selected, so the dialog is requested with the
				// current user palette instead of accepting a color.
				ChoosedColor chosedColor = _this.tryGetChosenColor(state);
				if(chosedColor == null)
				{
					// "wiêcej kolorów" 
					externalCmd.moreColors(state.getContent().getUserColors());
				}
				else
				{
					externalCmd.accept(ChoosedColorOption.createColor(chosedColor), state.getContent().getUserColors());
				}
				
			}
			else
			{
				// Gestures outside the listed set throw instead of being ignored.
				throw Err.errM(gesture);
			}

			// rysowanie komponentu
			if(!(state.eq(newState)))
			{
				// Draw commands are sent only when the selection actually changed, so repeated
				// moves over the same cell send nothing.
				SSDrawCmds draws = ColorChooserGeomHelper.getSSDrawCmd(newState, fontMS);
				externalCmd.redraw(draws);
			}

			return newState;
		}
		
		/// <summary>
		/// Special keys become logic selection moves or outward calls. Character keys and the
		/// listed function and editing keys are ignored and leave the state unchanged. Unlisted
		/// special keys or other event kinds throw via Err.errM.
		/// </summary>
		private ColorChooserState invokeThrougKeyboard(Key @event, ColorChooserState state, ColorChooserExternalCmd.MMIntf externalCmd, CCLogicExternalCmd.MMIntf extCmd)
		{
			ColorChooserImpl _this = this;
			ColorChooserState newState = state;
			
			if(@event.isOrdinary() == true)
			{
				// zdarzenie klawiatury od znaków
			}
			else if(@event.isSpecial() == true)
			{

				// zdarzenie klawiatury od klawiszy funkcyjnych
				SpecialKey key = @event.asSpecial().getKey();
				
				if(key.isInsert() || key.isDelete() || key.isPageUp() || key.isPageDown() || key.isOrdinary() || key.isF1() || key.isF2() || key.isF3() || key.isF4() || key.isF5() || key.isF6() || key.isF7() || key.isF8() || key.isF9() || key.isF10() || key.isF11() || key.isF12() || key.isSpacebar() || key.isUnknown())
				{
				}
				else if(key.isEnter() == true)
				{
					// Enter acts like a mouse click: it accepts the selected color, or opens the
					// more-colors dialog when that item is selected.
					ChoosedColor chosedColor = _this.tryGetChosenColor(state);
					if(chosedColor == null)
					{
						externalCmd.moreColors(state.getContent().getUserColors());
					}
					else
					{
						externalCmd.accept(ChoosedColorOption.createColor(chosedColor), state.getContent().getUserColors());
					}
				}
				else if(key.isBackspace() == true)
				{
					// Backspace and Tab step backward and forward through the cyclic order of
					// default, base, user and more-colors items.
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionBack(), extCmd);
				}
					
				else if(key.isEscape() == true)
				{
					// Escape cancels at once without touching the state.
					externalCmd.cancel();
				}
					
				else if(key.isTab() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionNext(), extCmd);
				}
					
				else if(key.isHome() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionHome(), extCmd);
				}
					
				else if(key.isEnd() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionEnd(), extCmd);
				}
					
				else if(key.isLeft() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionLeft(), extCmd);
				}
					
				else if(key.isRight() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionRight(), extCmd);
				}
					
				else if(key.isUp() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionUp(), extCmd);
				}
					
				else if(key.isDown() == true)
				{
					newState = logic.invoke(state, CCLogicCmd.createMoveSelectionDown(), extCmd);
				}
				else
				{
					throw Err.errM(key);
				}
			}
			else
			{
				throw Err.errM(@event);
			}

			// rysowanie komponentu
			if(!(state.eq(newState)))
			{
				// As in the mouse path, draw commands are sent only when a key changed the state.
				SSDrawCmds draws = ColorChooserGeomHelper.getSSDrawCmd(newState, fontMS);
				externalCmd.redraw(draws);
			}
				
			return newState;
		}

		/**
		* Metoda zwraca wybran¹ pozycjê na liœcie
		*/
		private ChoosedColor tryGetChosenColor(ColorChooserState state)
		{
			// Maps the current selection to a color: default to the default marker, base and user
			// indices to their RGB values, and more-colors to null, which callers read as a
			// request to open the dialog. Indices are read without a bounds check, so the
			// selection must point inside its list.
			RGBColors pallete = state.getContent().getUserColors();
			CCSelection sel = state.getSelection();
			ChoosedColor color = null;

			if(sel.isDefault())
			{
				color = ChoosedColor.createDefault();
			}
			else if(sel.isUser())
			{
				int index = sel.asUser();
				RGBColor c = pallete.get(index);
				color = ChoosedColor.createRgb(c);
			}
			else if(sel.isBase())
			{
				int index = sel.asBase();
				RGBColor c = state.getBaseColors().get(index);
				color = ChoosedColor.createRgb(c);
			}
			else if(sel.isMoreColors())
			{
				// brak zwracanej wartoœci
				color = null;
			}
			else
			{
				throw Err.errM(sel);
			}

			return color;
		}

		/// <summary>
		/// Adapter that presents the caller's ColorChooserExternalCmd to ColorChooserLogic as a
		/// CCLogicExternalCmd, so the logic can report dialog results without knowing the outer
		/// interface.
		/// </summary>
		private class LogicExternalCmd : CCLogicExternalCmd.MMIntf
		{
			private readonly ColorChooserExternalCmd.MMIntf externalCmd;

			public LogicExternalCmd(ColorChooserExternalCmd.MMIntf externalCmd)
			{
				this.externalCmd = externalCmd;
			}

			public virtual void cancel()
			{
				externalCmd.cancel();
			}

			/// <summary>
			/// Passes on only a content that holds a color, together with its user palette. A
			/// content without a color is dropped silently, and any other option kind throws.
			/// </summary>
			public virtual void accept(ColorChooserContent content)
			{
				ChoosedColorOption color = content.getColor();
				if(color.isNone())
				{
					// brak wybranego koloru
				}
				else if(color.isColor())
				{
					externalCmd.accept(color, content.getUserColors());
				}
				else
				{
					throw Err.errM(color);
				}
			}
		}
		
	} // class ColorChooserImpl

} // package
