using System;
using com.ms.vjsharp.lang;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.utils {
/// <summary> Class describes full font name and provides methods that use that full name.
/// </summary>
public class FontEntry {
	/// <summary> name with source capitalization</summary>
	public readonly String sourceName;
	
	/// <summary> name transformed to lowercase and with deleted spaces </summary>
	public readonly String name;
	
	/// <summary> true if font is really bold </summary>
	public readonly bool isBold;
	
	public readonly bool isItalic;
	
	private readonly int hashCode;
	
	/// <summary>
	/// Equality and hash use only the normalized name and the two style flags, so "Times New Roman"
	/// and "timesnewroman" with the same styles are one key. sourceName is ignored.
	/// </summary>
	public FontEntry(String name, bool isBold, bool isItalic) {
		this.sourceName = name;
		this.name = transformName(name);
		this.isBold = isBold;
		this.isItalic = isItalic;
		this.hashCode = computeHashCode(this.name);
	}
	
	/// <summary>
	/// Removes plain spaces only, not tabs or other whitespace.
	/// </summary>
	private static String transformName(String name) {
		if (name == null) {
			return null;
		}
		
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		for (int i = 0; i < name.Length; i++) {
			if (name[i] != ' ') {
				sb.append(name[i]);
			}
		}
		
		return StringImpl.toLowerCase(sb.ToString());
	}
	
	/// <summary>
	/// The two style constants differ, so the four variants of one name usually get different
	/// hashes.
	/// </summary>
	private int computeHashCode(String n) {
		int res = StringImpl.hashCode(n);
		if (isBold) {
			res ^= 12345;
		}
		if (isItalic) {
			res ^= 932343;
		}
		return res;
	}
	
	public override int GetHashCode() {
		return hashCode;
	}
	
	public override bool Equals(Object obj) {
		if (!(obj is FontEntry)) {
			return false;
		}
		FontEntry another = (FontEntry) obj;
		return ((name.Equals(another.name)) && isBold == another.isBold && isItalic == another.isItalic);
	}
}
}
