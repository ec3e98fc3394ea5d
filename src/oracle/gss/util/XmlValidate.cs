/*
 * Classifies code points for XML names and converts between SQL identifiers and XML names. The
 * constructor loads a UnicodeProperty table from a resource file, and most checks read the
 * general-category code from it after ASCII fast paths. SqlToXmlName copies characters allowed in
 * a name and writes the others as _xHHHH_ or _xHHHHHHHH_ hex escapes. XmlToSqlName reverses these
 * escapes. Surrogate pairs are packed into one int (high shifted left 16, OR low) before escaping.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;

namespace oracle.gss.util
{
	
	[JavaInterfaces("1;java/io/Serializable;")]
	public class XmlValidate : Serializable
	{
		/// <summary>
		/// Accepts 9, 10, 13, 32–55295, 57344–65533 and 65536–1114111. The nested tests reject a
		/// code point only when it falls outside every one of these ranges.
		/// </summary>
		public virtual bool isChar(int codepoint)
		{
			if (codepoint < 32 || codepoint > 55295)
			{
				if (codepoint < 57344 || codepoint > 65533)
				{
					if (codepoint != 9 && codepoint != 10 && codepoint != 13)
					{
						if (codepoint < 65536 || codepoint > 1114111)
						{
							return false;
						}
					}
				}
			}
			return true;
		}
		
		public virtual bool isSpace(int codepoint)
		{
			if (codepoint != 32 && codepoint != 9 && codepoint != 13 && codepoint != 10)
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// ASCII letters short-circuit; any other code point needs category LL, LU, LO, LT or NL
		/// (2, 1, 19, 3, 8).
		/// </summary>
		public virtual bool isLetter(int codepoint)
		{
			if (codepoint >= 97 && codepoint <= 122)
				return true;
			if (codepoint >= 65 && codepoint <= 90)
				return true;
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			if (category != 2 && category != 1 && category != 19 && category != 3 && category != 8)
			{
				return (false);
			}
			return (true);
		}
		
		public virtual bool isDigit(int codepoint)
		{
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			if (category != 7)
			{
				return (false);
			}
			return (true);
		}
		
		/// <summary>
		/// Marks MN, ME or MC (4, 6, 5) count only when the code point is not flagged as a
		/// compatibility character.
		/// </summary>
		public virtual bool isCombiningChar(int codepoint)
		{
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			if (!isCompatibility(codepoint) && (category == 4 || category == 6 || category == 5))
				return (true);
			else
				return (false);
		}
		
		/// <summary>
		/// Accepts letters, ND digits and the three mark categories; unlike isCombiningChar, it
		/// makes no compatibility check.
		/// </summary>
		public virtual bool isBaseChar(int codepoint)
		{
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			if (!isLetter(codepoint) && !isDigit(codepoint) && category != 4 && category != 6 && category != 5)
			{
				return (false);
			}
			return (true);
		}
		
		public virtual bool isIdeographic(int codepoint)
		{
			if (!isAlphaNum(codepoint) && !isPunctuation(codepoint))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool isAlphaNum(int codepoint)
		{
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			// Accepts letters plus ND, NL and NO (7, 8, 9).
			if (!isLetter(codepoint) && category != 7 && category != 8 && category != 9)
			{
				return (false);
			}
			return (true);
		}
		
		public virtual bool isPunctuation(int codepoint)
		{
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			// Accepts PC, PD, PS, PE and PO (20, 21, 22, 23, 26); PI and PF fall through to false.
			if (category != 20 && category != 21 && category != 22 && category != 23 && category != 26)
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Accepts ASCII letters and '_', '.', ':', '-'. It also accepts letter, mark, ND and LM
		/// categories, unless the code point is compatibility-flagged or in 8413–8416. When the
		/// category switch has not decided, 699–705, 1369, 1765 and 1766 are then accepted.
		/// </summary>
		public virtual bool isNameChar(int codepoint)
		{
			if (codepoint >= 97 && codepoint <= 122)
				return true;
			if (codepoint >= 65 && codepoint <= 90)
				return true;
			if (codepoint == 95 || codepoint == 46 || codepoint == 58 || codepoint == 45)
				return true;
			if (codepoint == 47)
				return false;
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			switch (category)
			{
				
				case 1: 
				case 2: 
				case 3: 
				case 8: 
				case 19: 
				case 4: 
				case 6: 
				case 5: 
				case 7: 
				case 18: 
					if (UnicodeProp.isCompatibility(codepoint) || (codepoint >= 8413 && codepoint <= 8416))
					{
						return (false);
					}
					return true;
				
			}
			if ((codepoint >= 699 && codepoint <= 705) || codepoint == 1369 || codepoint == 1765 || codepoint == 1766)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Same scheme as isNameChar but narrower: among ASCII punctuation only '_' and ':' pass,
		/// and marks, digits and LM are not accepted.
		/// </summary>
		public virtual bool isFirstNameChar(int codepoint)
		{
			if (codepoint >= 97 && codepoint <= 122)
				return true;
			if (codepoint >= 65 && codepoint <= 90)
				return true;
			if (codepoint == 95 || codepoint == 58)
				return true;
			if (codepoint == 47)
				return false;
			short category = UnicodeProp.getProperties(codepoint, (short) (0));
			switch (category)
			{
				
				case 1: 
				case 2: 
				case 3: 
				case 8: 
				case 19: 
					if (UnicodeProp.isCompatibility(codepoint) || (codepoint >= 8413 && codepoint <= 8416))
					{
						return (false);
					}
					return true;
				
			}
			if ((codepoint >= 699 && codepoint <= 705) || codepoint == 1369 || codepoint == 1765 || codepoint == 1766)
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Accepts a fixed list of single code points and the ranges 12337–12341, 12445–12446 and
		/// 12540–12542; any other value is rejected.
		/// </summary>
		public virtual bool isExtender(int codepoint)
		{
			switch (codepoint)
			{
				case 183: 
				case 720: 
				case 721: 
				case 903: 
				case 1600: 
				case 3654: 
				case 3782: 
				case 12293: 
					break;

				default: 
					if (!(codepoint >= 12337 && codepoint <= 12341) && !(codepoint >= 12445 && codepoint <= 12446) && !(codepoint >= 12540 && codepoint <= 12542) && codepoint != 6211 && codepoint != 750) return false; break;
				
			}
			return true;
		}
		
		/// <summary>
		/// fill is PARTIAL_ESCAPE or FULL_ESCAPE, and only FULL_ESCAPE escapes a leading XML prefix
		/// and later colons. An empty sqlname comes back unchanged.
		/// </summary>
		public virtual string SqlToXmlName(System.String sqlname, short fill)
		{
			XmlValidate iface = this;
			System.String name;
			
			System.String temp = StringImpl.createString();
			name = temp;
			
			int length = StringImpl.length(sqlname);
			if (length == 0)
				return sqlname;
			int firstchar = (int) StringImpl.charAt(sqlname, 0);
			int i = 1;
			
			// A leading colon is escaped whatever fill is, and since i stays 1 it is not copied
			// again.
			if (firstchar == ':')
			{
				name = new StringBuffer(StringImpl.valueOf(name)).append("_x003A_").ToString();
			}
			else if (length >= 2 && StringImpl.equals(StringImpl.substring(sqlname, 0, 2), "_x"))
			{
				// A leading '_x' would read as an escape, so the underscore becomes _x005F_ and
				// the loop copies the rest. For example, '_x12' gives '_x005F_x12', which
				// XmlToSqlName turns back into '_x12'.
				name = new StringBuffer(StringImpl.valueOf(name)).append("_x005F_").ToString();
			}
			else if (fill == 1 && length >= 3 && StringImpl.equals(StringImpl.toUpperCase(StringImpl.substring(sqlname, 0, 3), java.util.Locale.US), "XML"))
			{
				// Any case of 'xml' gets the marker _xFFFF_ before the three original letters;
				// XmlToSqlName decodes FFFF to 65535 and drops it.
				name = new StringBuffer(StringImpl.valueOf(name)).append("_xFFFF_").append(StringImpl.substring(sqlname, 0, 3)).ToString();
				i = 3;
			}
			else if (firstchar >= 55296 && firstchar < 56320)
			{
				if (length > 1)
				{
					// High surrogate 55357 followed by 56832 packs to hex D83DDE00, giving
					// _xD83DDE00_. A high surrogate with nothing after it is escaped alone.
					int uncode = (firstchar << 16) | (StringImpl.charAt(sqlname, 1) & 65535);
					name = new StringBuffer(StringImpl.valueOf(name)).append(iface.hexEscape(uncode)).ToString();
					i = 2;
				}
				else
				{
					name = new StringBuffer(StringImpl.valueOf(name)).append(iface.hexEscape((char) firstchar)).ToString();
				}
			}
			else if (isFirstNameChar(firstchar))
			{
				name = new StringBuffer(StringImpl.valueOf(name)).append((char) firstchar).ToString();
			}
			else
			{
				name = new StringBuffer(StringImpl.valueOf(name)).append(iface.hexEscape((char) firstchar)).ToString();
			}
			while (i < length)
			{
				int codepoint = StringImpl.charAt(sqlname, i);
				// Pairs surrogates the same way inside the loop; this i++ plus the one at the end
				// skips the low surrogate.
				if (codepoint >= 55296 && codepoint < 56320)
				{
					if (i + 1 < length)
					{
						int uncode = (codepoint << 16) | (StringImpl.charAt(sqlname, i + 1) & 65535);
						name = new StringBuffer(StringImpl.valueOf(name)).append(iface.hexEscape(uncode)).ToString();
						i++;
					}
					else
					{
						name = new StringBuffer(StringImpl.valueOf(name)).append(iface.hexEscape((char) codepoint)).ToString();
					}
				}
				else
				{
					// A colon, which isNameChar accepts, is kept under PARTIAL_ESCAPE and escaped
					// under FULL_ESCAPE.
					if (!isNameChar(codepoint))
					{
						name = new StringBuffer(StringImpl.valueOf(name)).append(iface.hexEscape((char) codepoint)).ToString();
					}
					else if (codepoint == ':' && fill == 1)
					{
						name = new StringBuffer(StringImpl.valueOf(name)).append("_x003A_").ToString();
					}
					else
					{
						name = new StringBuffer(StringImpl.valueOf(name)).append((char) codepoint).ToString();
					}
				}
				i++;
			}
			return name;
		}

		/// <summary>
		/// Decodes _x..._ escapes back into characters, collecting only uppercase hex digits. An
		/// escape ended by any other character is written back as '_x', the digits and that
		/// character; one ended by the end of the string is written back as '_x' and the digits.
		/// </summary>
		public virtual string XmlToSqlName(string xmlname)
		{
			string name;

			string temp = StringImpl.createString();
			name = temp;

			int length = StringImpl.length(xmlname);
			int escape = 0;
			string escName = null;

			for (int i = 0; i < length; i++)
			{
				int codepoint = StringImpl.charAt(xmlname, i);
				if (escape != 0)
				{
					if ((codepoint >= 'A' && codepoint <= 'F') || (codepoint >= '0' && codepoint <= '9'))
					{
						escName = new StringBuffer(StringImpl.valueOf(escName)).append((char) codepoint).ToString();
					}
					else if (codepoint == '_')
					{
						escape = 0;
						int esc_len = StringImpl.length(escName);
						// An empty escape becomes the literal '_x_'. With more than four digits,
						// the last four form the second char and the rest the first, which undoes
						// the pair escape from SqlToXmlName.
						if (esc_len == 0)
						{
							name = new StringBuffer(StringImpl.valueOf(name)).append("_x_").ToString();
						}
						else if (esc_len > 4)
						{
							char c1 = (char) Integer.parseInt(StringImpl.substring(escName, 0, esc_len - 4), 16);
							char c2 = (char) Integer.parseInt(StringImpl.substring(escName, esc_len - 4), 16);
							name = new StringBuffer(StringImpl.valueOf(name)).append(c1).ToString();
							name = new StringBuffer(StringImpl.valueOf(name)).append(c2).ToString();
						}
						else
						{
							char c = (char) Integer.parseInt(escName, 16);
							// 65535 is the marker put before an escaped XML prefix, so it adds
							// nothing to the name.
							if (c != 65535)
							{
								name = new StringBuffer(StringImpl.valueOf(name)).append(c).ToString();
							}
						}
					}
					else
					{
						name = new StringBuffer(StringImpl.valueOf(name)).append("_x").append(escName).append((char) codepoint).ToString();
						escape = 0;
					}
				}
				else if (codepoint == '_' && i + 1 < length && StringImpl.charAt(xmlname, i + 1) == 'x')
				{
					escape = 1;
					string temp1 = StringImpl.createString();
					escName = temp1;
					// Skips the 'x' so that collection starts with the first hex digit.
					i++;
				}
				else
				{
					name = new StringBuffer(StringImpl.valueOf(name)).append((char) codepoint).ToString();
				}
			}
			if (escape != 0)
			{
				name = new StringBuffer(StringImpl.valueOf(name)).append("_x").append(escName).ToString();
			}
			return name;
		}
		
		public virtual bool isCompatibility(int ch)
		{
			return UnicodeProp.isCompatibility(ch);
		}
		
		/// <summary>
		/// Uppercases the hex form and pads it to four digits: ' ' (32) gives '20' and then
		/// '_x0020_'.
		/// </summary>
		private string hexEscape(char character)
		{
			string result = Integer.toHexString(character);
			switch (StringImpl.length(result))
			{
				
				case 1: 
					result = new StringBuffer("_x000" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				
				case 2: 
					result = new StringBuffer("_x00" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				
				case 3: 
					result = new StringBuffer("_x0" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				
				case 4: 
					result = new StringBuffer("_x" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Pads to four digits, or to eight when the hex form has five to eight. A packed surrogate
		/// pair always has eight, since its top bit is set.
		/// </summary>
		private string hexEscape(int codepoint)
		{
			string result = Integer.toHexString(codepoint);
			switch (StringImpl.length(result))
			{
				
				case 1: 
				case 5: 
					result = new StringBuffer("_x000" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				
				case 2: 
				case 6: 
					result = new StringBuffer("_x00" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				
				case 3: 
				case 7: 
					result = new StringBuffer("_x0" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				
				case 4: 
				case 8: 
					result = new StringBuffer("_x" + StringImpl.toUpperCase(result, java.util.Locale.US)).append("_").ToString();
					break;
				}
			return result;
		}
		
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		
		
		public const short PARTIAL_ESCAPE = 0;
		public const short FULL_ESCAPE = 1;
		private UnicodeProperty UnicodeProp;
		private static readonly System.String UNICODEFILE;
		
		/// <summary>
		/// Reads the serialized UnicodeProperty from UNICODEFILE through ConverterArchive; every
		/// category-based check uses this instance.
		/// </summary>
		public XmlValidate()
		{
			oracle.sql.ConverterArchive archive = new oracle.sql.ConverterArchive();
			UnicodeProp = (UnicodeProperty) archive.readObj(UNICODEFILE);
		}
		static XmlValidate()
		{
			{
				oracle.gss.util.XmlValidate.UNICODEFILE = "/oracle/gss/util/data/unicodeprop.glb";
			}
		}
	}
}
