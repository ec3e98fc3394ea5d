/*
 * Shows the platform's folder picker and its open and save file dialogs on the UI thread, and
 * returns the choice as a FileDialogResult that is either OK with a path or CANCEL. Each public
 * show method wraps a private invoke method in a delegate and hands it to UIThread.syncPostDlg,
 * then casts the returned object back to FileDialogResult. The invoke methods find an optional
 * parent control for the ParentComp and pass it to a nested helper. That helper builds the dialog
 * from the starting path, shows it modally, disposes it and then reads back the selected path. The
 * open dialog keeps reopening until an existing file is chosen, while the save dialog adds a
 * missing extension and asks before replacing an existing file.
 */
namespace genrap.ui.compLib.dotnet.comps
{
	using genrap.lang.helpers;
	using genrap.ui.compLib.@base;
	using genrap.ui.compLib.dotnet.comps;
	using genrap.ui.compLib.dotnet.helpers;
	using genrap.ui.compLib.types;
	using genrap.ui.framework;
	using genrap.ui.lang;
	using ocean.common;
	using ocean.models;
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	
	public class Dialogs
	{
		private delegate FileDialogResult ShowChooseFolderDlg(ParentComp pc, FSPath path, Dictionary dictionary);
		
		private delegate FileDialogResult ShowOpenFileDlg(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary);
		
		private delegate FileDialogResult ShowSaveFileDlg(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox);
		
		/// <summary>
		/// Runs the delegate through UIThread.syncPostDlg, with args in the order of the delegate's
		/// parameters; the callers cast the boxed result.
		/// </summary>
		private static Object invoke(ParentComp pc, Delegate dlg, params Object[] args)
		{
			return UIThread.syncPostDlg(dlg, args);
		}
		
		public static FileDialogResult showChooseFolder(ParentComp pc, FSPath path, Dictionary dictionary)
		{
			return (FileDialogResult) invoke(pc, new ShowChooseFolderDlg(Dialogs.invokeChooseFolder), pc, path, dictionary);
		}
		
		public static FileDialogResult showOpenFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary)
		{
			return (FileDialogResult) invoke(pc, new ShowOpenFileDlg(Dialogs.invokeShowOpenFile), pc, path, extFilter, dictionary);
		}
		
