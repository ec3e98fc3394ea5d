/*
 * Routes simple editing commands to the logic model: undo, redo, the four text alignments, and
 * toggles for bold, italic and underline. Each toggle reads the current style from styleM and
 * inverts one font property. It then sends a StyleModify that sets only that property's argument
 * and passes null for all the others. The alignment methods send the chosen RSTextAlign directly.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations
{
	public class SimpleOperations
	{
		private readonly LogicCmd.MMIntf logicMM;

		/// <summary>
		/// Holds the current style; getStyleFromModel casts its value to ELStyle, so it must hold
		/// that type.
		/// </summary>
		private readonly Model styleM;

		public SimpleOperations(LogicCmd.MMIntf logicMM, Model styleM)
		{
			this.logicMM = logicMM;
			this.styleM = styleM;
		}

		public virtual void doUndoProc()
		{
			this.logicMM.undo();
		}

		public virtual void doRedoProc()
		{
			this.logicMM.redo();
		}

		/// <summary>
		/// A null italic value counts as not italic and becomes TRUE, while TRUE becomes FALSE.
		/// Italic goes in the second argument of StyleModify.create and bold in the first.
		/// </summary>
		public virtual void changeItalicStyle()
		{
			ELStyle style = this.getStyleFromModel();
			java.lang.Boolean italics = style.getFont().tryGetItalic();
			italics = !isTrue(italics) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			this.logicMM.modifyFont(StyleModify.create(null, italics, null, null, null, null, null, null, null, null, null));
		}

		/// <summary>
		/// Same toggle as changeItalicStyle for bold, where a null value also turns into TRUE.
		/// </summary>
		public virtual void changeBoldStyle()
		{
			ELStyle style = this.getStyleFromModel();
			java.lang.Boolean bold = style.getFont().tryGetBold();
			bold = !isTrue(bold) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
			this.logicMM.modifyFont(StyleModify.create(bold, null, null, null, null, null, null, null, null, null, null));
		}

		/// <summary>
		/// isUnderlined returns true when the font has no underline value or its value equals None.
		/// That case becomes Single, and any other underline becomes None.
		/// </summary>
		public virtual void changeUnderlineStyle()
		{
			ELStyle style = this.getStyleFromModel();
			Underline underlineOrNull = style.getFont().tryGetUnderline();
			underlineOrNull = !isUnderlined(underlineOrNull) ? Underline.createNone() : Underline.createSingle();
			this.logicMM.modifyFont(StyleModify.create(null, null, null, underlineOrNull, null, null, null, null, null, null, null));
		}

		public virtual void alignLeft()
		{
			this.logicMM.changeTextAlign(RSTextAlign.createLeft());
		}

		public virtual void alignRight()
		{
			this.logicMM.changeTextAlign(RSTextAlign.createRight());
		}

		public virtual void alignCenter()
		{
			this.logicMM.changeTextAlign(RSTextAlign.createCenter());
		}

		public virtual void justify()
		{
			this.logicMM.changeTextAlign(RSTextAlign.createJustify());
		}

		private ELStyle getStyleFromModel()
		{
			return (ELStyle)this.styleM.get();
		}

		private static Boolean isTrue(java.lang.Boolean bold)
		{
			// Null counts as false.
			return bold != null ? bold.booleanValue() : false;
		}

		private static Boolean isUnderlined(Underline underlineOrNull)
		{
			// True for null or for a value equal to Underline.createNone(); false for any other
			// underline.
			return underlineOrNull != null && !underlineOrNull.eq(Underline.createNone()) ? false : true;
		}

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
