/*
 * Builds the description of one dialog input (a single-line or multi-line text box, a number box,
 * a password box, a drop-down or a caller-supplied component) and adapts its value model and
 * setter to the field's type. The typed create paths register the model with DialogContent. They
 * wrap the caller's setter in a setter class that runs the StringValidator and forwards an
 * IntInput, DoubleInput or StringInput. They also wrap the model in a RevalidatingModel whose
 * display filter turns the stored input back into text. Apart from the focus transfer, which is
 * set once afterwards, each field is fixed at construction, and InputField.Array collects fields
 * through add.
 */
using schema.runtime.@internal.datatypes;
using genrap.ui.appLogic.dialog.impl;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using zalvoza.ocean.datatypes;

using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;
using CloneNotSupportedException = java.lang.CloneNotSupportedException;
using Double = java.lang.Double;
using UnitHelper = genrap.ui.appLogic.helpers.UnitHelper;
namespace genrap.ui.appLogic.dialog
{
	/// <summary>
	/// <p>Blok wejścia: jednoliniowego lub wielioniowego, hasło lub nie, z etykietą lub nie</p>
	/// </summary>

	public class InputField
	{
		/// <summary>
		/// Wejście liczbowe
		/// </summary>

		public const int INT = 0;

		/// <summary>
		/// Wejście znakowe
		/// </summary>

		public const int STRING = 1;

