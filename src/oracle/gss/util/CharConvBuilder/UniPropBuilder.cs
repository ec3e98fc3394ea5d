/*
 * Reads a Unicode property description from a stream and stores the result as a serialized object
 * in an archive. The constructor builds a tokenizer over the input and calls getUniProp.
 * getUniProp first finds the Unicode_property section and gives each code point or range a
 * category number. It then finds the decomposition section and sets or clears the 0x8000 bit of
 * single code points. Category names become numbers through a static table that the first instance
 * builds and later instances reuse. The finished UnicodeProperty is written either into the file
 * named by inFile or as a single object under the data directory.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Resources;
using java.io;
using java.util;
using oracle.sql;

namespace oracle.gss.util.CharConvBuilder
{
	public class UniPropBuilder
	{
		private StreamTokenizer m_tokenizer;
		/// <summary>
		/// Stays null until the first constructor call fills it through createMappingTable.
		/// </summary>
		private static Hashtable nameMapping = null;
		
		static readonly String UNIPROPNAME = "unicodeprop.glb";
		static readonly String UNIPROPDIR  = "/oracle/gss/util/data/";

		public UniPropBuilder(String inFile, String propPath, bool buildjar, FileInputStream propFile) // throws IOException
		{
			//see if nameMapping has been initialized
			if(nameMapping == null)
				nameMapping = createMappingTable();//the Hashtable to store the mapping relation between strings and its corresponding int values
		
			// create a tokenizer
			m_tokenizer = TokenParser.getTokenizer(propFile);
			// The underscore is made a word character so names such as LOWERCASE_LETTER stay one
			// token. Case mode is turned back off after getTokenizer so names keep the upper case
			// used by the table keys, and the word C can match below.
			m_tokenizer.wordChars('_', '_');
			m_tokenizer.lowerCaseMode(false);
			getUniProp(inFile, propPath, buildjar, propFile);
		}

		private void getUniProp(String inFile, String propPath, bool buildjar, FileInputStream propFile) // throws IOException
		{
			long from = 0;
			long to = 0;
			long code = 0; 
			// Starts at 0xFFFF so the first decomposition line is not treated as a repeat of an
			// earlier line, unless its own code is 0xFFFF.
			long lastGood = 0xFFFF;

		UnicodeProperty uniProp = null;
			

			int token;

			// initialize the UnicodeProperty class to allow setting
		uniProp = new UnicodeProperty();

			//skip to the "Unicode_property"
			TokenParser.searchKeyword("Unicode_property", m_tokenizer); 
			// searchKeyword returns right after the keyword token, so the rest of that line is
			// skipped here and the loop starts on the first entry.
			TokenParser.skipToEol(m_tokenizer);
			
		while ((token = m_tokenizer.nextToken()) != StreamTokenizer.TT_EOF)
		{
				if(token == '}')
					break;
				
				// The tokenizer splits a hex value like 0x0041 into the number 0 and the word
				// x0041. This checks the leading number, and hexToLong then parses the word after
				// dropping its x.
				if(m_tokenizer.ttype != StreamTokenizer.TT_NUMBER)
					throw new IOException("Error in file at line: " + m_tokenizer.lineno());
				
				token = m_tokenizer.nextToken();
				
				if(m_tokenizer.ttype == StreamTokenizer.TT_WORD)
				{
					from = TokenParser.hexToLong(m_tokenizer.sval);
				}
				
				// An entry reads either 0xAAAA-0xBBBB = { NAME or 0xAAAA = { NAME. In the range
				// form, the read after the second value consumes the '='. In the single form,
				// token already holds it. Either way the next read expects '{'.
				token = m_tokenizer.nextToken();
				if(token == '-')
				{
					token = m_tokenizer.nextToken();
					
					if(m_tokenizer.ttype != StreamTokenizer.TT_NUMBER)
						throw new IOException("Error in file at line: " + m_tokenizer.lineno());
					
					token = m_tokenizer.nextToken();
					
					if(m_tokenizer.ttype == StreamTokenizer.TT_WORD)
					{	
						to = TokenParser.hexToLong(m_tokenizer.sval);
						token = m_tokenizer.nextToken();
					}
					else throw new IOException("Error in file at line: " + m_tokenizer.lineno());
				}
				else if(token == '=')
					to = from;
				else throw new IOException("Error in file at line: " + m_tokenizer.lineno());
				
				if(token == StreamTokenizer.TT_EOF)
					throw new IOException("Error in file at line: " + m_tokenizer.lineno());

				token = m_tokenizer.nextToken();

				if(token != '{')
					 throw new IOException("Error in file at line: " + m_tokenizer.lineno());

				token = m_tokenizer.nextToken();
				String cate;
				if(m_tokenizer.ttype == StreamTokenizer.TT_WORD)
				{
					cate = m_tokenizer.sval;
				}
				else
					throw new IOException("Error in file at line: " + m_tokenizer.lineno());

				// Every point from from through to, inclusive, gets the category's number;
				// 0x0041-0x005A makes 26 calls. The category word must be a key of nameMapping,
				// matched exactly.
				for(long i = from; i <= to; i++)
				{
				uniProp.setData((int)i, ((java.lang.Integer)nameMapping.get(cate)).intValue(), true);
				}

				// Anything after the category is dropped with the rest of the line. A line whose
				// first token is '}' ends the section.
				TokenParser.skipToEol(m_tokenizer);
			}

			//skip to the "Decomposition"
			TokenParser.searchKeyword("decomposition", m_tokenizer); 
			TokenParser.skipToEol(m_tokenizer);

			while ((token = m_tokenizer.nextToken()) != StreamTokenizer.TT_EOF)
			{
				if(token == '}')
					break;

				if(m_tokenizer.ttype != StreamTokenizer.TT_NUMBER)
					throw new IOException("Error in file at line: " + m_tokenizer.lineno());
				
				token = m_tokenizer.nextToken();
				
				if(m_tokenizer.ttype == StreamTokenizer.TT_WORD)
				{
					code = TokenParser.hexToLong(m_tokenizer.sval);
				}

				token = m_tokenizer.nextToken();
				// A decomposition line holds a hex code and a ';', then tokens that are skipped up
				// to the next ';' or ','. Only when a ';' stops the skip is the following word
				// examined.
				if(m_tokenizer.ttype != ';')
					throw new IOException("Error in file at line: " + m_tokenizer.lineno());

				while( (token = m_tokenizer.nextToken()) != StreamTokenizer.TT_EOF && token != ';' && token != ',' && token != StreamTokenizer.TT_EOL)
				{}

				if(token == ';')
				{
					token = m_tokenizer.nextToken();
					if(token == StreamTokenizer.TT_WORD && String.Equals(m_tokenizer.sval, "C"))
					{
						// The word C sets the 0x8000 bit of the code's data and keeps its lower
						// bits.
						uniProp.setData((int)code, uniProp.getData((int)code) | 0x8000, false);
					}
				}
				// When the previous decomposition line had the same code, the 0x8000 bit is
				// cleared. For example, two lines in a row for 0x00C0, the first ending in C,
				// leave the bit off.
				if(lastGood == code){
					uniProp.setData((int)code, uniProp.getData((int)code) & 0x7FFF, false);
				}

				lastGood = code;

			TokenParser.skipToEol(m_tokenizer);
			}

			if(uniProp != null)
			{
				// Runs after every setData call and before the object is written.
				uniProp.finishSet();

			ConverterArchive cvt = new ConverterArchive();
				
				try
				{
					if(buildjar)
						cvt.insertObjtoFile(inFile, UNIPROPNAME, uniProp);
					else
						cvt.insertSingleObj(propPath, uniProp, UNIPROPDIR + UNIPROPNAME);
				} 
				catch(IOException e){
					// A write failure is only reported on standard error, and the constructor
					// still returns normally.
					System.Console.Error.WriteLine( e.getMessage());
				}
			}
		}


		private void throwErrorMessage() //throws IOException
		{
			
			throw new IOException("Error in file at line: " + m_tokenizer.lineno());
		}

		/// <summary>
		/// Shared by all instances and built once. The surrogate names all map to 15; every other
		/// name has a code of its own.
		/// </summary>
		private Hashtable createMappingTable()
		{
			// Values run from 1 to 30. Lookups use the category word exactly as it appears in the
			// input, so names there must be upper case.
			Hashtable nameMapping = new Hashtable(50);
			nameMapping.put("LOWERCASE_LETTER", new java.lang.Integer(1));
			nameMapping.put("UPPERCASE_LETTER", new java.lang.Integer(2));
			nameMapping.put("TITLECASE_LETTER", new java.lang.Integer(3));
			nameMapping.put("NON_SPACING_MARK", new java.lang.Integer(4));
			nameMapping.put("COMBINING_SPACING_MARK", new java.lang.Integer(5));
			nameMapping.put("ENCLOSING_MARK", new java.lang.Integer(6));
			nameMapping.put("DECIMAL_DIGIT_NUMBER", new java.lang.Integer(7));
			nameMapping.put("LETTER_NUMBER", new java.lang.Integer(8));
			nameMapping.put("OTHER_NUMBER", new java.lang.Integer(9));
			nameMapping.put("SPACE_SEPARATOR", new java.lang.Integer(10));
			nameMapping.put("LINE_SEPARATOR", new java.lang.Integer(11));
			nameMapping.put("PARAGRAPH_SEPARATOR", new java.lang.Integer(12));
			nameMapping.put("CONTROL", new java.lang.Integer(13));
			nameMapping.put("FORMAT", new java.lang.Integer(14));
			nameMapping.put("SURROGATE", new java.lang.Integer(15));
			nameMapping.put("HIGH_SURROGATE", new java.lang.Integer(15));
			nameMapping.put("LOW_SURROGATE", new java.lang.Integer(15));
			nameMapping.put("PRIVATE_USE", new java.lang.Integer(16));
			nameMapping.put("NOT_ASSIGNED", new java.lang.Integer(17));
			nameMapping.put("MODIFIER_LETTER", new java.lang.Integer(18));
			nameMapping.put("OTHER_LETTER", new java.lang.Integer(19));
			nameMapping.put("CONNECTOR_PUNCTUATION", new java.lang.Integer(20));
			nameMapping.put("DASH_PUNCTUATION", new java.lang.Integer(21));
			nameMapping.put("START_PUNCTUATION", new java.lang.Integer(22));
			nameMapping.put("INITIAL_QUOTE_PUNCTUATION", new java.lang.Integer(23));
			nameMapping.put("FINAL_QUOTE_PUNCTUATION", new java.lang.Integer(24));
			nameMapping.put("END_PUNCTUATION", new java.lang.Integer(25));
			nameMapping.put("OTHER_PUNCTUATION", new java.lang.Integer(26));
			nameMapping.put("MATH_SYMBOL", new java.lang.Integer(27));
			nameMapping.put("CURRENCY_SYMBOL", new java.lang.Integer(28));
			nameMapping.put("MODIFIER_SYMBOL", new java.lang.Integer(29));
			nameMapping.put("OTHER_SYMBOL", new java.lang.Integer(30));
			return nameMapping;
		}
	}
}
