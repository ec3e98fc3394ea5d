/*
 * Computes the color chooser's selection moves and content changes as transitions from one
 * ColorChooserState to the next. invoke reads the current selection and the sizes of the base and
 * user palettes once, then hands them to a move helper or applies a setter. The move helpers treat
 * the items as a cycle of default, base grid, user row and more-colors. Out-of-range targets go
 * through createNewBaseSel and createNewUserSel, which clamp them or spill them into the
 * neighbouring area. Only a closed more-colors dialog calls back to the external sink, with cancel
 * or accept.
 */
using schema.runtime.err;
using ocean.common;
using genrap.ui.compLib.types;
using Labels = genrap.ui.compLib.types.CCLabels;

namespace genrap.ui.compLib.@base.comps.colorChooser.impl
{
	
	/**
	* Logika komponentu wyboru koloru.
	* 
	*/
	public class ColorChooserLogic
	{

		public ColorChooserLogic()
		{
			;
		}

		public virtual ColorChooserState invoke(ColorChooserState state, CCLogicCmd cmd, CCLogicExternalCmd.MMIntf externalCmd)
		{
			
			ColorChooserState newState = state;
			CCSelection selection = state.getSelection();
			RGBColors userColors = state.getContent().getUserColors();
			int numUserColors = userColors.size();
			int numBaseColors = state.getBaseColors().size();
			// This count, from getNumColorsInColumn, is the row stride for up and down moves and
			// the limit on selectable user indices. It is also the palette length at which
			// moreColorsClosed starts dropping the oldest entry.
			int columns = state.getNumColorsInColumn();

			if(cmd.isMoveSelectionUp())
			{
				
				// przemieszczenie zaznaczenia w górê
				CCSelection newSel = this.moveUp(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
				
			}
			else if(cmd.isMoveSelectionDown())
			{
				
				// przemieszczenie zaznaczenia w dó³
				CCSelection newSel = this.moveDown(selection, numBaseColors, numUserColors, columns);								
				newState = newState.setSelection(newSel);
				
			}
			else if(cmd.isMoveSelectionRight())
			{
				
				// przemieszczenie zaznaczenia w prawo
				CCSelection newSel = this.moveRight(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
				
			}
			else if(cmd.isMoveSelectionLeft())
			{
				
				// przemieszczenie zaznaczenia w lewo
				CCSelection newSel = this.moveLeft(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
				
			}
			else if(cmd.isMoveSelectionHome())
			{
				
				// przemieszczenie zaznaczenia na pierwsz¹ pozycjê w wierszu
				CCSelection newSel = this.moveHome(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
			}
			else if(cmd.isMoveSelectionEnd())
			{
				
				// przemieszczenie zaznaczenia na ostatni¹ pozycjê w wierszu
				CCSelection newSel = this.moveEnd(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
			}
			else if(cmd.isMoveSelectionNext())
			{
				
				// przemieszczenie zaznaczenia na pozyvjê nastêpn¹
				CCSelection newSel = this.moveNext(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
			}
			else if(cmd.isMoveSelectionBack())
			{
				
				// przemieszczenie zaznaczenia na pozyvjê poprzedni¹
				CCSelection newSel = this.moveBack(selection, numBaseColors, numUserColors, columns);
				newState = newState.setSelection(newSel);
			}
			else if(cmd.isSelect())
			{
				// ustawienie zaznaczenia
				CCSelection newSel = cmd.asSelect();
				// A select command is stored as given, with no range check; the mouse path checks
				// indices before sending one.
				newState = newState.setSelection(newSel);
			}
		
			else if(cmd.isSetSelected())
			{
				// ustawienie nowego aktualnego koloru
				ChoosedColor color = cmd.asSetSelected();

				ColorChooserContent oldContent = newState.getContent();
				
				// Only the chosen color is replaced; the user palette inside the content is kept.
				ColorChooserContent newContent = oldContent.setColor(ChoosedColorOption.createColor(color));
				
				newState = newState.setContent(newContent);
			}
			
			else if(cmd.isSetUserColors())
			{
				// ustawienie nowej palety
				RGBColors pallete = cmd.asSetUserColors();

				ColorChooserContent oldContent = newState.getContent();
								
				ColorChooserContent newContent = oldContent.setUserColors(pallete);
				
				newState = newState.setContent(newContent);
				
			}
			else if(cmd.isSetContent())
			{
			
				// ustawienie nowej zawartoœci
				ColorChooserContent content = cmd.asSetContent();

				// Replaces color and palette together and leaves the selection as it was.
				newState = newState.setContent(content);
				
			}
			else if(cmd.isMoreColorsClosed())
			{

				// przekazanie wyniku dialogu
				newState = this.moreColorsClosed(cmd.asMoreColorsClosed(), newState, userColors, numUserColors, columns, externalCmd);
			}

			else if(cmd.isSetLabels())
			{
				// ustawienie nowej etykiety
				Labels labels = cmd.asSetLabels();

				newState = newState.setLabels(labels);
			}
			else
			{
				
				throw Err.errM(cmd);
			}
			
			return newState;
		}

		/// <summary>
		/// On cancel, the call goes straight to the sink and the state is kept. On a chosen color,
		/// the dialog's palette gets the color appended if it is absent, and its first entry is
		/// dropped first when it already holds columns entries or more. For example, with columns 8
		/// and 8 stored colors, a new color removes index 0 and lands at index 7, so 8 entries
		/// remain.
		/// </summary>
		private ColorChooserState moreColorsClosed(MoreColorsResult result, ColorChooserState state, RGBColors userColors, int numUserColors, int columns, CCLogicExternalCmd.MMIntf externalCmd)
		{
			ColorChooserState newState = state;
		
			if(result.isCancel())
			{
				externalCmd.cancel();
			}
			else if(result.isChoosed())
			{
				MoreColorsAccept mca = result.asChoosed();
				RGBColor chosen = mca.getChoosenColor();
				RGBColors _userColors = mca.getUserColors();
				// The palette returned by the dialog replaces the current one, and its own size
				// is used below.
				userColors = _userColors;

				// find returning -1 means the color is absent; a color already in the palette is
				// neither moved nor duplicated.
				if(userColors.find(chosen) == -1)
				{
					if(userColors.size() < columns)
					{
						userColors = userColors.add(chosen);
					}
					else
					{
						userColors = userColors.remove(0);
						userColors = userColors.add(chosen);
					}
				}

				ColorChooserContent content = ColorChooserContent.create(ChoosedColorOption.createColor(ChoosedColor.createRgb(chosen)), userColors);
				// The new content becomes current, while selection, size, labels and look settings
				// are copied unchanged from the old state.
				newState = ColorChooserState.create(content, state.getBaseColors(), state.getDefaultColor(), state.getSize(), state.getNumColorsInRow(), state.getNumColorsInColumn(), state.getLabels(), state.getSelection(), state.getLookSettings());

				// The adapter in ColorChooserImpl turns this into the caller's accept with the
				// color and the new palette.
				externalCmd.accept(content);
			}
			else
			{
				throw Err.errM(result);
			}
			
			return newState;
		}
		
		
		
		/// <summary>
		/// Steps one item backward in the cycle. Default wraps to more-colors, any user item goes
		/// to the last base color, any base item goes back to default, and more-colors goes to the
		/// last selectable user color.
		/// </summary>
		private CCSelection moveBack(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;
			
			if(currentSel.isDefault())
			{
				// poza ostatni na "wiêcej"				
				newSel = CCSelection.createMoreColors();
			}
			else if(currentSel.isUser())
			{
				newSel = _this.createNewBaseSel(numBaseColors - 1, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isBase())
			{
				// poza pocz¹tek
				newSel = CCSelection.createDefault();
			}
			else if(currentSel.isMoreColors())
			{
				// The last selectable user index is the smaller of palette size and columns, minus
				// one. With an empty palette this is -1, which createNewUserSel turns into the
				// last base color.
				if(columns > numUserColors)
				{
					newSel = _this.createNewUserSel(numUserColors - 1, numBaseColors, numUserColors, columns);
				}
				else
				{
					newSel = _this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
				}
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}

		/// <summary>
		/// Forward counterpart of moveBack. Default goes to base 0, any base item jumps to user 0
		/// (or to more-colors when the palette is empty), any user item goes to more-colors, and
		/// more-colors wraps to default.
		/// </summary>
		private CCSelection moveNext(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;
			
			if(currentSel.isDefault())
			{
				// poza pocz¹tek
				newSel = _this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isUser())
			{
				// poza koniec
				newSel = CCSelection.createMoreColors();
			}
			else if(currentSel.isBase())
			{
				if(numUserColors != 0)
				{
					// pierwszy user
					newSel = _this.createNewUserSel(0, numBaseColors, numUserColors, columns);
				}
				else
				{
					newSel = CCSelection.createMoreColors();
				}
			}
			else if(currentSel.isMoreColors())
			{
				// poza na pierwszy
				newSel = CCSelection.createDefault();
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}

		/// <summary>
		/// Default and more-colors stay put. A user selection moves to the last selectable user
		/// color and a base selection to the last base color.
		/// </summary>
		private CCSelection moveEnd(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;
			
			if(currentSel.isDefault() || currentSel.isMoreColors())
			{
				;
			}
			else if(currentSel.isUser())
			{
				newSel = _this.createNewUserSel((columns > numUserColors ? numUserColors : columns) - 1, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isBase())
			{
				newSel = _this.createNewBaseSel(numBaseColors - 1, numBaseColors, numUserColors, columns);
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}

		/// <summary>
		/// Default and more-colors stay put; user and base selections move to index 0 of their own
		/// list.
		/// </summary>
		private CCSelection moveHome(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;
			
			if(currentSel.isDefault() || currentSel.isMoreColors())
			{
				;
			}
			else if(currentSel.isUser())
			{
				newSel = _this.createNewUserSel(0, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isBase())
			{
				newSel = _this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}

		/// <summary>
		/// Moves one index back in the current list. Left of base 0 reaches default, left of user 0
		/// reaches the last base color, and default wraps to more-colors.
		/// </summary>
		private CCSelection moveLeft(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;

			if(currentSel.isDefault())
			{
				// poza prawy brzeg na wiêcej
				newSel = CCSelection.createMoreColors();
			}
			else if(currentSel.isUser())
			{
				int column = currentSel.asUser();
				newSel = _this.createNewUserSel(column - 1, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isBase())
			{
				int column = currentSel.asBase();
				newSel = _this.createNewBaseSel(column - 1, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isMoreColors())
			{
				if(columns > numUserColors)
				{
					newSel = _this.createNewUserSel(numUserColors - 1, numBaseColors, numUserColors, columns);
				}
				else
				{
					newSel = _this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
				}
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}

		/// <summary>
		/// Moves one index forward. Past the last base color the selection spills into the user
		/// row, past the last selectable user color it reaches more-colors, and more-colors wraps
		/// to default.
		/// </summary>
		private CCSelection moveRight(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;

			if(currentSel.isDefault())
			{
				// poza lewy brzeg na pierwszy
				newSel = _this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isUser())
			{
				int column = currentSel.asUser();
				newSel = _this.createNewUserSel(column  + 1, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isBase())
			{
				int column = currentSel.asBase();
				newSel = _this.createNewBaseSel(column + 1, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isMoreColors())
			{
				// poza prawy brzeg na pierwszy
				newSel = CCSelection.createDefault();
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}
		
		/// <summary>
		/// Base moves add columns to the index. For example, with 40 base colors, columns 8 and 2
		/// user colors, base 35 becomes 43, which spills over: column (43-8)%8 = 3 is clamped to
		/// user 1. User items go to more-colors, and default goes to base 0.
		/// </summary>
		private CCSelection moveDown(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;

			if(currentSel.isDefault())
			{
				// poza ostatni¹ w lewo na pierwsz¹ w lewo
				newSel = _this.createNewBaseSel(0, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isUser())
			{
				// poza ostatni¹ pozycjê paletê na wiêcej
				newSel = CCSelection.createMoreColors();
			}
			else if(currentSel.isBase())
			{
				int column = currentSel.asBase();
				newSel = _this.createNewBaseSel(column + columns, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isMoreColors())
			{
				// poza pozycjê wiêcej na od pocz¹tku w lewo
				newSel = CCSelection.createDefault();
			}
			else
			{
				throw Err.errM(currentSel);
			}

			return newSel;
		}

		/// <summary>
		/// A user item maps to the same column of the last base row: with 40 base colors and
		/// columns 8, user 2 becomes 40-(8-2) = 34. Base moves subtract columns, so base 5 becomes
		/// -3, which is default. More-colors goes to the last selectable user color, and default
		/// goes to more-colors.
		/// </summary>
		private CCSelection moveUp(CCSelection currentSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection newSel = currentSel;

			if(currentSel.isDefault())
			{
				// poza default na wiêcej
				newSel = CCSelection.createMoreColors();
			}
			else
			if(currentSel.isUser())
			{
				int column = currentSel.asUser();
				newSel = _this.createNewBaseSel(numBaseColors - (columns - column), numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isBase())
			{
				int column = currentSel.asBase();
				newSel = _this.createNewBaseSel(column - columns, numBaseColors, numUserColors, columns);
			}
			else if(currentSel.isMoreColors())
			{
				// poza wiêcej na pierwsz¹ w prawo
				if(columns > numUserColors)
				{
					newSel = _this.createNewUserSel(numUserColors - 1, numBaseColors, numUserColors, columns);
				}
				else
				{
					newSel = _this.createNewUserSel(columns - 1, numBaseColors, numUserColors, columns);
				}
			}
			else
			{
				throw Err.errM(currentSel);
			}
		
			return newSel;
		}

		/// <summary>
		/// Normalises a target user index. An empty palette or a negative index falls back to the
		/// last base color, or to default when there are no base colors. An index at or beyond
		/// columns or the palette size becomes more-colors; anything else is selected as it is.
		/// </summary>
		private CCSelection createNewUserSel(int newSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection selection;
			
			if(numUserColors == 0 || newSel < 0)
			{
				// poza lewy kraniec
				selection = _this.createNewBaseSel(numBaseColors - 1, numBaseColors, numUserColors, columns);
			}
			else if(newSel >= columns || newSel >= numUserColors)
			{
				// poza prawe pole wiêcej kolorów, albo prawy kraniec
				selection = CCSelection.createMoreColors();
			}
			else
			{
				selection = CCSelection.createUser(newSel);
			}

			return selection;
		}

		/// <summary>
		/// Normalises a target base index. A negative index becomes default and an index in range
		/// is selected. An index past the end lands in the user row at column (newSel - columns) %
		/// columns, clamped to the last user color, or on more-colors when the palette is empty.
		/// </summary>
		private CCSelection createNewBaseSel(int newSel, int numBaseColors, int numUserColors, int columns)
		{
			ColorChooserLogic _this = this;
			CCSelection selection;

			if(newSel < 0)
			{
				// poza lewy kraniec
				selection = CCSelection.createDefault();
			}
			else if(newSel >= numBaseColors)
			{
				// poza prawy kraniec - lub wiêcej, lub pierwszy user
				int column;
				if(numUserColors > 0)
				{
					column = _this.columnInRow(newSel - columns, columns);
					if(column >= numUserColors)
					{
						
						column = (numUserColors - 1);
						
					}
					selection = _this.createNewUserSel(column, numBaseColors, numUserColors, columns);
				}
				else
				{
					selection = CCSelection.createMoreColors();
				}
			}
			else
			{
				selection = CCSelection.createBase(newSel);
			}

			return selection;
		}

		/// <summary>
		/// C# % keeps the sign of the dividend, so with 2 base colors and columns 8, target 3 gives
		/// -5%8 = -5. createNewUserSel then turns that into the last base color. A columns value of
		/// 0 throws DivideByZeroException.
		/// </summary>
		private int columnInRow(int index, int columns)
		{
			int modulo = 0;
			modulo = index % columns;
			return modulo;
		}
		
	} // class ColorChooserLogic
	
} // package
