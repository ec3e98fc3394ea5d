/*
 * Provides a static, process-wide trace logger for the driver, plus helpers that format masks,
 * byte arrays and strings for its messages. Every message goes through print. It filters the
 * message against a module mask, a per-module submodule mask and a category mask, then builds a
 * prefix from the fields chosen in the print mask and writes the line to the current PrintWriter.
 * All settings live in static fields shared by every caller: setLogWriter and setLogStream switch
 * output on or off, and config and setLogVolume change the masks. The static constructor fills the
 * submodule masks and then reads system properties, and nothing is written while no writer is set.
 */
using System;

using java.io;
using java.util;
using java.lang;

namespace oracle.jdbc.driver
{
public partial class OracleLog
{

	// ::::: Maximum number of bits usage for vectors
	public const int	MAX_VECTOR_BITS = 32;

    public const int MASK_ALL_SET = 0xFFFFFFF; // all bits set

	// ::::: modules for log
	public const int	MAX_MODULES = 32;
	/// <summary>
	/// Bit i of a module vector pairs with ModuleName[i], so the order of these bits and of the
	/// names must stay in step; MODULE_TOTAL is the count getModuleName scans.
	/// </summary>
	public const int	MODULE_ALL	= 0xFFFFFFF; // all bits set
	public const int	MODULE_DRIVER	= 0x1;
	public const int	MODULE_DBACCESS	= 0x2;
	public const int	MODULE_DBCONV	= 0x4;
	public const int	MODULE_JOLT		= 0x8;
	public const int	MODULE_PICKLE	= 0x10;
	public const int	MODULE_JTTC		= 0x20;
	public const int	MODULE_DATUM	= 0x40;
	public const int	MODULE_KPRB		= 0x80;
	public const int MODULE_XA			= 0x100;
	public const int MODULE_SQLJ		= 0x200;
	public const int MODULE_JOCI		= 0x400;
	public const int MODULE_JPUB        = 0x800;

	public const int	MODULE_TOTAL	= 12;
	public static readonly String[] ModuleName = { 
			"DRVR ", "DBAC ", "DBCV ", "JOLT ", "PIKL ", "JTTC ", "DATM ", "KPRB ",
			"XA   ", "SQLJ ", "JOCI ", "JPUB "
	};

	// ::::: sub-modules for log
	public const int	SUBMOD_ALL		= 0xFFFFFFF; // all bits set
	/// <summary>
	/// Each module's submodule bits are checked only against that module's own entry in
	/// m_submodMasks, so the same value, such as 0x2, can mean a different submodule in each
	/// module; 0x1 is the shared default used by the four-argument print.
	/// </summary>
	public const int	SUBMOD_DEFAULT	= 0x1;

	public const int	SUBMOD_DRVR_LOG		= 0x2;
	public const int	SUBMOD_DRVR_ERR		= 0x4;
	public const int	SUBMOD_DRVR_CONN	= 0x8;
	public const int	SUBMOD_DRVR_STMT	= 0x10;
	public const int	SUBMOD_DRVR_RSET	= 0x20;
	public const int	SUBMOD_DRVR_UTIL	= 0x40;
	public const int	SUBMOD_DRVR_SQL		= 0x80;
	public const int	SUBMOD_DRVR_RWST	= 0x100;
	public const int	SUBMOD_DRVR_POOL	= 0x200;
	public const int	SUBMOD_DRVR_SCCH	= 0x400;

	public const int	SUBMOD_DBAC_DATA	= 0x2;

	public const int	SUBMOD_PCKL_INIT	= 0x2;
	public const int	SUBMOD_PCKL_TYPE	= 0x4;
	public const int	SUBMOD_PCKL_PCKL	= 0x8;
	public const int	SUBMOD_PCKL_UNPK	= 0x10;
	public const int	SUBMOD_PCKL_CONV	= 0x20;
	public const int	SUBMOD_PCKL_DESC	= 0x40;
	public const int	SUBMOD_PCKL_PARS	= 0x80;
	public const int	SUBMOD_PCKL_SERL	= 0x100;