		/// <summary>
		/// Compares two values as strings: both arguments are cast to string and compared with
		/// StringImpl.equals. It is shared by every typed getter so that RevalidatingModel compares
		/// values by their text.
		/// </summary>
		[JavaInterfaces("1;ocean/common/EqualsComparator;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class StringEqualsComparator : EqualsComparator
		{
			public virtual bool compare(object o1,object o2)
			{
				return StringImpl.equals(VerifierFix.genCastToString(o1),(object)VerifierFix.genCastToString(o2));
			}
		}

		/// <summary>
		/// Fields created without an explicit orientation place their neighbour to the right; only
		/// createStrWithBottomNeighbour passes a bottom orientation.
		/// </summary>
		private static readonly NeighbourOrient DEFAULT_NEIGHBOUR_ORIENT = NeighbourOrient.createRight();

		/// <summary>
		/// A single stateless comparator instance is shared by the int, double and string getters.
		/// </summary>
		private static readonly EqualsComparator cmptr = new StringEqualsComparator();

		/// <summary>
		/// For typed fields this is the RevalidatingModel wrapper, not the caller's raw model. For
		/// custom fields it is CompsHelper.MODEL_TRUE.
		/// </summary>
		private readonly Model model;

		/// <summary>
		/// For typed fields this is an IntSetter, DoubleSetter or StringSetter around the caller's
		/// setter. Drop-downs keep the caller's setter unchanged, and custom fields get an
		/// EmptySetter.
		/// </summary>
		private readonly ArgProc setter;

		private readonly Model labelOrNull;

		/// <summary>
		/// Width in characters; custom fields use CharGraphicUnit.create(0).
		/// </summary>
		private readonly CharGraphicUnit cols;

		/// <summary>
		/// Height in rows: UnitHelper.ROW_1 for every single-line factory, the caller's value for
		/// createArea, and RowGraphicUnit.create(0) for custom fields.
		/// </summary>
		private readonly RowGraphicUnit rows;

		private readonly Model enabled;

		private readonly CompHandle neighbourOrNull;

		/// <summary>
		/// True only when the field is built through createPassword.
		/// </summary>
		private readonly bool password;

		/// <summary>
		/// Non-null only for drop-downs; isDropDown tests this field, and getAction expects it to
		/// be set.
		/// </summary>
		private readonly ListAction actionOrNull;

		/// <summary>
		/// Non-null only for fields made by createCustom.
		/// </summary>
		private readonly CompHandle customOrNull;

		/// <summary>
		/// The only mutable field: it starts null in the constructor and is filled once through
		/// setFocusTransfer.
		/// </summary>
		private Proc focusTransferOrNull;

		private readonly NeighbourOrient neighbourOrient;

		/// <summary>
		/// Wraps the raw int model so it is displayed through IntToStringFilter and compared as
		/// text by cmptr.
		/// </summary>
		private static Model getIntGetter(Model getter,ToStringFilter filter)
		{
			Filter displayFilter = new InputField.IntToStringFilter(filter);
			return new genrap.ui.appLogic.dialog.impl.RevalidatingModel((Model)getter,(EqualsComparator)InputField.cmptr,(Filter)displayFilter);
		}

		/// <summary>
		/// Validates the raw text coming from the widget and forwards the outcome to the caller's
		/// setter as an IntInput.
		/// </summary>
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class IntSetter : ArgProc
		{
			[JavaFlags(16)]
			public readonly ArgProc target;

			[JavaFlags(16)]
			public readonly StringValidator validator;

			public virtual void run(object o)
			{
				ValidationResult validation = validator.validate(VerifierFix.genCastToString(o));
				// An ignored validation forwards nothing, so the target setter is not called and
				// the stored value stays as it was.
				if (validation.isIgnored())
				{
				}
				else if (validation.isSynInvalid())
				{
					target.run((object)IntInput.createSynInvalid(validation.asSynInvalid()));
				}
				else if (validation.isSemInvalid())
				{
					// The semantic-invalid result is rebuilt as a new InvalidInt from its error,
					// value and string value, and then wrapped in IntInput.
					InvalidInt invalid = (InvalidInt)validation.asSemInvalid();
					target.run((object)IntInput.createSemInvalid(InvalidInt.create(invalid.getError(),invalid.getValue(),invalid.getStrValue())));
				}
				else if (validation.isValid())
				{
					// The valid result is expected to be a ValidInt, which carries both the number
					// and its string form.
					target.run((object)IntInput.createValid((ValidInt)validation.asValid()));
				}
			}

			public IntSetter(StringValidator a,ArgProc b)
			{
				validator = a;
				target = b;
			}
		}

		/// <summary>
		/// Turns a stored IntInput back into display text. Valid and semantically invalid inputs
		/// pass their string value through the ToStringFilter.
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute()]
		[JavaInterfaces("1;ocean/models/Filter;")]
		public class IntToStringFilter : Filter
		{
			[JavaFlags(16)]
			public readonly ToStringFilter toStringFilter;

			public virtual object filter(object o)
			{
				IntInput input = (IntInput)o;
				object text;
				if (input.isValid())
				{
					text = toStringFilter.makeString(input.asValid().getStrValue());
				}
				else
				{
					if (input.isSemInvalid())
					{
						text = toStringFilter.makeString(input.asSemInvalid().getStrValue());
					}
					else
					{
						if (input.isSynInvalid())
						{
							// Syntactically invalid input is shown as its stored value without the
							// ToStringFilter, so the text the user entered comes back unchanged.
							text = input.asSynInvalid().getValue();
						}
						else
						{
							// Any input that is in none of the three known states is reported
							// through Err.errM.
							throw Err.errM((object)input);
						}
					}
				}
				return text;
			}

			public IntToStringFilter(ToStringFilter a)
			{
				toStringFilter = a;
			}
		}

		/// <summary>
		/// Like the int getter, but the display text comes straight from DoubleInput.getStringValue
		/// through DoubleToStringFilter.
		/// </summary>
		private static Model getDoubleGetter(Model getter,ToStringFilter filter)
		{
			Filter displayFilter = new InputField.DoubleToStringFilter();
			return new genrap.ui.appLogic.dialog.impl.RevalidatingModel((Model)getter,(EqualsComparator)InputField.cmptr,(Filter)displayFilter);
		}

		/// <summary>
		/// Displays a DoubleInput by returning its stored string, which DoubleSetter fills with the
		/// exact text it received.
		/// </summary>
		[InnerAttribute()]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/models/Filter;")]
		public class DoubleToStringFilter : Filter
		{
			public virtual object filter(object o)
			{
				DoubleInput input = (DoubleInput)o;
				return input.getStringValue();
			}
		}

		/// <summary>
		/// Unlike the int and string setters, this setter keeps the original text in every
		/// forwarded DoubleInput next to its parsed body. For example, "3.5" that validates to 3.5
		/// becomes DoubleInput.create("3.5", DoubleInputBody.createValid(3.5)).
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute()]
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		public class DoubleSetter : ArgProc
		{
			[JavaFlags(16)]
			public readonly ArgProc target;

			[JavaFlags(16)]
			public readonly StringValidator validator;

			public virtual void run(object o)
			{
				// The text is converted once and reused both for validation and for each
				// DoubleInput.create call.
				string text = VerifierFix.genCastToString(o);
				ValidationResult validation = validator.validate(text);
				if (validation.isIgnored())
				{
				}
				else if (validation.isSynInvalid())
				{
					// An ignored result sends nothing. Each other result pairs the same text with
					// a syntactically invalid, semantically invalid or valid body.
					target.run((object)DoubleInput.create(text,DoubleInputBody.createSynInvalid(validation.asSynInvalid())));
				}
				else if (validation.isSemInvalid())
				{
					InvalidDouble invalid = (InvalidDouble)validation.asSemInvalid();
					target.run((object)DoubleInput.create(text,DoubleInputBody.createSemInvalid(InvalidDouble.create(invalid.getError(),invalid.getValue()))));
				}
				else if (validation.isValid())
				{
					// The valid result arrives as a java.lang.Double and is unboxed with
					// doubleValue before it goes into the body.
					target.run((object)DoubleInput.create(text,DoubleInputBody.createValid(((Double)validation.asValid()).doubleValue())));
				}
			}

			public DoubleSetter(StringValidator a,ArgProc b)
			{
				validator = a;
				target = b;
			}
		}

