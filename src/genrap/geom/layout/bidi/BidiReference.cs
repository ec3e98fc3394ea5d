// BidiReference: the Unicode Bidirectional Algorithm (UAX #9, explicit embeddings and overrides, without isolates) resolving one paragraph's embedding levels.
namespace genrap.geom.layout.bidi
{
	/// <summary>
	/// Follows the structure of the UAX #9 reference implementation: P2-P3 paragraph level, X1-X8
	/// explicit levels, X9 removal of explicit codes, X10 level runs, W1-W7 (WeakTypesResolver),
	/// N1-N2, I1-I2, and L1 per line in getLevels. Types are the constants below, one per
	/// character, as UnicodeBidiCharTypeEvaluator gives them.
	/// </summary>
	public class BidiReference
	{
		public const sbyte L = 0;
		public const sbyte LRE = 1;
		public const sbyte LRO = 2;
		public const sbyte R = 3;
		public const sbyte AL = 4;
		public const sbyte RLE = 5;
		public const sbyte RLO = 6;
		public const sbyte PDF = 7;
		public const sbyte EN = 8;
		public const sbyte ES = 9;
		public const sbyte ET = 10;
		public const sbyte AN = 11;
		public const sbyte CS = 12;
		public const sbyte NSM = 13;
		public const sbyte BN = 14;
		public const sbyte B = 15;
		public const sbyte S = 16;
		public const sbyte WS = 17;
		public const sbyte ON = 18;

		public const sbyte TYPE_MIN = L;
		public const sbyte TYPE_MAX = ON;

		/// <summary>
		/// A paragraph level of -1 asks for the level to be worked out from the text (P2-P3).
		/// </summary>
		public const sbyte IMPLICIT_EMBEDDING_LEVEL = -1;

		/// <summary>
		/// The deepest explicit embedding level (X1-X8).
		/// </summary>
		private const int MAX_DEPTH = 61;

		private readonly sbyte[] initialTypes;
		private sbyte paragraphEmbeddingLevel;
		private int textLength;
		private sbyte[] resultTypes;
		private sbyte[] resultLevels;

		/// <summary>
		/// Resolves the levels at once; paragraphEmbeddingLevel is 0, 1 (up to 61) or -1 for
		/// implicit. Types outside L..ON throw.
		/// </summary>
		public BidiReference(sbyte[] types, sbyte paragraphEmbeddingLevel)
		{
			validateTypes(types);
			validateParagraphEmbeddingLevel(paragraphEmbeddingLevel);
			this.initialTypes = (sbyte[]) types.Clone();
			this.paragraphEmbeddingLevel = paragraphEmbeddingLevel;
			runAlgorithm();
		}

		private void runAlgorithm()
		{
			textLength = initialTypes.Length;
			resultTypes = (sbyte[]) initialTypes.Clone();

			if (paragraphEmbeddingLevel == IMPLICIT_EMBEDDING_LEVEL)
				determineParagraphEmbeddingLevel();

			resultLevels = new sbyte[textLength];
			setLevels(0, textLength, paragraphEmbeddingLevel);

			determineExplicitEmbeddingLevels();

			textLength = removeExplicitCodes();

			// X10: each maximal run of one level is resolved on its own, with sor and eor from the
			// higher of its level and the neighbouring level (the paragraph level at the ends).
			int start = 0;
			while (start < textLength)
			{
				sbyte level = resultLevels[start];
				sbyte prevLevel = start == 0 ? paragraphEmbeddingLevel : resultLevels[start - 1];
				int limit = start + 1;
				while (limit < textLength && resultLevels[limit] == level)
					limit++;
				sbyte succLevel = limit < textLength ? resultLevels[limit] : paragraphEmbeddingLevel;
				sbyte sor = typeForLevel(System.Math.Max(prevLevel, level));
				sbyte eor = typeForLevel(System.Math.Max(succLevel, level));

				WeakTypesResolver.resolveWeakTypes(resultTypes, start, limit, level, sor, eor);
				resolveNeutralTypes(start, limit, level, sor, eor);
				resolveImplicitLevels(start, limit, level);

				start = limit;
			}

			textLength = reinsertExplicitCodes(textLength);
		}

		/// <summary>
		/// P2-P3: level 1 when the first strong character is R or AL, otherwise 0.
		/// </summary>
		private void determineParagraphEmbeddingLevel()
		{
			sbyte strongType = -1;
			for (int i = 0; i < textLength; i++)
			{
				sbyte t = resultTypes[i];
				if (t == L || t == AL || t == R)
				{
					strongType = t;
					break;
				}
			}
			paragraphEmbeddingLevel = (sbyte) ((strongType == -1 || strongType == L) ? 0 : 1);
		}

