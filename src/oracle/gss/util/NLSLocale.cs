/*
 * Maps names between three naming schemes (NLS, Java and IANA) for locales, languages, territories
 * and charsets, in both directions. A subclass for each JDK level supplies the mapping tables
 * through the abstract create methods, and the factory finds that subclass by reflection from a
 * class name built from the level number. Instances are cached in a static table keyed by level,
 * so each level's instance is built once per successful lookup. Each instance fills its tables
 * lazily on first use, and the charset enumerations cache merged key sets the same way.
 */
using System;
using com.ms.vjsharp.lang;

namespace oracle.gss.util
{
	/// <summary> GSSI NLS Locale
	/// </summary>
	public abstract class NLSLocale
	{
		/// <summary>
		/// JDK levels in rising order; the factory rejects any value above JDK_1_2_1, and the
		/// value's hex digits form the end of the subclass name it loads.
		/// </summary>
		internal const int JDK_1_1_4 = 1;
		internal const int JDK_1_1_6 = 2;
		internal const int JDK_1_1_7 = 3;
		internal const int JDK_1_1_8 = 4;
		internal const int JDK_1_2_1 = 5;
		
		//PUBLIC constants
		public const int NLSCHARSET = 0;
		/// <summary>
		/// Form-type selectors for the charset methods that take an int: each names the scheme of
		/// the charset argument or of the wanted result.
		/// </summary>
		public const int JAVACHARSET = 1;
		public const int IANACHARSET = 2;
		
		//Private constant
		private const int JDK_LATEST_VERSION = JDK_1_2_1;
		
		/// <summary>
		/// Package-qualified base class name, set in the static constructor; the factory appends a
		/// zero-padded hex level to it.
		/// </summary>
		private static readonly System.String CLASSNAME_PREFIX;
		
		/// <summary>
		/// Its length (three) fixes the width of the hex part of the class name; leading zeros are
		/// kept only as far as the hex digits leave room.
		/// </summary>
		private static readonly System.String CLASSNAME_SUFFIX;
		
		// max length = 5 ::= n.n.n
		private const int JDK_VERSION_MAX_LENGTH = 5;
		
		// Current JDK version
		private int m_jdkVersion;
		
		// Language mapping
		private java.util.Hashtable m_NLSLang2JavaLang;
		/// <summary>
		/// Each table field starts null and is filled on first use by its getter from the matching
		/// create method, so subclasses are not asked for tables that are never used.
		/// </summary>
		private java.util.Hashtable m_NLSTerr2JavaTerr;
		
		private java.util.Hashtable m_NLSLocale2JavaLocale;
		private java.util.Hashtable m_NLSCharset2JavaCharset;
		private java.util.Hashtable m_JavaCharset2NLSCharset;
		
		/// <summary>
		/// These two tables are keyed by java.util.Locale objects, and the Java-side lookups below
		/// do not uppercase their keys, so matches depend on the exact form of the key.
		/// </summary>
		private java.util.Hashtable m_JavaLocale2NLSLocale;
		private java.util.Hashtable m_JavaLocale2NLSLang;
		private java.util.Hashtable m_JavaLang2NLSLang;
		private java.util.Hashtable m_JavaTerr2NLSTerr;
		
		private java.util.Hashtable m_JavaCharset2IANACharset;
		private java.util.Hashtable m_IANACharset2JavaCharset;
		private java.util.Hashtable m_NLSCharset2IANACharset;
		private java.util.Hashtable m_IANACharset2NLSCharset;
		
		/// <summary>
		/// Merged key sets built once by the enum*Charsets methods and kept for the life of the
		/// instance.
		/// </summary>
		private java.util.Hashtable m_IANACharset;
		private java.util.Hashtable m_JavaCharset;
		private java.util.Hashtable m_NLSCharset;
		
		// JDK version string to NLS version
		private static java.util.Hashtable m_jdk2NlsVersion;
		
		// Map of the instances
		private static java.util.Hashtable m_NLSLocaleInstances;
		
