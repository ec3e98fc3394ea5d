/*
 * Asks the user to confirm a delete in a Yes/No error message box and turns the answer into true
 * or false. show maps the button pressed to a DialogResult, and doDelete maps that result to a
 * bool.
 */
using genrap.lang.helpers;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.metadataEditor
{
	public class WarnDeleteDialog
	{
		public static bool doDelete(ParentComp pc, CompsFactory cf, Dictionary dictionary, Model msgOrNull)
		{
			DialogResult dr = show(pc, cf, dictionary, msgOrNull);
			if (dr.isOK()) {
				return true;
			} else if (dr.isCANCEL()) {
				return false;
			} else {
				throw Err.errM((object) dr);
			}
		}

		private static DialogResult show(ParentComp pc, CompsFactory cf, Dictionary dictionary, Model msgOrNull)
		{
			// With no message given, the dictionary's default delete warning is shown; No is the
			// default button.
			MsgBoxResult mbResult = MsgBox.show(pc, cf, MsgBoxIcon.createERROR(), dictionary.get(OtherlabelDictLabelKeys.getMessageWarning()),
					msgOrNull != null ? msgOrNull : dictionary.get(MessageDictLabelKeys.getMetadataWarnDelete()),
					ButtonsConsts.YES_NO, MsgBoxButton.createNO(), dictionary);

			if (mbResult.isYES()) {
				return DialogResult.createOK();
			} else if (mbResult.isNO()) {
				return DialogResult.createCANCEL();
			} else if (mbResult.isDialogCancel()) {
				return DialogResult.createCANCEL();
			} else if (mbResult.isCANCEL() || mbResult.isOK() || mbResult.isAPPLY()) {
				throw Err.err();
			} else {
				throw Err.errM((object) mbResult);
			}
		}
	}
}
