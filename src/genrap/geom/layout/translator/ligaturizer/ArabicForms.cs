/*
 * Replaces each character of a string with a contextual presentation form. First it assigns each
 * character one of five states (NO, ISO, FIN, MED, BEG) from left to right. goBackward then
 * repairs a run left waiting for a continuation that never came, and convert swaps each character
 * for the form its state names. Forms come from an ArabicFormIntf: DataForms reads the
 * ArabicFormsData tables plus a few special medial cases, and FontCheckedForms wraps another
 * source and drops any form the font cannot display. The public form overloads choose between the
 * plain table source and the font-checked one.
 */
using genrap.geom.common;
using genrap.geom.fontms;
using System;
using System.Text;

namespace genrap.geom.layout.translator.ligaturizer
{
	public class ArabicForms
	{
		private const int NO = 0;

		private const int ISO = 1;

		private const int FIN = 2;

		private const int MED = 3;

		private const int BEG = 4;

		private static readonly ArabicFormIntf formIntf = new DataForms();

		/// <summary>
		/// After U+0640, any of the six listed marks is its own medial form. U+0651 is its own
		/// medial form after U+064E, U+064F or U+0650. Otherwise the result is null, and DataForms
		/// falls back to the table.
		/// </summary>
		private static char? tryGetSpecialMedial(char ch, char bef)
		{
			char? result;
			if (bef == '\u0640')
			{
				if (ch == '\u064b' || ch == '\u064e' || ch == '\u064f' || ch == '\u0650' || ch == '\u0651' || ch == '\u0652')
                {
					result = ch;
                }
                else
				{
					result = null;
				}
			}
            else
				if (ch == '\u0651' && (bef == '\u064e' || bef == '\u064f' || bef == '\u0650'))
            {
				result = ch;
            }
            else
            {
                result = null;
            }

			return result;
		}

		public static string form(string a)
		{
			return ArabicForms.form(a, ArabicForms.formIntf);
		}

		public static string form(string a, FontMS.FontM tm)
		{
			return ArabicForms.form(a, ArabicForms.convert(ArabicForms.formIntf, tm));
		}

        private static ArabicFormIntf convert(ArabicFormIntf f, FontMS.FontM tm)
        {
            ArabicFormIntf result;
            result = new FontCheckedForms(tm, f);
            return result;
        }

		/// <summary>
		/// bef is true when the next character starts a new run, which is the case at the start and
		/// after NO, ISO or FIN. An empty string skips both loops and yields an empty string.
		/// </summary>
		private static string form(string a, ArabicFormIntf f)
		{
			int i = (a).Length;

			int[] arr = new int[i];
			bool bef = true;

			for (int k = 0; k < (a).Length; k += 1)
			{
				int arrk = ArabicForms.getCharForm(f, bef, (a)[k], ArabicForms.tryBefore(a, k));
				// A character that takes no form breaks any open run before it, so a preceding BEG
				// or MED is demoted.
				if (arrk == NO)
				{
					ArabicForms.goBackward(a, f, arr, k);
				}

				bef = ArabicForms.getNextIso(arrk);
				arr[k] = arrk;
			}

			// Closes a run still open at the end of the string.
			ArabicForms.goBackward(a, f, arr, (a).Length);

			string result = ArabicForms.convert(a, arr, f);

			return result;
		}

		/// <summary>
		/// At a run start it tries the begin form, then the isolated form. Inside a run it tries
		/// the medial form (using the preceding character), then the final form. A null lookup
		/// counts as unavailable.
		/// </summary>
		private static int getCharForm(ArabicFormIntf f, bool iso, char ch, char? beforeOrNull)
		{
			int result;
			if (iso)
			{
				if (f.tryGetBegin(ch) != null)
				{
					result = BEG;
				}
				else
				{
					if (f.tryGetIsolated(ch) != null)
					{
						result = ISO;
					}
					else
					{
						result = NO;
					}
				}
			}
			else
			{
				if (ArabicForms.tryGetMedial(f, ch, beforeOrNull) != null)
				{
					result = MED;
				}
				else
				{
					if (f.tryGetFinal(ch) != null)
					{
						result = FIN;
					}
					else
					{
						result = NO;
					}
				}
			}

			return result;
		}

		private static char? tryGetMedial(ArabicFormIntf f, char ch, char? beforeOrNull)
		{
			char? result;
			if (beforeOrNull == null)
			{
				result = f.tryGetMedial(ch);
			}
			else
			{
				result = f.tryGetMedial(ch, beforeOrNull.Value);
			}

			return result;
		}

		/// <summary>
		/// BEG and MED expect a joining successor, so they return false. NO, ISO and FIN end a run.
		/// Any other value throws GeomErr.
		/// </summary>
		private static bool getNextIso(int argI)
		{
			bool result;
			if (argI == NO)
			{
				result = true;
            }
			else
			{
				if (argI == BEG)
				{
					result = false;
                }
				else
				{
					if (argI == ISO)
					{
						result = true;
                    }
					else
					{
						if (argI == MED)
						{
							result = false;
                        }
						else
						{
							if (argI != FIN)
							{
								throw GeomErr.err();
                            }

							result = true;
                        }
                    }
                }
            }

			return result;
		}