		// core-dependent methods
		internal abstract java.util.Hashtable createNLSLang2JavaLang();
		/// <summary>
		/// Supplied by each JDK-level subclass; called by the matching getter whenever its field is
		/// still null.
		/// </summary>
		internal abstract java.util.Hashtable createNLSTerr2JavaTerr();
		internal abstract java.util.Hashtable createNLSLocale2JavaLocale();
		internal abstract java.util.Hashtable createNLSCharset2JavaCharset();
		internal abstract java.util.Hashtable createJavaCharset2NLSCharset();
		internal abstract java.util.Hashtable createIANACharset2NLSCharset();
		internal abstract java.util.Hashtable createNLSCharset2IANACharset();
		internal abstract java.util.Hashtable createJavaLocale2NLSLocale();
		internal abstract java.util.Hashtable createJavaLocale2NLSLang();
		internal abstract java.util.Hashtable createJavaLang2NLSLang();
		internal abstract java.util.Hashtable createJavaTerr2NLSTerr();
		internal abstract java.util.Hashtable createJavaCharset2IANACharset();
		internal abstract java.util.Hashtable createIANACharset2JavaCharset();
		
		// Prevent the creations of instances because the instance
		// is based upon the class itself but is created by the
		// factory method.
		internal NLSLocale()
		{
		}
		
		/// <summary> getInstance gets the instance of the NLSLocale class.
		/// 
		/// Based upon the latest JDK, this method allocate or find an object instance 
		/// from the pool and return the associated object based upon the version of 
		/// the underlying JDK.
		/// </summary>
		/// <param name="jdkVersion">The version of the Java Virtual Machine
		/// </param>
		public static NLSLocale getInstance(int jdkVersion)
		{
			// Boxed level used as the key of the instance cache.
			java.lang.Integer ver = new java.lang.Integer(jdkVersion);
			
			// Only the upper bound is checked here; a level not backed by a loadable subclass ends
			// in the reflection failure path below.
			if (jdkVersion > JDK_LATEST_VERSION)
				return null;
			
			NLSLocale nlsLocale = null;
			
			// The cache is created on the first call, and that call skips the lookup since the
			// table is empty.
			if (m_NLSLocaleInstances == null)
			{
				m_NLSLocaleInstances = new java.util.Hashtable();
			}
			else
			{
				nlsLocale = (NLSLocale) m_NLSLocaleInstances.get(ver);
				if (nlsLocale != null)
				{
					return nlsLocale;
				}
			}
			
			System.String verString = "";
			// Example: level 5 gives hex "5", so the suffix "000" is cut to "00" and the name
			// becomes CLASSNAME_PREFIX + "005".
			System.String verHex = java.lang.Integer.toHexString(jdkVersion);
			verString = CLASSNAME_PREFIX + CLASSNAME_SUFFIX.Substring(0, (CLASSNAME_SUFFIX.Length) - (verHex.Length)) + verHex;
			
			java.lang.Class nlsLocaleClass = null;
			
			// Find the proper object NLSLocale for the version of JVM
			try
			{
				// The loaded class needs a public no-argument constructor, and the cast requires
				// it to derive from NLSLocale.
				nlsLocaleClass = java.lang.Class.forName(verString);
				nlsLocale = (NLSLocale) nlsLocaleClass.newInstance();
			}
			catch (java.lang.ClassNotFoundException e1)
			{
				// Reflection failures are only printed; nlsLocale stays null and the caller
				// receives null.
				e1.printStackTrace();
			}
			catch (java.lang.InstantiationException e2)
			{
				e2.printStackTrace();
			}
			catch (java.lang.IllegalAccessException e3)
			{
				e3.printStackTrace();
			}
			
			// Only successful instances are cached, so a failed level is loaded again on every
			// call.
			if (nlsLocale != null)
			{
				m_NLSLocaleInstances.put(ver, nlsLocale);
			}
			
			return nlsLocale;
		}
		
