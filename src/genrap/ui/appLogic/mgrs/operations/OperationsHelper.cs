/*
 * Static helpers that turn the file path of a document, its Ufn part or a repository state into a
 * display name through FileHelper and the given Dictionary, and that trim long names for display;
 * the document and Ufn variants give an empty string when there is no path.
 */
using System;
using genrap.logic.intf.appliers;
using genrap.ui.lang;
using ocean.common;
using genrap.lang.helpers;

using genrap.ui.appLogic.helpers;

namespace genrap.ui.appLogic.mgrs.operations
{
	public class OperationsHelper
	{
		private const int MAX_FILENAME_LENGTH = 25;
		
		public static System.String getDocumentName(DocumentOption docO, Dictionary dictionary)
		{
			System.String c;
			if ((System.Object) docO.tryGetDocument() != null)
			{
				FSPath a = docO.tryGetDocument().tryGetFilePath();
				c = FileHelper.getGrsFileName(TypeConverter.toCompLib(a), dictionary);
			}
			else
			{
				c = "";
			}
			return c;
		}
		
		public static System.String getUfnName(DocumentOption docO, Dictionary dictionary)
		{
			FSPath a = docO.getUfn().tryGetUfsFilePath();
			System.String c;
			if ((System.Object) a != null)
			{
				c = FileHelper.getUfnFileName(TypeConverter.toCompLib(a), dictionary);
			}
			else
			{
				c = "";
			}
			return c;
		}
		
		public static System.String getRepositoryName(RRepFileState fileState, Dictionary dictionary)
		{
			FSPath a = fileState.tryGetFilePath();
			return FileHelper.getRepFileName(TypeConverter.toCompLib(a), dictionary);
		}
		
		public static System.String shortenFileName(System.String fileName)
		{
			System.String b;
			// Names longer than 25 characters keep their first 22 and gain "...", so the result is
			// exactly 25 long; e.g. a 30-character name becomes 22 characters plus the three dots.
			if (fileName.Length > MAX_FILENAME_LENGTH)
			{
				b = fileName.Substring(0, (22) - (0)) + "...";
			}
			else
			{
				b = fileName;
			}
			return b;
		}
	}
}