		/// <summary>
		/// Wraps the raw string model so it is displayed through StringToStringFilter and compared
		/// as text by cmptr.
		/// </summary>
		private static Model getStringGetter(Model getter,ToStringFilter filter)
		{
			Filter displayFilter = new InputField.StringToStringFilter(filter);
			return new genrap.ui.appLogic.dialog.impl.RevalidatingModel((Model)getter,(EqualsComparator)InputField.cmptr,(Filter)displayFilter);
		}

		/// <summary>
		/// Turns a stored StringInput back into display text. It follows the same rule as
		/// IntToStringFilter: the ToStringFilter is applied to valid and semantically invalid
		/// values, but not to syntactically invalid ones.
		/// </summary>
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/models/Filter;")]
		[InnerAttribute()]
		public class StringToStringFilter : Filter
		{
			[JavaFlags(16)]
			public readonly ToStringFilter toStringFilter;

			/// <summary>
			/// A valid StringInput holds the string itself, so asValid is passed directly to
			/// makeString.
			/// </summary>
			public virtual object filter(object o)
			{
				StringInput input = (StringInput)o;
				object text;
				if (input.isValid())
				{
					text = toStringFilter.makeString(input.asValid());
				}
				else
				{
					if (input.isSemInvalid())
					{
						text = toStringFilter.makeString(input.asSemInvalid().getValue());
					}
					else
					{
						if (input.isSynInvalid())
						{
							// Syntactically invalid text is returned without filtering, and any
							// other state is reported through Err.errM.
							text = input.asSynInvalid().getValue();
						}
						else
						{
							throw Err.errM((object)input);
						}
					}
				}
				return text;
			}

			public StringToStringFilter(ToStringFilter a)
			{
				toStringFilter = a;
			}
		}

		/// <summary>
		/// Validates the raw text and forwards the result to the caller's setter as a StringInput.
		/// An ignored validation forwards nothing.
		/// </summary>
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		[InnerAttribute()]
		public class StringSetter : ArgProc
		{
			[JavaFlags(16)]
			public readonly ArgProc target;

			[JavaFlags(16)]
			public readonly StringValidator validator;

