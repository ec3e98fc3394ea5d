/*
 * Static helpers for modal dialogs: a PDF save-file prompt and message boxes whose captions and
 * texts come from the given ResourceManager and culture.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;

namespace ZennoRio
{
	public	class /* module */ Dialogs {

		public static string tryGetSavePdfAs() {
            SaveFileDialog d = new SaveFileDialog();
            d.AddExtension = true;
            d.DefaultExt = ".pdf";
            d.Filter = "PDF files (*.pdf)|*.pdf";
            d.OverwritePrompt = true;
            d.RestoreDirectory = true;
            d.ValidateNames = true;
            String fileName = null;
            // Returns the chosen path, with .pdf added when the user typed no extension, or null
            // if the dialog is cancelled.
            DialogResult result = d.ShowDialog();
            d.Dispose();
            if(result.Equals(DialogResult.Yes) || result.Equals(DialogResult.OK))
              fileName = d.FileName;
            return fileName;
        }
   
		public static bool confirmDelete(String repName, System.Resources.ResourceManager rm, CultureInfo culture) {
			DialogResult result = MessageBox.Show(rm.GetString("dialogs_del_rep", culture) + " " + repName + "?",
				rm.GetString("dialogs_confirm_title", culture), MessageBoxButtons.YesNo);
			// Returns true only for Yes.
			return result.Equals(DialogResult.Yes);
		}

		public static void errorMsg(String msg, ResourceManager rm, CultureInfo culture) {
			MessageBox.Show(msg, rm.GetString("dialogs_error", culture), MessageBoxButtons.OK);
		}
	}
}