		public static NLSLocale getInstance()
		{
			// The running VM's version string is the key into m_jdk2NlsVersion.
			System.String jdkString = java.lang.System.getProperty("java.version");
			int jdk;
			
			// for backward compatibility, format 1.2.2
			// since some JDK could have the version identified
			// with 1.3.0beta
			if (jdkString.Length > JDK_VERSION_MAX_LENGTH)
			{
				// Example: "1.3.0beta" is cut to "1.3.0", which the static table maps to
				// JDK_1_2_1.
				jdkString = jdkString.Substring(0, JDK_VERSION_MAX_LENGTH);
			}
			
			java.lang.Integer jdkVersion = (java.lang.Integer) m_jdk2NlsVersion.get(jdkString);
			if (jdkVersion != null)
			{
				jdk = jdkVersion.intValue();
			}
			else
			{
				// Any version string not in the table is treated as the newest supported level.
				jdk = JDK_LATEST_VERSION;
			}
			
			return getInstance(jdk);
		}
		
		public virtual java.util.Locale getJavaLocale(System.String NLSLocale)
		{
			// Keys of the NLS locale table are matched in upper case; a null argument throws here.
			Object tempObject = NLSLocale.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			System.String locale = tempObject.ToString();
			java.util.Locale javaLocale = (java.util.Locale) getNLSLoc2JavaLocTable().get(locale);
			if (javaLocale == null)
			{
				// Splits at the first underscore only, so "A_B_C" gives language "A" and territory
				// "B_C"; with no underscore the whole string is the language and the territory is
				// empty.
				int pos = locale.IndexOf((System.Char) '_');
				
				System.String nlsLanguage = null;
				System.String nlsTerritory = null;
				
				if (pos > - 1)
				{
					nlsLanguage = locale.Substring(0, (pos) - (0));
					nlsTerritory = locale.Substring(pos + 1);
				}
				else
				{
					nlsLanguage = locale;
					nlsTerritory = "";
				}
				
				javaLocale = getJavaLocale(nlsLanguage, nlsTerritory);
			}
			
			return javaLocale;
		}
		
		public virtual java.util.Locale getJavaLocale(System.String NLSLanguage, System.String NLSTerritory)
		{
			java.util.Locale javaLocale = null;
			Object tempObject = NLSLanguage.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			System.String language = tempObject.ToString();
			Object tempObject2 = NLSTerritory.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			System.String territory = tempObject2.ToString();
			
			System.String javaLanguage;
			
			// An empty language is kept as "" instead of being looked up, so a locale can still be
			// built from a territory alone.
			if (System.String.CompareOrdinal(language, "") == 0)
			{
				javaLanguage = "";
			}
			else
			{
				javaLanguage = getJavaLanguage(language);
			}
			// The result stays null when the language is unmapped, or when a non-empty territory
			// is unmapped; an empty territory yields a language-only Locale.
			if (javaLanguage != null)
			{
				if (System.String.CompareOrdinal(territory, "") == 0)
				{
					javaLocale = new java.util.Locale(javaLanguage, "");
				}
				else
				{
					System.String javaTerritory = getJavaTerritory(territory);
					if (javaTerritory != null)
					{
						javaLocale = new java.util.Locale(javaLanguage, javaTerritory);
					}
				}
			}
			return javaLocale;
		}
		
		public virtual System.String getJavaLanguage(System.String NLSLanguage)
		{
			Object tempObject = NLSLanguage.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			// Uppercases before lookup, so callers may pass any case; the table keys must be upper
			// case to match.
			return (System.String) getNLSLang2JavaLangTable().get(tempObject.ToString());
		}
		
		public virtual System.String getJavaTerritory(System.String NLSTerritory)
		{
			Object tempObject = NLSTerritory.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			return (System.String) getNLSTerr2JavaTerrTable().get(tempObject.ToString());
		}
		
		public virtual java.util.Enumeration enumNLSLocales()
		{
			// Enumerates the keys of the NLS-to-Java locale table only.
			return getNLSLoc2JavaLocTable().keys();
		}
		