			public virtual void run(object o)
			{
				ValidationResult validation = validator.validate(VerifierFix.genCastToString(o));
				if (validation.isIgnored())
				{
				}
				else if (validation.isSynInvalid())
				{
					target.run((object)StringInput.createSynInvalid(validation.asSynInvalid()));
				}
				else if (validation.isSemInvalid())
				{
					InvalidString invalid = (InvalidString)validation.asSemInvalid();
					target.run((object)StringInput.createSemInvalid(InvalidString.create(invalid.getError(),invalid.getValue())));
				}
				else if (validation.isValid())
				{
					// The valid result is cast to string before it is wrapped with
					// StringInput.createValid.
					target.run((object)StringInput.createValid(VerifierFix.genCastToString(validation.asValid())));
				}
			}

			public StringSetter(StringValidator a,ArgProc b)
			{
				validator = a;
				target = b;
			}
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego liczbowego</p>
		/// </summary>

		public static InputField createInt(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content)
		{
			// A single-row numeric field with no neighbour, not a password, placed with the
			// default orientation.
			return InputField.create(InputFiledType.createInt(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,(CompHandle)null,false,content);
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego liczbowego zmiennoprzecinkowego</p>
		/// </summary>

		public static InputField createDouble(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content)
		{
			// Same as createInt, but the double path keeps the raw text alongside the parsed
			// value.
			return InputField.create(InputFiledType.createDouble(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,(CompHandle)null,false,content);
		}

		/// <summary>
		/// A setter that discards every value; createCustom uses it because a custom component
		/// handles its own input.
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute()]
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		public class EmptySetter : ArgProc
		{
			public virtual void run(object o)
			{
			}
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego znakowego</p>
		/// </summary>

		public static InputField createStr(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content)
		{
			return InputField.create(InputFiledType.createString(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,(CompHandle)null,false,content);
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego znakowego dla hasła</p>
		/// </summary>

		public static InputField createPassword(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content)
		{
			// Differs from createStr only in passing true for the password flag.
			return InputField.create(InputFiledType.createString(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,(CompHandle)null,true,content);
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego tekstowego wielolinijkowego</p>
		/// </summary>

		public static InputField createArea(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,RowGraphicUnit rows,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content)
		{
			// The only factory that passes a caller-chosen row count instead of UnitHelper.ROW_1.
			return InputField.create(InputFiledType.createString(),model,setter,labelOrNull,validator,rows,length,enabled,filter,(CompHandle)null,false,content);
		}

		/// <summary>
		/// <p>Tworzenie z sąsiadem liczbowego pola wejściowego</p>
		/// </summary>

		public static InputField createIntWithNeighbour(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content,CompHandle neighbour)
		{
			return InputField.create(InputFiledType.createInt(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,neighbour,false,content);
		}

		/// <summary>
		/// <p>Tworzenie z sąsiadem tekstowego pola wejściowego</p>
		/// </summary>

		public static InputField createStrWithNeighbour(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content,CompHandle neighbour)
		{
			return InputField.create(InputFiledType.createString(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,neighbour,false,content);
		}

		/// <summary>
		/// <p>Tworzenie z sąsiadem tekstowego pola wejściowego</p>
		/// </summary>

		public static InputField createStrWithBottomNeighbour(Model model,ArgProc setter,Model labelOrNull,StringValidator validator,CharGraphicUnit length,Model enabled,ToStringFilter filter,DialogContent content,CompHandle neighbour)
		{
			// Same as createStrWithNeighbour except that the neighbour is placed below instead of
			// with the default orientation.
			return InputField.create(InputFiledType.createString(),model,setter,labelOrNull,validator,UnitHelper.ROW_1,length,enabled,filter,neighbour,false,content,NeighbourOrient.createBottom());
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego typu drop down</p>
		/// </summary>

		public static InputField createDropDown(Model model,ArgProc setter,Model labelOrNull,CharGraphicUnit length,Model enabled,ListFilter filter,Model values)
		{
			// Bypasses create, so the model is not registered with DialogContent and no validator
			// wraps the setter. The ListAction gets the raw setter, enabled model, value model,
			// values and ListFilter, and its presence makes isDropDown return true.
			return new InputField((Model)model,(ArgProc)setter,(Model)labelOrNull,(RowGraphicUnit)UnitHelper.ROW_1,(CharGraphicUnit)length,(Model)enabled,(CompHandle)null,false,(ListAction)new genrap.ui.compLib.@base.ListAction(setter,enabled,model,values,filter),(CompHandle)null,InputField.DEFAULT_NEIGHBOUR_ORIENT);
		}

		/// <summary>
		/// <p>Tworzenie pola wejściowego definiowanego przez użytkownika</p>
		/// </summary>

		public static InputField createCustom(CompHandle input,Model label)
		{
			// The label is the only caller input besides the component. Model and enabled are both
			// MODEL_TRUE, the size is zero rows and zero columns, and the component is not
			// registered with DialogContent.
			ArgProc emptySetter = new InputField.EmptySetter();
			return new InputField(CompsHelper.MODEL_TRUE,(ArgProc)emptySetter,(Model)label,(RowGraphicUnit)RowGraphicUnit.create(0),(CharGraphicUnit)CharGraphicUnit.create(0),CompsHelper.MODEL_TRUE,(CompHandle)null,false,(ListAction)null,(CompHandle)input,InputField.DEFAULT_NEIGHBOUR_ORIENT);
		}

		/// <summary>
		/// Fills in DEFAULT_NEIGHBOUR_ORIENT for every factory that does not choose an orientation.
		/// </summary>
		private static InputField create(InputFiledType type,Model model,ArgProc setter,Model labelOrNull,StringValidator validator,RowGraphicUnit rows,CharGraphicUnit cols,Model enabled,ToStringFilter filter,CompHandle neighbourOrNull,bool password,DialogContent content)
		{
			return InputField.create(type,model,setter,labelOrNull,validator,rows,cols,enabled,filter,neighbourOrNull,password,content,InputField.DEFAULT_NEIGHBOUR_ORIENT);
		}

		private static InputField create(InputFiledType type,Model model,ArgProc setter,Model labelOrNull,StringValidator validator,RowGraphicUnit rows,CharGraphicUnit cols,Model enabled,ToStringFilter filter,CompHandle neighbourOrNull,bool password,DialogContent content,NeighbourOrient neighbourOrient)
		{
			// The raw model is registered with the dialog content before the type is checked, so
			// registration has already happened when the type turns out to be unknown.
			content.addInput(model,enabled,type);
			ArgProc typedSetter;
			InputField field;
			// Each branch pairs the setter and getter wrappers of one type. A string field gets
			// StringSetter with getStringGetter, and so on, so that the display filter casts to
			// the same input class the setter produces.
			if (type.isString())
			{
				typedSetter = InputField.getStringSetter(setter,validator);
				field = new InputField((Model)InputField.getStringGetter(model,filter),(ArgProc)typedSetter,(Model)labelOrNull,(RowGraphicUnit)rows,(CharGraphicUnit)cols,(Model)enabled,(CompHandle)neighbourOrNull,(bool)password,(ListAction)null,(CompHandle)null,(NeighbourOrient)neighbourOrient);
			}
			else
			{
				if (type.isInt())
				{
					typedSetter = InputField.getIntSetter(setter,validator);
					field = new InputField((Model)InputField.getIntGetter(model,filter),(ArgProc)typedSetter,(Model)labelOrNull,(RowGraphicUnit)rows,(CharGraphicUnit)cols,(Model)enabled,(CompHandle)neighbourOrNull,(bool)password,(ListAction)null,(CompHandle)null,(NeighbourOrient)neighbourOrient);
				}
				else
				{
					if (type.isDouble())
					{
						typedSetter = InputField.getDoubleSetter(setter,validator);
						field = new InputField((Model)InputField.getDoubleGetter(model,filter),(ArgProc)typedSetter,(Model)labelOrNull,(RowGraphicUnit)rows,(CharGraphicUnit)cols,(Model)enabled,(CompHandle)neighbourOrNull,(bool)password,(ListAction)null,(CompHandle)null,(NeighbourOrient)neighbourOrient);
					}
					else
					{
						// An InputFiledType that is neither string, int nor double is reported
						// through Err.errM.
						throw Err.errM((object)type);
					}
				}
			}
			return field;
		}

		private static ArgProc getIntSetter(ArgProc setter,StringValidator validator)
		{
			return new InputField.IntSetter((StringValidator)validator,(ArgProc)setter);
		}

		private static ArgProc getDoubleSetter(ArgProc setter,StringValidator validator)
		{
			return new InputField.DoubleSetter((StringValidator)validator,(ArgProc)setter);
		}

		private static ArgProc getStringSetter(ArgProc setter,StringValidator validator)
		{
			return new InputField.StringSetter((StringValidator)validator,(ArgProc)setter);
		}

		private InputField(Model model,ArgProc setter,Model labelOrNull,RowGraphicUnit rows,CharGraphicUnit cols,Model enabled,CompHandle neighbourOrNull,bool password,ListAction actionOrNull,CompHandle customOrNull,NeighbourOrient neighbourOrient)
		{
			this.model = model;
			this.setter = setter;
			this.labelOrNull = labelOrNull;
			this.rows = rows;
			this.cols = cols;
			this.enabled = enabled;
			this.neighbourOrNull = neighbourOrNull;
			this.actionOrNull = actionOrNull;
			focusTransferOrNull = null;
			this.password = password;
			this.customOrNull = customOrNull;
			this.neighbourOrient = neighbourOrient;
		}

		/// <summary>
		/// Meant to be read only after setFocusTransfer has supplied a Proc; the stored value is
		/// first passed to Err.errN.
		/// </summary>
		public virtual Proc getFocusTransfer()
		{
			Proc transfer = focusTransferOrNull;
			Err.errN((object)transfer);
			return transfer;
		}

		/// <summary>
		/// Err.ensure is given the condition that no transfer is stored yet, so each field expects
		/// a single call here.
		/// </summary>
		public virtual void setFocusTransfer(Proc proc)
		{
			Err.ensure(focusTransferOrNull == null);
			focusTransferOrNull = proc;
		}

		public virtual Model getModel()
		{
			return model;
		}

		public virtual ArgProc getSetter()
		{
			return setter;
		}

		public virtual CharGraphicUnit getCols()
		{
			return cols;
		}

		public virtual RowGraphicUnit getRows()
		{
			return rows;
		}

		public virtual Model getEnabled()
		{
			return enabled;
		}

		public virtual Model tryGetLabel()
		{
			return labelOrNull;
		}

		public virtual CompHandle tryGetNeighbour()
		{
			return neighbourOrNull;
		}

		public virtual bool isPassword()
		{
			return password;
		}

		/// <summary>
		/// Only meaningful for drop-downs; callers can test isDropDown before calling this.
		/// </summary>
		public virtual genrap.ui.compLib.@base.ListAction getAction()
		{
			ListAction action = actionOrNull;
			Err.errN((object)action);
			return action;
		}

		public virtual bool isDropDown()
		{
			return actionOrNull != null;
		}

		public virtual CompHandle tryGetCustomComp()
		{
			return customOrNull;
		}

		public virtual NeighbourOrient getNeighbourOrient()
		{
			return neighbourOrient;
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this instance and then returns a member-wise copy, so the copy
		/// shares the same model, setter and component references.
		/// </summary>
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// A list of fields whose add returns a new Array instead of changing the receiver's field.
		/// </summary>
		[JavaFlags(41)]
		public class Array
		{
			private readonly ObjectArray array;

			/// <summary>
			/// A shared empty starting point for building field lists with add.
			/// </summary>
			public static readonly InputField.Array EMPTY = new InputField.Array(ObjectArray.ZERO);

			private Array(ObjectArray array)
			{
				this.array = array;
			}

			public virtual int size()
			{
				int result = array.size();
				return result;
			}

			public virtual InputField.Array @add(InputField input)
			{
				// Wraps whatever array.add returns in a new Array; this instance still refers to
				// its previous ObjectArray.
				return new InputField.Array((ObjectArray)array.@add((object)input));
			}

			public virtual InputField @get(int ix)
			{
				// The index is passed to Err.ensure together with size() before the element is
				// read and cast back to InputField.
				Err.ensure(ix < size());
				return (InputField)array.@get((int)ix);
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
