/*
 * Declares input-field operations: content from text plus a selection, an initial state built by
 * either of two overloads, and a size read from a state.
 */
namespace seeshell.textbox.intf
{
	using System;
	using seeshell.textbox.intf.types;

	public interface InFdFunctionsIntfFunc
	{
        InputFieldContent getContent( String text, InFdSel sel );

        InputFieldState createInitState( int columns, String text, System.Boolean password, 
			bool preserveSelection, bool enabled, 
			InFdLookSettings laf, seeshell.types.Point loc, 
			seeshell.intf.FontMSFunc fonts, bool autoResizeToTextLength );

		/// <summary>
		/// Takes a preferred viewport width and a width where the other overload takes a column
		/// count.
		/// </summary>
		InputFieldState createInitState( String text, bool password, 
			bool preserveSelection, bool enabled, 
			InFdLookSettings laf, seeshell.types.Point loc, 
			seeshell.intf.FontMSFunc fonts, bool autoResizeToTextLength, 
			int preferredViewportWidth, int width );

        seeshell.types.Size getSize( InputFieldState state );
	}
}