		public virtual java.util.Enumeration enumJavaLocales()
		{
			return getJavaLoc2NLSLocTable().keys();
		}
		
		public virtual System.String getJavaCharset(System.String NLSCharset)
		{
			Object tempObject = NLSCharset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			System.String javaCharset = (System.String) getNLSCS2JavaCSTable().get(tempObject.ToString());
			// An empty string stored as a mapping is treated the same as a missing entry.
			if (javaCharset == null || System.String.CompareOrdinal(javaCharset, "") == 0)
			{
				return null;
			}
			
			return javaCharset;
		}
		
		/// <summary>
		/// For NLS and IANA names the argument is uppercased and looked up; Java names, and any
		/// unknown form type, come back unchanged.
		/// </summary>
		public virtual System.String getJavaCharset(int formType, System.String charset)
		{
			if (charset == null)
			{
				return null;
			}
			System.String javaCharset;
			
			switch (formType)
			{
				
				case NLSCHARSET: 
					// NLS charset
					Object tempObject = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
					javaCharset = (System.String) getNLSCS2JavaCSTable().get(tempObject.ToString());
					break;
				
				case IANACHARSET: 
					// IANA charset
					Object tempObject2 = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
					javaCharset = (System.String) getIANACS2JavaCSTable().get(tempObject2.ToString());
					break;
				
				// JAVACHARSET and unrecognised form types share this pass-through.
				case JAVACHARSET: 
				default: 
					return charset;
				
			}
			
			if (javaCharset == null || System.String.CompareOrdinal(javaCharset, "") == 0)
			{
				return null;
			}
			
			return javaCharset;
		}
		
		public virtual System.String getNLSCharset(int formType, System.String charset)
		{
			if (charset == null)
			{
				return null;
			}
			System.String nlsCharset = null;
			
			switch (formType)
			{
				
				case JAVACHARSET: 
					// Java charset
					Object tempObject = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
					// A Java name with no NLS entry is retried as an IANA name against the
					// IANA-to-NLS table.
					nlsCharset = (System.String) getJavaCS2NLSCSTable().get(tempObject.ToString());
					if (nlsCharset == null || System.String.CompareOrdinal(nlsCharset, "") == 0)
					{
						// fall back to the IANA charset table
						Object tempObject2 = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
						nlsCharset = (System.String) getIANACS2NLSCSTable().get(tempObject2.ToString());
					}
					break;
				
				case IANACHARSET: 
					// IANA charset
					Object tempObject3 = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
					nlsCharset = (System.String) getIANACS2NLSCSTable().get(tempObject3.ToString());
					break;
				
				// NLSCHARSET falls here too, so an NLS name is returned as given without checking
				// that it is known.
				default: 
					return charset;
				
			}
			
			if (nlsCharset == null || System.String.CompareOrdinal(nlsCharset, "") == 0)
			{
				return null;
			}
			
			return nlsCharset;
		}
		
		/// <summary>
		/// Same pattern as getJavaCharset: uppercase, one table lookup, empty or missing result
		/// becomes null, and IANA or unknown forms pass through.
		/// </summary>
		public virtual System.String getIANACharset(int formType, System.String charset)
		{
			if (charset == null)
			{
				return null;
			}
			System.String ianaCharset = null;
			
			switch (formType)
			{
				
				case NLSCHARSET: 
					// NLS charset
					Object tempObject = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
					ianaCharset = (System.String) getNLSCS2IANACSTable().get(tempObject.ToString());
					break;
				
				case JAVACHARSET: 
					// Java charset
					Object tempObject2 = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
					ianaCharset = (System.String) getJavaCS2IANACSTable().get(tempObject2.ToString());
					break;
				
				case IANACHARSET: 
				default: 
					return charset;
				
			}
			
			if (ianaCharset == null || System.String.CompareOrdinal(ianaCharset, "") == 0)
			{
				return null;
			}
			
			return ianaCharset;
		}
		
