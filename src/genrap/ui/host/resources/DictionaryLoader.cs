/*
 * Builds one language Dictionary from every *.xml file in the lang folder under the install
 * directory. That directory is read from the registry or, when that lookup yields null, taken from
 * the application's startup path. Each file is parsed against the DictionaryDef schema, its label
 * values are unescaped, and the labels are added as one entry keyed by a language code cut from
 * the file name. The Dictionary returned by each put is reassigned and passed through load,
 * getDictLabels and addLabels, so every file adds to the result of the files before it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using SCG = System.Collections.Generic;
using genrap.lang;
using genrap.fileformat.ui;
using genrap.ui.host;

namespace genrap.ui.host.resources
{

	public class DictionaryLoader
	{

		public static Dictionary loadDictionary()
		{
			string location = tryGetLocation();
			if (location == null)
				location = System.Windows.Forms.Application.StartupPath;
			string dictionaryLocation = location + "/lang";
			// Directory.GetFiles throws when the lang folder does not exist, and it does not
			// guarantee any particular file order.
			string[] dictFiles = System.IO.Directory.GetFiles(dictionaryLocation, "*.xml");
			ocean.common.Err.errN(dictFiles);
			// Starting from EMPTY means a folder with no xml files yields an empty dictionary
			// rather than null.
			Dictionary dictionary = Dictionary.EMPTY;
			for (int i = 0; i < dictFiles.Length; i++)
			{
				string file = dictFiles[i];
				ocean.common.Err.errN(file);
				// The language code is the file name up to its first underscore or dot. Both
				// separator kinds are split because the path may mix them. For example,
				// ".../lang/en_main.xml" gives terminal "en_main.xml", then "en_main_xml", then
				// lang "en". A file named "de.xml" gives "de".
				string[] names = file.Split('\\', '/');
				string terminal = names[names.Length - 1];
				string name = terminal.Replace('.', '_');
				string[] result = name.Split('_');
				string lang = result[0];
				ocean.common.Err.errN(lang);
				dictionary = load(file, dictionary, lang);
			}

			return dictionary;
		}

		// jak cos nie istnieje to zwraca nulla
		private static string tryGetLocation()
		{

			// Walks SOFTWARE under HKLM one subkey at a time down to the 4.0 key and reads its
			// InstallDir value. It returns null at the first missing key or value, so the caller
			// can fall back to the startup path.
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE");
			if (rk == null)
				return null;
			Microsoft.Win32.RegistryKey rkDalneRix = rk.OpenSubKey("DalneRix");
			if (rkDalneRix == null)
				return null; // this can occur
			Microsoft.Win32.RegistryKey rkDalneRixGenRap = rkDalneRix.OpenSubKey("OCEAN GenRap");
			if( rkDalneRixGenRap == null )
				return null;
			Microsoft.Win32.RegistryKey rkDalneRixGenRap40 = rkDalneRixGenRap.OpenSubKey("4.0");
			if (rkDalneRixGenRap40 == null)
				return null;
			string location = (string)rkDalneRixGenRap40.GetValue("InstallDir");

			if (location == null)
				return null;
			return location;
		}

		private static genrap.lang.Dictionary load(string file, genrap.lang.Dictionary dictionary, string langType)
		{
			dictionary = getDictLabels(file, dictionary, langType);
			return dictionary;
		}

		private static genrap.lang.Dictionary getDictLabels(string file, genrap.lang.Dictionary dictionary, string lang)
		{
			DictionaryDef.Constr constr = DictionaryDef.constructor();
			// readXMLFile fills constr from the file, and dispose then yields the parsed
			// definition.
			schema.schemaxml.SchemaXML.readXMLFile(file, DictionaryDef.SCHEMA, "DictionaryDef", constr.asUntyped());
			DictionaryDef def = constr.dispose();

			dictionary = addLabels(dictionary, def, lang);

			return dictionary;
		}

		private static Dictionary addLabels(Dictionary dictionary, DictionaryDef def, string lang)
		{
			DictLabels dictLabels = DictLabels.EMPTY;
			Labels labels = def.getLabels();
			for (int i = 0; i < labels.size(); i++)
			{
				Label label = labels.get(i);
				dictLabels = dictLabels.put(DictLabel.create(label.getKey(), changeBackslashes(label.getValue())));
			}

			// The entry stores the language code, the name with ampersands removed for display,
			// and the raw name as given in the file.
			DictionaryEntry entry = DictionaryEntry.create(lang, nameFromMenuName(def.getName()), def.getName(), dictLabels);

			dictionary = dictionary.put(entry);
			return dictionary;
		}

		private static string nameFromMenuName(string label)
		{
			// Removes every '&', e.g. "&English" becomes "English".
			label = label.Replace("&", "");
			return label;
		}

		/// <summary>
		/// Unescapes label text in one pass, using backslashOn to remember that the previous
		/// character was a backslash. A backslash followed by a backslash gives one backslash, and
		/// a backslash followed by n gives a newline. A backslash before any other character is
		/// kept together with that character, so backslash-t stays as two characters. A lone
		/// trailing backslash is dropped, because the loop ends with backslashOn set and nothing
		/// appended.
		/// </summary>
		private static string changeBackslashes(string label)
		{
			StringBuilder builder = new StringBuilder(label.Length);
			bool backslashOn = false;
			for (int i = 0; i < label.Length; i++)
			{
				char c = label[i];
				if (backslashOn)
				{
					if (c == '\\')
					{
						builder = builder.Append('\\');
						backslashOn = false;
					}
					else if (c == 'n')
					{
						builder = builder.Append('\n');
						backslashOn = false;
					}
					else
					{
						builder = builder.Append('\\');
						builder = builder.Append(c);
						backslashOn = false;
					}
				}
				else
				{
					if (c == '\\')
					{
						backslashOn = true;
					}
					else
					{
						builder = builder.Append(c);
						backslashOn = false;
					}
				}
			}

			return builder.ToString();
		}

	}
}
