/*
 * Rewrites the ASCII digits of a string into Arabic-Indic or Eastern Arabic-Indic digits, as
 * chosen by a NumberFormat, and leaves every other character as it is. The public format picks the
 * zero code point of the target digit set. The private overloads walk the string, test each
 * character, and shift each digit by the offset between the two zeros.
 */
using cor = com.ms.vjsharp.cor;
using vsl = com.ms.vjsharp.lang;

namespace genrap.geom.exprformatter.impl {
	using ocean.common;
	using genrap.reportschema.document;
	
	// A converter for european numbers to eastern or arabic indic numbers
	public class NumberFormatter {
		public NumberFormatter() {
		}
		
		private const int EUROPEAN_ZERO = '0';
		
		/// <summary>
		/// An unrecognized NumberFormat goes to Err.errM, so a new format kind needs its own branch
		/// here.
		/// </summary>
		public static string format (string @string, NumberFormat format) {
			string result_NumberFormat_string;
			
			if (format.isEuropean()) {
				result_NumberFormat_string = @string;
			}
			else if (format.isArabicIndic()) {
				result_NumberFormat_string = NumberFormatter.format(@string, '\u0660');
			}
			else if (format.isEasternArabicIndic()) {
				result_NumberFormat_string = NumberFormatter.format(@string, '\u06f0');
			}
			else {
				throw ocean.common.Err.errM(format);
			}
			return result_NumberFormat_string;
		}
		
		/// <summary>
		/// An empty string gives an empty result, and characters are appended in order, so digits
		/// keep their positions.
		/// </summary>
		private static string format (string @string, int zeros) {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			int len = com.ms.vjsharp.lang.StringImpl.length(@string);
			for (int i = 0; i < len; ++i) {
				char ch = com.ms.vjsharp.lang.StringImpl.charAt(@string, i);
				if (isDigit(ch)) {
					sb = sb.append(format(ch, zeros));
				}
				else {
					sb = sb.append(ch);
				}
			}
			return sb.ToString();
		}
		
		private static bool isDigit (char ch) {
			// Only '0' to '9' give a value in 0..9, so characters already in an Arabic-Indic block
			// fall outside the range and are copied unchanged.
			int chZero = ch - EUROPEAN_ZERO;
			bool result;
			if (chZero < 0 || chZero > 9) {
				result = false;
			}
			else {
				result = true;
			}
			return result;
		}
		
		private static char format (char ch, int zeros) {
			// Unicode places the ten digits of each set in order after its zero, so one shift maps
			// all of them: '7' with zeros 0x0660 gives 0x0660 + 7, the Arabic-Indic seven.
			char result = (char) (ch + zeros - EUROPEAN_ZERO);
			return result;
		}
		
		////
		// Standard methods
		////
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