		/// <summary>
		/// Unlike the form-typed overload with JAVACHARSET, there is no IANA fallback here, and a
		/// null argument throws instead of returning null.
		/// </summary>
		public virtual System.String getNLSCharset(System.String charset)
		{
			Object tempObject = charset.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
			System.String nlsCharset = (System.String) getJavaCS2NLSCSTable().get(tempObject.ToString());
			if (nlsCharset == null || System.String.CompareOrdinal(nlsCharset, "") == 0)
			{
				return null;
			}
			
			return nlsCharset;
		}
		
		public virtual java.util.Enumeration enumNLSCharsets()
		{
			
			// persistant during the session, thus better performance at the expense of
			// mem-space flaw
			
			if (m_NLSCharset == null)
			{
				// Starts from the NLS-to-Java table and adds the NLS keys of the NLS-to-IANA
				// table, so names known to either table are listed; a key present in both appears
				// once.
				m_NLSCharset = (java.util.Hashtable) getNLSCS2JavaCSTable().MemberwiseClone();
				
				java.util.Enumeration ianaCharsetEnu = getNLSCS2IANACSTable().keys();
				while (ianaCharsetEnu.hasMoreElements())
				{
					Object key = ianaCharsetEnu.nextElement();
					
					// The empty value only marks membership; callers use just the keys.
					m_NLSCharset.put(key, "");
				}
			}
			
			return m_NLSCharset.keys();
		}
		
		public virtual java.util.Enumeration enumJavaCharsets()
		{
			// persistant during the session, thus better performance at the expense of
			// mem-space flaw
			
			if (m_JavaCharset == null)
			{
				// Same merge for Java names: keys from the Java-to-NLS and Java-to-IANA tables.
				m_JavaCharset = (java.util.Hashtable) getJavaCS2NLSCSTable().MemberwiseClone();
				
				java.util.Enumeration ianaCharsetEnu = getJavaCS2IANACSTable().keys();
				while (ianaCharsetEnu.hasMoreElements())
				{
					Object key = ianaCharsetEnu.nextElement();
					
					m_JavaCharset.put(key, "");
				}
			}
			
			return m_JavaCharset.keys();
		}
		
		public virtual java.util.Enumeration enumIANACharsets()
		{
			// persistant during the session, thus better performance at the expense of
			// mem-space flaw
			
			if (m_IANACharset == null)
			{
				// Same merge for IANA names: keys from the IANA-to-Java and IANA-to-NLS tables.
				m_IANACharset = (java.util.Hashtable) getIANACS2JavaCSTable().MemberwiseClone();
				
				java.util.Enumeration ianaCharsetEnu = getIANACS2NLSCSTable().keys();
				while (ianaCharsetEnu.hasMoreElements())
				{
					Object key = ianaCharsetEnu.nextElement();
					
					m_IANACharset.put(key, "");
				}
			}
			
			return m_IANACharset.keys();
		}
		
		public virtual System.String getNLSLocale()
		{
			return getNLSLocale(java.util.Locale.getDefault());
		}
		
		public virtual System.String getNLSLocale(java.util.Locale javaLocale)
		{
			// Whole-locale lookup first; only on a miss is the name assembled from language and
			// territory parts.
			System.String nlsLocale = (System.String) getJavaLoc2NLSLocTable().get(javaLocale);
			if (nlsLocale == null)
			{
				System.String nlsLanguage = getNLSLanguage(javaLocale);
				System.String worldCode = javaLocale.getCountry();
				
				// With no country the result is the NLS language alone, which may be null if the
				// language is unmapped.
				if (System.String.CompareOrdinal(worldCode, "") == 0)
				{
					return nlsLanguage;
				}
				
				System.String nlsTerritory = getNLSTerritory(worldCode);
				
				if (nlsLanguage != null && nlsTerritory != null)
				{
					// Both parts must map; otherwise the result stays null, mirroring the
					// underscore form that getJavaLocale splits.
					nlsLocale = nlsLanguage + "_" + nlsTerritory;
				}
			}
			
			return nlsLocale;
		}
		
