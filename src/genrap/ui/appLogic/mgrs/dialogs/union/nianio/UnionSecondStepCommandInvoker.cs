/*
 * Applies a command for the second step of a union dialog to that step's state and returns the new
 * state. createInvoke hands the state to an InvokerST together with a fresh instance of this
 * class, runs the command, then posts the external commands gathered during the run before reading
 * the result. The command handlers return a new state from each setter rather than changing the
 * given one. Every handler except setSelectedColumnCmd ends with validate, which keeps the
 * empty-columns error in step with the column list.
 */
using System;

using genrap.ui.appLogic.mgrs.types;
using ocean.common;


namespace genrap.ui.appLogic.mgrs.dialogs.union.nianio
{
	public class UnionSecondStepCommandInvoker : genrap.ui.appLogic.mgrs.types.UnionSecondStepCmd.NianioMMFunc
	{
		// Metoda wykonuje komende odpowiedzialna za skladanie nowego stanu kroku drugiego przy
		// jednoczesnej mozliwosci odniesienia sie do zewnetrznych celow.
		public static genrap.ui.appLogic.mgrs.types.UnionSecondStepState createInvoke ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionSecondStepCmd value, genrap.ui.appLogic.mgrs.types.UnionExtCmds.AccIntfFunc deliverer )
		{
			// The new instance is passed as the command handler. The invoker holds the working
			// state and the queue of external commands between the steps below.
			genrap.ui.appLogic.mgrs.types.UnionSecondStepCmd.InvokerST invoker = genrap.ui.appLogic.mgrs.types.UnionSecondStepCmd.InvokerST.create ( state, new genrap.ui.appLogic.mgrs.dialogs.union.nianio.UnionSecondStepCommandInvoker () );

			// Uruchomienie wyznaczania wartosci wynikowej tej komendy.
			invoker.getIntf ( ).invoke ( value );
			
			// Komendy zewnetrzne zebrane podczas wykonania komendy sa przesylane na zewnatrz.
			invokeSecondStepExternal ( deliverer, invoker.getExternalCmds () );
			
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState res = invoker.getResult ( );

			return res;
		}
		
		// Metoda wysyla na zewnatrz komendy jakie maja byc wykonane.
		private static void invokeSecondStepExternal ( genrap.ui.appLogic.mgrs.types.UnionExtCmds.AccIntfFunc deliverer, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds result )
		{
			// Each second-step command is wrapped as a general union command and posted in list
			// order. An empty list posts nothing.
			for ( int i = 0; i < result.size ( ); i++ )
			{
				deliverer.post ( genrap.ui.appLogic.mgrs.types.UnionExtCmd.createSecondStepExtCmd ( result.get ( i ) ) );
			}
		}
		
		// Metoda ustawia zaznaczona kolumne przeslana komenda.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState setSelectedColumnCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionSelectedCol selectedColumn, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			// This handler does not call validate, so the step errors come back exactly as they
			// were.
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = state.setSelectedColumn ( selectedColumn );