	public const int	SUBMOD_JOLT_COMM	= 0x2;
	public const int	SUBMOD_JOLT_BASE	= 0x4;
	public const int	SUBMOD_JOLT_JDBC	= 0x8;

	public const int	SUBMOD_JTTC_BASE	= 0x2;
	public const int	SUBMOD_JTTC_TX		= 0x4;
	public const int	SUBMOD_JTTC_RX		= 0x8;
	public const int	SUBMOD_JTTC_MARS	= 0x10;
	public const int	SUBMOD_JTTC_UNMA	= 0x20;
	public const int	SUBMOD_JTTC_CONN	= 0x40;
	public const int	SUBMOD_JTTC_COMM	= 0x80;
	public const int	SUBMOD_JTTC_DBAC	= 0x100;
	public const int	SUBMOD_JTTC_LOBS	= 0x200;
	public const int	SUBMOD_JTTC_ADTS	= 0x400;

	public const int	SUBMOD_KPRB_ERR		= 0x2;
	public const int	SUBMOD_KPRB_CONN	= 0x4;
	public const int	SUBMOD_KPRB_STMT	= 0x8;
	public const int	SUBMOD_KPRB_RSET	= 0x10;
	public const int	SUBMOD_KPRB_UTIL	= 0x20;
	public const int	SUBMOD_KPRB_SQL		= 0x40;
	public const int	SUBMOD_KPRB_DATA	= 0x80;
	public const int	SUBMOD_KPRB_CONV	= 0x100;

	public const int	SUBMOD_XA_DSRC	= 0x2;
	public const int	SUBMOD_XA_CONN	= 0x4;
	public const int	SUBMOD_XA_RSRC	= 0x8;
	public const int	SUBMOD_XA_ARGS	= 0x10;
	public const int	SUBMOD_XA_EXC	= 0x20;
	public const int	SUBMOD_XA_XID	= 0x40;
	public const int	SUBMOD_XA_HCON	= 0x80;
	public const int	SUBMOD_XA_HCCB	= 0x100;
	public const int	SUBMOD_XA_HRSC	= 0x200;

	public const int	SUBMOD_SQLJ_RUN	= 0x2;

	public const int	SUBMOD_JOCI_ACCS	= 0x2;
	public const int	SUBMOD_JOCI_DSET	= 0x4;
	public const int	SUBMOD_JOCI_ITEM	= 0x8;
	public const int	SUBMOD_JOCI_STMT	= 0x10;
	public const int	SUBMOD_JOCI_TYPE	= 0x20;
	public const int	SUBMOD_JOCI_ENV 	= 0x40;

	public const int	SUBMOD_JPUB_RUNTIME	= 0x2;

	// ::::: categories for log
	public const int	CATEGORY_ALL	= 0xFFFFFFF; // all bits set
	/// <summary>
	/// Bit i pairs with CategoryName[i], which getCategoryName relies on when it names the lowest
	/// set bit.
	/// </summary>
	public const int	USER_OPER	= 0x1;
	public const int	PROG_ERROR	= 0x2;
	public const int	ERROR		= 0x4;
	public const int	WARNING		= 0x8;
	public const int	FUNCTION	= 0x10;
	public const int	DEBUG1		= 0x20;
	public const int	DEBUG2		= 0x40;
	public const int	SQL_STR		= 0x80;

	public const int	CATEGORY_TOTAL	= 8;
	public static readonly String[] CategoryName = {
		"OPER ", "PERR ", "ERRO ", "WARN ", "FUNC ", "DBG1 ", "DBG2 ", "SQLS "
	};

	/// <summary>
	/// LOW_VOL works out to 0x2|0x4|0x8|0x80 = 0x8E, and MED_VOL adds USER_OPER for 0x8F; HIGH_VOL
	/// lets every category through.
	/// </summary>
	public const int CATEGORY_LOW_VOL		= PROG_ERROR | ERROR | WARNING | SQL_STR;
	public const int CATEGORY_MED_VOL		= USER_OPER | PROG_ERROR | ERROR | WARNING | SQL_STR;
	public const int CATEGORY_HIGH_VOL		= CATEGORY_ALL;
	// Short names some classes trace with: module / submodule / category.
	public const int TRACE_ALL		= MODULE_ALL;
	public const int TRACE_FINE		= FUNCTION;
	public const int SET_STMT		= MODULE_DRIVER;
	public const int SS_TRACE		= SUBMOD_DRVR_STMT;
	public const int SF0			= USER_OPER;
	public const int SF1			= FUNCTION;
	public const int SF_PSTMT		= FUNCTION;
	public const int SF_SQL			= SQL_STR;
	public const int SF_PSTMT_SQL	= SQL_STR;