		public virtual System.String getNLSLanguage(java.util.Locale javaLocale)
		{
			// Tries the full Locale first, then falls back to the bare language code.
			System.String nlsLanguage = (System.String) getJavaLoc2NLSLangTable().get(javaLocale);
			if (nlsLanguage == null)
			{
				nlsLanguage = getNLSLanguage(javaLocale.getLanguage());
			}
			return nlsLanguage;
		}
		
		public virtual System.String getNLSTerritory(java.util.Locale javaLocale)
		{
			System.String javaTerritory = javaLocale.getCountry();
			// With no country, the territory is taken from the part after the first underscore of
			// the NLS locale name, if the locale table yields one.
			if (System.String.CompareOrdinal(javaTerritory, "") == 0)
			{
				System.String worldCode = getNLSLocale(javaLocale);
				if (worldCode != null)
				{
					int underscores = worldCode.IndexOf((System.Char) '_');
					if (underscores != - 1)
					{
						return worldCode.Substring(underscores + 1);
					}
				}
			}
			
			// Reached when the country is set or no territory could be taken from the locale name;
			// with an empty country this looks up the key "".
			return getNLSTerritory(javaLocale.getCountry());
		}
		
		public virtual System.String getNLSLanguage(System.String javaLanguage)
		{
			// Java language and territory codes are looked up exactly as given, without case
			// folding.
			return (System.String) getJavaLang2NLSLangTable().get(javaLanguage);
		}
		
		public virtual System.String getNLSTerritory(System.String javaTerritory)
		{
			return (System.String) getJavaTerr2NLSTerrTable().get(javaTerritory);
		}
		
		internal virtual java.util.Hashtable getNLSLang2JavaLangTable()
		{
			// The same lazy pattern repeats in every getter below; if a create method returns
			// null, it is called again on the next request.
			if (m_NLSLang2JavaLang == null)
			{
				m_NLSLang2JavaLang = createNLSLang2JavaLang();
			}
			return m_NLSLang2JavaLang;
		}
		
		internal virtual java.util.Hashtable getNLSTerr2JavaTerrTable()
		{
			if (m_NLSTerr2JavaTerr == null)
			{
				m_NLSTerr2JavaTerr = createNLSTerr2JavaTerr();
			}
			return m_NLSTerr2JavaTerr;
		}
		
		internal virtual java.util.Hashtable getNLSLoc2JavaLocTable()
		{
			if (m_NLSLocale2JavaLocale == null)
			{
				m_NLSLocale2JavaLocale = createNLSLocale2JavaLocale();
			}
			return m_NLSLocale2JavaLocale;
		}
		
		internal virtual java.util.Hashtable getNLSCS2JavaCSTable()
		{
			if (m_NLSCharset2JavaCharset == null)
			{
				m_NLSCharset2JavaCharset = createNLSCharset2JavaCharset();
			}
			return m_NLSCharset2JavaCharset;
		}
		
		internal virtual java.util.Hashtable getJavaCS2NLSCSTable()
		{
			if (m_JavaCharset2NLSCharset == null)
			{
				m_JavaCharset2NLSCharset = createJavaCharset2NLSCharset();
			}
			return m_JavaCharset2NLSCharset;
		}
		
		internal virtual java.util.Hashtable getNLSCS2IANACSTable()
		{
			if (m_NLSCharset2IANACharset == null)
			{
				m_NLSCharset2IANACharset = createNLSCharset2IANACharset();
			}
			return m_NLSCharset2IANACharset;
		}
		
		internal virtual java.util.Hashtable getIANACS2NLSCSTable()
		{
			if (m_IANACharset2NLSCharset == null)
			{
				m_IANACharset2NLSCharset = createIANACharset2NLSCharset();
			}
			return m_IANACharset2NLSCharset;
		}
		
		internal virtual java.util.Hashtable getJavaLoc2NLSLocTable()
		{
			if (m_JavaLocale2NLSLocale == null)
			{
				m_JavaLocale2NLSLocale = createJavaLocale2NLSLocale();
			}
			return m_JavaLocale2NLSLocale;
		}
		
