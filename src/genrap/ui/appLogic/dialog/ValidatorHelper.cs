/*
 * Builds validators for dialog input by chaining small Validator objects, where each link either
 * rejects the value with a localized message or hands it to the next link. A typical chain from a
 * factory here checks for empty text first, then parses the text as an int or double, then checks
 * a rule such as a minimum, and finally reaches an inner validator, often EMPTY, which accepts
 * anything. A later link runs only when every earlier link let the value through. Results are
 * ValidationResult values: valid, syntactically invalid, semantically invalid, or ignored.
 * Messages for parse and range errors are read from the dictionary as strings when the validator
 * is built, while the empty-text and bad-character checks keep a Model and read it at each
 * validation.
 */
namespace genrap.ui.appLogic.dialog
{
	public partial class ValidatorHelper
	{
		/// <summary>
		/// Shared instance used as the innermost link by the factories that take no inner
		/// validator; every validation it does returns valid with the input unchanged.
		/// </summary>
		public static readonly Validator EMPTY = new ValidatorHelper.AlwaysValidValidator();
		/// <summary>
		/// The number in the text, or null when the text is not a whole number.
		/// </summary>
		public static java.lang.Integer tryParseInt(string s)
		{
			return ocean.common.IntegerHelper.tryParse(s);
		}

		/// <summary>
		/// The number in the text (with '.' as the decimal point), or null when it is not a number.
		/// </summary>
		public static java.lang.Double tryParseDouble(string s)
		{
			// DoubleStringValidator turns commas into dots before calling this, because this
			// parser takes only '.' as the decimal point.
			return ocean.common.DoubleHelper.tryParse(s);
		}

		/// <summary>
		/// Accepts every string as it is, including the empty string.
		/// </summary>
		public static StringValidator getEmptyStringValidator()
		{
			return new ValidatorHelper.EmptyStringValidator();
		}

		/// <summary>
		/// Gives a new instance on each call, whereas EMPTY is one shared instance.
		/// </summary>
		public static Validator getAlwaysValidValidator()
		{
			return new ValidatorHelper.AlwaysValidValidator();
		}

		public static StringValidator getStringValidator(Validator validator, ocean.models.Model subject, genrap.ui.lang.Dictionary dictionary)
		{
			// Passes acceptEmpty as false, so empty text is rejected with the "empty" message
			// built from subject.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(validator, subject, dictionary, false);
		}

		public static StringValidator getStringValidator(Validator validator, ocean.models.Model subject, genrap.ui.lang.Dictionary dictionary, bool acceptEmpty)
		{
			// The message is kept as a Model rather than a string, so NonEmptyStringValidator
			// reads its text at each validation.
			ocean.models.Model _sText = genrap.ui.appLogic.dialog.DialogHelper.getEmpty(subject, dictionary);
			return new ValidatorHelper.NonEmptyStringValidator(acceptEmpty, _sText, validator);
		}

		public static StringValidator getStringOrNullValidator(Validator validator, ocean.models.Model subject, genrap.ui.lang.Dictionary dictionary)
		{
			// Empty text is valid here without any message; any other text goes to validator as it
			// is.
			return new ValidatorHelper.StringOrNullValidator(validator);
		}

		public static StringValidator getStringValidator(ocean.models.Model subject, genrap.ui.lang.Dictionary dictionary)
		{
			// With EMPTY inside, any non-empty text is valid and only empty text is rejected.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(genrap.ui.appLogic.dialog.ValidatorHelper.EMPTY, subject, dictionary);
		}

		public static StringValidator getStringAnchorValidator(Validator validator, genrap.ui.lang.Dictionary dictionary)
		{
			// Message shown when the text contains a double-quote character.
			ocean.models.Model _sText = dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getIncorrectChar());
			return new ValidatorHelper.AnchorStringValidator(_sText, validator);
		}

