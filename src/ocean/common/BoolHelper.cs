/*
 * Tests whether a string spells true or false, ignoring letter case, as two separate tests, so a
 * string can be neither true nor false.
 */
namespace ocean.common {

	using System;
	
	
	public class BoolHelper {
	    public const System.String TRUE = "true";
	
	    public const System.String FALSE = "false";
	
	    /// <summary>
	    /// The exact lowercase match is tried first. Otherwise only a four-character string whose
	    /// letters match t, r, u, e in either case counts, so "TrUe" gives true while " true" and
	    /// "yes" give false. val must be non-null, since its Length is read.
	    /// </summary>
	    public static bool isTrue(System.String val) {
		        if (TRUE.Equals(val)) {
		                return true;
		        }
		
		        if (val.Length != 4) {
		                return false;
		        }
		
		        System.Char c0 = val.ToCharArray()[0];
		        System.Char c1 = val.ToCharArray()[1];
		        System.Char c2 = val.ToCharArray()[2];
		        System.Char c3 = val.ToCharArray()[3];
		        return ((c0 == 't' || c0 == 'T') && (c1 == 'r' || c1 == 'R') && (c2 == 'u' || c2 == 'U') && (c3 == 'e' || c3 == 'E'));
		}
	
	    /// <summary>
	    /// Same scheme with five characters f, a, l, s, e: "FALSE" gives true, "false " gives
	    /// false.
	    /// </summary>
	    public static bool isFalse(System.String val) {
		        if (FALSE.Equals(val)) {
		                return true;
		        }
		
		        if (val.Length != 5) {
		                return false;
		        }
		
		        System.Char c0 = val.ToCharArray()[0];
		        System.Char c1 = val.ToCharArray()[1];
		        System.Char c2 = val.ToCharArray()[2];
		        System.Char c3 = val.ToCharArray()[3];
		        System.Char c4 = val.ToCharArray()[4];
		        return ((c0 == 'f' || c0 == 'F') && (c1 == 'a' || c1 == 'A') && (c2 == 'l' || c2 == 'L') && (c3 == 's' || c3 == 'S') && (c4 == 'e' || c4 == 'E'));
		}
	}
}
