/*
 * Reads plain values out of field inputs and builds valid ones. getInt, getString and getDouble
 * return the value only for a valid input and raise Err.err for either kind of invalid input.
 * getAnything returns text for any of the three states, and createValid wraps an int together with
 * its decimal string.
 */
using genrap.ui.appLogic.dialog.types;
using ocean.common;
using InnerAttribute = com.ms.vjsharp.cor.InnerAttribute;
using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using VerifierFix = com.ms.vjsharp.lang.VerifierFix;
using CloneNotSupportedException = java.lang.CloneNotSupportedException;

namespace genrap.ui.appLogic.dialog
{
	public class InputHelper
	{
		/// <summary>
		/// <p>Zwraca poprawną wartość liczbową pola</p>
		/// <p>Rzuca wyjątek jeśli wartość jest niepoprawna</p>
		/// </summary>

		public static int getInt(IntInput input)
		{
			int value;
			if (input.isValid())
			{
				value = input.asValid().getValue();
			}
			else
			{
				if (input.isSemInvalid())
				{
					// Semantically and syntactically invalid inputs raise the same message; any
					// unknown state goes to Err.errM.
					throw Err.err("Invalid value should not be retrieved");
				}
				else
				{
					if (input.isSynInvalid())
					{
						throw Err.err("Invalid value should not be retrieved");
					}
					else
					{
						throw Err.errM((object)input);
					}
				}
			}
			return value;
		}

		/// <summary>
		/// <p>Zwraca poprawną wartość tekstową pola</p>
		/// <p>Rzuca wyjątek jeśli wartość jest niepoprawna</p>
		/// </summary>

		public static string getString(StringInput input)
		{
			string value;
			if (input.isValid())
			{
				value = input.asValid();
			}
			else
			{
				if (input.isSemInvalid())
				{
					throw Err.err("Invalid value should not be retrieved");
				}
				else
				{
					if (input.isSynInvalid())
					{
						throw Err.err("Invalid value should not be retrieved");
					}
					else
					{
						throw Err.errM((object)input);
					}
				}
			}
			return value;
		}

		/// <summary>
		/// <p>Zwraca poprawną wartość liczbową zmiennoprzecinkową pola</p>
		/// <p>Rzuca wyjątek jeśli wartość jest niepoprawna</p>
		/// </summary>

		public static double getDouble(DoubleInput input)
		{
			// For doubles the state is held in the body, so all checks are made on getBody rather
			// than on the DoubleInput itself.
			DoubleInputBody body = input.getBody();
			double value;
			if (body.isValid())
			{
				value = body.asValid();
			}
			else
			{
				if (body.isSemInvalid())
				{
					throw Err.err("Invalid value should not be retrieved");
				}
				else
				{
					if (body.isSynInvalid())
					{
						throw Err.err("Invalid value should not be retrieved");
					}
					else
					{
						throw Err.errM((object)input);
					}
				}
			}
			return value;
		}

		/// <summary>
		/// <p>Tworzy poprawne pole wejściowe na podstawie liczby</p>
		/// </summary>

		public static IntInput createValid(int val)
		{
			// The string form is built with StringImpl.valueOf, so createValid(42) gives a
			// ValidInt holding 42 and "42", the same pair IntToStringFilter later reads back.
			return IntInput.createValid((ValidInt)ValidInt.create(val,StringImpl.valueOf(val)));
		}

		/// <summary>
		/// <p>Zwraca wartość pola</p>
		/// </summary>

		public static string getAnything(StringInput si)
		{
			// Unlike getString, this never rejects an invalid input. For semantically and
			// syntactically invalid inputs it returns the text stored inside the invalid result,
			// and only an unknown state reaches Err.errM.
			string value;
			if (si.isValid())
			{
				value = si.asValid();
			}
			else
			{
				if (si.isSemInvalid())
				{
					value = si.asSemInvalid().getValue();
				}
				else
				{
					if (si.isSynInvalid())
					{
						value = si.asSynInvalid().getValue();
					}
					else
					{
						throw Err.errM((object)si);
					}
				}
			}
			return value;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