		public static FileDialogResult showSaveFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox)
		{
			return (FileDialogResult) invoke(pc, new ShowSaveFileDlg(Dialogs.invokeShowSaveFile), pc, path, extFilter, dictionary, msgbox);
		}
		
		private static FileDialogResult invokeChooseFolder(ParentComp pc, FSPath path, Dictionary dictionary)
		{
			// The parent may be null, and then MyFolderDialog opens the dialog without an owner
			// window.
			Control parentOrNull = CompHelper.tryGetParentControl(pc);
			return MyFolderDialog.show(parentOrNull, path, dictionary);
		}
		
		private static FileDialogResult invokeShowOpenFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary)
		{
			Control parentOrNull = CompHelper.tryGetParentControl(pc);
			return MyFileDialog.showLoad(parentOrNull, path, extFilter, dictionary);
		}
		
		private static FileDialogResult invokeShowSaveFile(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox)
		{
			// Unlike the other two invoke methods, this one lets MyFileDialog.showSave find the
			// parent control, because showSave also needs the ParentComp itself for the overwrite
			// question box.
			return MyFileDialog.showSave(pc, path, extFilter, dictionary, msgbox);
		}
		
		private class MyFolderDialog
		{
			private readonly Control parentOrNull;
			
			private readonly FolderBrowserDialog dialog;
			
			private readonly Dictionary dictionary;
			
			private MyFolderDialog(Control parentOrNull, FSPath path, Dictionary dictionary)
				: base()
			{
				this.parentOrNull = parentOrNull;
				this.dialog = MyFolderDialog.mkDialog(path);
				this.dictionary = dictionary;
			}
			
			/// <summary>
			/// Starts the browser at the given path when it is an existing directory and otherwise
			/// at its parent part, so "C:\data\report.txt" becomes "C:\data"; when nothing remains,
			/// it falls back to the user's Personal (My Documents) folder.
			/// </summary>
			private static FolderBrowserDialog mkDialog(FSPath path)
			{
				String path2 = path.getPath();
				if (!MyFolderDialog.isDirectory(path2))
				{
					path2 = MyFolderDialog.getDirName(path2);
				}
				FolderBrowserDialog dialog = new FolderBrowserDialog();
				if (path2.Length == 0)
				{
					path2 = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal); //MyDocuments
				}
				dialog.SelectedPath = path2;
				return dialog;
			}
			
			public static FileDialogResult show(Control parentOrNull, FSPath path, Dictionary dictionary)
			{
				MyFolderDialog folderDialog = new MyFolderDialog(parentOrNull, path, dictionary);
				DialogResult result = folderDialog.show();
				folderDialog.dispose();
				// Any result other than OK, including closing the window, yields CANCEL.
				if (result == DialogResult.OK)
				{
					return FileDialogResult.createOK(folderDialog.getPath());
				}
				return FileDialogResult.createCANCEL();
			}
			
			private FSPath getPath()
			{
				return FSPath.create(this.dialog.SelectedPath);
				
			}
			
			private void dispose()
			{
				this.dialog.Dispose();
			}
			
			private DialogResult show()
			{
				if (this.parentOrNull == null)
				{
					return this.dialog.ShowDialog();
				}
				return this.dialog.ShowDialog(this.parentOrNull);
			}
			
			/// <summary>
			/// Returns the text before the last backslash, or before the last slash when no
			/// backslash is found past index 0. A separator only at index 0, or no separator at
			/// all, gives "", so "\x" and "report.txt" both become "".
			/// </summary>
			private static String getDirName(String s)
			{
				String str1 = "";
				int num = - 1;
				if (s.LastIndexOf('\\') > 0)
				{
					num = s.LastIndexOf('\\');
				}
				else
				{
					if (s.LastIndexOf('/') > 0)
					{
						num = s.LastIndexOf('/');
					}
				}
				
				if (num != - 1)
				{
					str1 = s.Substring(0, num);
				}
				return str1;
			}
			
			/// <summary>
			/// Any failure, such as a missing file or a malformed path, counts as not a directory,
			/// and mkDialog then cuts off the last segment.
			/// </summary>
			private static Boolean isDirectory(String path)
			{
				
				try
				{
					bool result = (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory; //if file don't exist FileNotFoundException is thrown 
					return result;
				}
				catch (Exception)
				{
					return false;
				}
				
			}
		}
		
		/// <summary>
		/// Wraps an open or save FileDialog. The extFilter field is rebuilt by createFilter so that
		/// entry i matches the dialog's 1-based FilterIndex i+1, with an "All files" entry that has
		/// no extensions at index 0, standing for the *.* choice.
		/// </summary>
		private class MyFileDialog
		{
			private readonly Control parentOrNull;
			
			private readonly FileDialog dialog;
			
			private readonly Dictionary dictionary;
			
			private ExtensionFilter extFilter;
			
			private MyFileDialog(bool load, Control parentOrNull, FSPath path, ExtensionFilter extFilter, Dictionary dictionary)
				: base()
			{
				// Starts as EMPTY because createFilter appends to this field; the dictionary is
				// also assigned before createFilter, because createFilter reads the all-files
				// label from it.
				this.extFilter = ExtensionFilter.EMPTY;
				this.parentOrNull = parentOrNull;
				this.dialog = MyFileDialog.mkDialog(load, path);
				this.dictionary = dictionary;
				this.dialog.RestoreDirectory = true;
				this.dialog.Filter = this.createFilter(extFilter);
				// FilterIndex is 1-based and index 1 is the all-files choice, so 2 selects the
				// first filter the caller supplied.
				if (extFilter.size() > 0)
				{
					this.dialog.FilterIndex = 2;
				}
			}
			
			/// <summary>
			/// Splits the path at its last separator, preferring a backslash found past index 0:
			/// "C:\docs\a.txt" gives the directory "C:\docs" and the name "a.txt". With no
			/// separator the whole text is the name and the dialog starts in the Personal folder;
			/// only the save dialog is filled in with the name.
			/// </summary>
			private static FileDialog mkDialog(bool load, FSPath path)
			{
				String fname = path.getPath();
				String prefix = fname;
				String dirName = null;
				int pos = - 1;
				
				if (fname.LastIndexOf('\\') > 0)
				{
					pos = fname.LastIndexOf('\\');
				}
				else
				{
					if (fname.LastIndexOf('/') > 0)
					{
						pos = fname.LastIndexOf('/');
					}
				}
				
				if (pos != - 1)
				{
					prefix = fname.Substring(pos + 1);
					dirName = fname.Substring(0, pos);
				}
				
				FileDialog dialog1;
				
				if (load)
				{
					// The dialog itself does not require the file to exist; processLoadResults
					// repeats the dialog instead.
					dialog1 = new OpenFileDialog();
					((OpenFileDialog) dialog1).CheckFileExists = false;
				}
				else
				{
					SaveFileDialog dialog = new SaveFileDialog();
					dialog.FileName = prefix;
					// Turned off because processSaveResults asks about replacing an existing file
					// itself, through the supplied QuestionMsgBox and the dictionary texts.
					dialog.OverwritePrompt = false;
					dialog1 = dialog;
				}
				
				if (dirName == null)
				{
					dirName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal); //MyDocuments
				}
				
				dialog1.InitialDirectory = dirName;
				return dialog1;
			}
			
			public static FileDialogResult showLoad(Control parentOrNull, FSPath path, ExtensionFilter extFilter, Dictionary dictionary)
			{
				MyFileDialog dialog = new MyFileDialog(true, parentOrNull, path, extFilter, dictionary);
				DialogResult result = MyFileDialog.processLoadResults(dialog);
				dialog.dispose();
				if (result == DialogResult.OK)
				{
					return FileDialogResult.createOK(dialog.getPath());
				}
				return FileDialogResult.createCANCEL();
			}
			
			/// <summary>
			/// Shows the dialog again each time OK is pressed on a path that is not an existing
			/// file; Cancel or any other result ends the loop and is returned.
			/// </summary>
			private static DialogResult processLoadResults(MyFileDialog dialog)
			{
				DialogResult result = DialogResult.Cancel;
				bool isFail = true;
				while (isFail)
				{
					isFail = false;
					result = dialog.show();
					
					if (result == DialogResult.OK)
					{
						FSPath path = dialog.getPath();
						isFail = !MyFileDialog.isExistedFile(path);
					}
				}
				return result;
			}
			
			public static FileDialogResult showSave(ParentComp pc, FSPath path, ExtensionFilter extFilter, Dictionary dictionary, QuestionMsgBox msgbox)
			{
				Control parentOrNull = CompHelper.tryGetParentControl(pc);
				MyFileDialog dialog = new MyFileDialog(false, parentOrNull, path, extFilter, dictionary);
				DialogResult result = MyFileDialog.processSaveResults(pc, dialog, dictionary, msgbox);
				dialog.dispose();
				if (result == DialogResult.OK)
				{
					return FileDialogResult.createOK(dialog.getPath());
				}
				return FileDialogResult.createCANCEL();
			}
			
			/// <summary>
			/// After OK, the extension is fixed first, so the existence check and the overwrite
			/// question see the final name. Answering no shows the dialog again, yes returns OK,
			/// and no answer returns Cancel.
			/// </summary>
			private static DialogResult processSaveResults(ParentComp pc, MyFileDialog dialog, Dictionary dictionary, QuestionMsgBox msgbox)
			{
				DialogResult result = DialogResult.Cancel;
				bool repeat = true;
				while (repeat)
				{
					repeat = false;
					result = dialog.show();
					
					if (result == DialogResult.OK)
					{
						dialog.fixPathExtension();
						FSPath path = dialog.getPath();
						if (MyFileDialog.isExistedFile(path))
						{
							result = MyFileDialog.getOverwriteFile(pc, path, dictionary, msgbox);
							if (result == DialogResult.No)
							{
								repeat = true;
							}
						}
					}
				}
				return result;
			}
			
			private static Boolean isExistedFile(FSPath path)
			{
				return File.Exists(path.getPath());
			}
			
			private static DialogResult getOverwriteFile(ParentComp pc, FSPath path, Dictionary dictionary, QuestionMsgBox msgbox)
			{
				Model title = dictionary.get(OtherlabelDictLabelKeys.getDialogSelect());
				// The message is the file-exists label, the path cut to at most 50 characters, and
				// the replace label, joined by single spaces.
				String message = (String)dictionary.get(LabelDictLabelKeys.getDialogFileExists()).get() + " " + MyFileDialog.trim(path.getPath(), 50) + " " + (String)dictionary.get(OtherlabelDictLabelKeys.getDialogFileReplace()).get();
				java.lang.Boolean answer = msgbox.tryShowQuestion(pc, title, message);
				// A null answer, meaning no choice was made, maps to Cancel, which ends the save
				// loop without a path.
				if ((Object)answer == null)
				{
					return DialogResult.Cancel;
				}
				return answer.booleanValue() ? DialogResult.OK : DialogResult.No;
			}
			
			/// <summary>
			/// Cuts a path longer than max (raised to at least 10) to exactly max characters: the
			/// first max/2-2 characters, then "{...}", then the tail. With max 50 and an
			/// 80-character path it keeps characters 0-22, inserts "{...}" and keeps 58-79, giving
			/// 23+5+22 = 50.
			/// </summary>
			private static String trim(String path, int max)
			{
				if (max < 10)
				{
					max = 10;
				}
				if (path.Length <= max)
				{
					return path;
				}
				
				int startLength = (max / 2) - 2;
				int endStart = (path.Length - max) + ((max / 2) + 3);
				return path.Substring(0, startLength) + "{...}" + path.Substring(endStart);
			}
			
			private FSPath getPath()
			{
				return FSPath.create(dialog.FileName);
			}
			
			/// <summary>
			/// Maps the selected 1-based FilterIndex onto the rebuilt extFilter. An index outside
			/// it gives false, and an entry without extensions, such as "All files", accepts any
			/// name; otherwise the file name must end, ignoring case, with "." plus one of the
			/// entry's extensions.
			/// </summary>
			private Boolean filenameMatchesFilter()
			{
				int selectedIdx = this.dialog.FilterIndex - 1;
				
				if (selectedIdx < 0 || selectedIdx >= this.extFilter.size())
				{
					return false;
				}
				ExtensionFilterEntry entry = this.extFilter.get(selectedIdx);
				Extensions extensions = entry.getExtensions();
				if (extensions.size() == 0)
				{
					return true;
				}
				
				for (int i = 0; i < extensions.size(); i++)
				{
					String ext = "." + extensions.get(i).ToLower();
					if (dialog.FileName.ToLower().EndsWith(ext))
					{
						return true;
					}
				}
				
				return false;
			}
			
			/// <summary>
			/// When the name does not match, adds the selected filter's first extension, so
			/// "C:\a\notes" with a "txt" filter becomes "C:\a\notes.txt". Err.err() is thrown when
			/// the index is out of range; an entry without extensions never gets here, because such
			/// an entry always matches.
			/// </summary>
			private void fixPathExtension()
			{
				if (!this.filenameMatchesFilter())
				{
					int selectedIdx = this.dialog.FilterIndex - 1;
					
					if (selectedIdx < 0 || selectedIdx >= this.extFilter.size())
					{
						throw Err.err();
					}
					ExtensionFilterEntry entry = this.extFilter.get(selectedIdx);
					Extensions extensions = entry.getExtensions();
					if (extensions.size() == 0)
					{
						throw Err.err();
					}
					String firstExt = extensions.get(0);
					this.dialog.FileName = this.dialog.FileName + "." + firstExt;
				}
			}
			
			private void dispose()
			{
				this.dialog.Dispose();
			}
			
			private DialogResult show()
			{
				if (this.parentOrNull == null)
				{
					return this.dialog.ShowDialog();
				}
				return this.dialog.ShowDialog(this.parentOrNull);
			}
			
			/// <summary>
			/// Builds the Filter string: first the all-files label from the dictionary with "*.*",
			/// then each caller entry as a description|pattern pair. At the same time it copies the
			/// entries into this.extFilter in the same order.
			/// </summary>
			private String createFilter(ExtensionFilter extFilter)
			{
				String acceptAllFileFilter = (String)dictionary.get(OtherlabelDictLabelKeys.getAcceptAllFileFilter()).get();
				StringBuilder sb = new StringBuilder();
				sb.Append(acceptAllFileFilter + "|*.*");
				
				this.extFilter = this.extFilter.add(ExtensionFilterEntry.create("All files", Extensions.EMPTY));
				
				for (int i = 0; i < extFilter.size(); i++)
				{
					ExtensionFilterEntry e = extFilter.get(i);
					sb.Append("|");
					sb.Append(this.createFullDescr(e));
					this.extFilter = this.extFilter.add(e);
				}
				return sb.ToString();
			}
			
			/// <summary>
			/// Produces "descr (patterns)|patterns", so "Text" with txt and log gives "Text (*.txt;
			/// *.log)|*.txt; *.log"; a null extension list leaves both pattern parts empty.
			/// </summary>
			private String createFullDescr(ExtensionFilterEntry entry)
			{
				StringBuilder preparedDescr = new StringBuilder(entry.getDescr());
				StringBuilder preparedExtensions = new StringBuilder();
				Extensions entryList = entry.getExtensions();
				if (entryList != null)
				{
					for (int i = 0; i < entryList.size(); i++)
					{
						String ext = entryList.get(i);
						if (i > 0)
						{
							preparedExtensions.Append("; ");
						}
						preparedExtensions.Append("*.");
						preparedExtensions.Append(ext);
					}
				}
				preparedDescr.Append(" (");
				String val = preparedExtensions.ToString();
				preparedDescr.Append(val);
				preparedDescr.Append(")|");
				preparedDescr.Append(val);
				
				return preparedDescr.ToString();
			}
		}
	}
}