		internal virtual java.util.Hashtable getJavaLoc2NLSLangTable()
		{
			if (m_JavaLocale2NLSLang == null)
			{
				m_JavaLocale2NLSLang = createJavaLocale2NLSLang();
			}
			return m_JavaLocale2NLSLang;
		}
		
		internal virtual java.util.Hashtable getJavaLang2NLSLangTable()
		{
			if (m_JavaLang2NLSLang == null)
			{
				m_JavaLang2NLSLang = createJavaLang2NLSLang();
			}
			return m_JavaLang2NLSLang;
		}
		
		internal virtual java.util.Hashtable getJavaTerr2NLSTerrTable()
		{
			if (m_JavaTerr2NLSTerr == null)
			{
				m_JavaTerr2NLSTerr = createJavaTerr2NLSTerr();
			}
			return m_JavaTerr2NLSTerr;
		}
		
		internal virtual java.util.Hashtable getJavaCS2IANACSTable()
		{
			if (m_JavaCharset2IANACharset == null)
			{
				m_JavaCharset2IANACharset = createJavaCharset2IANACharset();
			}
			return m_JavaCharset2IANACharset;
		}
		
		internal virtual java.util.Hashtable getIANACS2JavaCSTable()
		{
			if (m_IANACharset2JavaCharset == null)
			{
				m_IANACharset2JavaCharset = createIANACharset2JavaCharset();
			}
			return m_IANACharset2JavaCharset;
		}
		/// <summary>
		/// Sets the class-name parts and the version table before any factory call can run.
		/// </summary>
		static NLSLocale()
		{
			
			try
			{
				CLASSNAME_PREFIX = "oracle.gss.util.NLSLocale";
				CLASSNAME_SUFFIX = "000";
				m_jdk2NlsVersion = new java.util.Hashtable();
				// Keys are compared against the java.version string after it is cut to five
				// characters.
				m_jdk2NlsVersion.put("1.1", new java.lang.Integer(JDK_1_1_4));
				m_jdk2NlsVersion.put("1.1.1", new java.lang.Integer(JDK_1_1_4));
				m_jdk2NlsVersion.put("1.1.2", new java.lang.Integer(JDK_1_1_4));
				m_jdk2NlsVersion.put("1.1.3", new java.lang.Integer(JDK_1_1_4));
				m_jdk2NlsVersion.put("1.1.4", new java.lang.Integer(JDK_1_1_4));
				m_jdk2NlsVersion.put("1.1.5", new java.lang.Integer(JDK_1_1_4));
				m_jdk2NlsVersion.put("1.1.6", new java.lang.Integer(JDK_1_1_6));
				m_jdk2NlsVersion.put("1.1.7B", new java.lang.Integer(JDK_1_1_7));
				m_jdk2NlsVersion.put("1.1.7", new java.lang.Integer(JDK_1_1_7));
				m_jdk2NlsVersion.put("1.1.8", new java.lang.Integer(JDK_1_1_8));
				// JDK 1.1.8
				m_jdk2NlsVersion.put("1.2", new java.lang.Integer(JDK_1_1_8));
				// Several releases share one level; for example 1.2.1, 1.2.2 and 1.3.0 all resolve
				// to JDK_1_2_1.
				m_jdk2NlsVersion.put("1.2.1", new java.lang.Integer(JDK_1_2_1));
				m_jdk2NlsVersion.put("1.2.1p", new java.lang.Integer(JDK_1_2_1));
				m_jdk2NlsVersion.put("1.2.2", new java.lang.Integer(JDK_1_2_1));
				// JDK 1.2.2
				m_jdk2NlsVersion.put("1.3.0", new java.lang.Integer(JDK_1_2_1));
			}
			catch (System.Exception ex)
			{
				// Any exception during static setup is rethrown as an initializer error, so a
				// broken setup surfaces on first use of the class.
				java.lang.ExceptionInInitializerError.checkAndThrowException(com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex));
			}
		}
	}
}
