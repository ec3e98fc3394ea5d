/*
 * Builds localized validation error messages as Model objects. Each method picks an error key by
 * the grammatical gender of the subject, then asks the dictionary to fill that key's template with
 * the subject and any numeric bounds. Genders are tested in the order masculine, feminine, neuter,
 * and any other gender throws. getLesser and getGreater also choose between two key families: one
 * when the bound is a multiple of ten, and one with the bound shifted by one otherwise.
 */
using System.Globalization;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.dialog
{
	public class DialogHelper
	{
		/// <summary>
		/// Needs no gender choice, because the empty-value key takes only object_ as its single
		/// parameter.
		/// </summary>
		public static Model getEmpty(Model object_, genrap.ui.lang.Dictionary dictionary)
		{
			return dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getEmpty(), object_);
		}

		/// <summary>
		/// Uses one of three gendered "invalid" keys with the subject as the only parameter.
		/// </summary>
		public static Model getInvalid(Model subject, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			Model result;
			if (gender.isMasculinum())
			{
				result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrMasculinum(), subject);
			}
			else
			{
				if (gender.isFemininum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrFemininum(), subject);
				}
				else
				{
					if (gender.isNeutrum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getInvalidErrNeutrum(), subject);
					}
					else
					{
						// This is the only way out of the chain without a result, so result is
						// always assigned at the return.
						throw ocean.common.Err.errM(gender);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The shown number is min itself when min is a multiple of ten, and min-1 otherwise. Each
		/// case is paired with its own key family.
		/// </summary>
		public static Model getLesser(Model subject, int min, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			Model result;
			// For example, min=20 gives 20%10==0, so "20" goes to a LesserInc key. min=15 gives 5,
			// so "14" goes to a LesserExc key. With a negative value such as -15, C# gives -5
			// here, so "-16" is passed.
			if (min%10 == 0)
			{
				Model[] params_ = new Model[2];
				params_[0] = subject;
				// Invariant formatting keeps digits and the minus sign the same in every UI
				// culture, so the dictionary always gets the same text.
				params_[1] = new ConstModel(min.ToString(CultureInfo.InvariantCulture));
				if (gender.isMasculinum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getLesserIncErrMasculinum(), params_);
				}
				else
				{
					if (gender.isFemininum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getLesserIncErrFemininum(), params_);
					}
					else
					{
						if (gender.isNeutrum())
						{
							result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getLesserIncErrNeutrum(), params_);
						}
						else
						{
							throw ocean.common.Err.errM(gender);
						}
					}
				}
			}
			else
			{
				Model[] params_ = new Model[2];
				params_[0] = subject;
				// One below min is shown here, while the branch above shows min unchanged.
				params_[1] = new ConstModel((min-1).ToString(CultureInfo.InvariantCulture));
				if (gender.isMasculinum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getLesserExcErrMasculinum(), params_);
				}
				else
				{
					if (gender.isFemininum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getLesserExcErrFemininum(), params_);
					}
					else
					{
						if (gender.isNeutrum())
						{
							result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getLesserExcErrNeutrum(), params_);
						}
						else
						{
							throw ocean.common.Err.errM(gender);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Mirrors getLesser with the shift going up. max=30 passes "30" to a GreaterInc key, and
		/// max=25 passes "26" to a GreaterExc key.
		/// </summary>
		public static Model getGreater(Model subject, int max, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			Model result;
			if (max%10 == 0)
			{
				Model[] params_ = new Model[2];
				params_[0] = subject;
				params_[1] = new ConstModel(max.ToString(CultureInfo.InvariantCulture));
				if (gender.isMasculinum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGreaterIncErrMasculinum(), params_);
				}
				else
				{
					if (gender.isFemininum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGreaterIncErrFemininum(), params_);
					}
					else
					{
						if (gender.isNeutrum())
						{
							result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGreaterIncErrNeutrum(), params_);
						}
						else
						{
							throw ocean.common.Err.errM(gender);
						}
					}
				}
			}
			else
			{
				Model[] params_ = new Model[2];
				params_[0] = subject;
				params_[1] = new ConstModel((max+1).ToString(CultureInfo.InvariantCulture));
				if (gender.isMasculinum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGreaterExcErrMasculinum(), params_);
				}
				else
				{
					if (gender.isFemininum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGreaterExcErrFemininum(), params_);
					}
					else
					{
						if (gender.isNeutrum())
						{
							result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getGreaterExcErrNeutrum(), params_);
						}
						else
						{
							throw ocean.common.Err.errM(gender);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Both bounds are passed unchanged, with no multiple-of-ten test. Template parameters are
		/// ordered subject, min, max.
		/// </summary>
		public static Model getOutOfRange(Model subject, int min, int max, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			Model[] params_ = new Model[3];
			params_[0] = subject;
			params_[1] = new ConstModel(min.ToString(CultureInfo.InvariantCulture));
			params_[2] = new ConstModel(max.ToString(CultureInfo.InvariantCulture));
			Model result;
			if (gender.isMasculinum())
			{
				result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeErrMasculinum(), params_);
			}
			else
			{
				if (gender.isFemininum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeErrFemininum(), params_);
				}
				else
				{
					if (gender.isNeutrum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeErrNeutrum(), params_);
					}
					else
					{
						throw ocean.common.Err.errM(gender);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Passes arg unchanged as the second template parameter, after the subject.
		/// </summary>
		public static Model getDivisorOrMultiplicity(Model subject, int arg, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			Model[] params_ = new Model[2];
			params_[0] = subject;
			params_[1] = new ConstModel(arg.ToString(CultureInfo.InvariantCulture));
			Model result;
			if (gender.isMasculinum())
			{
				result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getDivisorOrMultiplicityErrMasculinum(), params_);
			}
			else
			{
				if (gender.isFemininum())
				{
					result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getDivisorOrMultiplicityErrFemininum(), params_);
				}
				else
				{
					if (gender.isNeutrum())
					{
						result = dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getDivisorOrMultiplicityErrNeutrum(), params_);
					}
					else
					{
						throw ocean.common.Err.errM(gender);
					}
				}
			}
			return result;
		}
	}
}