	// ::::: fields for printing
	public const int	FIELD_NONE		= 0;
	public const int	FIELD_ALL		= CATEGORY_ALL;
	/// <summary>
	/// These bits choose which prefix columns print adds before the message, in the order number,
	/// time, module, submodule, category, thread; the object is appended after the message.
	/// </summary>
	public const int	FIELD_NUMBER	= 0x1;
	public const int	FIELD_TIME		= 0x2;
	public const int	FIELD_MODULE	= 0x4;
	public const int	FIELD_SUBMOD	= 0x8;
	public const int	FIELD_CATEGORY	= 0x10;
	public const int	FIELD_OBJECT	= 0x20;
	public const int	FIELD_THREAD	= 0x40;

	// bits/fields which are printed by default
	public const int    FIELD_DEFAULT 	= FIELD_MODULE | FIELD_CATEGORY;

	// ::::: class data - static
	public static bool TRACE 	= false;		// release version 
	
	
	// PRIVATE_TRACE is changed in the code only.
    // It helps restrict logging to a particular module or function.
	public const bool PRIVATE_TRACE	= false;

	/// <summary>
	/// A null writer is what turns output off: both print overloads return at once while it is
	/// null.
	/// </summary>
	private static PrintWriter m_logWriter 	= null;
	private static PrintStream m_logStream	= null; // user may call setLogStream()...

	/// <summary>
	/// Only print and config read and write the masks below. m_submodMasks is indexed by the bit
	/// number of a module, from 0 to 31.
	/// </summary>
	private static int m_printMask		= FIELD_DEFAULT; // for print fields
	private static int m_moduleMask		= MODULE_ALL; // for all modules
	private static int[] m_submodMasks	= null;
	private static int m_categoryMask	= CATEGORY_MED_VOL; // by default
	/// <summary>
	/// Caps how many bytes bytesToFormattedStr prints before it adds a note with the count left
	/// out.
	/// </summary>
	private static int m_maxPrintBytes	= 200; // max # bytes to be printed

    private static bool m_warningEnabled = true; // by default

	/// <summary>
	/// Only getMessageNumber advances this counter, under a lock on the current writer.
	/// </summary>
	private static int m_msgNumber	= 0;
	internal static bool m_security_exception_getting_system_properties = false;

	/// <summary>
	/// The submodule masks must be filled before initialize, because reading the properties may
	/// call print, and print indexes this array. Any failure is rethrown as
	/// ExceptionInInitializerError.
	/// </summary>
	static OracleLog() {
		try {

        // Initialize submodule mask array (the array leng == 32)
        m_submodMasks = new int[MAX_VECTOR_BITS];
		for ( int i = 0; i < MAX_VECTOR_BITS; ++i )
		    m_submodMasks[i] = OracleLog.MASK_ALL_SET; // by default, any submodules can be printed.

		initialize();

		} catch (System.Exception exc) { throw new ExceptionInInitializerError(exc.ToString()); }
	}

	/// <summary>
	/// Because this always returns true, the early-return branch in setLogWriter is never taken.
	/// </summary>
	public static bool isDebugZip()	{ return true; } // This is a debug zip that defines the value

	public static bool isPrivateLogAvailable() {
	    bool result = false; // used only during debugging
		return (result == true);
	}

    public static bool isEnabled()	  { return TRACE; }

