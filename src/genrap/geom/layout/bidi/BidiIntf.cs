/*
 * Entry point to the bidirectional text code. It runs the reference algorithm on a run of bidi
 * character types, orders tokens by level, and maps characters and levels to bidi types and
 * directions.
 */
using schema.runtime.datatypes;
using genrap.geom.geom_doc;
using genrap.reportschema.document;
using genrap.reportschema;
using ocean.common;
using genrap.geom.layout.types;

namespace genrap.geom.layout.bidi
{
	public class BidiIntf
	{
		/// <summary>
		/// The whole run is treated as one line, with its single line break placed at the end of
		/// the types.
		/// </summary>
		public static SchemaBinary getLevels(sbyte parEmbeddingLevel, SchemaBinary bidiTypes)
		{
            sbyte[] types = bidiTypes.get();
            BidiReference bidRef = new BidiReference(types, parEmbeddingLevel);
			int[] linebreaks = new int[] { types.Length };
			sbyte[] levels = bidRef.getLevels(linebreaks);
            var binary = SchemaBinary.create(levels);
			return binary;
		}

		public static Tokens order(TokensWithLevel tokensWithLevel, RSDirection parDir)
		{
			return TextDirector.order(tokensWithLevel, parDir);
		}

		public static RSDirection getCharsDir(sbyte level)
		{
			RSDirection ret = TextDirector.getCharsDir(level);

			return ret;
		}

		public static sbyte getUnicodeBidiType(char arg)
		{
			return UnicodeBidiCharTypeEvaluator.getUnicodeBidiType(arg);
		}

		public static sbyte getBType()
		{
			return UnicodeBidiCharTypeEvaluator.B;
		}

		/// <summary>
		/// Only AL, R, RLE and RLO count as right-to-left; every other type gives false.
		/// </summary>
		public static bool isRightToLeft(sbyte b)
		{
			switch (b)
			{
                case UnicodeBidiCharTypeEvaluator.AL:
                case UnicodeBidiCharTypeEvaluator.R:
                case UnicodeBidiCharTypeEvaluator.RLE:
                case UnicodeBidiCharTypeEvaluator.RLO:
                return true;
				default:
				return false;
			}
		}
	}
}
