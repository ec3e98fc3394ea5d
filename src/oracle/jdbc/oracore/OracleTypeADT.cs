/*
 * Describes an Oracle object type (ADT) for the driver: it loads the type's metadata over a
 * connection, parses the type descriptor bytes (TDS) into an array of attribute OracleType
 * objects, derives per-attribute layout offsets (LDS), and converts between STRUCT datums and
 * pickled images. Loading is lazy: accessors such as getNumAttrs, getAttrTypeAt, getStatus and
 * getLdsOffsetArray call init or initMetadata while their fields are still unset, and init runs
 * initMetadata before parseTDS. Parsing walks the TDS stream opcode by opcode through
 * getNextTypeObject, recursing into embedded ADTs and deferring some attributes as patches that
 * are applied once the top-level end opcode is read. Unpickling picks the 8.1 or 8.0 decoder from
 * the high bit of the image's first byte, while pickling always writes the 8.1 layout. Bits in
 * m_status record whether the type is top-level, embedded, a UPT body, Java-backed, final or a
 * subtype, and whether metadata was loaded.
 */
namespace oracle.jdbc.oracore
{
	using System;
	using System.Runtime.CompilerServices;

	using com.ms.vjsharp;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	using CallableStatement = java.sql.CallableStatement;
	using Connection = java.sql.Connection;
	using PreparedStatement = java.sql.PreparedStatement;
	using ResultSet = java.sql.ResultSet;
	using SQLException = java.sql.SQLException;
	using Types = java.sql.Types;
	using Dictionary = java.util.Dictionary;
	using Enumeration = java.util.Enumeration;
	using Vector = java.util.Vector;
	using InputStream = java.io.InputStream;
	using IOException = java.io.IOException;
	using ByteArrayInputStream = java.io.ByteArrayInputStream;
	using StringWriter = java.io.StringWriter;
	using PrintWriter = java.io.PrintWriter;
	using Blob = oracle.jdbc2.Blob;
	using SQLData = oracle.jdbc2.SQLData;
	using DBAccess = oracle.jdbc.dbaccess.DBAccess;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using OracleCallableStatement = oracle.jdbc.driver.OracleCallableStatement;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;
	using ObjectData = oracle.jdbc.@internal.ObjectData;
	using Datum = oracle.sql.Datum;
	using JAVA_STRUCT = oracle.sql.JAVA_STRUCT;
	using NUMBER = oracle.sql.NUMBER;
	using ORAData = oracle.sql.ORAData;
	using STRUCT = oracle.sql.STRUCT;
	using StructDescriptor = oracle.sql.StructDescriptor;
	using TypeDescriptor = oracle.sql.TypeDescriptor;
	/// <summary>
	/// Describes a type(either object or ADT) as expected by JDBC and manages
	/// metadata info. Some information related to this object type can be
	/// evaluated if a connection is known.
	/// </summary>
[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeADT : OracleNamedType, java.io.Serializable
	{
		/// <summary>
		/// Fixed serialization version; the stream contents themselves are laid out by writeObject
		/// and readObject below.
		/// </summary>
		[JavaFlags(24)]
		internal new const long serialVersionUID = 3031304012507165702L;
		// ADT status bits
		[JavaFlags(24)]
		internal const int S_TOP = 1;
		/// <summary>
		/// Set by setEmbeddedADT when getNextTypeObject builds this type from a KOPT_OP_STARTEMBADT
		/// opcode inside a parent's TDS; getLdsOffsetArray then computes offsets with generateLDS
		/// instead of parsing LDS bytes.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_EMBEDDED = 2;

		/// <summary>
		/// Set by setUptADT in applyTDSpatches on a type parsed from a patch; like S_EMBEDDED it
		/// routes getLdsOffsetArray to generateLDS.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_UPT_ADT = 4;

		/// <summary>
		/// Set from TDS flag bytes; makes getTypeCode report JAVA_STRUCT and makes createObjSTRUCT
		/// and createByteSTRUCT build JAVA_STRUCT instances.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_JAVA_OBJECT = 16;

		/// <summary>
		/// Set by parseTDS from the trailing flags for TDS version 3 and above, and unconditionally
		/// for older versions; together with S_SUB_TYPE and the type version it decides in
		/// needs_toid whether a pickled image carries a TOID.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_FINAL_TYPE = 32;

		/// <summary>
		/// Set by parseTDS when the byte after the attribute flags is not 1; a subtype always gets
		/// a TOID in its pickled prefix.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_SUB_TYPE = 64;

		/// <summary>
		/// Set when the byte after the flattened attribute count is 0xFF; cleanup checks it before
		/// replacing this type with a wrapped OPAQUE type.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_ATTR_TDS = 128;
    
		/// <summary>
		/// Set at the end of initMetadata so later calls skip the database round trip; getStatus
		/// calls init for a top-level type while this bit is clear.
		/// </summary>
		[JavaFlags(24)]
		internal const int S_HAS_METADATA = 256;

		[JavaFlags(24)]
		internal const int S_TDS_PARSED = 512;

		/// <summary>
		/// Bit set of the S_ flags above. Every constructor starts it at S_TOP; init resets it to
		/// S_TOP, and setEmbeddedADT and setUptADT clear the low four bits before setting their
		/// own.
		/// </summary>
		private int m_status;

		// tds version for this adt
		[JavaFlags(0)]
		internal int m_tds_version;

		/// <summary>
		/// TDS format versions; parseTDS compares the version byte it reads against 3 (KOPT_VNFT)
		/// to decide whether trailing flag bytes follow the attribute records.
		/// </summary>
		[JavaFlags(24)]
		internal const int KOPT_V80 = 1;

		[JavaFlags(24)]
		internal const int KOPT_V81 = 2;

		[JavaFlags(24)]
		internal const int KOPT_VNFT = 3;

		[JavaFlags(24)]
		internal const int KOPT_VERSION = KOPT_VNFT;

		/// <summary>
		/// Set by parseTDSrec when the attribute loop stops on KOPT_OP_ENDADT; while it is still
		/// false, each CLOB attribute met in getNextTypeObject triggers a character-form lookup.
		/// </summary>
		[JavaFlags(0)]
		internal bool endOfAdt;

		//toid version
		[JavaFlags(0)]
		internal int m_type_version;

		/// <summary>
		/// Raw LDS bytes returned as parameter 7 of the get_type_shape call; parsed lazily by
		/// getLdsOffsetArray for top-level types only.
		/// </summary>
		[JavaFlags(0)]
		internal sbyte[] m_LDS;

		/// <summary>
		/// One offset per flattened attribute, filled by parseLDS for top-level types or by
		/// generateLDS for embedded and UPT types; unpickle80 passes it to the UnpickleContext that
		/// locates attributes.
		/// </summary>
		[JavaFlags(0)]
		internal long[] m_ldsOffsetArray;
		/// <summary>
		/// Stays -1 until parseLDS or generateLDSrec sets it; a parent's generateLDSrec uses it as
		/// this type's size.
		/// </summary>
		[JavaFlags(0)]
		internal long m_fixedDataSize;
		/// <summary>
		/// Largest attribute alignment, set by generateLDSrec; stays -1 for a top-level type whose
		/// offsets came from parseLDS.
		/// </summary>
		[JavaFlags(0)]
		internal int m_alignmentReq;

		/// <summary>
		/// Raw TDS bytes from initMetadata; not serialized, and init drops them once parseTDS has
		/// built m_attrTypes.
		/// </summary>
		[NonSerialized()]
		[JavaFlags(128)]
		internal sbyte[] m_TDS;

		/// <summary>
		/// One entry per direct attribute in declaration order. Null means the TDS has not been
		/// parsed yet, which makes getNumAttrs, getAttrTypeAt and getAttrTypes call init, and makes
		/// parseTDS return early when it is already set.
		/// </summary>
		[JavaFlags(0)]
		internal OracleType[] m_attrTypes;

    // attribute names are lazily initialized
		[JavaFlags(0)]
		internal string[] m_attrNames;

    // attribute type names are lazily initialized
		[JavaFlags(0)]
		internal string[] m_attrTypeNames;

		/// <summary>
		/// Zero means not fetched; initMetadata and getTDO_C_STATE then ask the connection's
		/// DBAccess to fill it in through getOracleTypeADT.
		/// </summary>
		public long tdo_c_state;

    // TOID is the unique identifier for this type.
		[JavaFlags(0)]
		internal sbyte[] m_toid;

		/// <summary>
		/// Format image from the connection or from get_format; passed to attribute getSizeLDS and
		/// getAlignLDS calls and to embedded child types, and read by initEndianess for the byte
		/// order.
		/// </summary>
		[JavaFlags(0)]
		internal sbyte[] fdo;

		/// <summary>
		/// Set only by the TOID constructor and returned as is by getCharSet; char_set_form is
		/// likewise returned by getCharSetForm.
		/// </summary>
		[JavaFlags(0)]
		internal int char_set_if;
		[JavaFlags(0)]
		internal int char_set_form;
		/// <summary>
		/// Taken from the connection in initMetadata or from the fdo image in the fdo constructors;
		/// copied onto collection and UPT children before they parse, and handed to UnpickleContext
		/// for 8.0 images.
		/// </summary>
		[JavaFlags(0)]
		internal bool big_endian;
		/// <summary>
		/// Attribute count including those of embedded ADTs; read from TDS bytes 8 and 9 in
		/// initMetadata and again by parseTDS, and sizes m_ldsOffsetArray in parseLDS.
		/// </summary>
		[JavaFlags(0)]
		internal int flattened_attr_num;

		/// <summary>
		/// Cursor over the TDS that exists only while parseTDS runs; init clears it, and
		/// applyTDSpatches reads a child's cursor offset to learn how many bytes the child
		/// consumed.
		/// </summary>
		[NonSerialized()]
		[JavaFlags(128)]
		internal StreamInfo m_tdsContext;

		/// <summary>
		/// Last opcode read by getNextTypeObject; parseTDSrec checks it for KOPT_OP_ENDADT and
		/// simple patches pass it on to TDSPatch.apply.
		/// </summary>
		[NonSerialized()]
		[JavaFlags(128)]
		internal int m_opcode;

		/// <summary>
		/// 1-based position of the next attribute in this type; passed to child constructors and to
		/// getForm, and distinct from the idx constructor parameter, which is this type's own
		/// position in its parent.
		/// </summary>
		[NonSerialized()]
		[JavaFlags(128)]
		internal int idx;


    /* ------ tdsContext fields ------- */
		[JavaFlags(24)]
		internal const int TDS_SIZE = 4;

		[JavaFlags(24)]
		internal const int TDS_NUMBER = 1;

		/// <summary>
		/// Attribute kind codes as they appear as opcodes in the TDS. getNextTypeObject switches on
		/// the literal values, so editing a constant here does not change parsing.
		/// </summary>
		[JavaFlags(24)]
		internal const int KOPM_OTS_SQL_CHAR = 1;

		[JavaFlags(24)]
		internal const int KOPM_OTS_DATE = 2;

		[JavaFlags(24)]
		internal const int KOPM_OTS_DECIMAL = 3;

		[JavaFlags(24)]
		internal const int KOPM_OTS_DOUBLE = 4;

		[JavaFlags(24)]
		internal const int KOPM_OTS_FLOAT = 5;

		[JavaFlags(24)]
		internal const int KOPM_OTS_NUMBER = 6;

		[JavaFlags(24)]
		internal const int KOPM_OTS_SQL_VARCHAR2 = 7;

		[JavaFlags(24)]
		internal const int KOPM_OTS_SINT32 = 8;

		[JavaFlags(24)]
		internal const int KOPM_OTS_REF = 9;

		[JavaFlags(24)]
		internal const int KOPM_OTS_VARRAY = 10;

		[JavaFlags(24)]
		internal const int KOPM_OTS_UINT8 = 11;

		[JavaFlags(24)]
		internal const int KOPM_OTS_SINT8 = 12;

		[JavaFlags(24)]
		internal const int KOPM_OTS_UINT16 = 13;

		[JavaFlags(24)]
		internal const int KOPM_OTS_UINT32 = 14;

		[JavaFlags(24)]
		internal const int KOPM_OTS_LOB = 15;

		[JavaFlags(24)]
		internal const int KOPM_OTS_MLSLABEL = 16;

		[JavaFlags(24)]
		internal const int KOPM_OTS_CANONICAL = 17;

		[JavaFlags(24)]
		internal const int KOPM_OTS_OCTET = 18;

		[JavaFlags(24)]
		internal const int KOPM_OTS_RAW = 19;

		[JavaFlags(24)]
		internal const int KOPM_OTS_ROWID = 20;

		[JavaFlags(24)]
		internal const int KOPM_OTS_SINGLE = 21;

		[JavaFlags(24)]
		internal const int KOPM_OTS_LVARCHAR2 = 22;

		[JavaFlags(24)]
		internal const int KOPM_OTS_FARRAY = 23;

		[JavaFlags(24)]
		internal const int KOPM_OTS_INTERVAL = 24;

		[JavaFlags(24)]
		internal const int KOPM_OTS_PTR = 25;

		[JavaFlags(24)]
		internal const int KOPM_OTS_SINT16 = 26;

		[JavaFlags(24)]
		internal const int KOPM_OTS_UPT = 27;

		[JavaFlags(24)]
		internal const int KOPM_OTS_COLLECTION = 28;

		[JavaFlags(24)]
		internal const int KOPM_OTS_CLOB = 29;

		[JavaFlags(24)]
		internal const int KOPM_OTS_BLOB = 30;

		[JavaFlags(24)]
		internal const int KOPM_OTS_BFILE = 31;

		[JavaFlags(24)]
		internal const int KOPM_OTS_BINARY_INTEGE = 32;

		[JavaFlags(24)]
		internal const int KOPM_OTS_IMPTZSTAMP = 33;

	// --- end of tdsContext fields

		[JavaFlags(24)]
		internal const int KOTTCOPQ = 58;

		/// <summary>
		/// Framing opcodes in the TDS: start and end of the top-level and of embedded ADTs, a
		/// subtype marker that getNextTypeObject skips, and an info opcode followed by one flag
		/// byte.
		/// </summary>
		[JavaFlags(24)]
		internal const int KOPT_OP_STARTEMBADT = 39;
		[JavaFlags(24)]
		internal const int KOPT_OP_ENDEMBADT = 40;
		[JavaFlags(24)]
		internal const int KOPT_OP_STARTADT = 41;
		[JavaFlags(24)]
		internal const int KOPT_OP_ENDADT = 42;
		[JavaFlags(24)]
		internal const int KOPT_OP_SUBTYPE_MARKER = 43;
		[JavaFlags(24)]
		internal const int KOPT_OP_EMBADT_INFO = 44;
		/// <summary>
		/// Same value as KOPT_OP_VERSION; parseTDS requires this opcode right after the leading
		/// block count.
		/// </summary>
		[JavaFlags(24)]
		internal const int KOPT_OPCODE_START = 38;
		[JavaFlags(24)]
		internal const int KOPT_OP_VERSION = 38;


		//internal constants
		[JavaFlags(24)]
		internal const int REGULAR_PATCH = 0;
		/// <summary>
		/// Patch kinds tested in applyTDSpatches: REGULAR_PATCH parses a full nested type at the
		/// patch position, SIMPLE_PATCH reads a single type object there.
		/// </summary>
		[JavaFlags(24)]
		internal const int SIMPLE_PATCH = 1;

	//--------
    /**
     * OracleTypeADT constructor comment.
     */
		[JavaFlags(4)]
		protected internal OracleTypeADT() : base()
		{
        /* init some of the variables, parsers will reset them as needed */

			m_status = S_TOP;
			// -1 marks the TDS version, type version, fixed size and alignment as not yet known;
			// getTypeVersion treats -1 as the signal to load metadata.
			m_tds_version = -1;
			endOfAdt = false;
			m_type_version = -1;
			m_fixedDataSize = -1;
			m_alignmentReq = -1;
			// Attribute positions handed to children start at 1.
			idx = 1;
		}

    /**
     * OracleTypeADT constructor comment.
     * @param toid
     * @param vsn
     * @param csi
     * @param csfrm
     * @param fullName
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(sbyte[] toid, int vsn, int csi, short csfrm, string fullName) : this(fullName, (Connection)null)
		{
			// Chains to the name constructor with a null connection, so lazy loading has no
			// connection to use; setting the TOID and version here means getTOID and
			// getTypeVersion find them set and skip initMetadata, unless vsn is -1.
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT (toid = " + toid + ", vsn = " + vsn + ", csi = " + csi + ", csfrm = " + csfrm + ", fullName =" + fullName + ")");

			m_toid = toid;
			m_type_version = vsn;
			char_set_if = csi;
			char_set_form = csfrm;
		}
	
    /**
     * OracleTypeADT constructor comment.
     * @param sqlName
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(string sqlName) : base(sqlName, (OracleConnection)null)
		{
			// This constructor does not chain to the parameterless one, so it repeats the same
			// initial values.
			m_status = S_TOP;
			m_tds_version = -1;
			endOfAdt = false;
			m_type_version = -1;
			m_fixedDataSize = -1;
			m_alignmentReq = -1;
			idx = 1;

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT(sqlName = " + sqlName + ")");
		}
	
    /**
     * OracleTypeADT constructor comment.
     * @param sql_name
     * @param connection
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(string sql_name, Connection connection) : base(sql_name, (OracleConnection)connection)
		{
			// Same initial values as the other constructors; the connection is cast to
			// OracleConnection for the base class.
			m_status = S_TOP;
			m_tds_version = -1;
			endOfAdt = false;
			m_type_version = -1;
			m_fixedDataSize = -1;
			m_alignmentReq = -1;
			idx = 1;

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT (sql_name = " + sql_name + ", connection = " + connection + ")");
		}

    /**
     * OracleTypeADT constructor comment.
     * @param sql_name
     * @param connection
     * @param fdo
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(string sql_name, Connection connection, sbyte[] fdo) : this(sql_name, connection)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT (sql_name = " + sql_name + ", connection = " + connection + ", fdo = " + fdo + ")");
			// The fdo is stored first so embedded children built during parsing receive the same
			// image; initEndianess then derives big_endian from it, though initMetadata later
			// overwrites both from the connection.
			this.fdo = fdo;
			initEndianess(fdo);
		}

    /**
     * OracleTypeADT constructor comment.
     * @param parent
     * @param idx
     * @param connection
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(OracleTypeADT parent, int idx, Connection connection) : base(parent, idx, (OracleConnection)connection)
		{
			// The idx parameter is this type's position in the parent and goes to the base class;
			// this.idx restarts at 1 for this type's own attributes.
			m_status = S_TOP;
			m_tds_version = -1;
			endOfAdt = false;
			m_type_version = -1;
			m_fixedDataSize = -1;
			m_alignmentReq = -1;
			this.idx = 1;

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT (parent = " + parent + ", idx = " + idx + ", connection = " + connection + ")");
		}

    /**
     * OracleTypeADT constructor comment.
     * @param parent
     * @param idx
     * @param connection
     * @param fdo
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeADT(OracleTypeADT parent, int idx, Connection connection, sbyte[] fdo) : this(parent, idx, connection)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT (parent = " + parent + ", idx = " + idx + ", connection = " + connection + ", fdo = " + fdo + ")");

			// Same as the name-and-fdo constructor: keep the image for children and read the byte
			// order from it.
			this.fdo = fdo;
			initEndianess(fdo);
		}

/*
 *  ADT to datum
 */
    /**
     * toDatum method comment.
     * @param value
     * @param conn
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(object value, OracleConnection conn)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, "OracleTypeADT.toDatum(value = " + value + ", connection = " + conn + ")");

			// A null value yields a null datum without touching metadata.
			if (value != null)
			{
				// if it is an oracle.sql.STRUCT, return itself
				if (value is STRUCT)
				{
					// An existing STRUCT is returned unchanged, even if its descriptor names a
					// different type.
					return (STRUCT) value;
				}
				else if (value is SQLData || value is ObjectData)
				{
					// Application-mapped objects are converted by STRUCT.toSTRUCT using the given
					// connection, not m_conn.
					return STRUCT.toSTRUCT(value, conn);
				}
				else if (value is object[])
				{
					// An object array is taken as the attribute values in declaration order; the
					// descriptor is created once and cached in m_descriptor, and createObjSTRUCT
					// picks STRUCT or JAVA_STRUCT from the status bits.
					StructDescriptor d;
					d = createStructDescriptor();
					STRUCT s = null;
					s = createObjSTRUCT(d, (object[]) value);
					if (OracleLog.TRACE)
						OracleLog.print(this, 16, 32, 32, "OracleTypeADT.toDatum:return + result");
					return s;
				}
				else
					DBError.check_error(59, value);
			}

			// Reached for a null value, or for an unsupported value type after DBError.check_error
			// with code 59 if that call returns.
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, "OracleTypeADT.toDatum:return null");
			return null;
		}

    /**
     * @return
     */

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum[] toDatumArray(object value, OracleConnection conn, long arrayOffset, int len)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, "OracleTypeADT.toDatumArray(object = " + value + ", connection = " + conn + ")");

			// Stays null when value is null, so the caller gets null rather than an empty array.
			Datum[] array = null;

			if (value != null)
			{
				if (value is object[])
				{
					object[] obArray = (object[]) value;
					// arrayOffset is 1-based: with 10 elements, offset 3 and len 20, the count is
					// min(10 - 3 + 1, 20) = 8, read from index 2 onward. A len of -1 takes every
					// element from the offset to the end.
					int retLength = (int)(len != -1 ? java.lang.Math.min(obArray.Length - arrayOffset + 1, (long) len) : obArray.Length - arrayOffset + 1);
					array = new Datum [retLength];

					for (int i = 0; i < retLength; i++)
					{
						// Each element goes through toDatum, so elements may mix STRUCT, SQLData,
						// ObjectData and object arrays, and a null element becomes a null Datum.
						array[i] = toDatum(obArray[((int) arrayOffset) + i - 1], conn);
					}

				}
				else
					DBError.check_error(59, value);
			}

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, "OracleTypeADT.toDatumArray:return " + array);
			return array;
		}