		public static StringValidator getStringAnchorValidator(ocean.models.Model subject, genrap.ui.lang.Dictionary dictionary)
		{
			// The quote check runs outside the empty check: for example, a"b gets the
			// incorrect-char message, and "" passes the quote check and then gets the empty
			// message from the inner validator.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStringAnchorValidator(genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(subject, dictionary), dictionary);
		}

		public static StringValidator getIntValidator(Validator validator, ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, bool strict, bool isString, genrap.ui.lang.Dictionary dictionary)
		{
			// subject names the invalid-number message and @object names the empty-text message.
			// Because the number check is wrapped in the empty check, empty input is reported as
			// empty and not as an invalid number.
			string _sText = ((string)genrap.ui.appLogic.dialog.DialogHelper.getInvalid(subject, gender, dictionary).get());
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(new ValidatorHelper.IntStringValidator(isString, validator, strict, _sText), @object, dictionary);
		}

		public static StringValidator getStrLengthRangeNullableValidator(ocean.models.Model subject, genrap.ui.appLogic.dialog.types.Gender gender, genrap.reportschema.@base.Length minLen, genrap.reportschema.@base.Length maxLen, genrap.ui.appLogic.helpers.types.LengthUnit unit, genrap.ui.lang.Dictionary dictionary)
		{
			// Both bounds are converted to millimetres and rounded to whole numbers, while input
			// is compared by its unrounded millimetre value. For example, a minimum of 10.4 mm
			// becomes 10, so an input of 10.2 mm passes.
			double _sText = java.lang.Math.round(genrap.reportschema.@base.LengthHelper.calcMm(minLen));
			double _sText2 = java.lang.Math.round(genrap.reportschema.@base.LengthHelper.calcMm(maxLen));
			// The first character of the localized decimal-point label is used both to print the
			// bounds in the message and to parse the user's input.
			char _sText3 = ((string)dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
			ocean.models.Model[] _sText4;
			// These four models are passed to the dictionary entry in this order: subject, then
			// minimum, then maximum (both printed in the chosen unit without a unit suffix), then
			// the unit's own text.
			_sText4 = new ocean.models.Model[]
			{
				subject, 
				new ocean.models.ConstModel(genrap.ui.appLogic.helpers.LengthInterpreter.printWithoutUnit(minLen, unit, _sText3)), 
				new ocean.models.ConstModel(genrap.ui.appLogic.helpers.LengthInterpreter.printWithoutUnit(maxLen, unit, _sText3)), 
				new ocean.models.ConstModel(genrap.ui.appLogic.helpers.LengthInterpreter.printUnit(unit))
			};
			string text;
			// The message form follows grammatical gender. A gender that is none of masculine,
			// feminine or neuter throws through Err.errM.
			if (gender.isMasculinum())
			{
				text = ((string)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeUnitErrMasculinum(), _sText4).get());
			}
			else
			{
				if (gender.isFemininum())
				{
					text = ((string)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeUnitErrFemininum(), _sText4).get());
				}
				else
				{
					if (!gender.isNeutrum())
					{
						throw ocean.common.Err.errM(gender);
					}
					text = ((string)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getOutOfRangeUnitErrNeutrum(), _sText4).get());
				}
			}
			string _sText5 = text;
			// This invalid message is for text that cannot be read as a length at all, which is
			// separate from the out-of-range message above.
			string _sText6 = ((string)genrap.ui.appLogic.dialog.DialogHelper.getInvalid(subject, gender, dictionary).get());
			return new ValidatorHelper.LengthRangeStringValidator(unit, _sText3, _sText, _sText2, _sText5, _sText6);
		}

		public static StringValidator getStrLengthRangeValidator(ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.reportschema.@base.Length minLen, genrap.reportschema.@base.Length maxLen, genrap.ui.appLogic.helpers.types.LengthUnit unit, genrap.ui.lang.Dictionary dictionary)
		{
			// Passes acceptEmpty as false, so empty text is rejected.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeValidator(subject, @object, gender, minLen, maxLen, unit, dictionary, false);
		}

		public static StringValidator getStrLengthRangeValidator(ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.reportschema.@base.Length minLen, genrap.reportschema.@base.Length maxLen, genrap.ui.appLogic.helpers.types.LengthUnit unit, genrap.ui.lang.Dictionary dictionary, bool acceptEmpty)
		{
			// The range validator itself accepts empty text, so the outer empty check decides.
			// When acceptEmpty is false, empty text never reaches the range check.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(genrap.ui.appLogic.dialog.ValidatorHelper.getStrLengthRangeNullableValidator(subject, gender, minLen, maxLen, unit, dictionary), @object, dictionary, acceptEmpty);
		}

		public static StringValidator getPosIntValidator(ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			// A minimum of 1 rejects 0 and negative numbers with the "lesser" message.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getMinValidator(1, subject, @object, gender, dictionary);
		}

		private static string getString(object o)
		{
			string _sText = o.ToString();
			ocean.common.Err.errN(_sText);
			return _sText;
		}

		public static StringValidator getMinValidator(int min, ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			return genrap.ui.appLogic.dialog.ValidatorHelper.getMinValidator(genrap.ui.appLogic.dialog.ValidatorHelper.EMPTY, min, subject, @object, gender, dictionary);
		}

		public static StringValidator getMinValidator(Validator validator, int min, ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			// The chain is: empty check (message from @object), then int parse (non-strict, so
			// text that is not a number is a syntax error), then the minimum check, then
			// validator. isString is false because MinIntValidator casts its input to ValidInt.
			string _sText = ((string)genrap.ui.appLogic.dialog.DialogHelper.getLesser(subject, min, gender, dictionary).get());
			return genrap.ui.appLogic.dialog.ValidatorHelper.getIntValidator(new ValidatorHelper.MinIntValidator(min, _sText, validator), subject, @object, gender, false, false, dictionary);
		}

		public static StringValidator getDivisorOrMultiplicityValidator(int number, ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			// Ends the chain without an inner validator; on success
			// DivisorOrMultiplicityIntValidator hands the value to EMPTY.
			string _sText = ((string)genrap.ui.appLogic.dialog.DialogHelper.getDivisorOrMultiplicity(subject, number, gender, dictionary).get());
			return genrap.ui.appLogic.dialog.ValidatorHelper.getIntValidator(new ValidatorHelper.DivisorOrMultiplicityIntValidator(number, _sText), subject, @object, gender, false, false, dictionary);
		}

		/// <summary>
		/// True only when both numbers are positive and one of them divides the other. Examples:
		/// (6,3) and (3,6) give true, (4,6) gives false, and (0,3) gives false. Checking arg2 first
		/// and then arg1 keeps both modulo operations from dividing by zero.
		/// </summary>
		private static bool isDivisorOrMultiplicity(int arg1, int arg2)
		{
			bool _sText;
			if (arg2 <= 0)
			{
				_sText = false;
			}
			else
			{
				if (arg1 <= 0)
				{
					_sText = false;
				}
				else
				{
					if (arg1 % arg2 == 0)
					{
						_sText = true;
					}
					else
					{
						if (arg2 % arg1 == 0)
						{
							_sText = true;
						}
						else
						{
							_sText = false;
						}
					}
				}
			}
			return _sText;
		}

		public static StringValidator getDoubleValidator(Validator validator, ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, bool strict, bool isString, genrap.ui.lang.Dictionary dictionary)
		{
			// Same layout as getIntValidator: the empty check uses @object's message and the parse
			// failure uses subject's.
			string _sText = ((string)genrap.ui.appLogic.dialog.DialogHelper.getInvalid(subject, gender, dictionary).get());
			return genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(new ValidatorHelper.DoubleStringValidator(isString, validator, strict, _sText), @object, dictionary);
		}

		public static StringValidator getDoubleValidator(ocean.models.Model subject, ocean.models.Model @object, genrap.ui.appLogic.dialog.types.Gender gender, genrap.ui.lang.Dictionary dictionary)
		{
			// Non-strict and not string-based, so unparseable text is a syntax error and the inner
			// validator receives a java.lang.Double.
			return genrap.ui.appLogic.dialog.ValidatorHelper.getDoubleValidator(genrap.ui.appLogic.dialog.ValidatorHelper.EMPTY, subject, @object, gender, false, false, dictionary);
		}

		/// <summary>
		/// Accepts any string. validate casts its argument to string, so an argument of any other
		/// type throws InvalidCastException.
		/// </summary>
		public class EmptyStringValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				return genrap.ui.appLogic.dialog.ValidationResult.createValid(s);
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return this.validateStr((string)o);
			}
		}
		/// <summary>
		/// The result carries the input object unchanged, whatever its type.
		/// </summary>
		public class AlwaysValidValidator : genrap.ui.appLogic.dialog.Validator
		{
			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return genrap.ui.appLogic.dialog.ValidationResult.createValid(o);
			}
		}
		/// <summary>
		/// Rejects empty text unless acceptEmpty is set, and hands non-empty text to the inner
		/// validator. s must not be null, because its Length is read.
		/// </summary>
		public class NonEmptyStringValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			public readonly bool __f_acceptEmpty;
			public readonly ocean.models.Model __f_emptyMessage;
			public readonly genrap.ui.appLogic.dialog.Validator __f_validator;

			public NonEmptyStringValidator(bool acceptEmpty, ocean.models.Model emptyMessage, genrap.ui.appLogic.dialog.Validator validator)
			{
				this.__f_acceptEmpty = acceptEmpty;
				this.__f_emptyMessage = emptyMessage;
				this.__f_validator = validator;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				genrap.ui.appLogic.dialog.ValidationResult _sText;
				if (s.Length == 0)
				{
					if (this.__f_acceptEmpty)
					{
						_sText = genrap.ui.appLogic.dialog.ValidationResult.createValid(s);
					}
					else
					{
						// The message model is read here, at validation time, so it gives its
						// current text.
						_sText = genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create((string)this.__f_emptyMessage.get(), s));
					}
				}
				else
				{
					// The inner validator receives the same string, not a parsed value.
					_sText = this.__f_validator.validate(s);
				}
				return _sText;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return this.validateStr((string)o);
			}
		}
		public class StringOrNullValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			public readonly genrap.ui.appLogic.dialog.Validator __f_validator;

			public StringOrNullValidator(genrap.ui.appLogic.dialog.Validator validator)
			{
				this.__f_validator = validator;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				genrap.ui.appLogic.dialog.ValidationResult _sText;
				// Empty text is valid no matter what the inner validator would say.
				if (s.Length == 0)
				{
					_sText = genrap.ui.appLogic.dialog.ValidationResult.createValid(s);
				}
				else
				{
					_sText = this.__f_validator.validate(s);
				}
				return _sText;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return this.validateStr((string)o);
			}
		}
		public class AnchorStringValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			public readonly ocean.models.Model __f_message;
			public readonly genrap.ui.appLogic.dialog.Validator __f_validator;

			public AnchorStringValidator(ocean.models.Model message, genrap.ui.appLogic.dialog.Validator validator)
			{
				this.__f_message = message;
				this.__f_validator = validator;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				genrap.ui.appLogic.dialog.ValidationResult _sText;
				// LastIndexOf returns -1 only when no double quote is present, so a quote anywhere
				// in the text rejects it.
				if (s.LastIndexOf('"') != -1)
				{
					_sText = genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create((string)this.__f_message.get(), s));
				}
				else
				{
					_sText = this.__f_validator.validate(s);
				}
				return _sText;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return this.validateStr((string)o);
			}
		}
		/// <summary>
		/// Parses the text as a whole number. When strict is set, unparseable text gives an
		/// "ignored" result instead of a syntax error. When isString is set, the inner validator
		/// gets the original text; otherwise it gets a ValidInt.
		/// </summary>
		public class IntStringValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			public readonly string __f_errorMessage;
			public readonly bool __f_isString;
			public readonly bool __f_strict;
			public readonly genrap.ui.appLogic.dialog.Validator __f_validator;

			public IntStringValidator(bool isString, genrap.ui.appLogic.dialog.Validator validator, bool strict, string errorMessage)
			{
				this.__f_isString = isString;
				this.__f_validator = validator;
				this.__f_strict = strict;
				this.__f_errorMessage = errorMessage;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				java.lang.Integer _empty = genrap.ui.appLogic.dialog.ValidatorHelper.tryParseInt(s);
				genrap.ui.appLogic.dialog.ValidationResult _sText;
				if (_empty != null)
				{
					if (this.__f_isString)
					{
						_sText = this.__f_validator.validate(s);
					}
					else
					{
						// ValidInt carries both the parsed number and the original text, so a
						// later link such as MinIntValidator can show the text the user typed.
						_sText = this.__f_validator.validate(genrap.ui.appLogic.dialog.types.ValidInt.create(_empty.intValue(), s));
					}
				}
				else
				{
					if (this.__f_strict)
					{
						_sText = genrap.ui.appLogic.dialog.ValidationResult.createIgnored();
					}
					else
					{
						_sText = genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(this.__f_errorMessage, s));
					}
				}
				return _sText;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return this.validateStr((string)o);
			}
		}
		/// <summary>
		/// Checks that the text is a length inside an inclusive millimetre range. Empty text is
		/// valid here, and the caller's wrapping decides whether empty text is allowed.
		/// </summary>
		public class LengthRangeStringValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			public readonly char __f_decimalPoint;
			public readonly double __f_max;
			public readonly double __f_min;
			public readonly string __f_rangeMessage;
			public readonly string __f_synErrorMessage;
			public readonly genrap.ui.appLogic.helpers.types.LengthUnit __f_unit;

			public LengthRangeStringValidator(genrap.ui.appLogic.helpers.types.LengthUnit unit, char decimalPoint, double min, double max, string rangeMessage, string synErrorMessage)
			{
				this.__f_unit = unit;
				this.__f_decimalPoint = decimalPoint;
				this.__f_min = min;
				this.__f_max = max;
				this.__f_rangeMessage = rangeMessage;
				this.__f_synErrorMessage = synErrorMessage;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				genrap.ui.appLogic.dialog.ValidationResult _sText;
				if (s.Length == 0)
				{
					_sText = genrap.ui.appLogic.dialog.ValidationResult.createValid(s);
				}
				else
				{
					// Reads the text in the configured unit with the configured decimal point. A
					// null result means the text is not a length.
					genrap.reportschema.@base.Length _empty = genrap.ui.appLogic.helpers.LengthInterpreter.tryParse(s, this.__f_unit, this.__f_decimalPoint);
					double _empty2;
					if (_empty != null)
					{
						_empty2 = genrap.reportschema.@base.LengthHelper.calcMm(_empty);
						// The bounds are inclusive. With min 10 and max 50, an input worth 50 mm
						// is valid and one worth 50.5 mm gets the range message.
						if (_empty2 < this.__f_min || _empty2 > this.__f_max)
						{
							// Range errors are semantic and carry an InvalidString, while parse
							// errors below are syntactic and carry an Invalid.
							_sText = genrap.ui.appLogic.dialog.ValidationResult.createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidString.create(this.__f_rangeMessage, s));
						}
						else
						{
							_sText = genrap.ui.appLogic.dialog.ValidationResult.createValid(s);
						}
					}
					else
					{
						_sText = genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(this.__f_synErrorMessage, s));
					}
				}
				return _sText;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return this.validateStr((string)o);
			}
		}
		/// <summary>
		/// Expects a ValidInt, as produced by IntStringValidator with isString false; any other
		/// input throws InvalidCastException. With min 1, a value of 0 gives a semantic error that
		/// holds 0 and the typed text, and a value of 1 goes on to the inner validator.
		/// </summary>
		public class MinIntValidator : genrap.ui.appLogic.dialog.Validator
		{
			public readonly string __f_errorMessage;
			public readonly int __f_min;
			public readonly genrap.ui.appLogic.dialog.Validator __f_validator;

			public MinIntValidator(int min, string errorMessage, genrap.ui.appLogic.dialog.Validator validator)
			{
				this.__f_min = min;
				this.__f_errorMessage = errorMessage;
				this.__f_validator = validator;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				genrap.ui.appLogic.dialog.types.ValidInt _sText = (genrap.ui.appLogic.dialog.types.ValidInt) o;
				int _empty = _sText.getValue();
				genrap.ui.appLogic.dialog.ValidationResult _sText2;
				if (_empty < this.__f_min)
				{
					_sText2 = genrap.ui.appLogic.dialog.ValidationResult.createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidInt.create(this.__f_errorMessage, _empty, _sText.getStrValue()));
				}
				else
				{
					_sText2 = this.__f_validator.validate(o);
				}
				return _sText2;
			}
		}
		/// <summary>
		/// Accepts positive numbers that divide, or are multiples of, the configured number. With
		/// number 12, the values 3 and 24 pass, while 5, 0 and negatives fail.
		/// </summary>
		public class DivisorOrMultiplicityIntValidator : genrap.ui.appLogic.dialog.Validator
		{
			public readonly string __f_errorMessage;
			public readonly int __f_number;

			public DivisorOrMultiplicityIntValidator(int number, string errorMessage)
			{
				this.__f_number = number;
				this.__f_errorMessage = errorMessage;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				genrap.ui.appLogic.dialog.types.ValidInt _sText = (genrap.ui.appLogic.dialog.types.ValidInt) o;
				int _empty = _sText.getValue();
				genrap.ui.appLogic.dialog.ValidationResult _sText2;
				if (!ValidatorHelper.isDivisorOrMultiplicity(_empty, this.__f_number))
				{
					_sText2 = genrap.ui.appLogic.dialog.ValidationResult.createSemInvalid(genrap.ui.appLogic.dialog.types.InvalidInt.create(this.__f_errorMessage, _empty, _sText.getStrValue()));
				}
				else
				{
					// On success the ValidInt passes through EMPTY, so the valid result carries it
					// unchanged.
					_sText2 = ValidatorHelper.EMPTY.validate(o);
				}
				return _sText2;
			}
		}
		/// <summary>
		/// Implements Validator rather than StringValidator, but still casts its input to string.
		/// Like IntStringValidator, it returns "ignored" in strict mode when the text cannot be
		/// parsed.
		/// </summary>
		public class DoubleStringValidator : genrap.ui.appLogic.dialog.Validator
		{
			public readonly string __f_errorMessage;
			public readonly bool __f_isString;
			public readonly bool __f_strict;
			public readonly genrap.ui.appLogic.dialog.Validator __f_validator;

			public DoubleStringValidator(bool isString, genrap.ui.appLogic.dialog.Validator validator, bool strict, string errorMessage)
			{
				this.__f_isString = isString;
				this.__f_validator = validator;
				this.__f_strict = strict;
				this.__f_errorMessage = errorMessage;
			}

			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				string _sText = (string) o;
				// Commas become dots only for parsing, so "2,5" reads as 2.5. The unchanged text
				// is used for messages and when isString is set.
				java.lang.Double _empty = genrap.ui.appLogic.dialog.ValidatorHelper.tryParseDouble(_sText.Replace(',', '.'));
				genrap.ui.appLogic.dialog.ValidationResult _sText2;
				if (_empty != null)
				{
					if (this.__f_isString)
					{
						_sText2 = this.__f_validator.validate(_sText);
					}
					else
					{
						// The inner validator receives the parsed java.lang.Double, not a wrapper
						// that keeps the typed text.
						_sText2 = this.__f_validator.validate(_empty);
					}
				}
				else
				{
					if (this.__f_strict)
					{
						_sText2 = genrap.ui.appLogic.dialog.ValidationResult.createIgnored();
					}
					else
					{
						_sText2 = genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(this.__f_errorMessage, _sText));
					}
				}
				return _sText2;
			}
		}
	}
}
