/*
 * Carries a search request as an immutable value: a non-null text plus three flags for direction,
 * case sensitivity and whether to search in data. create checks the text and builds the instance.
 * Every set method copies the other three fields into a new instance, so a chain such as
 * p.setCaseSens(true).setDirFwd(false) builds a new value step by step. Equality compares all four
 * fields, and the lazily cached hash mixes the same four, which keeps the two consistent.
 */
using System;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using Object = System.Object;

namespace genrap.logic.intf.types
{
	
	public class SearchParams:ImmObject
	{
		public virtual string getText()
		{
			return text;
		}
		public virtual bool getDirFwd()
		{
			return dirFwd;
		}
		public virtual bool getCaseSens()
		{
			return caseSens;
		}
		public virtual bool getSearchInData()
		{
			return searchInData;
		}
		/// <summary>
		/// Checks the text for null through SchemaException.ensure before building the copy, the
		/// same check create applies.
		/// </summary>
		public virtual SearchParams setText(string text)
		{
			SchemaException.ensure(text != null);
			
			return new SearchParams(text, dirFwd, caseSens, searchInData);
		}
		public virtual SearchParams setDirFwd(bool dirFwd)
		{
			SchemaException.ensure(true);
			
			return new SearchParams(text, dirFwd, caseSens, searchInData);
		}
		public virtual SearchParams setCaseSens(bool caseSens)
		{
			SchemaException.ensure(true);
			
			return new SearchParams(text, dirFwd, caseSens, searchInData);
		}
		public virtual SearchParams setSearchInData(bool searchInData)
		{
			SchemaException.ensure(true);
			
			return new SearchParams(text, dirFwd, caseSens, searchInData);
		}
		public  override bool Equals(Object obj)
		{
			return obj is SearchParams && eq((SearchParams) obj);
		}
		public virtual bool eq(SearchParams obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;

		    return eqText(this, obj) && eqDirFwd(this, obj) && eqCaseSens(this, obj) && eqSearchInData(this, obj);
		}

	    /// <summary>
	    /// Two null texts count as equal, and a null left side is never dereferenced. string Equals
	    /// makes this comparison ordinal and case-sensitive, whatever the caseSens flag says.
	    /// </summary>
	    private static bool eqText(SearchParams o1, SearchParams o2)
		{
			string left = o1.getText();
			string right = o2.getText();
			return (left == null?right == null:left.Equals(right));
		}
		private static bool eqDirFwd(SearchParams o1, SearchParams o2)
		{
			bool left = o1.getDirFwd();
			bool right = o2.getDirFwd();
			return left == right;
		}
		private static bool eqCaseSens(SearchParams o1, SearchParams o2)
		{
			bool left = o1.getCaseSens();
			bool right = o2.getCaseSens();
			return left == right;
		}
		private static bool eqSearchInData(SearchParams o1, SearchParams o2)
		{
			bool left = o1.getSearchInData();
			bool right = o2.getSearchInData();
			return left == right;
		}
	    public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("text=");
			sb.append(getText());
			sb.append(", ");
			sb.append("dirFwd=");
			sb.append(getDirFwd());
			sb.append(", ");
			sb.append("caseSens=");
			sb.append(getCaseSens());
			sb.append(", ");
			sb.append("searchInData=");
			sb.append(getSearchInData());
			sb.append("}");
			return sb.ToString();
		}
	    public override int GetHashCode()
		{
			if (hash == 0)
			{
			    int h = TYPE_HASH;
				// A null text contributes 0 before the constant is added. The string hash comes
				// from the same text that eqText compares, so equal instances hash equally. For
				// each flag the two possible constants are bitwise complements of each other, so
				// the flag decides whether those bits go in plain or inverted.
				h ^= (text == null?0:com.ms.vjsharp.lang.StringImpl.hashCode(text)) + - 605642115;
				h ^= dirFwd?1638888246:- 1638888247;
				h ^= caseSens?- 1478108105:1478108104;
				h ^= searchInData?1394071431:- 1394071432;
			    hash = h != 0? h:TYPE_HASH;
			}
			return hash;
		}

	    private int hash;
		private const int TYPE_HASH = 181191022;
		private readonly string text;
		private readonly bool dirFwd;
		private readonly bool caseSens;
		private readonly bool searchInData;
		
		/// <summary>
		/// The constructor is private, so instances come only from create and the set methods. hash
		/// starts at 0, the not-yet-computed marker that GetHashCode checks.
		/// </summary>
		private SearchParams(string text, bool dirFwd, bool caseSens, bool searchInData)
		{
            this.hash = 0;
			{
				this.text = text;
				this.dirFwd = dirFwd;
				this.caseSens = caseSens;
				this.searchInData = searchInData;
			}
		}
		public static SearchParams create(string text, bool dirFwd, bool caseSens, bool searchInData)
		{
			SchemaException.ensure(text != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new SearchParams(text, dirFwd, caseSens, searchInData);
		}
	}
}