/*
 *  ADT TypeDescriptor methods
 */
    /**
     * getTypeCode method comment.
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getTypeCode()
		{
			// getStatus may run init for a top-level type whose metadata is not loaded, so this
			// call can reach the database.
			if ((getStatus() & S_JAVA_OBJECT) != 0)
				return OracleTypes.JAVA_STRUCT;
			return OracleTypes.STRUCT;
		}

    /**
     * get the attribute types
     *
     * @return  attribute type array
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleType[] getAttrTypes()
		{
			// First use triggers init: the metadata query followed by the TDS parse.
			if (m_attrTypes == null)
				init(m_conn);
			return m_attrTypes;
		}

/*
 *  oracle.jdbc.driver.OracleTypeADT methods
 */

    /**
     * Checks if is in hierarchy of.
     * @parameter typ the type
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isInHierarchyOf(OracleType typ)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, "OracleTypeADT.isInHierarchyOf(" + typ + ")");

			// A null type or a non-object type is never in the hierarchy.
			if (typ == null)
				return false;

			if (!typ.isObjectType())
				return false;

			// isObjectType returning true is taken to mean the descriptor is a StructDescriptor;
			// the comparison is then done by name through this type's own descriptor.
			StructDescriptor p = (StructDescriptor)typ.getTypeDescriptor();

			return m_descriptor.isInHierarchyOf(p.getName());
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isInHierarchyOf(StructDescriptor p)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, "OracleTypeADT.isInHierarchyOf(" + p + ")");

			if (p == null)
				return false;

			// Compares by name only, delegating to m_descriptor.
			return m_descriptor.isInHierarchyOf(p.getName());
		}

    /**
     * Returns true if it is an object type, else returns false.
     *
     * @return  if object type, returns true, else returns false.
     */
		public override bool isObjectType()
		{
			// Always true for this class and its subclasses unless they override it.
			return true;
		}

    /**
     * Gets the attributes of the type
     *
     * @return
     */
		public override TypeDescriptor getTypeDescriptor()
		{
			// Returns the cached descriptor, which stays null until createStructDescriptor runs.
			return m_descriptor;
		}

    /* initialize all the metadata for this type */
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void init(OracleConnection conn)
		{
			// Synchronized so two threads do not parse the same TDS at once.
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT.init(" + conn + ")");

			// Resetting to S_TOP clears S_HAS_METADATA and any flags from an earlier parse, so
			// initMetadata runs its query again on every init.
			m_status = S_TOP;
			this.m_conn = conn;

			initMetadata(conn); // get tdo_c_state, fdo, lds, tds...

			// m_TDS can be null, for example after deserialization since it is not serialized;
			// then only the metadata fields are refreshed.
			if (m_TDS != null)
			{
				// Offset 0 because the whole array is this type's TDS; embedded types are parsed
				// through the shared cursor instead.
				parseTDS(m_TDS, 0);

				// The parsed result lives on in m_attrTypes; only the raw bytes and the cursor are
				// released.
				m_TDS = null; // eliminate all tdsContext info
				m_tdsContext = null;
			}
		}

		/// <summary>
		/// Fetches TOID, type version, TDS, LDS and, if the connection has none, the format image,
		/// by calling dbms_pickler through a callable statement, retrying once with the TDS read as
		/// a BLOB.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void initMetadata(OracleConnection conn)
		{
			
			CallableStatement cstmt = null;

			// Unlocked fast path; the bit is tested again after the locks are taken.
			if ((m_status & S_HAS_METADATA) != 0)
				return;

			// The schema and type names bound below come from getFullName.
			if (!m_hasName)
				getFullName(); // call getFullName and initialise m_hasName boolean as needed!

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT.initMetadata(connection = " + conn + ", m_fullName = " + m_fullName + ")");

			// Locks are always taken connection first, then this object; initADTAttrNames and
			// unlinearize use the same order, which avoids deadlock between them.
			lock(conn)
				{
					lock(this)
						{
							// Second check under the locks, in case another thread finished
							// loading while this one waited.
							if ((this.m_status & S_HAS_METADATA) == 0)
							{
								try
								{
									// A zero tdo_c_state is filled through DBAccess before the
									// query; this uses m_conn, not the conn parameter.
									if (tdo_c_state == 0)
										m_conn.getDBAccess().getOracleTypeADT(this);

									fdo = m_conn.getFDO(false);
							
									string stmtText;
									// 1 when the connection has no format image, which adds the
									// get_format call and its out parameters 8 and 9.
									int tmpIfFdoIsNull = (fdo != null)?0:1;

									if (tmpIfFdoIsNull == 0)
										stmtText = "begin :1 := dbms_pickler.get_type_shape(:2,:3,:4,:5,:6,:7); end;";
									else // no fdo? - call get_format too
										stmtText = "begin :1 := dbms_pickler.get_type_shape(:2,:3,:4,:5,:6,:7); "
											+ "      :8 := dbms_pickler.get_format(:9); end;";

									cstmt = m_conn.prepareCall(stmtText);
									// At most two passes; the second runs only after a first pass
									// returns 24331.
									int tries = 0;
									while (tries < 2)
									{
										tries++;
										cstmt.registerOutParameter(1, Types.NUMERIC);
										cstmt.registerOutParameter(4, Types.LONGVARBINARY);
										cstmt.registerOutParameter(5, Types.INTEGER);
										// The first pass reads the TDS as LONGVARBINARY, the retry
										// as a BLOB.
										if (tries <= 1)
											cstmt.registerOutParameter(6, Types.LONGVARBINARY);
										else
											cstmt.registerOutParameter(6, OracleTypes.BLOB);
										cstmt.registerOutParameter(7, Types.LONGVARBINARY);
										if (fdo == null) //Add out param if fdo is null
										{
											cstmt.registerOutParameter(8, Types.NUMERIC);
											cstmt.registerOutParameter(9, Types.LONGVARBINARY);
										}
										cstmt.setString(2, this.m_schemaName);
										cstmt.setString(3, this.m_typeName);
										if (OracleLog.TRACE)
											OracleLog.print(null, 16, 4, 64, "OracleTypeADT.initMetadata: qualified_name=" + m_fullName + " schema=" + this.m_schemaName + " type=" + this.m_typeName);
										cstmt.execute();

										int returnValue = cstmt.getInt(1);
										if (returnValue != 0)
										{
											if (OracleLog.TRACE)
												OracleLog.print(null, 16, 4, 64, "OracleTypeADT.initMetadata: describing type: _tries=" + tries + "returnCode=" + returnValue);
						  
											// Any nonzero code on the second pass, or any code
											// other than 24331 on the first, raises error 74
											// naming the type; a 24331 on the first pass
											// re-registers the parameters and executes again.
											if (tries > 1 || returnValue != 24331)

												DBError.throwSqlException(74, m_fullName);
											// ORA-24331 on first try is returned when NCS metadata
											// has not been uploaded into the local cache: retry.
											if (returnValue == 24331)
												continue;
										}

										if (tmpIfFdoIsNull == 1)
										{
											if (cstmt.getInt(8) != 0)
												DBError.throwSqlException(1, "dbms_pickler.get_format()");
										}

										// Out parameters: 4 is the TOID, 5 the type version as
										// NUMBER bytes, 6 the TDS and 7 the LDS.
										m_toid = cstmt.getBytes(4);
										m_type_version = NUMBER.toInt(cstmt.getBytes(5));
										if (tries <= 1)
										{
											m_TDS = cstmt.getBytes(6);
										}
										else
										{
											try
											{
												Blob tdsBlob = ((OracleCallableStatement)cstmt).getBlob(6);
												InputStream tdsStream = tdsBlob.getBinaryStream();

												// The buffer is sized from the BLOB length, cast to
												// int, and filled by one read call.
												m_TDS = new sbyte [(int) tdsBlob.length()];

												tdsStream.read(m_TDS);
												tdsStream.close();
											}
											catch (IOException e)
											{
												DBError.throwSqlException(e);
											}
										}

										if (OracleLog.TRACE)
											OracleLog.print(this, 16, 2, 64, "OracleTypeADT.initMetadata: m_tds = " + OracleLog.bytesToPrintableForm("", m_TDS));

										// The fetched format image is cached on the connection, so
										// later types find it through getFDO and skip get_format.
										if (tmpIfFdoIsNull==1)
										{
											fdo = cstmt.getBytes(9);
											m_conn.setFDO(fdo);
										}
										big_endian = m_conn.getBigEndian(); // can be a const

										// Two TDS bytes read as an unsigned big-endian count:
										// bytes 0x01 and 0x02 give 256 + 2 = 258.
										flattened_attr_num = (Util.getUnsignedByte(m_TDS[8]) << 8) + Util.getUnsignedByte(m_TDS[9]);

										m_LDS = cstmt.getBytes(7);

										// Leaves the retry loop after a successful pass; only the
										// 24331 path continues.
										break;
									}
								}
								finally
								{
									// The statement is closed on success and on every thrown
									// error.
									if (cstmt != null)
										cstmt.close();

								}
							}
								
							// Set outside the inner check, so it is also set when another thread
							// loaded the metadata while this one waited.
							this.setStatusBits(S_HAS_METADATA);
						}
				}
		}

		/// <summary>
		/// Reads the flag byte at position 6 + b[5] + b[6] + 5 of the unsigned image: with b[5] = 2
		/// and b[6] = 3 that is position 16. Bit 0x10 of that byte sets big_endian.
		/// </summary>
		private void initEndianess(sbyte[] fdoImage)
		{
			// decode the fdo to get the endianess
			int[] tmpFDO = Util.toJavaUnsignedBytes(fdoImage);

			int pos = 6 + tmpFDO[5] + tmpFDO[6] + 5;
			int tmpFlags = tmpFDO[pos];

			int tmpBE = (sbyte)(tmpFlags & 16);

			if (tmpBE < 0)
				tmpBE += 256;
			big_endian = (tmpBE > 0);
		}

    /* LDS = List of Data Descriptors */

    /* parses LDS and fills ldsOffsetArray */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual void parseLDS(InputStream ldsIS)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 128, 32, "OracleTypeADT.parseLDS(" + ldsIS + ")");

			// The total size is read only to advance the stream; the fixed data size and one
			// offset per flattened attribute follow.
			long lds_size = Util.read_long(ldsIS);

			m_fixedDataSize = Util.read_long(ldsIS);

			// flattened_attr_num must already hold the TDS count; init sets it before
			// getLdsOffsetArray calls this method.
			m_ldsOffsetArray = new long [flattened_attr_num];

			for (int i = 0; i < flattened_attr_num; i++)
			{
				m_ldsOffsetArray[i] = Util.read_long(ldsIS); // signed long !
				if (OracleLog.TRACE)
					OracleLog.print(this, 16, 128, 64, "OracleTypeADT.parseLDS(): lds_offset_array[" + i + "]=" + m_ldsOffsetArray[i]);
			}
		}


  /* implements OracleTypeADT on-disk layout LDS format generation */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void generateLDS()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 128, 32, "OracleTypeADT.generateLDS() " + m_fullName);

			// The recursive walk returns Integer offsets flattened across embedded ADTs and also
			// sets m_fixedDataSize and m_alignmentReq as a side effect.
			Vector ldsVector = this.generateLDSrec();

			this.m_ldsOffsetArray = new long [ldsVector.size()];

			for (int i = 0; i < ldsVector.size(); i++)
			{
				java.lang.Integer offsetInt = (java.lang.Integer) ldsVector.elementAt(i);
				this.m_ldsOffsetArray[i] = offsetInt.longValue();
			}
		}

  /* implements OracleTypeADT on-disk layout LDS format generation */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private Vector generateLDSrec()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 128, 32, "OracleTypeADT.generateLDSrec() " + m_fullName);

			// Running byte offset of the next attribute within this type.
			int sizeSoFar = 0;
			int size_for_align;
			int primaryAlign = 0;

			Vector offs = new Vector();

			int attrNum = getNumAttrs();

			for (int i = 0; i < attrNum; i++)
			{
				int alignment;
				OracleType attr = getAttrTypeAt(i);
				Vector off = null;

				// Collections and UPTs derive from OracleTypeADT but are laid out as single
				// attributes, so only plain embedded ADTs are expanded recursively.
				if (attr is OracleTypeADT && !(attr is OracleTypeCOLLECTION) && !(attr is OracleTypeUPT))
				{
					off = ((OracleTypeADT) attr).generateLDSrec();
					// The child's size and alignment were already padded by its own recursion,
					// which runs just before these reads.
					alignment = ((OracleTypeADT) attr).getAlignmentReq(); // already alignment aligned
					size_for_align = (int) ((OracleTypeADT) attr).getFixedDataSize(); // again
				}
				else
				{
					// Scalar and reference attributes report their size and alignment for the
					// current format image.
					size_for_align = attr.getSizeLDS(this.fdo);
					alignment = attr.getAlignLDS(this.fdo);
				}
				// The alignment is used as a bit mask: with sizeSoFar 5 and alignment 3, 5 & 3 = 1
				// so Util.LDSRound is called, while with sizeSoFar 4 the test gives 0 and no
				// rounding happens.
				if ((sizeSoFar & alignment) > 0)
				{
					sizeSoFar = Util.LDSRound(sizeSoFar, alignment);
				}

				// Child offsets are relative to the child's start; adding sizeSoFar rebases them,
				// so child offsets 0 and 4 placed at 8 become 8 and 12.
				if (attr is OracleTypeADT && !(attr is OracleTypeCOLLECTION) && !(attr is OracleTypeUPT))
				{
					// add the lds base offsets from the children to the parents offset
					for (int j = 0; j < off.size(); j++)
					{
						java.lang.Integer offsetInt = (java.lang.Integer) off.elementAt(j);
						java.lang.Integer newOffsetInt = new java.lang.Integer(offsetInt.intValue() + sizeSoFar);
						offs.addElement(newOffsetInt);
					}
				}
				else
				{
					// A non-expanded attribute contributes exactly one offset, its aligned start.
					java.lang.Integer offsetInt = new java.lang.Integer(sizeSoFar);
					offs.addElement(offsetInt);
				}
				// Advance past the attribute; the largest alignment seen becomes this type's own
				// requirement.
				sizeSoFar += size_for_align;
				if (alignment > primaryAlign)
					primaryAlign = alignment;
			}

			// Pads the total to the largest alignment, since a parent uses this value as the size
			// of the whole embedded type.
			if ((sizeSoFar & primaryAlign) > 0)
				sizeSoFar = Util.LDSRound(sizeSoFar, primaryAlign);

			this.m_alignmentReq = primaryAlign;

			this.m_fixedDataSize = sizeSoFar;

			return offs;
		}



  /*********************************************************************
   * pickler/unpickler routines for TDS
   *********************************************************************/

    /**
     * tds .. existing byte array containing exactly the TDS tds
     * offset .. index into tds which is the 0th byte of the tds_context
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual void parseTDS(sbyte[] tds, long offset)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 128, 32, "OracleTypeADT.parseTDS(" + OracleLog.bytesToPrintableForm("", tds) + "," + offset + ") " + m_fullName + " flattened_attr_num=" + flattened_attr_num);

      /* open the tds context stuff */
			if (m_attrTypes != null)
				return;

			// Types already parsed returned just before this point, so repeated calls leave
			// m_attrTypes and the status bits unchanged.
			m_tdsContext = new StreamInfo(tds, offset);

			// The block count plus the offset after reading it marks where the basic TDS ends; the
			// final skip_to moves there so an enclosing cursor resumes after this TDS.
			long number_of_blocks = m_tdsContext.readLong();
			long basic_tds_start_offset = number_of_blocks + m_tdsContext.offset();
			// The version opcode must directly follow the block count.
			m_tdsContext.checkNextByte(OracleTypeADT.KOPT_OP_VERSION);
			m_tds_version = m_tdsContext.readByte();
			m_tdsContext.skipBytes(2); // attribute count is only 2 bytes long - ignore by now.

			// Overwrites the count read in initMetadata with the value from this TDS, which
			// matters for nested parses from patches.
			flattened_attr_num = m_tdsContext.readShort();

			if ((m_tdsContext.readByte() & 0xFF) == 0xFF)
				setStatusBits(OracleTypeADT.S_ATTR_TDS);

			// The offset is taken before the start opcode so the version 3 flag block can be
			// located relative to it.
			long subchunk_offset = m_tdsContext.offset();
			m_tdsContext.checkNextByte(OracleTypeADT.KOPT_OP_STARTADT);
			// The two bytes after KOPT_OP_STARTADT must be zero; otherwise error 47 is raised.
			if (m_tdsContext.readShort() != 0)
				DBError.check_error(47, "parseTDS");
			long subchunk_size = m_tdsContext.readLong();

			parseTDSrec(m_tdsContext);

			// Version 3 and later place a flag block after the subchunk: skip the subchunk plus 2
			// bytes, then 2 bytes per flattened attribute, then read the attribute flags byte and
			// a byte that is 1 unless the type is a subtype.
			if (m_tds_version >= 3)
				{
				m_tdsContext.skip_to(subchunk_offset + subchunk_size + 2);
				m_tdsContext.skipBytes(2 * flattened_attr_num);

				int attr_flags = m_tdsContext.readByte();
				if (m_tdsContext.isJavaObject(this.m_tds_version, (sbyte) attr_flags))
					setStatusBits(S_JAVA_OBJECT);
				if (m_tdsContext.isFinalType(this.m_tds_version, (sbyte) attr_flags))
					setStatusBits(S_FINAL_TYPE);
				if (m_tdsContext.readByte() != 1)
					setStatusBits(S_SUB_TYPE);
				}
			else
				{
				// Older TDS versions carry no flags and are treated as final.
				setStatusBits(OracleTypeADT.S_FINAL_TYPE);
				}

			m_tdsContext.skip_to(basic_tds_start_offset);
		}
	  
	 
    /**
     * parse the tds record assumes that the pointer is pointing to the
     * right location in the TDS buffer
     * The tdsContext object takes care of the framing and byte decoding
     *
     * @parameter context  tds stream context
     *
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void parseTDSrec(StreamInfo context)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 128, 32, "OracleTypeADT.parseTDSrec(" + context + ") " + m_fullName);

			Vector attr_typ_v = new Vector(5);
			OracleType typ;

			// This type takes the next null slot and the current LDS position from the shared
			// cursor, then bumps null_offset so its attributes' null indicators follow its own.
			this.null_offset = context.null_offset;
			this.lds_offset = context.lds_offset;

			context.null_offset++;

			// Positions restart at 1 for each type's own attributes.
			idx = 1; // 1-indexed
			// getNextTypeObject returns null on either end opcode, which ends the loop.
			while ((typ = getNextTypeObject(context)) != null)
			{
				attr_typ_v.addElement(typ);
			}

        /* set the 'end of adt' marker and apply the collected patches */
			if (m_opcode == KOPT_OP_ENDADT)
			{
				// Only the top-level end opcode applies patches, so patches recorded inside
				// embedded ADTs wait until the outermost type closes; endOfAdt also stops CLOB
				// form lookups during patching.
				endOfAdt = true;
				applyTDSpatches(context);
			}

			// Attributes are copied in the order they were read.
			m_attrTypes = new OracleType [attr_typ_v.size()];
			attr_typ_v.copyInto(m_attrTypes);
		}

    /* apply the patches that were collected during the first TDS parse */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void applyTDSpatches(StreamInfo context)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 4, 32, "OracleTypeADT.applyTDSpatches(" + context + ") " + m_fullName);

			int uptTypeCode;
			// Patches were queued on the cursor during the first pass; each one moves the cursor
			// back to its recorded position before being resolved.
			TDSPatch nextPatch = context.getNextPatch();

			while (nextPatch != null)
			{
				if (OracleLog.TRACE)
					OracleLog.print(this, 16, 4, 64, "OracleTypeADT.applyTDSpatches(): " + m_fullName);

				context.moveToPatchPos(nextPatch);

				int patchType = nextPatch.getType();

				if (patchType == REGULAR_PATCH)
				{
					if (OracleLog.TRACE)
						OracleLog.print(this, 16, 4, 64, "OracleTypeADT.applyTDSpatches(): normal");
					context.readByte(); // skip flags
					// The UPT code recorded with the patch picks how the nested type is built.
					uptTypeCode = nextPatch.getUptTypeCode();
					switch (uptTypeCode)
					{
						// Codes -6 and -5 are handled alike, except that -6 has one extra long to
						// skip first.
						case -6 :
						case -5 :
							if (uptTypeCode == -6)
								context.readLong();

							OracleNamedType owner = nextPatch.getOwner();
							OracleTypeADT adtd,
							realADTD;
							OracleTypeOPAQUE otyp,
							realOtyp;

							// A named owner gets a fresh type built by name; an unnamed one is
							// built from its parent and its position there.
							if (owner.hasName())
							{
								adtd = new OracleTypeADT(owner.getFullName(), m_conn, this.fdo);
								realADTD = (OracleTypeADT) adtd;
							}
							else
							{
								adtd = new OracleTypeADT(owner.getParent(), owner.getOrder(), m_conn, this.fdo);
								realADTD = (OracleTypeADT) adtd;
							}
							// Marks the type as a UPT body, which clears S_TOP, so its LDS offsets
							// are later generated rather than parsed.
							realADTD.setUptADT();

							// The nested TDS is parsed in place at the cursor's absolute offset,
							// then this cursor is advanced by the number of bytes the nested
							// cursor consumed.
							realADTD.parseTDS(context.tds(), context.absolute_offset());
							context.skipBytes((int) realADTD.m_tdsContext.offset());
							nextPatch.apply(realADTD.cleanup()); // cleanup can apply the OPAQUE type!
							break;

						// An OPAQUE patch is parsed directly from the shared cursor at the patch
						// position.
						case KOTTCOPQ :
							owner =
								nextPatch.getOwner();

							if (owner.hasName())
							{
								otyp = new OracleTypeOPAQUE(owner.getFullName(), m_conn);
								realOtyp = (OracleTypeOPAQUE) otyp;
							}
							else
							{
								otyp = new OracleTypeOPAQUE(owner.getParent(), owner.getOrder(), m_conn);
								realOtyp = (OracleTypeOPAQUE) otyp;
							}
							realOtyp.parseTDSrec(context);
							nextPatch.apply(realOtyp);
							break;

						default :
							// Any other recorded UPT code raises error 1.
							DBError.throwSqlException(1);
							break;
					} // switch
				}
				else if (patchType == SIMPLE_PATCH)
				{
					if (OracleLog.TRACE)
						OracleLog.print(this, 16, 4, 64, "OracleTypeADT.applyTDSpatches(): simple");
					// A simple patch reads one type object at the patch position and hands it over
					// with the opcode just read.
					OracleType patchTyp = getNextTypeObject(context);
					nextPatch.apply(patchTyp, m_opcode);
				}
				else // unknown patchType - throw an exception
					DBError.check_error(47, "parseTDS");

				nextPatch = context.getNextPatch();
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual OracleNamedType cleanup()
		{

			// Synchronized; may return a different object that replaces this one in the caller.
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 4, 32, "OracleTypeADT.cleanup() " + m_fullName);


			// A type whose only attribute is a collection is replaced by that collection, which
			// takes over this type's names, connection and images.
			if (m_attrTypes.Length == 1 && m_attrTypes[0] is OracleTypeCOLLECTION)
			{
				if (OracleLog.TRACE)
					OracleLog.print(this, 16, 4, 64, "OracleTypeADT.cleanup() " + m_fullName + " is collection");
				OracleTypeCOLLECTION coll = (OracleTypeCOLLECTION) m_attrTypes[0];
				coll.copy_properties(this);
				return coll;
			}
			else if (m_attrTypes.Length == 1 && (m_status & S_ATTR_TDS) != 0 && m_attrTypes[0] is OracleTypeUPT && ((OracleTypeUPT) m_attrTypes[0]).m_realType is OracleTypeOPAQUE)
			{
				// Likewise a type with the S_ATTR_TDS bit whose only attribute is a UPT wrapping
				// an OPAQUE type is replaced by that OPAQUE type.
				OracleTypeOPAQUE otyp = (OracleTypeOPAQUE) ((OracleTypeUPT) m_attrTypes[0]).m_realType;
				otyp.copy_properties(this);
				return otyp;
			}

			// Anything else stays as parsed.
			return this;
		}

    /* copies the naming, connection and image properties of another type */
		[JavaFlags(0)]
		internal virtual void copy_properties(OracleTypeADT from_adt)
		{
			// Only references are copied, so the LDS, TDS, TOID and fdo arrays end up shared with
			// from_adt; m_attrTypes and m_status are not copied.
			this.m_fullName = from_adt.m_fullName;
			this.m_schemaName = from_adt.m_schemaName;
			this.m_typeName = from_adt.m_typeName;
			this.m_hasName = from_adt.m_hasName;
			this.m_parent = from_adt.m_parent;
			this.m_idx = from_adt.m_idx;
			this.m_conn = from_adt.m_conn;
			this.m_LDS = from_adt.m_LDS;
			this.m_TDS = from_adt.m_TDS;
			this.m_toid = from_adt.m_toid;
			this.fdo = from_adt.fdo;
			this.m_tds_version = from_adt.m_tds_version;
			this.m_type_version = from_adt.m_type_version;
			this.tdo_c_state = from_adt.tdo_c_state;
			this.null_offset = from_adt.null_offset;
			this.big_endian = from_adt.big_endian;
			this.endOfAdt = from_adt.endOfAdt;
		}

    /*
     * Fetches the next type object from the TDS;
     * returns null at the end of the ADT.
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual OracleType getNextTypeObject(StreamInfo context)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 4, 32, "OracleTypeADT.getNextTypeObject(" + context + ") " + m_fullName);

			// Subtype markers are skipped; an info opcode is followed by one flag byte checked as
			// version 3 flags for the Java-object bit; any other opcode ends the loop and is
			// dispatched below.
			while (true)
			{
				m_opcode = context.readByte();

				if (m_opcode == KOPT_OP_SUBTYPE_MARKER)
					continue;

				if (m_opcode != KOPT_OP_EMBADT_INFO)
					break;

				int t = context.readByte();
				if (context.isJavaObject(3, (sbyte) t))
					setStatusBits(S_JAVA_OBJECT);
			}

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 4, 64, "OracleTypeADT.getNextTypeObject(): opcode=" + m_opcode);

			switch (m_opcode)
			{
				case KOPT_OP_ENDEMBADT :
				case KOPT_OP_ENDADT :
					// End opcodes return null without advancing idx.
					return null;

				case 2 : // KOPM_OTS_DATE
					OracleTypeDATE tmpDATE;
					tmpDATE = new OracleTypeDATE();
					tmpDATE.parseTDSrec(context);
					// Every returned attribute advances idx, keeping it equal to the next
					// attribute's 1-based position.
					idx++;
					return tmpDATE;

				case 7 : // KOPM_OTS_SQL_VARCHAR2
					OracleTypeCHAR tmpCHAR;
					tmpCHAR = new OracleTypeCHAR(m_conn, Types.VARCHAR);
					tmpCHAR.parseTDSrec(context);
					idx++;
					return tmpCHAR;

				case 1 : // KOPM_OTS_SQL_CHAR
					tmpCHAR = new OracleTypeCHAR(m_conn, Types.CHAR);
					tmpCHAR.parseTDSrec(context);
					idx++;
					return tmpCHAR;

				case KOPT_OP_STARTEMBADT : // EmbeddedADT
					// An embedded ADT is created with this type as parent and its current
					// position, flagged as embedded before parsing, and parses its attributes from
					// the same cursor.
					OracleTypeADT tmpADT = new OracleTypeADT(this, idx, m_conn, fdo);
					tmpADT.setEmbeddedADT();
					tmpADT.parseTDSrec(context);
					idx++;
					return tmpADT;

				case 6 : // KOPM_OTS_NUMBER
					// The constructor argument is what tells NUMBER, DECIMAL and DOUBLE attributes
					// apart.
					OracleTypeNUMBER tmpNUMBER = new OracleTypeNUMBER(2);
					tmpNUMBER.parseTDSrec(context);
					idx++;
					return tmpNUMBER;

				case 3 : // KOPM_OTS_DECIMAL
					tmpNUMBER = new OracleTypeNUMBER(3);
					tmpNUMBER.parseTDSrec(context);
					idx++;
					return tmpNUMBER;

				case 4 : // KOPM_OTS_DOUBLE
					tmpNUMBER = new OracleTypeNUMBER(8);
					tmpNUMBER.parseTDSrec(context);
					idx++;
					return tmpNUMBER;

				case 5 : // KOPM_OTS_FLOAT
					OracleTypeFLOAT tmpFLOAT = new OracleTypeFLOAT();
					tmpFLOAT.parseTDSrec(context);
					idx++;
					return tmpFLOAT;

				case 8 : // KOPM_OTS_SINT32
					OracleTypeSINT32 tmpSINT = new OracleTypeSINT32();
					tmpSINT.parseTDSrec(context);
					idx++;
					return tmpSINT;

				case 9 : // KOPM_OTS_REF
					OracleTypeREF tmpREF = new OracleTypeREF(this, idx, m_conn);
					tmpREF.parseTDSrec(context);
					idx++;
					return tmpREF;

				case 31 : // KOPM_OTS_BFILE
					OracleTypeBFILE tmpBFILE = new OracleTypeBFILE(m_conn);
					tmpBFILE.parseTDSrec(context);
					idx++;
					return tmpBFILE;

				case 19 : // KOPM_OTS_RAW
					OracleTypeRAW tmpRAW = new OracleTypeRAW();
					tmpRAW.parseTDSrec(context);
					idx++;
					return tmpRAW;

				case 29 : // KOPM_OTS_CLOB
					OracleTypeCLOB tmpCLOB = new OracleTypeCLOB(m_conn);
					// After parsing, the CLOB's character form is looked up through
					// DBAccess.getForm with this type and the attribute's position, but only for a
					// named type before the end of the ADT is reached.
					tmpCLOB.parseTDSrec(context);

					// determine the character form of this CLOB
					if ((m_typeName != null) && (!endOfAdt))
						m_conn.getDBAccess().getForm(this, tmpCLOB, idx);

					idx++;
					return tmpCLOB;

				case 30 : // KOPM_OTS_BLOB
					OracleTypeBLOB tmpBLOB = new OracleTypeBLOB(m_conn);
					tmpBLOB.parseTDSrec(context);
					idx++;
					return tmpBLOB;

				case 24 : // KOPM_OTS_INTERVAL
					OracleTypeINTERVAL tmpINTERVAL = new OracleTypeINTERVAL(m_conn);
					tmpINTERVAL.parseTDSrec(context);
					idx++;
					return tmpINTERVAL;

				case 28 : // KOPM_OTS_COLLECTION
					OracleTypeCOLLECTION tmpCollADT = new OracleTypeCOLLECTION(this, idx, m_conn);
					// Collections and UPTs inherit this type's byte order before they parse.
					tmpCollADT.big_endian = big_endian;
					tmpCollADT.parseTDSrec(context);
					idx++;
					return tmpCollADT;

				case 27 : // KOPM_OTS_UPT
					OracleTypeUPT tmpUPT = new OracleTypeUPT(this, idx, m_conn);
					tmpUPT.big_endian = big_endian;
					tmpUPT.parseTDSrec(context);
					idx++;
					return tmpUPT;

				case 10 : // KOPM_OTS_VARRAY
				case 15 : // KOPM_OTS_LOB
				case 16 : // KOPM_OTS_MLSLABEL
				case 17 : // KOPM_OTS_CANONICAL
				case 18 : // KOPM_OTS_OCTET
				case 20 : // KOPM_OTS_ROWID
				case 21 : // KOPM_OTS_SINGLE
				case 22 : // KOPM_OTS_LVARCHAR2
				case 23 : // KOPM_OTS_FARRAY
				case 25 : // KOPM_OTS_PTR
				default :
					// Unsupported codes go to check_error with code 48; if that returns, the null
					// below ends the caller's attribute loop.
					DBError.check_error(48, "get_next_type");
					break;
			} // end of switch()
			return null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] linearize(Datum dat)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.lindarize(" + dat + ") " + m_fullName);

			// Always produces the 8.1 image format.
			return pickle81(dat);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum unlinearize(sbyte[] stream, long offset, Datum container, int type, Dictionary map)
		{
			// Takes the connection lock before the synchronized _unlinearize takes this object's
			// lock, matching the order used in initMetadata.
			OracleConnection conn = this.getConnection();
			if (conn != null)
				lock (conn)
					return _unlinearize(stream, offset, container, type, map);

			else
				return _unlinearize(stream, offset, container, type, map);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Datum _unlinearize(sbyte[] stream, long offset, Datum container, int type, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unlinearize() " + m_fullName);

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 64, "OracleTypeADT.unlinearize(" + OracleLog.bytesToPrintableForm("", stream) + ") " + m_fullName);

			// A null image decodes to null.
			if (stream == null)
				return null;

			// The high bit of the first byte selects the 8.1 decoder; any other first byte is
			// decoded as an 8.0 image using this type's byte order.
			if ((stream[0] & 0x80) > 0)
			{
				PickleContext context = new PickleContext(stream, offset);
				return unpickle81(context, (STRUCT) container, 1, type, map);
			}

			UnpickleContext context_1 = new UnpickleContext(stream, (int) offset, null, null, big_endian);
			return unpickle80(context_1, (STRUCT) container, 1, type, map);
		}

/*
 * OpaqueTypeADT 8.0 unpickling code
 */

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal virtual STRUCT unpickle80(UnpickleContext context, STRUCT container, int typeFlag, int type, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unpickle80(context = " + context + ", container =" + container + ", m_full_name = " + m_fullName);
			StructDescriptor descriptor;

			// typeFlag 3 keeps the raw bytes in a STRUCT, typeFlag 9 only skips the record, and
			// typeFlag 1 decodes the attributes.
			STRUCT result = container;

			if (typeFlag == 3)
			{
				if (result == null)
				{
					descriptor = createStructDescriptor();
					result = createByteSTRUCT(descriptor, null);
				}
				// The image start is recorded before the length is read, so the STRUCT points at
				// the length field itself.
				result.setImage(context.image(), context.absolute_offset(), 0);
			}

			long length = context.read_long();
			// A zero length means no object, even when a STRUCT was prepared above.
			if (length == 0)
				return null;

			if (typeFlag == 9)
			{
				context.skip_bytes((int) length);
				return result;
			}

			if (typeFlag == 3)
			{
				// The stored image length adds 4 to the body length: a 100-byte body gives 104.
				result.setImageLength(length + 4);
				context.skip_bytes((int) length);
				return result;
			}
			// Record header: a flags byte, a version byte that is read and not used, the null
			// bitmap, then an offset to the next record counted from the current position.
			context.skip_bytes(1); // skip flags
			int version = context.read_byte();
			bool[] nulls = unpickle_nulls(context);
			long offset = context.read_long();
			long newOffset = context.offset() + offset;

			try
			{
				// nulls[0] is the indicator of the top-level object itself.
				if (!nulls[0])
				{ //if top isn't null, copy the image for this STRUCT
					// A second cursor over the same bytes carries the null bitmap and the LDS
					// offsets, so attributes are found by offset rather than by reading in
					// sequence.
					UnpickleContext context2 = new UnpickleContext(context.image(), context.absolute_offset(), nulls, getLdsOffsetArray(), big_endian);
					return unpickle80rec(context2, result, type, map);
				}
				else
				{
					return result;
				}
			}
			finally
			{
				// The outer cursor always moves to the next record, also when the object is null
				// or decoding throws.
				context.skip_to(newOffset); // go to the next record
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal override object unpickle80rec(UnpickleContext context, int format, int type, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unpicklerec(" + context + ") " + m_fullName);

			// The format argument is ignored; the attributes are decoded as Datums and then
			// converted by toObject according to type.
			STRUCT result = unpickle80rec(context, null, 1, map);
			return toObject(result, type, map);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private STRUCT unpickle80rec(UnpickleContext context, STRUCT container, int typeFlag, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unpicklerec(context = " + context + ", struct = " + container + ", m_fullName = " + m_fullName);

			int i, length;
			object[] javaObjects;

			// A set null indicator at this type's slot yields null for the whole embedded object.
			if (context.is_null(this.null_offset))
				return null;

			// Jumps to the layout offset of this type's first attribute.
			context.skip_to(context.m_ldsOffsets[this.lds_offset]);
			length = this.getNumAttrs();

			STRUCT result = container;

			if (result == null)
			{
				StructDescriptor descriptor = createStructDescriptor();
				result = createByteSTRUCT(descriptor, null);
			}

			switch (typeFlag)
			{
				// typeFlag 1 fills Datums, typeFlag 2 Java objects; the same value is passed to
				// each child as its type, and any other value raises error 1.
				case 1 :
					Datum[] datumAttrs = new Datum [length];
					for (i = 0; i < length; i++)
					{
						datumAttrs[i] = (Datum) getAttrTypeAt(i).unpickle80rec(context, 1, typeFlag, map);
					}
					result.setDatumArray(datumAttrs);
					break;

				case 2 :
					javaObjects = new object [length];

					for (i = 0; i < length; i++)
					{
						javaObjects[i] = getAttrTypeAt(i).unpickle80rec(context, 1, typeFlag, map);
					}

					result.setObjArray(javaObjects);
					break;

				default :
					DBError.throwSqlException(1);
					break;
			}

			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private bool[] unpickle_nulls(UnpickleContext context)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unpickle_nulls(" + context + ") " + m_fullName);

			context.skip_bytes(4); // skip the 4 bytes of the numeric length descriptor
			// The first two bytes of the record are skipped; each following byte holds four 2-bit
			// indicators, low bits first. A 4-byte record gives 8 flags, and the byte 0x0D (binary
			// 1101) gives true, true, false, false.
			sbyte[] rec = context.read_lengthBytes();

			bool[] nulls = new bool [(rec.Length - 2) * 4];

			int tmp = 0;
			for (int i = 0; i < nulls.Length; i++)
			{
				if (i % 4 == 0)
					tmp = rec[2 + (i / 4)];
				nulls[i] = ((tmp & 0x03) != 0);
				tmp = (sbyte)(tmp >> 2);
			}
			return nulls;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal virtual STRUCT unpickle81(PickleContext context, STRUCT container, int typeFlag, int type, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.unpickle81(" + context + ") " + m_fullName);

			STRUCT result = container;
			// The position is taken before the flags byte so a kept image covers the whole record.
			long start_pos = context.offset();
			int tmp_len_flags = context.readByte_pctx();

			if (!PickleContext.is81format_pctx((sbyte) tmp_len_flags))
				DBError.throwSqlException(1, "Image is not in 8.1 format");

			if (PickleContext.isCollectionImage_pctx((sbyte) tmp_len_flags))
				DBError.throwSqlException(1, "Image is a collection image, expecting ADT");

			if (!context.readAndCheckVersion_pctx())
				DBError.throwSqlException(1, "Image version is not recognized");

			switch (typeFlag)
			{
				// typeFlag 9 skips the rest of the image using the length just read.
				case 9 :
					context.skip_bytes(context.readLength_pctx(true) - 2);
					break;

				case 3 :
					// typeFlag 3 keeps the bytes: the prefix may pick a subtype descriptor, the
					// STRUCT points at start_pos with the full image length, and the cursor moves
					// past the image.
					long imageLength = context.readLength_pctx();
					result = unpickle81_prefix(context, result, (sbyte) tmp_len_flags);

					if (result == null)
					{
						StructDescriptor descriptor = createStructDescriptor();
						result = createByteSTRUCT(descriptor, null);
					}

					result.setImage(context.image(), start_pos, 0);
					result.setImageLength(imageLength);

					context.skip_to(start_pos + imageLength);
					break;

				default :
					context.skipLength_pctx();
					// The prefix may replace the descriptor with the subtype named by a TOID in
					// the image.
					result = unpickle81_prefix(context, result, (sbyte) tmp_len_flags);
					if (result == null)
					{
						StructDescriptor descriptor = createStructDescriptor();
						result = createByteSTRUCT(descriptor, null);
					}
					// Attribute types come from the result's descriptor, not from this object, so
					// an image of a subtype decodes with the subtype's attributes.
					OracleType[] attrTypes = result.getDescriptor().getOracleTypeADT().getAttrTypes();

					switch (type)
					{
						case 1 :
							Datum[] datumAttrs = new Datum [attrTypes.Length];
							for (int i = 0; i < attrTypes.Length; i++)
							{
								datumAttrs[i] = (Datum) attrTypes[i].unpickle81rec(context, type, map);
							}
							result.setDatumArray(datumAttrs);
							break;

						case 2 :
							object[] javaObjects = new object [attrTypes.Length];

							for (int i = 0; i < attrTypes.Length; i++)
							{
								javaObjects[i] = attrTypes[i].unpickle81rec(context, type, map);
							}
							result.setObjArray(javaObjects);

							break;

						default :
							DBError.throwSqlException(1);
							break;
					}
					break;
			}

			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal virtual STRUCT unpickle81_prefix(PickleContext context, STRUCT container, sbyte len_flags)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unpickle81_prefix( context = " + context + ", container =  " + container + ", flags = " + len_flags + ")");

			STRUCT result = container;

			if (PickleContext.hasPrefix_pctx(len_flags))
			{
				// Converted to an absolute end position so the prefix can be skipped whatever
				// parts of it are read.
				long prefixLength = context.readLength_pctx() + context.absolute_offset();
				int aflags = context.readByte_pctx();
				// Bits 0x0C select the TOID mode: 0 none, 4 a TOID follows, while 8 and 12 raise
				// error 23 below; bit 0x10 means a version number follows.
				int version = (sbyte)(aflags & 12);
				bool has_version = ((version != 0) ? false : true);
				bool prefix_has_toid = (version == 4);
				bool prefix_has_nopref_toid = (version == 8);
				bool prefix_has_curoid = (version == 12);
				bool has_version_string = ((aflags & 16) != 0 ? true : false);

				if (prefix_has_toid)
				{
					// The 16-byte TOID is mapped to a type name through toid2typename, which
					// caches on the connection, and the STRUCT gets that type's descriptor.
					sbyte[] toid = context.readBytes_pctx(16);

					string typename = toid2typename(m_conn, toid);
					StructDescriptor descriptor = (StructDescriptor) TypeDescriptor.getTypeDescriptor(typename, m_conn);

					if (result == null)
					{
						result = createByteSTRUCT(descriptor, null);
					}
					else
					{
						result.setDescriptor(descriptor);
					}
				}

				if (has_version_string)
				{
					// The version read from the image is stored on this type, replacing any
					// earlier value; without one it becomes 1.
					m_type_version = context.readLength_pctx();
				}
				else
					m_type_version = 1;

				if (prefix_has_nopref_toid || prefix_has_curoid)
					DBError.throwSqlException(23);

				// Jumps to the end of the prefix, skipping any parts not read above.
				context.skip_to(prefixLength);
			}

			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal override object unpickle81rec(PickleContext context, int type, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, "OracleTypeADT.unpickle81rec( context = " + context + ", type =  " + type + ", map = " + map + ")");

			// An atomic null flag means the whole object is null; an immediate embedded null
			// carries an extra byte giving the nesting depth of the null.
			int flags = context.readByte_pctx();
			int immEmbInfo = 0;

			if (PickleContext.isAtomicNull_pctx((sbyte) flags))
				return null;

			if (PickleContext.isImmEmbNull_pctx((sbyte) flags))
				immEmbInfo = context.readByte_pctx();

			STRUCT result = unpickle81datum(context, (sbyte) flags, (sbyte) immEmbInfo);
			return toObject(result, type, map);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal override object unpickle81rec(PickleContext context, sbyte len_flags, int type, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.unpickle81rec(context = " + context + ", len_flags = " + len_flags + ", m_fullName = " + m_fullName);

			// Called for an attribute whose flags were read by the caller; no depth byte applies,
			// so 0 is passed.
			STRUCT result = unpickle81datum(context, len_flags, (sbyte) 0);
			return toObject(result, type, map);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private STRUCT unpickle81datum(PickleContext context, sbyte len_flags, sbyte immemb)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.unpickle81rec(context = " + context + ", len_flags = " + len_flags + ", immemb = " + immemb + ", m_fullName = " + m_fullName);

			// A fresh STRUCT is built for every call, whatever container the caller had.
			int numAttrs = getNumAttrs();
			StructDescriptor descriptor = createStructDescriptor();
			STRUCT result = createByteSTRUCT(descriptor, null);

			Datum[] datumAttrs;
			object attr; // Oracle DATUM or Java object

			// Only the first attribute can inherit the flags read by the caller; the rest read
			// their own.
			OracleType type = getAttrTypeAt(0);

			// With an immediate embedded null at depth 1 the first attribute is null while the
			// struct is not; a greater depth recurses into the first attribute with depth minus 1,
			// so depth 2 makes the grandchild's first attribute null.
			if ((PickleContext.isImmEmbNull_pctx(len_flags)) && (immemb == 1)) // a null attr but non-null struct
				attr = null;
			else if (PickleContext.isImmEmbNull_pctx(len_flags))
				attr = ((OracleTypeADT) type).unpickle81datum(context, len_flags, (sbyte) (immemb - 1));
			else if (PickleContext.isElementNull_pctx(len_flags))
			{
				// An element-null flag recurses into an object first attribute with the same flags
				// and makes any other first attribute null.
				if (type.getTypeCode() == OracleTypes.STRUCT || type.getTypeCode() == OracleTypes.JAVA_STRUCT)
					attr = ((OracleTypeADT) type).unpickle81datum(context, len_flags, immemb);
				else
					attr = null;
			}
			else
				attr = type.unpickle81rec(context, len_flags, 1, null);

			datumAttrs = new Datum [numAttrs];
			datumAttrs[0] = (Datum) attr;
			// Remaining attributes read their own flags and are always decoded as Datums with no
			// type map.
			for (int i = 1; i < numAttrs; i++)
			{
				type = getAttrTypeAt(i);
				datumAttrs[i] = (Datum) type.unpickle81rec(context, 1, null);
			}
			result.setDatumArray(datumAttrs);

			return result;
		}

/*
 * OpaqueTypeADT pickling code
 */

    /*
     * Pickles the attributes of the given STRUCT into an 8.1 image
     * and shares the resulting bytes with the datum.
     */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] pickle81(Datum dat)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.pickle81(" + dat + ") " + m_fullName + "m_status" + m_status);

			// Builds the whole image in a fresh stream, then converts it to bytes.
			PickleContext context = new PickleContext();
			context.initStream_pctx();
			this.pickle81(context, dat);
			sbyte[] result = context.stream2bytes_pctx();
			// The datum keeps the produced bytes as its image.
			dat.setShareBytes(result);
			return result;
		}

  /*
   * Writes the image header, the prefix and the attributes of the datum
   * and patches the image length.
   */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal override int pickle81(PickleContext context, Datum datum)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.pickle81(context = " + context + ", datum = " + datum + ", m_fullName =  " + m_fullName);

			// The position patched with the total length once the body is known.
			int start_pos = context.offset() + 2;

			int length = 0;

			// Header, prefix and attributes are written in this order; the length is only known at
			// the end, so it is patched in afterwards.
			length += context.writeImageHeader_pctx(this.shouldHavePrefix());
			length += this.pickle81_prefix(context);
			length += this.pickle81rec(context, datum, 0);
			context.patchImageLen_pctx(start_pos, length);

			return length;
		}

		private bool has_type_version()
		{
			// Only versions above 1 are written to the prefix; 1 and the unset -1 are not.
			return ((this.m_type_version > 1) ? true : false);
		}

		private bool needs_toid()
		{
			// A TOID is left out only for a final type that is not a subtype and has no type
			// version: status FINAL with version 1 gives no TOID, while a non-final type always
			// gets one.
			return ((((((this.m_status & S_SUB_TYPE) == 0) && ((this.m_status & S_FINAL_TYPE) != 0)) && !this.has_type_version())) ? false : true);
		}

		private bool shouldHavePrefix()
		{
			// A type version forces needs_toid to true, so this is true exactly when needs_toid
			// is.
			return ((!this.has_type_version() && !this.needs_toid())) ? false : true;
		}

  /*
   * Pickles the ADT prefix information, including the length of the prefix.
   */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		protected internal virtual int pickle81_prefix(PickleContext context)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.pickle81_prefix(context = " + context + ")");

			if (this.shouldHavePrefix())
			{
				int length = 0;
				int internal_flags, prefix_data_len;

				// Flag bits match what unpickle81_prefix tests: 4 for a TOID and 16 for a version.
				internal_flags = 1;
				// Counts the flags byte, the TOID and the version: a 16-byte TOID with a small
				// version gives 1 + 16 + 1 = 18; a version above KOPI20_LN_MAXV takes 5 bytes
				// instead of 1.
				prefix_data_len = 1; // length of (internal_flags)

				if (this.needs_toid())
				{
					// getTOID loads metadata if m_toid is still null, so the write below finds it
					// set.
					prefix_data_len += this.getTOID().Length;
					internal_flags |= 4;
				}

				if (this.has_type_version())
				{
					internal_flags |= 16;

					if (m_type_version > PickleContext.KOPI20_LN_MAXV)
						prefix_data_len += 5;
					else prefix_data_len += 1;
				}

				// The returned total counts every byte written here, including the length field.
				length = context.writeLength_pctx(prefix_data_len);

				length += context.write_data_pctx((sbyte) internal_flags);

				if (this.needs_toid())
				{
					length += context.write_data_pctx(m_toid);
				}

				if (this.has_type_version())
				{
					length += context.writeLength_pctx(m_type_version);
				}

				return length;
			}
			else // no pickling of prefix - return 0
			{
				return 0;
			}
		}

  /*
   * Pickles the attributes of the datum recursively.
   *
   *   datum  .. datum to be pickled
   *   depth  .. nesting depth, used for null handling
   */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private int pickle81rec(PickleContext context, Datum datum, int depth)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, "OracleTypeADT.pickle81rec(context = " + context + ", datum = " + datum + ", depth = " + depth + ", m_fullName = " + m_fullName);

			int length = 0;

			// The datum must be a STRUCT; the loop below runs over its attribute array, not over
			// getNumAttrs.
			Datum[] datumArray = ((STRUCT) datum).getOracleAttributes();
			int arrayLen = datumArray.Length;

			int i = 0;

			// Only the first attribute carries inherited null information: an object first
			// attribute that is null is written with the current depth, or as an atomic null at
			// the top, and a non-null one recurses with depth + 1, mirroring unpickle81datum.
			OracleType type = getAttrTypeAt(0);
			if ((type is OracleTypeADT) && !(type is OracleTypeCOLLECTION) && !(type is OracleTypeUPT))
			{
				if (OracleLog.TRACE)
					OracleLog.print(this, 16, 8, 64, "OracleTypeADT.pickle81rec(): " + m_fullName + " check first null case and this attr=" + datumArray[0] + " depth=" + depth);
				i = 1;
				if (datumArray[0] == null)
				{
					if (depth > 0)
						length += context.writeIEmbNull_pctx((sbyte) depth);
					else
						length += context.writeAtomicNull_pctx();
				}
				else
					length += ((OracleTypeADT) type).pickle81rec(context,
						datumArray[0], depth + 1);
			}

			while (i < arrayLen)
			{
				type = getAttrTypeAt(i);
				if (OracleLog.TRACE)
					OracleLog.print(this, 16, 8, 64, "OracleTypeADT.pickle81rec(): " + m_fullName + " check idx=" + i + "  attr=" + datumArray[i] + " depth=" + depth);

				// Later null attributes are atomic nulls for object types and element nulls for
				// all others.
				if (datumArray[i] == null)
				{ // element is NULL
					if ((type is OracleTypeADT) && !(type is OracleTypeCOLLECTION) && !(type is OracleTypeUPT))
						length += context.writeAtomicNull_pctx();
					else
						length += context.writeEltNull_pctx();
				}
				else if ((type is OracleTypeADT) && !(type is OracleTypeCOLLECTION) && !(type is OracleTypeUPT))
				{ // element is embedded ADT
					// A later embedded object starts a new nesting count at depth 1.
					length += ((OracleTypeADT) type).pickle81rec(context, datumArray[i], 1);
				}
				else
				{
					// Collections, UPTs and scalars write their own encoding.
					length += type.pickle81(context, datumArray[i]);
				}
				i++;
			} // end of while loop
			return length;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private object toObject(STRUCT value, int type, Dictionary map)
		{
			// Type 1 returns the STRUCT itself, type 2 converts it with the type map, keeping null
			// as null; any other value raises error 1.
			switch (type)
			{
				case 1 :
					return value;
				case 2 :
					if (value != null)
						return value.toJdbc(map);
					break;
				default :
					DBError.throwSqlException(1);
					break;
			}
			return null;
		}

  /* returns the type name of the nth attribute of the object type */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeType(int attribute_index)
		{
			// The schema and type names are needed by the attribute query.
			if (!m_hasName)
				getFullName();

			// Tests m_attrNames but reads m_attrTypeNames; initADTAttrNames always sets both
			// together.
			if (m_attrNames == null)
				initADTAttrNames();

			// Indexes are 1-based: 1 returns the first attribute's type name.
			if (attribute_index < 1 || attribute_index > m_attrTypeNames.Length)
				DBError.check_error(1, "Invalid index");

			return m_attrTypeNames[attribute_index - 1];
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeType(int attribute_index, bool lazyInitialization)
		{
			// With lazy initialization off, no query is run and null is returned until the names
			// have been loaded.
			if (lazyInitialization)
				return getAttributeType(attribute_index);

			if (attribute_index < 1 || (m_attrTypeNames != null && attribute_index > m_attrTypeNames.Length))
				DBError.check_error(1, "Invalid index");

			if (m_attrTypeNames != null)
				return m_attrTypeNames[attribute_index - 1];
			else
				return null;
		}

  /* returns the field name of the nth attribute of the object type */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeName(int attribute_index)
		{
			// The lazy load happens outside the lock; initADTAttrNames locks internally.
			if (m_attrNames == null)
				initADTAttrNames();
			lock (this)
				{
					if (attribute_index < 1 || attribute_index > m_attrNames.Length)
						DBError.check_error(1, "Invalid index");
				}
			return m_attrNames[attribute_index - 1];
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getAttributeName(int attribute_index, bool lazyInitialization)
		{
			if (lazyInitialization)
				return getAttributeName(attribute_index);

			// Same contract as the lazy-off getAttributeType: bounds checked only when names are
			// loaded, null otherwise.
			if (attribute_index < 1 || (m_attrNames != null && attribute_index > m_attrNames.Length))
				DBError.check_error(1, "Invalid index");

			if (m_attrNames != null)
				return m_attrNames[attribute_index - 1];
			else
				return null;
		}

  /* initializes the attribute names from a DB result set */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void initADTAttrNames()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 64, "OracleTypeADT.initADTAttrNames()");

			// Same lock order as initMetadata: connection, then this object.
			lock(m_conn)
				{
					lock(this)
						{
							if (m_attrNames == null)
							{
								PreparedStatement stmt;
								ResultSet rset;
								// A type in the current user's schema, compared
								// case-insensitively, is read from USER_TYPE_ATTRS; any other from
								// ALL_TYPE_ATTRS filtered by owner.
								if (StringImpl.equalsIgnoreCase(m_schemaName, m_conn.getUserName()))
								{
									stmt = m_conn.prepareStatement("SELECT ATTR_NO, ATTR_NAME, ATTR_TYPE_NAME, ATTR_TYPE_OWNER FROM USER_TYPE_ATTRS WHERE TYPE_NAME = ? ORDER BY ATTR_NO");
									stmt.setString(1, m_typeName);
								}
								else
								{
									stmt = m_conn.prepareStatement("SELECT ATTR_NO, ATTR_NAME, ATTR_TYPE_NAME, ATTR_TYPE_OWNER FROM ALL_TYPE_ATTRS WHERE OWNER = ? AND TYPE_NAME = ? ORDER BY ATTR_NO");
									stmt.setString(1, m_schemaName);
									stmt.setString(2, this.m_typeName);
								}

								rset = stmt.executeQuery();

								// Sized from m_attrTypes, so the TDS must already be parsed when
								// this runs.
								string[] names = new string [m_attrTypes.Length];
								string[] types = new string [m_attrTypes.Length];

								int i = 0;
								while (rset.next())
								{
									// ATTR_NO must equal the row's position, so a gap or an
									// out-of-order row is reported as an inconsistent ADT
									// attribute.
									if (rset.getInt(1) != i + 1)
										DBError.check_error(1, "inconsistent ADT attribute");
									names[i] = rset.getString(2);
									// Type names are built as owner, a dot, then the type name.
									types[i] = new java.lang.StringBuffer(StringImpl.valueOf(rset.getString(4))).append(".").append(rset.getString(3)).ToString();
									i++;
								}
								rset.close();
								stmt.close();

								// Names are assigned last, since a non-null m_attrNames is what
								// callers test to skip loading.
								this.m_attrTypeNames = types;
								this.m_attrNames = names;
							}
						}
				}
		}

		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual StructDescriptor createStructDescriptor()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 64, "OracleTypeADT.createStructDescriptor()");

			// The descriptor is built once and cached.
			if (m_descriptor == null)
			{
				// An unnamed type gets a descriptor over a new type built from its parent and
				// position; a named one is looked up or created by its full name.
				if (!m_hasName && getFullName(false) == null)
					this.m_descriptor = new StructDescriptor(new OracleTypeADT(getParent(), getOrder(), m_conn), m_conn);
				else // sets new one or applies an existing ...
					this.m_descriptor = StructDescriptor.createDescriptor(m_fullName, m_conn);
			}
			return (StructDescriptor) m_descriptor;
		}
    /* use this method directly to create java objects*/
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual STRUCT createObjSTRUCT(StructDescriptor sd, object[] ob)
		{
			// The Java-object bit decides between JAVA_STRUCT and STRUCT; both take the attribute
			// values.
			if ((m_status & S_JAVA_OBJECT) != 0)
				return new JAVA_STRUCT(sd, m_conn, ob);
			return new STRUCT(sd, m_conn, ob);
		}

    /* use this method directly to create java objects*/
		[JavaFlags(0)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal virtual STRUCT createByteSTRUCT(StructDescriptor sd, sbyte[] ob)
		{
			// Same choice for image-backed structs; the two constructors take their arguments in
			// different orders.
			if ((m_status & S_JAVA_OBJECT) != 0)
				return new JAVA_STRUCT(sd, ob, m_conn);
			return new STRUCT(sd, ob, m_conn);
		}

  /* static routines */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static string getSubtypeName(Connection conn, sbyte[] image, long offset)
		{
			if (OracleLog.TRACE)
				OracleLog.print(null, 16, 2, 64, "OracleTypeADT.getSubtypeName( connection = " + conn + ", image = " + image + ", offset = " + offset + ")");

			// Returns null for images that are not 8.1, are collections, or have no prefix.
			PickleContext context = new PickleContext(image, offset);
			int lenflags = context.readByte_pctx();

			if (!PickleContext.is81format_pctx((sbyte) lenflags) || PickleContext.isCollectionImage_pctx((sbyte) lenflags) || !PickleContext.hasPrefix_pctx((sbyte) lenflags))
				return null;

			if (!context.readAndCheckVersion_pctx())
				DBError.throwSqlException(1, "Image version is not recognized");

			context.skipLength_pctx();
			context.skipLength_pctx(); // skip length and version num
			// Prefix flag byte; bit 4 means a 16-byte TOID follows, which is mapped to a type
			// name.
			lenflags = context.readByte_pctx();

			if ((lenflags & 4) != 0)
			{
				sbyte[] toid = context.readBytes_pctx(16);
				return toid2typename(conn, toid);
			}
			return null;
		}

  /* toid --> sql type name */
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static string toid2typename(Connection conn, sbyte[] toidBytes)
		{
			// The connection's cache is checked first, keyed by the TOID bytes.
			object result = ((OracleConnection) conn).getDescriptor(toidBytes);
			if (result == null)
			{
				PreparedStatement stmt = null;
				ResultSet rset = null;
				try
				{
					// On a cache miss the name is read from all_types and cached on the
					// connection, so later lookups skip the query; no matching row raises error 1.
					stmt = conn.prepareStatement("select owner, type_name from all_types where type_oid = ?");
					stmt.setBytes(1, toidBytes);
					rset = stmt.executeQuery();
					if (rset.next())
					{
						string typeName = new java.lang.StringBuffer(StringImpl.valueOf(rset.getString(1))).append(".").append(rset.getString(2)).ToString();
						((OracleConnection) conn).putDescriptor(toidBytes, typeName);
						result = typeName;
					}
					else
						DBError.throwSqlException(1, "Invalid type oid");
				}
				finally
				{
					// The result set and statement are closed whether or not the lookup succeeded.
					if (rset != null)
						rset.close();
					if (stmt != null)
						stmt.close();
				}
			}
			return (string) result;
		}

		/// <summary>
		/// Prints only when tracing is enabled.
		/// </summary>
		public virtual void printDebug()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeADT.printDebug(): " + debugText());
		}

		private string debugText()
		{
			// Builds a multi-line dump of the names, attribute types, raw byte arrays, versions,
			// byte order, last opcode and TDO state.
			StringWriter sw = new StringWriter();
			PrintWriter pw = new PrintWriter(sw);

			pw.println("OracleTypeADT = " + this);

			pw.println("m_fullName = " + m_fullName);

			pw.println("OracleType[] : ");
			if (this.m_attrTypes != null)
				for (int i = 0; i < this.m_attrTypes.Length; i++)
					pw.println("[" + i + "] = " + this.m_attrTypes[i]);
			else
				pw.println("null");

			pw.println("LDS : ");
			if (this.m_LDS != null)
				printUnsignedByteArray(this.m_LDS, pw);
			else
				pw.println("null");

			pw.println("TDS : ");
			if (this.m_TDS != null)
				printUnsignedByteArray(this.m_TDS, pw);
			else
				pw.println("null");

			pw.println("toid : ");
			if (this.m_toid != null)
				printUnsignedByteArray(this.m_toid, pw);
			else
				pw.println("null");
			pw.println("fdo : ");
			if (this.fdo != null)
				printUnsignedByteArray(this.fdo, pw);
			else
				pw.println("null");

			pw.println("tds version : " + this.m_tds_version);
			pw.println("type version : " + this.m_type_version);
			pw.println("type version : " + this.m_type_version);

			pw.println("big_endian : " + (!this.big_endian ? "false" : "true"));

			pw.println("opcode : " + this.m_opcode);
			pw.println("tdo_c_state : " + this.tdo_c_state);

			return sw.ToString();
		}

    /*********************************************************************
     * OracleTypeADT attribute accessors
     *********************************************************************/
		public virtual sbyte[] getTOID()
		{
			try
			{
				// Loads metadata when the TOID is missing; a failure is swallowed, so null can be
				// returned.
				if (m_toid == null)
					initMetadata(m_conn);
			}
			catch (java.sql.SQLException)
			{
			}
			return m_toid;
		}

		public virtual int getImageFormatVersion()
		{
			// Constant for every instance, independent of the image actually read.
			return PickleContext.KOPI20_VERSION;
		}

		public override int getTypeVersion()
		{
			try
			{
				// -1 triggers a metadata load; failures are swallowed and -1 is returned.
				if (m_type_version == -1)
					initMetadata(m_conn);
			}
			catch (java.sql.SQLException)
			{
			}

			return m_type_version;
		}

		public virtual int getCharSet()
		{
			return this.char_set_if;
		}

		public virtual int getCharSetForm()
		{
			return this.char_set_form;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual long getTDO_C_STATE()
		{
			try
			{
				// Fills the state through DBAccess while it is zero; failures are swallowed,
				// leaving 0.
				if (tdo_c_state == 0)
					m_conn.getDBAccess().getOracleTypeADT(this);
			}
			catch (java.sql.SQLException)
			{
			}
			return this.tdo_c_state;
		}

		public virtual void setTDO_C_STATE(long tdo_new_state)
		{
			this.tdo_c_state = tdo_new_state;
		}

		public virtual long getFIXED_DATA_SIZE()
		{
			try
			{
				// Reports failures as 0; getFixedDataSize itself does no lazy work and stays -1
				// until LDS offsets are built.
				return getFixedDataSize();
			}
			catch (java.sql.SQLException)
			{
			}
			return 0;
		}

		public virtual long[] getLDS_OFFSET_ARRAY()
		{
			try
			{
				// Reports failures as null instead of throwing.
				return getLdsOffsetArray();
			}
			catch (java.sql.SQLException)
			{
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long[] getLdsOffsetArray()
		{
			// Without a connection, nothing is computed and the current value, possibly null, is
			// returned.
			if (m_ldsOffsetArray == null && m_conn != null)
			{
				// A top-level type parses the LDS bytes fetched with its metadata, loading them
				// first if absent; parseLDS needs flattened_attr_num, which init sets.
				if ((m_status & S_TOP) != 0)
				{
					if (m_LDS == null)
						init(m_conn);

					parseLDS(new ByteArrayInputStream(m_LDS));
				}
				else if (isEmbeddedADT() || isUptADT())
				{
					// Embedded and UPT types have no LDS bytes of their own, so offsets are
					// computed from their attribute sizes.
					generateLDS();
				}
				else
				{
					// A status with none of the top, embedded or UPT bits raises error 1.
					DBError.throwSqlException(1);
				}
			}
			return m_ldsOffsetArray;
		}
	

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getFixedDataSize()
		{
			return m_fixedDataSize;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getAlignmentReq()
		{
			return m_alignmentReq;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getNumAttrs()
		{
			// Lazily parses the TDS when a connection is present.
			if (m_attrTypes == null && m_conn != null)
				init(m_conn);

			return m_attrTypes.Length;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleType getAttrTypeAt(int index)
		{
			if (m_attrTypes == null && m_conn != null)
				init(m_conn);

			// Index is 0-based here, unlike getAttributeName and getAttributeType.
			return m_attrTypes[index];
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isEmbeddedADT()
		{
			return ((m_status & S_EMBEDDED) != 0);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isUptADT()
		{
			return ((m_status & S_UPT_ADT) != 0);
		}
	

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isTopADT()
		{
			return ((m_status & S_TOP) != 0);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setStatus(int status)
		{
			// Replaces every bit, including S_HAS_METADATA.
			m_status = status;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual void setEmbeddedADT()
		{
			// The mask -16 clears the low four bits, removing S_TOP, S_EMBEDDED, S_UPT_ADT and bit
			// 8 while keeping higher flags: status 17 (TOP and JAVA_OBJECT) becomes 16 | 2 = 18.
			maskAndSetStatusBits(-16, S_EMBEDDED);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual void setUptADT()
		{
			// Same masking as setEmbeddedADT, leaving S_UPT_ADT as the only kind bit.
			maskAndSetStatusBits(-16, S_UPT_ADT);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isSubType()
		{
			return ((m_status & S_SUB_TYPE) != 0);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isFinalType()
		{
			return ((m_status & S_FINAL_TYPE) != 0);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isJavaObject()
		{
			return ((m_status & S_JAVA_OBJECT) != 0);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getStatus()
		{
			// A top-level type without loaded metadata is fully initialized before the bits are
			// returned.
			if ((m_status & S_TOP) != 0 && (m_status & S_HAS_METADATA) == 0)
				init(m_conn);
			return m_status;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static OracleTypeADT shallow_clone(OracleTypeADT other)
		{
			OracleTypeADT c;
			// Starts from the parameterless constructor's defaults, then overwrites every field
			// listed in shallow_copy.
			OracleTypeADT c1 = new OracleTypeADT();
			c = c1;
			shallow_copy(other, c);
			return c;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void shallow_copy(OracleTypeADT one, OracleTypeADT two)
		{
			// Copies references only: arrays, attribute types and the descriptor end up shared
			// between the two objects.
			two.m_conn = one.m_conn;
			two.m_hasName = one.m_hasName;
			two.m_fullName = one.m_fullName;
			two.m_schemaName = one.m_schemaName;
			two.m_typeName = one.m_typeName;
			two.m_parent = one.m_parent;
			two.m_idx = one.m_idx;
			two.m_descriptor = one.m_descriptor;

			two.m_status = one.m_status;
			two.null_offset = one.null_offset;
			two.lds_offset = one.lds_offset;

			two.size_for_lds = one.size_for_lds;
			two.align_for_lds = one.align_for_lds;

			two.m_typeCode = one.m_typeCode;
			two.m_dbtypeCode = one.m_dbtypeCode;

			two.m_tds_version = one.m_tds_version;
			two.m_type_version = one.m_type_version;

			two.m_LDS = one.m_LDS;
			two.m_ldsOffsetArray = one.m_ldsOffsetArray;
			two.m_fixedDataSize = one.m_fixedDataSize;
			two.m_alignmentReq = one.m_alignmentReq;

			two.m_TDS = one.m_TDS;
			two.m_attrTypes = one.m_attrTypes;

			two.tdo_c_state = one.tdo_c_state;
			two.m_toid = one.m_toid;
			two.fdo = one.fdo;
			two.char_set_if = one.char_set_if;
			two.char_set_form = one.char_set_form;
			two.big_endian = one.big_endian;
			two.flattened_attr_num = one.flattened_attr_num;

			two.m_tdsContext = one.m_tdsContext;
			two.m_status = one.m_status;
			two.m_attrNames = one.m_attrNames;
			two.m_attrTypeNames = one.m_attrTypeNames;
			two.m_opcode = one.m_opcode;
			two.idx = one.idx;
		}



		/*
		 * methods helping with java serialization
		 */
		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(java.io.ObjectOutputStream oos)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 256, 32, "OracleTypeADT.writeObject()");

			// Field order must match readObject exactly; the raw TDS, the cursor, the last opcode
			// and idx are not written.
			oos.writeInt(m_status);

			oos.writeInt(m_tds_version);
			oos.writeInt(m_type_version);

			oos.writeObject(m_LDS);
			oos.writeObject(m_ldsOffsetArray);
			oos.writeLong(m_fixedDataSize);
			oos.writeInt(m_alignmentReq);

			oos.writeObject(m_attrTypes);
			oos.writeObject(m_attrNames);
			oos.writeObject(m_attrTypeNames);

			oos.writeLong(tdo_c_state);
			oos.writeObject(m_toid);
			oos.writeObject(fdo);
			oos.writeInt(char_set_if);
			oos.writeInt(char_set_form);
			oos.writeBoolean(big_endian);
			oos.writeInt(flattened_attr_num);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(java.io.ObjectInputStream ois)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 256, 32, "OracleTypeADT.readObject()");

			// Reads back in the order writeObject wrote; m_conn is not set here, and setConnection
			// is what assigns it and passes it to every attribute type.
			m_status = ois.readInt();

			m_tds_version = ois.readInt();
			m_type_version = ois.readInt();

			m_LDS = (sbyte[]) ois.readObject();
			m_ldsOffsetArray = (long[]) ois.readObject();
			m_fixedDataSize = ois.readLong();
			m_alignmentReq = ois.readInt();

			m_attrTypes = (OracleType[]) ois.readObject();
			m_attrNames = (string[]) ois.readObject();
			m_attrTypeNames = (string[]) ois.readObject();

			tdo_c_state = ois.readLong();
			m_toid = (sbyte[]) ois.readObject();
			fdo = (sbyte[]) ois.readObject();
			char_set_if = ois.readInt();
			char_set_form = ois.readInt();
			big_endian = ois.readBoolean();
			flattened_attr_num = ois.readInt();
		}


		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(OracleConnection conn)
		{
			// Requires m_attrTypes to be set; each attribute type receives the same connection.
			m_conn = conn;

			for (int i = 0; i < m_attrTypes.Length; i++)
				m_attrTypes[i].setConnection(conn);
		}
	

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void setStatusBits(int bits)
		{
			// Synchronized so concurrent flag updates do not lose bits.
			m_status |= bits;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		private void maskAndSetStatusBits(int mask, int bits)
		{
			// Clears the bits outside mask, then sets the new ones in one synchronized step.
			m_status &= mask;
			m_status |= bits;
		}

		private void printUnsignedByteArray(sbyte[] array, PrintWriter pw)
		{
			// Prints each byte twice, first as hex and then as decimal on a second line: the byte
			// -1 appears as 0xff and 255.
			int length = array.Length;
			int[] unsigned = Util.toJavaUnsignedBytes(array);
			int i;

			for (i = 0; i < length; i++)
			{
				pw.print("0x" + java.lang.Integer.toHexString(unsigned[i]) + " ");
			}
			pw.println();
			for (i = 0; i < length; i++)
			{
				pw.print(unsigned[i] + " ");
			}
			pw.println();
		}
	}
}
