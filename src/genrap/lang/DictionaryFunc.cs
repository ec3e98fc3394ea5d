/*
 * Resolves label keys to text for one chosen language of a dictionary, replacing each '%' in a
 * label with the next argument, and lists the languages a dictionary holds. Each instance wraps a
 * fixed label set, taken either from a dictionary by language code or given directly.
 */
using genrap.log.fact;
using genrap.log.types;
using ocean.common;

namespace genrap.lang
{
	public class DictionaryFunc
	{
		private readonly DictLabels labels;
		public static DictLabels createEmptyLabels()
		{
			return DictLabels.EMPTY;
		}
		
		public static DictionaryFunc create(Dictionary dictionary, string lang)
		{
			return new DictionaryFunc(dictionary, lang);
		}
		public static DictionaryFunc create(DictLabels labels)
		{
			return new DictionaryFunc(labels);
		}
		
		/// <summary>
		/// Fails with Err.err() when the dictionary has no entry for lang, so construction does not
		/// complete without a matching entry.
		/// </summary>
		private DictionaryFunc(Dictionary dictionary, string lang)
		{
			DictionaryEntry entry = dictionary.tryGet(lang);
			if (entry != null)
			{
				labels = entry.getLabels();
			}
			else
			{
				throw Err.err();
			}
		}
		
		private DictionaryFunc(DictLabels labels)
		{
			this.labels = labels;
		}
		
		/// <summary>
		/// A missing key logs a dictionary warning and yields an empty string instead of failing;
		/// found text is returned as is, with any '%' left untouched.
		/// </summary>
		public virtual string get(DictLabelKey key)
		{
			DictLabel entry = labels.tryGet(key.getKey());
			string ret;
			if (entry == null)
			{
				GenrapLogFact.getInstance().log(WarningMsgType.createDictionary(), "Cannot find key:" + key.getKey());
				ret = "";
			}
			else
			{
				System.String v = entry.getValue();
				ret = v;
			}
			return ret;
		}
		public virtual string get(DictLabelKey key, string arg)
		{
			return this.get(key, ArgsArray.EMPTY.add(arg));
		}
		
		public virtual string get(DictLabelKey key, ArgsArray args)
		{
			DictLabel entry = labels.tryGet(key.getKey());
			string ret;
			if (entry == null)
			{
				GenrapLogFact.getInstance().log(WarningMsgType.createDictionary(), "Cannot find key:" + key.getKey());
				ret = "";
			}
			else
			{
				System.String v = entry.getValue();
				ret = replace(v, args);
			}
			return ret;
		}
		
		
		/// <summary>
		/// Scans left to right, and each '%' takes the next argument in order; there is no escape
		/// for a literal '%'. Example: "a%b%" with args x, y gives "axby". Null text gives an empty
		/// string.
		/// </summary>
		private string replace(string textOrNull, ArgsArray args)
		{
			string str = "";
			int j = 0;
			for (int i = 0; i < ((textOrNull == null)?0:textOrNull.Length); i++)
			{
				if (textOrNull[i] == '%')
				{
					System.String v = args.get(j);
					str = str + v;
					j++;
				}
				else
				{
					str = str + textOrNull[i];
				}
			}
			return str;
		}
		
		public static bool equals(DictLabels labels1, DictLabels labels2)
		{
			return labels1.eq(labels2);
		}
		
		/// <summary>
		/// Each language's id is its index in dict.getAll(), so the first entry gets 0 and ids
		/// follow the dictionary's entry order.
		/// </summary>
		public static Langs getLangs(Dictionary dict)
		{
			DictionaryEntry[] entries = dict.getAll();
			Langs langs = Langs.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				DictionaryEntry de = entries[i];
				ocean.common.Err.errN(de);
				langs = langs.add(Lang.create(i, de.getLang(), de.getLangName(), de.getAppMenuName()));
			}
			return langs;
		}
		
		/// <summary>
		/// Rebuilds the language list on every call and returns the first language whose short name
		/// matches exactly, case-sensitive, or null when none does.
		/// </summary>
		public static Lang tryGetLang(string langName, Dictionary dict)
		{
			Langs langs = getLangs(dict);
			for (int i = 0; i < langs.size(); i++)
			{
				Lang lang = langs.get(i);
				if (lang.getShortName().Equals(langName))
				{
					return lang;
				}
			}
			return null;
		}
	}
}
