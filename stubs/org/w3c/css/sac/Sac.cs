// W3C SAC 1.3 (Simple API for CSS) interfaces, the members and constants the CSS importer uses; com.steadystate.css.parser.SACParser implements them.
namespace org.w3c.css.sac
{
	/// <summary>Where a parser reads the style text from.</summary>
	public class InputSource
	{
		private java.io.Reader characterStream;

		public InputSource()
		{
		}

		public virtual void setCharacterStream(java.io.Reader characterStream)
		{
			this.characterStream = characterStream;
		}

		public virtual java.io.Reader getCharacterStream()
		{
			return characterStream;
		}
	}

	public interface Parser
	{
		void setDocumentHandler(DocumentHandler handler);

		/// <summary>Parses a whole style sheet, reporting its rules to the document handler.</summary>
		void parseStyleSheet(InputSource source);

		/// <summary>Parses a declaration block ("{ name: value; ... }"), reporting only properties.</summary>
		void parseStyleDeclaration(InputSource source);
	}

	/// <summary>The events a parser reports while it reads a style sheet.</summary>
	public interface DocumentHandler
	{
		void startDocument(InputSource source);
		void endDocument(InputSource source);
		void comment(string text);
		void ignorableAtRule(string atRule);
		void namespaceDeclaration(string prefix, string uri);
		void importStyle(string uri, SACMediaList media, string defaultNamespaceURI);
		void startMedia(SACMediaList media);
		void endMedia(SACMediaList media);
		void startPage(string name, string pseudo_page);
		void endPage(string name, string pseudo_page);
		void startFontFace();
		void endFontFace();
		void startSelector(SelectorList selectors);
		void endSelector(SelectorList selectors);
		void property(string name, LexicalUnit value, bool important);
	}

	public interface SACMediaList
	{
		int getLength();
		string item(int index);
	}

	public interface SelectorList
	{
		int getLength();
		Selector item(int index);
	}

	public interface Selector
	{
		const short SAC_CONDITIONAL_SELECTOR = 0;
		const short SAC_ANY_NODE_SELECTOR = 1;
		const short SAC_ROOT_NODE_SELECTOR = 2;
		const short SAC_NEGATIVE_SELECTOR = 3;
		const short SAC_ELEMENT_NODE_SELECTOR = 4;
		const short SAC_DESCENDANT_SELECTOR = 10;
		const short SAC_CHILD_SELECTOR = 11;
		const short SAC_DIRECT_ADJACENT_SELECTOR = 12;

		short getSelectorType();
	}

	public interface SimpleSelector : Selector
	{
	}

	public interface ElementSelector : SimpleSelector
	{
		/// <summary>The element name, or null for any element.</summary>
		string getLocalName();
	}

	public interface ConditionalSelector : SimpleSelector
	{
		SimpleSelector getSimpleSelector();
		Condition getCondition();
	}

	/// <summary>A descendant ("A B") or child ("A > B") selector.</summary>
	public interface DescendantSelector : Selector
	{
		Selector getAncestorSelector();
		SimpleSelector getSimpleSelector();
	}

	/// <summary>"A + B": getSelector is the first selector (A), getSiblingSelector the second (B).</summary>
	public interface SiblingSelector : Selector
	{
		Selector getSelector();
		SimpleSelector getSiblingSelector();
	}

	public interface Condition
	{
		const short SAC_AND_CONDITION = 0;
		const short SAC_OR_CONDITION = 1;
		const short SAC_NEGATIVE_CONDITION = 2;
		const short SAC_POSITIONAL_CONDITION = 3;
		const short SAC_ATTRIBUTE_CONDITION = 4;
		const short SAC_ID_CONDITION = 5;
		const short SAC_LANG_CONDITION = 6;
		const short SAC_ONE_OF_ATTRIBUTE_CONDITION = 7;
		const short SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION = 8;
		const short SAC_CLASS_CONDITION = 9;
		const short SAC_PSEUDO_CLASS_CONDITION = 10;

		short getConditionType();
	}

	/// <summary>[name], [name=value], [name~=value], [name|=value], #id, .class and :pseudo-class.</summary>
	public interface AttributeCondition : Condition
	{
		/// <summary>The attribute name; null for id, class and pseudo-class conditions.</summary>
		string getLocalName();

		/// <summary>The value to match (the id, class or pseudo-class name); null for [name].</summary>
		string getValue();
	}

	/// <summary>One value of a property, chained to the next one of the same property.</summary>
	public interface LexicalUnit
	{
		const short SAC_OPERATOR_COMMA = 0;
		const short SAC_OPERATOR_PLUS = 1;
		const short SAC_OPERATOR_MINUS = 2;
		const short SAC_OPERATOR_SLASH = 4;
		const short SAC_INHERIT = 12;
		const short SAC_INTEGER = 13;
		const short SAC_REAL = 14;
		const short SAC_EM = 15;
		const short SAC_EX = 16;
		const short SAC_PIXEL = 17;
		const short SAC_INCH = 18;
		const short SAC_CENTIMETER = 19;
		const short SAC_MILLIMETER = 20;
		const short SAC_POINT = 21;
		const short SAC_PICA = 22;
		const short SAC_PERCENTAGE = 23;
		const short SAC_URI = 24;
		const short SAC_COUNTER_FUNCTION = 25;
		const short SAC_COUNTERS_FUNCTION = 26;
		const short SAC_RGBCOLOR = 27;
		const short SAC_DEGREE = 28;
		const short SAC_GRADIAN = 29;
		const short SAC_RADIAN = 30;
		const short SAC_MILLISECOND = 31;
		const short SAC_SECOND = 32;
		const short SAC_HERTZ = 33;
		const short SAC_KILOHERTZ = 34;
		const short SAC_IDENT = 35;
		const short SAC_STRING_VALUE = 36;
		const short SAC_ATTR = 37;
		const short SAC_RECT_FUNCTION = 38;
		const short SAC_UNICODERANGE = 39;
		const short SAC_FUNCTION = 41;
		const short SAC_DIMENSION = 42;

		short getLexicalUnitType();
		LexicalUnit getNextLexicalUnit();
		int getIntegerValue();
		float getFloatValue();
		string getStringValue();
		/// <summary>The arguments of a function (rgb(), url is not one), chained with their commas.</summary>
		LexicalUnit getParameters();
	}
}
