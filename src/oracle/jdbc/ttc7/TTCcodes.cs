/*
 * Holds fixed codes as constants: TTCcodes carries message codes, a data-type code, warning values
 * and debug switches, and the internal FunCodes carries function codes.
 */
namespace oracle.jdbc.ttc7 {
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Message codes run from 1 to 15 but skip 5 and 10; TTINTY below also equals 1, so a value
    /// alone does not tell which group it came from.
    /// </summary>
    [JavaInterface]
    public interface TTCcodes {
	
	// Message Codes
	public const sbyte TTIPRO = 1;
	public const sbyte TTIDTY = 2;
	public const sbyte TTIFUN = 3;
	public const sbyte TTIOER = 4;
	public const sbyte TTIRXH = 6;
	public const sbyte TTIRXD = 7;
	public const sbyte TTIRPA = 8;
	public const sbyte TTISTA = 9;
	public const sbyte TTIIOV = 11;
	public const sbyte TTIUDS = 12;
	public const sbyte TTIOAC = 13;
	public const sbyte TTILOBD = 14;
	public const sbyte TTIWRN = 15;
	
	// Data Types
	public const sbyte TTINTY = 1;
            
	/// <summary>
	/// Apart from the repeated 2, these are powers of two from 1 to 64; OERwTRUN and OERwLICM share
	/// 2 and cannot be told apart by value.
	/// </summary>
	public const sbyte OERwANY = 1;
	public const sbyte OERwTRUN = 2;
	public const sbyte OERwLICM = 2;
	public const sbyte OERwNVIC = 4;
	public const sbyte OERwITCE = 8;
	public const sbyte OERwUDnW = 16;
	public const sbyte OERwCPER = 32;
	public const sbyte OERwPLEX = 64;	    

	/// <summary>
	/// Every switch is false, and as constants their values are built into referring code when it
	/// is compiled, so changing one needs a rebuild of that code.
	/// </summary>
	public const bool DEBUG_TTIoer = false;
	
	public const bool DEBUG_O3log = false;

	public const bool DEBUG_Oversion = false;

	public const bool DEBUG_Ocommoncall = false;
	
	public const bool DEBUG_Oopen = false;

	public const bool DEBUG_Oclose = false;
		
	public const bool DEBUG_Odscrarr = false;
	public const bool DEBUG_v8Odscrarr = false; 

	public const bool DEBUG_TTIuds = false;
	public const bool DEBUG_v8TTIuds = false; 
	
	public const bool DEBUG_TTIdty = false;
	public const bool DEBUG2_TTIdty = false;

	public const bool DEBUG_Oall7 = false;

	public const bool DEBUG_TTIiov = false;
	
	public const bool DEBUG_TTIrxd = false;

 	public const bool DEBUG_TTILob = false;
    }
    
    /// <summary>
    /// Every function code is distinct and fits in sbyte, and because the interface is internal
    /// these are visible only inside this assembly.
    /// </summary>
    [JavaFlags(512)]
    [JavaInterface]
    internal interface FunCodes {
	 
	public const sbyte O3LOGA = 82; // Authentication
	public const sbyte O3LOGON = 81; // Logon
	public const sbyte OVERSION = 59; // Oversion

	public const sbyte OOPEN = 2;
	public const sbyte OCLOSE = 8;
	public const sbyte OCANCEL = 20;
	public const sbyte OALL7 = 71;
	public const sbyte OEXEC = 4;
	public const sbyte OCOMMIT = 14;
	public const sbyte OSQL7 = 74;
	public const sbyte ODSCRARR =43;
	public const sbyte ODNY = 98;
	public const sbyte OKOD = 92;
	public const sbyte OROLLBACK = 15;
	public const sbyte OCOMON = 12; // Autocommit On
	public const sbyte OCOMOFF = 13; // Autocommit Off
	public const sbyte OLOGOFF = 9;
	public const sbyte OLOBOPS = 96;
    }
}