    // log writer/stream
    public static void setLogWriter(PrintWriter printWriter) {
        if (!isDebugZip()) {
            if (printWriter != null) {
               printWriter.println("Oracle Jdbc tracing is not avaliable in a non-debug zip/jar file");
               printWriter.flush();
               }
            return;
        }

        // TRACE is set before any message is built, so info() reports the new state.
        if (printWriter == null)
            setTrace(false);
        else
            setTrace(true);

        // Turn off log stream
        if (printWriter == null) {
	        // When turning off, the "Disabled logging" note is written while the old writer is
	        // still in place, so it reaches the output being closed; after this the writer is
	        // cleared.
	        print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, info() );
            m_logWriter = printWriter;
	    }
        else {
            // When turning on, the writer is stored first so the enabling note and any
            // security-exception note reach the new output. That flag is set while the system
            // properties are read.
            m_logWriter = printWriter;
            print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, info() );
            if (m_security_exception_getting_system_properties)
                print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, DEBUG1, "A security exception occured when attempt to get System properties. This will occur in an applet environment" );
        }
    }

    public static PrintWriter getLogWriter() { return m_logWriter; }

    /// <summary>
    /// m_logStream is updated only after setLogWriter has run, so the notes printed inside it still
    /// compare against the previous stream in print.
    /// </summary>
    public static void setLogStream(PrintStream printStream) {
        if (printStream == null)
            setLogWriter(null);
        else {
            PrintWriter printWriter = new PrintWriter(printStream);
            setLogWriter(printWriter);
        }
        m_logStream = printStream;
    }

    public static PrintStream getLogStream() { return m_logStream; }

    public static void enableWarning(bool flag) { m_warningEnabled = flag; }

	// ::::: set methods

	// aggregated config
	public static void setLogVolume(int level) {
	    // The request is logged before it is validated, so an out-of-range level produces two
	    // lines: this one and the ERROR line below.
	    print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, "Set logging volume level to " + level );

        int mask = CATEGORY_LOW_VOL;
        switch (level) {
            case 1:  mask = CATEGORY_LOW_VOL;  break;
            case 2:  mask = CATEGORY_MED_VOL;  break;
            case 3:  mask = CATEGORY_HIGH_VOL; break;
            // Any level outside 1 to 3 leaves every mask unchanged; for levels 1 to 3 only the
            // category mask changes, because the current print and module masks are passed back
            // unchanged.
            default:
	            print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, ERROR, "Logging volume level " + level + " is not in the range of 1 to 3" );
                return;
        }

        config( m_printMask, m_moduleMask, mask );
    }

    public static void startLogging() {
        setLogStream( java.lang.System.@out );
    }

    public static void stopLogging() {
        setLogStream( null );
    }

	// individual config
	public static void config(int printMask, int moduleMask, int categoryMask) {
		m_printMask		= printMask;
		m_moduleMask	= moduleMask;
		m_categoryMask	= categoryMask;

		// This summary is filtered by the masks just set, so it appears only if they still let
		// driver USER_OPER messages through.
		print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, "Set logging masks (printMask " + getMaskHexStr(m_printMask) + ", moduleMask " + getMaskHexStr(m_moduleMask) + ", categoryMask " + getMaskHexStr(m_categoryMask) + ")" );
	}

	/// <summary>
	/// The lowest set bit of moduleVector picks the slot; for example, MODULE_XA (0x100) gives bit
	/// 8, so m_submodMasks[8] is replaced.
	/// </summary>
	public static void setSubmodMask(int moduleVector, int submodMask) {
        int i = getBitNumFromVector( moduleVector );
        m_submodMasks[i] = submodMask;

		print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, "Set logging sub-mask for module " + getMaskHexStr(m_moduleMask) + "(number " + i + ") to " + getMaskHexStr(submodMask) );
	}

    /// <summary>
    /// Values of zero or below are ignored, but the current limit is still logged.
    /// </summary>
    public static void setMaxPrintBytes(int maxPrintBytes) {
        if (maxPrintBytes > 0)
            m_maxPrintBytes = maxPrintBytes;
	    print( null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, "Set the maximum number of bytes to be printed to " + m_maxPrintBytes );
	}

	// set trace -- controls logging and outside-jar profiling
	private static void setTrace(bool flag) { TRACE = flag; }

	// set the private trace bit
	//
	// if this bit is not set, then the subset of the debugging code that
	// is only active when PRIVATE_TRACE is set will not be active
	public static void setPrivateTrace(bool flag)
	{
		int b = flag ? 1 : 0;
	}

	// ::::: Initialization

	// Tracing switched on from outside: oracle.jdbc.Trace=true starts logging to standard output,
	// oracle.jdbc.LogVolume (1 to 3) sets the volume. A runtime that refuses property access
	// leaves tracing off and notes it.
	private static void setupFromSystemProperties() {
	    // getProperty returns null for unset keys, and both checks allow for that. A trace value
	    // of "TRUE" also counts because the comparison ignores case.
	    try {
	        string trace = java.lang.System.getProperty("oracle.jdbc.Trace");
	        string volume = java.lang.System.getProperty("oracle.jdbc.LogVolume");
	        if (trace != null && trace.Equals("true", System.StringComparison.OrdinalIgnoreCase)) {
	            setTrace(true);
	            startLogging();
	        }
	        if (volume != null) {
	            // A non-numeric volume is swallowed by the NumberFormatException handler, which
	            // leaves the default category mask in place.
	            setLogVolume(java.lang.Integer.parseInt(volume));
	        }
	    } catch (System.Security.SecurityException) {
	        // The flag is reported only later, when setLogWriter installs a writer.
	        m_security_exception_getting_system_properties = true;
	    } catch (java.lang.NumberFormatException) {
	    }
	}

	private static void initialize() {

	    // Perform sanity checks between related values

	    internalCodeChecks();

	    // Read the system properties

	    setupFromSystemProperties();
	}


    // Perform some checks to make sure related values 
    // are programmed consistently

    private static void internalCodeChecks()
    {
        // These checks only print a warning to standard output; they never stop class
        // initialization.
        if( ModuleName.Length != MODULE_TOTAL )
            java.lang.System.@out.println( "ERROR: OracleLog.ModuleName[] has "+ModuleName.Length+" items (expected "+MODULE_TOTAL+")" );
        if( CategoryName.Length != CATEGORY_TOTAL )
            java.lang.System.@out.println( "ERROR: OracleLog.CategoryName[] has "+ModuleName.Length+" items (expected "+MODULE_TOTAL+")" );
    }

	// ::::: print & info methods
	
	public static void print(Object obj, int module, int submodule, int category, String msg) {
        if (m_logWriter == null) // This is not over head
            return;

		bool needToPrint = false;
    
		// A message passes the filter only if it matches all three masks: module, then the
		// submodule mask of the module's lowest set bit, then category.
		if ( ((module & m_moduleMask) != 0) && 
			((submodule & m_submodMasks[getBitNumFromVector(module)]) != 0) &&
			((category & m_categoryMask) != 0) ) {
			needToPrint = true;
		}
	
		// ERROR, and WARNING while warnings are enabled, bypass all three masks.
		if ( (category & ERROR) != 0 )
			needToPrint = true;
		
        if ( m_warningEnabled == true && (category & WARNING) != 0 )
    		needToPrint = true;
    
		if (needToPrint) {
 			StringBuffer sb = new StringBuffer("");

 			if( (m_printMask & FIELD_NUMBER) != 0 )
 			    sb.append(getMessageNumber());
 			if( (m_printMask & FIELD_TIME  ) != 0 )
 			    sb.append(getCurrTimeStr());
 			if( (m_printMask & FIELD_MODULE  ) != 0 )
 			    sb.append(getModuleName(module));
 			// The submodule column shows the bit number of the lowest set bit rather than a name;
 			// for example, SUBMOD_DRVR_STMT (0x10) prints as "4 ".
 			if( (m_printMask & FIELD_SUBMOD  ) != 0 )
 			    sb.append(getBitNumFromVector(submodule) + " ");
 			if( (m_printMask & FIELD_CATEGORY) != 0 )
 			    sb.append(getCategoryName(category));
            if( (m_printMask & FIELD_THREAD  ) != 0 )
                sb.append(java.lang.Thread.currentThread().ToString()+"_"+java.lang.Thread.currentThread().GetHashCode()+"_");

            sb.append(msg);
        
		    if( (m_printMask & FIELD_OBJECT  ) != 0 )
                sb.append(" ").append(obj);
            
            // When writing to standard output, a blank line is put before each entry.
            if ( m_logStream == java.lang.System.@out )
			    m_logWriter.println();
			m_logWriter.println(sb.ToString());	    
			m_logWriter.flush();
		}
	}	

    /// <summary>
    /// The stack trace is rendered into a string and appended to the message, so the combined text
    /// goes through the same filtering as any other message; a null msg is shown as "null".
    /// </summary>
    public static void print(Object obj, int module, int submodule, int category, String msg, java.lang.Exception exc) {

        if (m_logWriter == null) // This is not over head
            return;

        StringWriter szwr = new StringWriter();
         PrintWriter pwr = new PrintWriter(szwr);
         exc.printStackTrace(pwr);
         print(obj, module, submodule, category, (msg ?? "null") + szwr.ToString());
    }

	/// <summary>
	/// Uses SUBMOD_DEFAULT (0x1), which passes unless the module's submodule mask has that bit
	/// cleared.
	/// </summary>
	public static void print(Object obj, int module, int category, String msg) {
		 print(obj, module, SUBMOD_DEFAULT, category, msg);
	}
	
	
	public static String info() {

	    if( isEnabled() )
	        return "Enabled logging (moduleMask " + getMaskHexStr(m_moduleMask) + ", categoryMask " + getMaskHexStr(m_categoryMask) + ")";
        else
		    return "Disabled logging";
	}

	// ::::: private methods
	// get the module name from the module bit
	public static String getModuleName(int moduleBit)
	{
		// Returns the name of the lowest set bit among the first MODULE_TOTAL bits, or null if
		// none of them is set. MODULE_ALL yields "DRVR ", and each name carries a trailing space
		// so the columns concatenate cleanly.
		int mask = 0x1;
		String name = null;

		for (int i = 0; i < MODULE_TOTAL; i++)
		{
			if ((mask & moduleBit) != 0)
			{
				name = ModuleName[i];
				break;
			}
			mask <<= 1;
		}
		return name;
	}

	// get the category name from the category bit
	public static String getCategoryName(int categoryBit)
	{
		// Works the same way as getModuleName over CATEGORY_TOTAL bits; CATEGORY_MED_VOL (0x8F)
		// yields "OPER ".
		int mask = 0x1;
		String name = null;

		for (int i = 0; i < CATEGORY_TOTAL; i++)
		{
			if ((mask & categoryBit) != 0)
			{
				name = CategoryName[i];
				break;
			}
			mask <<= 1;
		}
		return name;
	}

    private static String getMessageNumber() {

        StringBuffer sb = new StringBuffer("");

        int num;

        // synchronized use --
        lock(m_logWriter) {
            // After Int32.MaxValue the counter wraps to 0 instead of overflowing.
            if (m_msgNumber == Int32.MaxValue)
                m_msgNumber = 0;
            else
                m_msgNumber++;

            num = m_msgNumber;
        }
        String num_str = Integer.toString(num);

        int numLen = num_str.Length;
        // Left-pads the number with zeros to ten digits plus a space, so 42 becomes "0000000042 ".
        for (int x = numLen; x < 10; x++)
            sb.append("0");

        sb.append(num_str);
        sb.append(" ");

        return sb.ToString();
    }

    private static String getCurrTimeStr() {
        Date date = new Date();
        return date.ToString() + " ";
    }

	// ::::: get string from bit/mask

	// convert a combination of bits (int) to a hex string
	public static String getMaskHexStr(int bits)
	{
		// Pads to eight hex digits after "0x", so 0x14 becomes "0x00000014". Integer.toHexString
		// of a negative int already has eight digits, so no padding is added in that case.
		int total = 8;
		String hexStr = Integer.toHexString(bits);

        // add 0s in beginning to make 8 digits
		char[] buf = new char[total - hexStr.Length];
		for (int i = 0; i < buf.Length; ++i)
			buf[i] = '0';
		String tmp = new String(buf);

		String result = "0x" + tmp + hexStr; // hexadecimal format indictor "0x" is added

		return result;
	}

	// get the number of the lowest set bit in a vector
	public static int getBitNumFromVector(int vector) {

	    // Returns the index of the lowest set bit, for example 5 for 0x20. A zero vector also
	    // returns 0, the same as bit 0. The result is at most 31, which keeps it inside
	    // m_submodMasks.
	    int num = 0;

        // look into all bits in vector
        int mask = 0x1;
		for (int i = 0; i < MAX_VECTOR_BITS; ++i ) {
			if ((mask & vector) != 0) {
				num = i;
				break;
			}
			mask <<= 1;
		}

		return num;
	}

	public static String byteToHexString(sbyte bt) {
	    StringBuffer sb = new StringBuffer("");
		// Masking with 0xFF turns a negative sbyte into its unsigned value, so -1 prints as
		// "0xff"; values up to 0x0F get a leading zero, so 10 prints as "0x0a".
		int a = (0xFF & bt);
		if (a <= 0x0F) sb.append("0x0"); else sb.append("0x");
		sb.append(Integer.toHexString(a));
		return sb.ToString();
	}

    public static String bytesToPrintableForm(String name, sbyte[] bytes) {
    	int length = (bytes != null) ? bytes.Length : 0;
    	return bytesToPrintableForm(name, bytes, length);
    }

    public static String bytesToPrintableForm(String name, sbyte[] bytes, int length) {
        // The header reports the full array length even when length limits how many bytes are
        // formatted.
        return (bytes == null) ?
        	((name ?? "null") + ": null") :
        	((name ?? "null") + " (" + bytes.Length + " bytes):\n" + bytesToFormattedStr(bytes, length, "  "));
    }

    public static String bytesToFormattedStr(sbyte[] bytes, int length, String indent) {

        StringBuffer sb = new StringBuffer("");

        if (indent == null) indent = "";

	    sb.append(indent);

	    if (bytes == null) {
	        sb.append("byte [] is null");
	        return sb.ToString();
	    }

	    // Rows break every 20 bytes (FIELD_DEFAULT), with an extra space after the tenth byte of
	    // each row. With the default limit of 200 and a length of 250, 200 bytes print, followed
	    // by a note that the last 50 were left out.
	    for (int i = 0; i < length; ++i) {
	        if (i >= m_maxPrintBytes) {
	            sb.append("\n"+indent+"... last " + (length-m_maxPrintBytes) + " bytes were not printed to limit the output size");
                break;
            }
	        if (i > 0 && (i % FIELD_DEFAULT) == 0)
	            sb.append("\n"+indent);
	        if ((i % FIELD_DEFAULT) == 10)
	            sb.append(" ");

    		int a = (0xFF & bytes[i]);
    		if (a <= 0x0F) sb.append("0");

    		sb.append(Integer.toHexString(a) + " ");
    	}

	    return sb.ToString();
    }

	public static sbyte[] strToUcs2Bytes(String str) {
	    if (str == null)
	        return null;
        return charsToUcs2Bytes( str.ToCharArray() );
    }

	public static sbyte[] charsToUcs2Bytes(char[] chars) {
	    if (chars == null)
	        return null;
        return charsToUcs2Bytes( chars, chars.Length );
    }

	public static sbyte[] charsToUcs2Bytes(char[] chars, int length) {
	    if (chars == null)
	        return null;

        if (length < 0)
            return null;

        // Each char becomes two bytes, high byte first: 'A' (0x0041) gives 0x00, 0x41. A negative
        // length returns null rather than an empty array.
        sbyte[] bytes = new sbyte[2*length];

        for (int i = 0, j = 0; i < length; ++i ) {
            bytes[j++] = (sbyte)((0xFF00 & chars[i]) >> 8);
            bytes[j++] = (sbyte)(0xFF & chars[i]);
        }

        return bytes;
    }

    /// <summary>
    /// Longer strings keep only maxLength-1 characters before the note. For example, "abcdefg" with
    /// maxLength 5 gives "abcd" followed by "... the actual length was 7".
    /// </summary>
    public static String toPrintableStr(String str, int maxLength) {
        if (str == null)
            return "null";
        else if (str.Length > maxLength)
            return str.Substring(0, maxLength-1) + "\n ... the actual length was " + str.Length;
        else
            return str;
    }
}
}