		/// <summary>
		/// X1-X8: embeddings and overrides push a level, PDF pops one; codes that would go past
		/// MAX_DEPTH are ignored together with their PDFs. An override turns the types inside it
		/// into L or R. A paragraph separator resets everything to the paragraph level.
		/// </summary>
		private void determineExplicitEmbeddingLevels()
		{
			sbyte[] levelStack = new sbyte[MAX_DEPTH + 2];
			sbyte[] overrideStack = new sbyte[MAX_DEPTH + 2];
			int stackCounter = 0;
			int overflowCounter = 0;
			sbyte currentLevel = paragraphEmbeddingLevel;
			sbyte overrideStatus = ON;

			for (int i = 0; i < textLength; i++)
			{
				sbyte t = resultTypes[i];
				switch (t)
				{
					case RLE:
					case LRE:
					case RLO:
					case LRO:
					{
						bool isRTL = t == RLE || t == RLO;
						int newLevel = isRTL ? ((currentLevel + 1) | 1) : ((currentLevel + 2) & ~1);
						if (newLevel <= MAX_DEPTH && overflowCounter == 0)
						{
							levelStack[stackCounter] = currentLevel;
							overrideStack[stackCounter] = overrideStatus;
							stackCounter++;
							currentLevel = (sbyte) newLevel;
							if (t == LRO)
								overrideStatus = L;
							else if (t == RLO)
								overrideStatus = R;
							else
								overrideStatus = ON;
						}
						else
						{
							overflowCounter++;
						}
						resultLevels[i] = currentLevel;
						break;
					}
					case PDF:
						if (overflowCounter > 0)
						{
							overflowCounter--;
						}
						else if (stackCounter > 0)
						{
							stackCounter--;
							currentLevel = levelStack[stackCounter];
							overrideStatus = overrideStack[stackCounter];
						}
						resultLevels[i] = currentLevel;
						break;
					case B:
						stackCounter = 0;
						overflowCounter = 0;
						currentLevel = paragraphEmbeddingLevel;
						overrideStatus = ON;
						resultLevels[i] = paragraphEmbeddingLevel;
						break;
					default:
						resultLevels[i] = currentLevel;
						if (overrideStatus != ON)
							resultTypes[i] = overrideStatus;
						break;
				}
			}
		}

		private static bool isRemovedByX9(sbyte t)
		{
			return t == LRE || t == RLE || t == LRO || t == RLO || t == PDF || t == BN;
		}

		/// <summary>
		/// X9: drops the explicit codes and BN, compacting types and levels; gives the new length.
		/// </summary>
		private int removeExplicitCodes()
		{
			int size = 0;
			for (int i = 0; i < textLength; i++)
			{
				sbyte t = initialTypes[i];
				if (!isRemovedByX9(t))
				{
					resultTypes[size] = resultTypes[i];
					resultLevels[size] = resultLevels[i];
					size++;
				}
			}
			return size;
		}

		/// <summary>
		/// Puts the removed codes back at their places with their original types; each takes the
		/// level of the character before it (the paragraph level at the start), so no new level
		/// break appears.
		/// </summary>
		private int reinsertExplicitCodes(int length)
		{
			for (int i = initialTypes.Length - 1; i >= 0; i--)
			{
				sbyte t = initialTypes[i];
				if (isRemovedByX9(t))
				{
					resultTypes[i] = t;
					resultLevels[i] = -1;
				}
				else
				{
					length--;
					resultTypes[i] = resultTypes[length];
					resultLevels[i] = resultLevels[length];
				}
			}
			if (resultLevels.Length > 0 && resultLevels[0] == -1)
				resultLevels[0] = paragraphEmbeddingLevel;
			for (int i = 1; i < initialTypes.Length; i++)
			{
				if (resultLevels[i] == -1)
					resultLevels[i] = resultLevels[i - 1];
			}
			return initialTypes.Length;
		}

		/// <summary>
		/// N1-N2: a run of neutrals between two of the same strong direction takes it (numbers
		/// count as R), otherwise the embedding direction.
		/// </summary>
		private void resolveNeutralTypes(int start, int limit, sbyte level, sbyte sor, sbyte eor)
		{
			BidiReferenceHelper.assertOnly(resultTypes, start, limit, new sbyte[] { L, R, EN, AN, B, S, WS, ON });
			for (int i = start; i < limit; i++)
			{
				sbyte t = resultTypes[i];
				if (t == WS || t == ON || t == B || t == S)
				{
					int runStart = i;
					int runLimit = findRunLimit(resultTypes, runStart, limit, new sbyte[] { B, S, WS, ON });

					sbyte leadingType;
					if (runStart == start)
					{
						leadingType = sor;
					}
					else
					{
						leadingType = resultTypes[runStart - 1];
						if (leadingType == AN || leadingType == EN)
							leadingType = R;
					}

					sbyte trailingType;
					if (runLimit == limit)
					{
						trailingType = eor;
					}
					else
					{
						trailingType = resultTypes[runLimit];
						if (trailingType == AN || trailingType == EN)
							trailingType = R;
					}

					sbyte resolvedType = leadingType == trailingType ? leadingType : typeForLevel(level);
					BidiReferenceHelper.setTypes(resultTypes, runStart, runLimit, resolvedType);
					i = runLimit;
				}
			}
		}