			return next;
		}
		
		// Metoda jest wywolywana po wcisnieciu przycisku dodawania kolumny i przesyla komende
		// jaka nalezy wykonac na dialogu glownym.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState addButtonPressedCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			// Only the request to open the add dialog is posted here. The column list is
			// unchanged, so validate only re-checks the current list.
			deliverer.post ( genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmd.createOpenAddColumnExtCmd ( ) );

			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = validate ( state );

			return next;
		}
		
		// Metoda jest wywolywana po wcisnieciu przycisku usuwania kolumny i usuwa
		// zaznaczona kolumne.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState removeButtonPressedCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			genrap.ui.appLogic.mgrs.types.UnionSelectedCol selCol = state.getSelectedColumn ( );

			// The selection is either a column or none. Any other variant makes Err.errM throw.
			if ( selCol.isColumn ( ) )
			{
				genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns = state.getColumns ( );
		
				// Removal goes by column name, so it relies on the name matching an entry in the
				// list.
				columns = removeColumn ( columns, selCol.asColumn ( ).getColumn ( ).getColName ( ) );
				
				state = state.setColumns ( columns );
				
				// The selection is cleared because the selected column is no longer in the list.
				state = state.setSelectedColumn ( genrap.ui.appLogic.mgrs.types.UnionSelectedCol.createNone ( ) );
			}
			else if ( selCol.isNone ( ) )
			{
				// Brak zaznaczonej kolumny.
			}
			else
			{
				throw Err.errM ( selCol );
			}
			
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = validate ( state );
			
			return next;
		}		
		
		// Metoda jest wywolywana po wcisnieciu przycisku modyfikowania kolumny i przesyla komende
		// jaka nalezy wykonac na dialogu glownym.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState modifyButtonPressedCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			genrap.ui.appLogic.mgrs.types.UnionSelectedCol selCol = state.getSelectedColumn ( );

			if ( selCol.isColumn ( ) )
			{
				// The selected column is sent with the command so that the edit dialog starts from
				// its values.
				deliverer.post ( genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmd.createOpenEditColumnExtCmd ( selCol.asColumn ( ) ) );
			}
			else if ( selCol.isNone ( ) )
			{
				// Brak zaznaczonej kolumny.
			}
			else
			{
				throw Err.errM ( selCol );
			}
			
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = validate ( state );
			
			return next;
		}		

		// Metoda jest wywolywana po dodaniu nowej kolumny.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState addColumnCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionColumn column, genrap.ui.appLogic.mgrs.types.UnionSelectedColumns entityCols, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns = state.getColumns ( );
			
			// The result entry pairs the column with the entity columns chosen for it.
			genrap.ui.appLogic.mgrs.types.UnionColumnResult colRes = genrap.ui.appLogic.mgrs.types.UnionColumnResult.create ( column, entityCols );
			
			// The name is not checked before appending. If the name already exists, the list holds
			// two entries and removeColumn removes only the first.
			columns = columns.add ( colRes );
			
			state = state.setColumns ( columns );
			
			// The newly added entry becomes the selection, so a later modify or remove acts on it.
			state = state.setSelectedColumn ( genrap.ui.appLogic.mgrs.types.UnionSelectedCol.createColumn ( colRes ) );
			
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = validate ( state );
			
			return next;
		}
		
		// Metoda jest wywolywana po usunieciu wszystkich kolumn.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState removeAllCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			// Only the columns are reset here. The current selection is left as it is.
			state = state.setColumns ( genrap.ui.appLogic.mgrs.types.UnionColumnsResult.EMPTY );
			
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = validate ( state );
			
			return next;
		}
		
		// Metoda jest wywolywana po zmodyfikowaniu wybranej kolumny.
		public virtual genrap.ui.appLogic.mgrs.types.UnionSecondStepState setColumnCmd ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state, genrap.ui.appLogic.mgrs.types.UnionColumn column, genrap.ui.appLogic.mgrs.types.UnionSelectedColumns entityCols, genrap.ui.appLogic.mgrs.types.UnionSecondStepExtCmds.AccIntfFunc deliverer )
		{
			genrap.ui.appLogic.mgrs.types.UnionSelectedCol selCol = state.getSelectedColumn ( );

			if ( selCol.isColumn ( ) )
			{
				genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns = state.getColumns ( );

				genrap.ui.appLogic.mgrs.types.UnionColumnResult colRes = genrap.ui.appLogic.mgrs.types.UnionColumnResult.create ( column, entityCols );

				// Editing is done as remove-then-append, so the edited column moves to the end.
				// For example, with [a, b, c] and b selected, editing b into b2 gives [a, c, b2].
				columns = removeColumn ( columns, selCol.asColumn ( ).getColumn ( ).getColName ( ) );
				
				columns = columns.add ( colRes );
				
				state = state.setColumns ( columns );
				
				// The selection is moved to the new entry, because the old selected entry is no
				// longer in the list.
				state = state.setSelectedColumn ( genrap.ui.appLogic.mgrs.types.UnionSelectedCol.createColumn ( colRes ) );
			}
			else if ( selCol.isNone ( ) )
			{
				// Brak zaznaczonej kolumny.
			}
			else
			{
				throw Err.errM ( selCol );
			}

			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = validate ( state );
			
			return next;
		}

		// Metoda usuwa kolumne o zadanej nazwie.
		private genrap.ui.appLogic.mgrs.types.UnionColumnsResult removeColumn ( genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns, string oldColumn )
		{
			// Only the first entry whose name equals oldColumn is removed, using case-sensitive
			// string Equals.
			for ( int i = 0; i < columns.size ( ); i++ )
			{
				genrap.ui.appLogic.mgrs.types.UnionColumnResult col = columns.get ( i );

				if ( col.getColumn ( ).getColName ( ).Equals ( oldColumn ) )
				{
					genrap.ui.appLogic.mgrs.types.UnionColumnsResult newColumns = columns.remove ( i );
					
					return newColumns;
				}
			}
			
			// When no name matches, the same list is returned and the call changes nothing.
			return columns;
		}
		
		// Metoda odpowiada za wykonywanie wszelkich walidacji.
		private genrap.ui.appLogic.mgrs.types.UnionSecondStepState validate ( genrap.ui.appLogic.mgrs.types.UnionSecondStepState state )
		{
			genrap.ui.appLogic.mgrs.types.UnionErrorTable errors = state.getStepErrors ( );
			
			// find returns -1 when the error is absent, and that value drives both branches below.
			int index = errors.find ( genrap.ui.appLogic.mgrs.types.UnionErrorHeader.createEmptyColumns ( ) );
			
			// The empty-columns error is kept present exactly when the list is empty. For example,
			// with 0 columns and index -1 the error is added once; with 2 columns and the error at
			// index 3, entry 3 is removed. Other errors in the table are never touched.
			if ( state.getColumns ( ).size ( ) <= 0 ) 
			{
				// Brak wybranych kolumn.
				if ( index == -1 )
				{
					errors = errors.add ( genrap.ui.appLogic.mgrs.types.UnionErrorHeader.createEmptyColumns ( ) );
				}
			}
			else if ( index != -1 )
			{
				errors = errors.remove ( index );
			}
			
			// The table is written back even when it is unchanged, so the state returned always
			// holds the checked errors.
			state = state.setStepErrors ( errors );
			
			genrap.ui.appLogic.mgrs.types.UnionSecondStepState next = state;
			
			return next;
		}
	}
}
