namespace schema.schemaxml.xmlout
{
	using System;
	using ocean.common;
	
	
	public class XMLNames
	{
		/// <summary>Defines set of characters which may occur in XML element name.
		/// In addition to those characters element names must be non-empty and start with letter or '_'.
		/// Element names starting with "xml", "XML" or "XmL" etc. are forbidden by XML standard.
		/// </summary>
		public static bool isName(System.String s)
		{
			if (s.Length == 0)
				return false;
			
			char c = s[0];
			if (!isLetter(c) && c != '_')
				return false;
			
			for (int i = 1; i < s.Length; i++)
			{
				c = s[i];
				if (!isLetter(c) && !isDigit(c) && c != '_' && c != '.' && c != '-')
				{
					return false;
				}
			}
			
			// The xml check uses ToLower, so mixed cases such as XmL are caught too.
			if (s.ToLower().StartsWith("xml"))
				return false;
			
			return true;
		}

		/// <summary>Tests if a character is a letter according to XML standard. </summary>
		private static bool isLetter(char c)
		{
			return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z');
		}
		
		/// <summary>Tests if a character is a digit according to XML standard. </summary>
		private static bool isDigit(char c)
		{
			return (c >= '0' && c <= '9');
		}

		public XMLNames()
		{
		}

[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