		/// <summary>
		/// Index 0 has no predecessor, so tryGetMedial then uses the one-argument lookup without
		/// the special cases.
		/// </summary>
		private static char? tryBefore(string a, int k)
		{
			char? result;
			if (k == 0)
			{
				result = null;
            }
			else
			{
				result = (a)[k - 1];
            }

			return result;
		}

		/// <summary>
		/// Walks back from k - 1 and stops at ISO, FIN or NO. A BEG becomes ISO, or NO if there is
		/// no isolated form. A MED becomes FIN if a final form exists; otherwise it becomes ISO or
		/// NO and the walk continues, because its predecessor now lacks a successor too. Example:
		/// with [BEG, MED] followed by NO, a MED with no final form ends as ISO or NO, and then the
		/// BEG is demoted.
		/// </summary>
		private static void goBackward(string a, ArabicFormIntf f, int[] arr, int k)
		{
			int argI;
			for (int b = k - 1; b >= 0; b += -1)
			{
				argI = arr[b];

				if (argI == ISO)
				{
					break;
                }

				if (argI == FIN)
				{
					break;
                }

				if (argI == NO)
				{
					break;
                }

				char ch = (a)[b];

				if (argI == BEG)
				{
					if (f.tryGetIsolated(ch) != null)
					{
						arr[b] = ISO;
                    }
					else
					{
						arr[b] = NO;
                    }

					break;
                }

				if (argI == MED)
				{
					if (f.tryGetFinal(ch) != null)
					{
						arr[b] = FIN;

						break;
					}

					if (f.tryGetIsolated(ch) != null)
					{
						arr[b] = ISO;
					}
					else
					{
						arr[b] = NO;
					}
				}
			}
		}

		/// <summary>
		/// NO keeps the original character. Every other state was set only after the same lookup
		/// returned a form, so the lookup is simply repeated here.
		/// </summary>
		private static string convert(string a, int[] arg, ArabicFormIntf f)
		{
			StringBuilder stringBuilder = new StringBuilder();

			for (int i = 0; i < arg.Length; i += 1)
			{
				int argI = arg[i];
				char ch = (a)[i];

				if (argI == NO)
                {
					Object tempObj1 = stringBuilder.Append(ch);
                }

				if (argI == BEG)
                {
					Object tempObj = stringBuilder.Append(f.tryGetBegin(ch));
                }

				if (argI == ISO)
                {
					Object tempObj2 = stringBuilder.Append(f.tryGetIsolated(ch));
                }

				if (argI == MED)
                {
					Object tempObj3 = stringBuilder.Append(ArabicForms.tryGetMedial(f, ch, ArabicForms.tryBefore(a, i)));
                }

				if (argI == FIN)
                {
					Object tempObj4 = stringBuilder.Append(f.tryGetFinal(ch));
				}
			}

			return (stringBuilder).ToString();
		}

		/// <summary>
		/// A form the font cannot show comes back as null, so getCharForm and goBackward fall
		/// through to another state or to NO.
		/// </summary>
		public class FontCheckedForms : ArabicFormIntf
		{
			public char? tryGetMedial(char ch, char beforeCh)
			{
				return this.tryDisplayCh(tm, forms.tryGetMedial(ch, beforeCh));
			}

            public char? tryGetMedial(char ch)
            {
                return this.tryDisplayCh(tm, forms.tryGetMedial(ch));
            }

            public char? tryGetFinal(char ch)
            {
                return this.tryDisplayCh(tm, forms.tryGetFinal(ch));
            }

            public char? tryGetBegin(char ch)
            {
                return this.tryDisplayCh(tm, forms.tryGetBegin(ch));
            }

            public char? tryGetIsolated(char ch)
            {
                return this.tryDisplayCh(tm, forms.tryGetIsolated(ch));
            }

            private char? tryDisplayCh(FontMS.FontM tm, char? chOrNull)
			{
                char? result;
                if (chOrNull == null)
				{
					result = null;
                }
                else if (tm.canDisplay(chOrNull.Value))
				{
					result = chOrNull;
                }
                else
				{
					result = null;
                }

				return result;
			}

			public FontCheckedForms(FontMS.FontM tm, ArabicFormIntf forms)
			{
                this.tm = tm;
                this.forms = forms;
			}

			public readonly ArabicFormIntf forms;

            public readonly FontMS.FontM tm;
        }

		public class DataForms : ArabicFormIntf
		{
			public char? tryGetMedial(char ch)
			{
				return ArabicFormsData.tryGetMedial(ch);
			}

            public char? tryGetFinal(char ch)
            {
                return ArabicFormsData.tryGetFinal(ch);
            }

            public char? tryGetBegin(char ch)
            {
                return ArabicFormsData.tryGetBegin(ch);
            }

            public char? tryGetIsolated(char ch)
            {
                return ArabicFormsData.tryGetIsolated(ch);
            }

            /// <summary>
            /// The special medial cases are checked before the table lookup.
            /// </summary>
            public char? tryGetMedial(char ch, char beforeCh)
			{
				char? special = ArabicForms.tryGetSpecialMedial(ch, beforeCh);
				char? result;
				if (special != null)
				{
					result = special.Value;
                }
				else
				{
					result = ArabicFormsData.tryGetMedial(ch);
				}

				return result;
			}
		}
	}
}
