// Schema runtime: the Java hints of a type definition, picked from its hint array.
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace schema.runtime.helpers
{
	/// <summary>
	/// Collects only the Java hints from a mixed hint array (the XML ones go to XmlHintsExt) and
	/// answers the questions the XML reader and writer ask: the primitive type, and whether the
	/// array type is a dictionary and by which key.
	/// </summary>
	public class JavaHintsExt
	{
		private readonly JavaHints hints;

		public static JavaHintsExt create(HintArray hints)
		{
			return new JavaHintsExt(hints);
		}

		private JavaHintsExt(HintArray allHints)
		{
			JavaHints allJavaHints = new JavaHints();
			for (int i = 0; i < allHints.size(); i++)
			{
				if (allHints.get(i).isJava())
				{
					allJavaHints = allJavaHints.add(allHints.get(i).asJava());
				}
			}
			this.hints = allJavaHints;
		}

		/// <summary>
		/// The first type hint, or null when the definition has none.
		/// </summary>
		public virtual PrimitiveTypeHint tryGetType()
		{
			for (int i = 0; i < hints.size(); i++)
			{
				if (hints.get(i).isType())
				{
					return hints.get(i).asType();
				}
			}
			return null;
		}

		public virtual bool isDict()
		{
			return tryGetDictKey() != null;
		}

		/// <summary>
		/// The key of the first dictionary hint, or null when the type is not a dictionary.
		/// </summary>
		public virtual DictKey tryGetDictKey()
		{
			for (int i = 0; i < hints.size(); i++)
			{
				if (hints.get(i).isDictionary())
				{
					return hints.get(i).asDictionary();
				}
			}
			return null;
		}

		public virtual bool isList()
		{
			for (int i = 0; i < hints.size(); i++)
			{
				if (hints.get(i).isList())
				{
					return true;
				}
			}
			return false;
		}

		public override string ToString()
		{
			return hints.ToString();
		}
	}
}