		/// <summary>
		/// I1-I2: on an even level R goes up one and numbers two; on an odd level L and numbers go
		/// up one.
		/// </summary>
		private void resolveImplicitLevels(int start, int limit, sbyte level)
		{
			BidiReferenceHelper.assertOnly(resultTypes, start, limit, new sbyte[] { L, R, EN, AN });
			if ((level & 1) == 0)
			{
				for (int i = start; i < limit; i++)
				{
					sbyte t = resultTypes[i];
					if (t == R)
						resultLevels[i] += 1;
					else if (t == AN || t == EN)
						resultLevels[i] += 2;
				}
			}
			else
			{
				for (int i = start; i < limit; i++)
				{
					if (resultTypes[i] != R)
						resultLevels[i] += 1;
				}
			}
		}

		/// <summary>
		/// The levels with L1 applied for the given lines (each entry the exclusive end of a line,
		/// the last one the text length): segment and paragraph separators, whitespace before them
		/// and whitespace at each line end go back to the paragraph level.
		/// </summary>
		public virtual sbyte[] getLevels(int[] linebreaks)
		{
			validateLineBreaks(linebreaks, initialTypes.Length);
			sbyte[] result = (sbyte[]) resultLevels.Clone();

			for (int i = 0; i < result.Length; i++)
			{
				sbyte t = initialTypes[i];
				if (t == B || t == S)
				{
					result[i] = paragraphEmbeddingLevel;
					for (int j = i - 1; j >= 0; j--)
					{
						if (isWhitespace(initialTypes[j]))
							result[j] = paragraphEmbeddingLevel;
						else
							break;
					}
				}
			}

			int start = 0;
			for (int i = 0; i < linebreaks.Length; i++)
			{
				int limit = linebreaks[i];
				for (int j = limit - 1; j >= start; j--)
				{
					if (isWhitespace(initialTypes[j]))
						result[j] = paragraphEmbeddingLevel;
					else
						break;
				}
				start = limit;
			}
			return result;
		}

		/// <summary>
		/// The paragraph level used, worked out when -1 was given.
		/// </summary>
		public virtual sbyte getBaseLevel()
		{
			return paragraphEmbeddingLevel;
		}

		/// <summary>
		/// The end of the run from index up to limit whose types are all in validSet.
		/// </summary>
		public static int findRunLimit(sbyte[] types, int index, int limit, sbyte[] validSet)
		{
			while (index < limit)
			{
				sbyte t = types[index];
				bool found = false;
				for (int i = 0; i < validSet.Length; i++)
				{
					if (t == validSet[i])
					{
						found = true;
						break;
					}
				}
				if (!found)
					return index;
				index++;
			}
			return limit;
		}

		private static bool isWhitespace(sbyte t)
		{
			return t == WS || isRemovedByX9(t);
		}

		private static sbyte typeForLevel(int level)
		{
			return (level & 1) == 0 ? L : R;
		}

		private void setLevels(int start, int limit, sbyte newLevel)
		{
			for (int i = start; i < limit; i++)
				resultLevels[i] = newLevel;
		}

		private static void validateTypes(sbyte[] types)
		{
			if (types == null)
				throw new System.ArgumentException("types is null");
			for (int i = 0; i < types.Length; i++)
			{
				if (types[i] < TYPE_MIN || types[i] > TYPE_MAX)
					throw new System.ArgumentException("illegal type value at " + i + ": " + types[i]);
			}
		}

		private static void validateParagraphEmbeddingLevel(sbyte level)
		{
			if (level != IMPLICIT_EMBEDDING_LEVEL && (level < 0 || level > MAX_DEPTH))
				throw new System.ArgumentException("illegal paragraph embedding level: " + level);
		}

		private static void validateLineBreaks(int[] linebreaks, int textLength)
		{
			int prev = 0;
			for (int i = 0; i < linebreaks.Length; i++)
			{
				int next = linebreaks[i];
				if (next <= prev && !(textLength == 0 && next == 0))
					throw new System.ArgumentException("bad linebreak " + next + " at index " + i);
				prev = next;
			}
			if (prev != textLength)
				throw new System.ArgumentException("last linebreak must be at " + textLength);
		}
	}
}
