/*
 * Speaks the wire protocol of a database session on behalf of the driver's DBAccess contract. It
 * covers transaction control, cursor handling, execution and row fetching, streamed long columns,
 * LOB and BFILE operations, and type and item creation. connect and logon must run first: they
 * open the network link, build the shared MAREngine, negotiate protocol, character set and data
 * types, and then log the user on in two phases. Every later operation reuses one message object
 * per call kind, all bound to that single engine, and runs one marshal/receive round trip on it.
 * Instance locking (lock(this) or MethodImplOptions.Synchronized, which take the same monitor)
 * keeps those round trips from interleaving. Statement work funnels through doOall7, whose Oall7
 * reply state (row count, stream position, rows processed) is what the fetch and read methods
 * consume afterwards.
 */
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.jdbc.oracore;
using oracle.net.ns;
using oracle.sql;
using java.io;
using java.sql;
using System.Runtime.CompilerServices;

namespace oracle.jdbc.ttc7
{
  /// <summary>
  /// One instance owns one network session, and with it the engine and every per-session message
  /// object; none of them is shared across instances.
  /// </summary>
  public class TTC7Protocol : DBAccess
  {
    /// <summary>
    /// Mode sent with both logon phases: 0 for a normal logon, SYSDBA (8) or SYSOPER (16) when info
    /// asks for it. It is reset to 0 at the start of every logon call.
    /// </summary>
    protected internal long LOGON_MODE;

    public const short MIN_OVERSION_SUPPORTED = (short)7230;
    public const short MIN_TTCVER_SUPPORTED = (short)4;
    public const short V8_TTCVER_SUPPORTED = (short)5;
    public const short MAX_TTCVER_SUPPORTED = (short)6;
    /// <summary>
    /// Used by logon when the database argument is null or has length 0.
    /// </summary>
    private static readonly string DEFAULT_CONNECT_STRING = "localhost:1521:orcl";
    /// <summary>
    /// The same 255 appears as byte.MaxValue in getDefaultStreamChunkSize and in read's upper bound
    /// on offset.
    /// </summary>
    private const int STREAM_CHUNK_SIZE = 255;
    public const int REFCURSOR_SIZE = 5;
    /// <summary>
    /// SYSDBA and SYSOPER are the only non-zero values logon places in LOGON_MODE.
    /// </summary>
    private const long SYSDBA = 8;
    private const long SYSOPER = 16;
    /// <summary>
    /// doOall7 receives these call kinds as literals rather than through these constants:
    /// parseExecuteDescribe passes 2, executeFetch passes 3, parseExecuteFetch passes 4 and fetch
    /// passes 5.
    /// </summary>
    protected internal const sbyte PARSE_CALL = (sbyte)1;
    protected internal const sbyte PARSE_EXECUTE_CALL = (sbyte)2;
    protected internal const sbyte EXECUTE_FETCH_CALL = (sbyte)3;
    protected internal const sbyte PARSE_EXECUTE_FETCH_CALL = (sbyte)4;
    protected internal const sbyte FETCH_CALL = (sbyte)5;
    private readonly sbyte TTC_NOTLOGGEDON;
    /// <summary>
    /// Set to 1 in the constructor; logon copies it into state once every logon step has succeeded.
    /// </summary>
    private readonly sbyte TTC_LOGGEDON;
    /// <summary>
    /// 0 before logon and after a successful logoff, 1 once logged on. The guards throughout the
    /// class test state against the literals 0 and 1.
    /// </summary>
    private sbyte state;
    /// <summary>
    /// Created in connect as an NSProtocol; logon casts it back to NSProtocol to hand over the
    /// session key, and handleIOException disconnects it.
    /// </summary>
    private Communication net;
    /// <summary>
    /// Set by read when a column's header byte is a plain length rather than the 254 chunk marker.
    /// The next read call then clears it and ends the column instead of reading another length
    /// byte.
    /// </summary>
    private bool readAsNonStream;
    /// <summary>
    /// Built in connect on top of net. Every message object marshals through it, and its conv
    /// field, assigned last in connect, supplies all string encoding and NLS ratios.
    /// </summary>
    private MAREngine MEngine;
    private v8TTIpro pro;
    private TTIdty dty;
    private TTIrxd rxd;
    /// <summary>
    /// The two logon phases: log1 obtains the server's session key, and log2 sends the password
    /// encrypted with it.
    /// </summary>
    private O3log log1;
    private O3log log2;
    /// <summary>
    /// Filled during logon; getVersion and getVersionNumber only read the answer it holds and send
    /// nothing.
    /// </summary>
    private Oversion ver;
    /// <summary>
    /// These call objects are created once, near the end of logon, and reused for every call of
    /// their kind, which is why calls on one instance must not overlap.
    /// </summary>
    private Oopen opencall;
    private Odscrarr ae;
    private Oall7 all7;
    private Oclose af;
    private Ocommoncall commoncall;
    /// <summary>
    /// LOB message objects, one per kind; the LOB methods choose among them by the Java type of the
    /// argument or by the type code.
    /// </summary>
    private v8TTIBfile bfileMsg;
    private v8TTIBlob blobMsg;
    private v8TTIClob clobMsg;
    /// <summary>
    /// Stays null until initNls runs; handleIOException closes this connection only when it has
    /// been set.
    /// </summary>
    private oracle.jdbc.driver.OracleConnection m_connection;
    /// <summary>
    /// Sent as the SQL text by executeFetch and fetch, which work on a cursor that has already been
    /// parsed.
    /// </summary>
    private sbyte[] EMPTY_BYTE;

    /// <summary>
    /// state starts at 0 (not logged on); only logon raises it to TTC_LOGGEDON.
    /// </summary>
    public TTC7Protocol()
    {
      this.TTC_LOGGEDON = (sbyte) 1;
      this.state = (sbyte) 0;
      this.EMPTY_BYTE = new sbyte[0];
    }

    /// <summary>
    /// Opens the link to database (host:port:sid, //host:port/service or a descriptor; the
    /// default is localhost:1521:orcl), negotiates protocol and data types, logs user on in two
    /// phases (the second sends the password encrypted with the session key from the first),
    /// reads the server version and sets up the call objects. internal_logon=sysdba or sysoper in
    /// info asks for that mode. A link that cannot be opened ends in the driver's I/O
    /// SQLException. Returns the conversion negotiated for this session.
    /// </summary>
    public override DBConversion logon(string user, string password, string database, java.util.Properties info)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.logon(" + user + ", ****, " + database + ")");
        // A second logon on an instance that is already logged on is refused with error 428.
        if (this.state > (sbyte) 0)
          DBError.check_error(428);
        // Null user or password is refused with 433; empty strings are accepted here and sent as
        // they are.
        if (user == null || password == null)
          DBError.check_error(433);
        if (database == null || database.Length == 0)
          database = TTC7Protocol.DEFAULT_CONNECT_STRING;
        // An empty property set lets the internal_logon lookup below run without a null check.
        if (info == null)
          info = new java.util.Properties();
        string internalLogon = info.getProperty("internal_logon");
        this.LOGON_MODE = 0L;
        // The match ignores case, so "SYSDBA" and "SysOper" also count. Any other value leaves the
        // mode at 0.
        if (internalLogon != null && internalLogon.Equals("sysdba", System.StringComparison.OrdinalIgnoreCase))
          this.LOGON_MODE = TTC7Protocol.SYSDBA;
        else if (internalLogon != null && internalLogon.Equals("sysoper", System.StringComparison.OrdinalIgnoreCase))
          this.LOGON_MODE = TTC7Protocol.SYSOPER;
        try
        {
          // connect must come first: it creates MEngine and sets MEngine.conv, which the type
          // negotiation and every string encoding below depend on.
          this.connect(database, info);
          // Data type negotiation has to finish before the logon messages, because those messages
          // are marshalled with the types agreed here.
          this.dty = new TTIdty(this.MEngine);
          this.dty.marshal();
          this.dty.receive();
          sbyte[] userBytes = this.MEngine.conv.StringToCharBytes(user);
          // Keys and values are matched by index, so clientValues must keep this order: terminal,
          // program name, machine name, then process id.
          string[] clientKeys = new string[] { "AUTH_TERMINAL", "AUTH_PROGRAM_NM", "AUTH_MACHINE", "AUTH_PID" };
          sbyte[][] clientValues = new sbyte[][] {
            this.MEngine.conv.StringToCharBytes("unknown"),
            this.MEngine.conv.StringToCharBytes("GenRap"),
            this.MEngine.conv.StringToCharBytes(System.Environment.MachineName),
            this.MEngine.conv.StringToCharBytes(System.Diagnostics.Process.GetCurrentProcess().Id.ToString())
          };
          // Phase one (code 81) sends the user name and the client attributes without any
          // password; the reply should carry AUTH_SESSKEY.
          this.log1 = new O3log(this.MEngine, (sbyte) 81);
          this.log1.init(userBytes, this.LOGON_MODE, clientKeys, clientValues);
          this.log1.marshal();
          this.log1.receive();
          sbyte[] serverKey = this.log1.getValue("AUTH_SESSKEY");
          // Without a session key, phase two cannot encrypt the password, so logon stops here with
          // error 401.
          if (serverKey == null)
            DBError.check_error(401);
          // The helper derives a session key from user, password and server key, then encrypts the
          // password bytes with that session key.
          oracle.security.o3logon.O3LoginClientHelper helper = new oracle.security.o3logon.O3LoginClientHelper();
          sbyte[] sessionKey = helper.getSessionKey(user, password, serverKey);
          sbyte[] encryptedPassword = helper.getEPasswd(this.MEngine.conv.StringToCharBytes(password), sessionKey);
          ((NSProtocol) this.net).setO3logSessionKey(sessionKey);
          // Phase two (code 82) puts AUTH_PASSWORD first and then repeats the four client values
          // from phase one, at indexes 0 to 3, in the same order.
          string[] authKeys = new string[] { "AUTH_PASSWORD", "AUTH_TERMINAL", "AUTH_PROGRAM_NM", "AUTH_MACHINE", "AUTH_PID" };
          sbyte[][] authValues = new sbyte[][] { encryptedPassword, clientValues[0], clientValues[1], clientValues[2], clientValues[3] };
          this.log2 = new O3log(this.MEngine, (sbyte) 82);
          this.log2.init(userBytes, this.LOGON_MODE, authKeys, authValues);
          this.log2.marshal();
          this.log2.receive();
          // Asking for the server version right after logon lets the getVersion methods answer
          // without another round trip.
          this.ver = new Oversion(this.MEngine);
          this.ver.marshal();
          this.ver.receive();
          this.opencall = new Oopen(this.MEngine);
          this.ae = new Odscrarr(this.MEngine);
          this.all7 = new Oall7(this.MEngine);
          this.af = new Oclose(this.MEngine);
          this.commoncall = new Ocommoncall(this.MEngine);
          this.bfileMsg = new v8TTIBfile(this.MEngine);
          this.blobMsg = new v8TTIBlob(this.MEngine);
          this.clobMsg = new v8TTIClob(this.MEngine);
          // This is reached only if every step above succeeded. On any exception state stays 0, so
          // the logged-on guards elsewhere keep refusing calls.
          this.state = this.TTC_LOGGEDON;
        }
        catch (IOException ex)
        {
          // Best-effort close of the half-open link; an IOException raised while closing is
          // swallowed so that the original failure is the one reported.
          try
          {
            if (this.net != null)
              this.net.disconnect();
          }
          catch (IOException)
          {
          }
          DBError.throwSqlException(ex);
        }
        // This is the TTCConversion that connect stored in MEngine.conv.
        return (DBConversion) this.MEngine.conv;
      }
    }

    public override void logoff()
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.logoff()");
        // Unlike the other guards, logoff reports a missing logon with error 429.
        if (this.state < (sbyte) 1)
          DBError.check_error(429);
        try
        {
          // Sends common call code 9 and waits for its reply, then disconnects; state returns to 0
          // only if the round trip and the disconnect both succeed.
          this.commoncall.init((sbyte) 9);
          this.commoncall.marshal();
          this.commoncall.receive();
          this.net.disconnect();
          this.state = (sbyte) 0;
        }
        catch (IOException ex)
        {
          // On failure handleIOException closes the owning connection and the link, but state
          // keeps its logged-on value.
          this.handleIOException(ex);
        }
        if (!OracleLog.TRACE)
          return;
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.logoff(): return");
      }
    }

    public override void commit()
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.commit()");
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // Common call code 14; the commit happens on the server during this single round trip.
          this.commoncall.init((sbyte) 14);
          this.commoncall.marshal();
          this.commoncall.receive();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (!OracleLog.TRACE)
          return;
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.commit(): return");
      }
    }

    public override void rollback()
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.rollback()");
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // Common call code 15, sent on the same shared commoncall object that commit uses.
          this.commoncall.init((sbyte) 15);
          this.commoncall.marshal();
          this.commoncall.receive();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (!OracleLog.TRACE)
          return;
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.rollback(): return");
      }
    }

    public override void setAutoCommit(bool autocommit)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.setAutoCommit(" + (autocommit ? "true" : "false") + ")");
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // true selects common call code 12 and false selects code 13; either way it is one round
          // trip with no cached flag on the client.
          if (autocommit)
            this.commoncall.init((sbyte) 12);
          else
            this.commoncall.init((sbyte) 13);
          this.commoncall.marshal();
          this.commoncall.receive();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (!OracleLog.TRACE)
          return;
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.setAutoCommit()");
      }
    }

    public override DBStatement open()
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.open()");
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        TTCStatement ttcStatement = (TTCStatement) null;
        try
        {
          int cursor;
          this.opencall.init();
          this.opencall.marshal();
          // receive returns the cursor number. The TTCStatement only carries that number, which
          // later calls read back with getCursor().
          ttcStatement = new TTCStatement(cursor = this.opencall.receive());
        }
        catch (IOException ex)
        {
          // If handleIOException returns instead of throwing, ttcStatement is still null and that
          // null is what gets returned.
          this.handleIOException(ex);
        }
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.open: return " + (object) ttcStatement);
        return (DBStatement) ttcStatement;
      }
    }

    public override void closeQuery(DBStatement breq)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.closeQuery(" + (object) breq + ")");
        // The cast runs before the state check, so an argument that is not a TTCStatement fails
        // with InvalidCastException even on a logged-off instance.
        TTCStatement ttcStatement = (TTCStatement) breq;
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // Oclose with code 20; close below sends the same message with code 8 for the same
          // cursor.
          this.af.init(ttcStatement, (sbyte) 20);
          this.af.marshal();
          this.af.receive();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (!OracleLog.TRACE)
          return;
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.closeQuery: return");
      }
    }

    public override void close(DBStatement breq)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.close(" + (object) breq + ")");
        TTCStatement ttcStatement = (TTCStatement) breq;
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // Code 8 on the shared af object; the cursor number comes from the TTCStatement passed
          // in.
          this.af.init(ttcStatement, (sbyte) 8);
          this.af.marshal();
          this.af.receive();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (!OracleLog.TRACE)
          return;
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.close: return");
      }
    }

    public override DBColumn[] describe(DBStatement req)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.describe(" + (object) req + ")");
        if (req == null)
          DBError.check_error(433);
        TTCStatement ttcStatement = (TTCStatement) req;
        int beginColumn = 0;
        DBColumn[] dbColumnArray = (DBColumn[]) null;
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // Column descriptions may arrive over several replies. Each pass asks for columns
          // starting at beginColumn, and receive fills the array it is given (null on the first
          // pass) and returns it sized for all columns. Example: 30 columns returned 12 at a time
          // means passes start at 0, 12 and 24, and the loop stops once beginColumn reaches 30.
          do
          {
            this.ae.init(ttcStatement, beginColumn);
            this.ae.marshal();
            dbColumnArray = this.ae.receive(dbColumnArray);
            // numuds is the number of columns described by the reply just received.
            beginColumn += this.ae.numuds;
          }
          while (beginColumn < dbColumnArray.Length);
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.describe: return: " + (object) dbColumnArray);
        return dbColumnArray;
      }
    }

    public override DBColumn[] parseExecuteDescribe(DBStatement req, sbyte[] sql, DBDataSet dataset)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.parseExecuteDescribe(" + (object) req + ", " + (object) sql + ", " + (object) dataset + ")");
        DBType[] param_dbtypes = (DBType[]) null;
        DBData[] param_dbdata = (DBData[]) null;
        // A DBDataSet supplies the bind types; the data itself is read through the DBDataSetImpl
        // cast, so any other implementation fails with InvalidCastException.
        if (dataset != null)
        {
          param_dbtypes = dataset.getDBTypes();
          param_dbdata = ((DBDataSetImpl) dataset).getDBData();
        }
        if (req == null || sql == null)
          DBError.check_error(433);
        if (this.state < (sbyte) 1)
          DBError.check_error(430);
        try
        {
          // Call kind 2 with fetch kind 0 sends the SQL text and binds with a prefetch of 1 and no
          // defines; the column description is then fetched by a separate describe round trip.
          this.doOall7((sbyte) 2, (sbyte) 0, ((TTCStatement) req).getCursor(), sql, param_dbtypes, param_dbdata, 1, (DBType[]) null, (DBData[]) null, 0);
        }
        catch (SQLException ex)
        {
          throw ex;
        }
        catch (IOException ex)
        {
          throw ex;
        }
        finally
        {
          // Runs on success and on failure alike, so req.rows_processed always reflects the last
          // Oall7 reply.
          req.rows_processed = this.all7.rowsProcessed;
        }
        // describe takes the same monitor again, which is allowed because .NET monitors are
        // re-entrant.
        DBColumn[] dbColumnArray = this.describe(req);
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.parseExecuteDescribe: return: " + (object) dbColumnArray);
        return dbColumnArray;
      }
    }

    public override int executeFetch(DBStatement req, sbyte fetch_call, DBDataSet param_ds, int rows_toPrefetch, DBDataSet def_ds, int fetch_size)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.executeFetch(" + (object) req + ", " + (object) fetch_call + ", " + (object) param_ds + ", " + (object) rows_toPrefetch + ", " + (object) def_ds + ", " + (object) fetch_size + ")");
        DBType[] param_dbtypes = (DBType[]) null;
        DBData[] param_dbdata = (DBData[]) null;
        DBType[] def_dbtypes = (DBType[]) null;
        DBData[] def_dbdata = (DBData[]) null;
        if (param_ds != null)
        {
          param_dbtypes = param_ds.getDBTypes();
          param_dbdata = ((DBDataSetImpl) param_ds).getDBData();
        }
        if (def_ds != null)
        {
          def_dbtypes = def_ds.getDBTypes();
          def_dbdata = ((DBDataSetImpl) def_ds).getDBData();
        }
        // Only fetch kinds 0 to 3 pass; anything else, or a null req, raises 433 before any data
        // leaves the client.
        if (req == null || fetch_call < (sbyte) 0 || fetch_call > (sbyte) 3)
          DBError.check_error(433);
        try
        {
          // Call kind 3 reuses the already parsed cursor and sends EMPTY_BYTE as SQL text; doOall7
          // also skips marshalling define types for this kind.
          this.doOall7((sbyte) 3, fetch_call, ((TTCStatement) req).getCursor(), this.EMPTY_BYTE, param_dbtypes, param_dbdata, rows_toPrefetch, def_dbtypes, def_dbdata, fetch_size);
        }
        catch (SQLException ex)
        {
          throw ex;
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
          throw;
        }
        finally
        {
          // Recorded even when doOall7 throws, so callers can still read the rows-processed count
          // after an error.
          req.rows_processed = this.all7.rowsProcessed;
        }
        // The row count comes from the Oall7 reply that doOall7 just received.
        int numRows = this.all7.getNumRows();
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.executeFetch: return: " + (object) numRows);
        return numRows;
      }
    }

    public override int parseExecuteFetch(DBStatement req, sbyte fetch_call, sbyte[] sql, DBDataSet param_ds, int rows_toPrefetch, DBDataSet def_ds, int fetch_size)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.parseExecuteFetch(" + (object) req + ", " + (object) fetch_call + ", " + (object) sql + ", " + (object) param_ds + ", " + (object) rows_toPrefetch + ", " + (object) def_ds + ", " + (object) fetch_size + ")");
        DBType[] param_dbtypes = (DBType[]) null;
        DBData[] param_dbdata = (DBData[]) null;
        DBType[] def_dbtypes = (DBType[]) null;
        DBData[] def_dbdata = (DBData[]) null;
        if (param_ds != null)
        {
          param_dbtypes = param_ds.getDBTypes();
          param_dbdata = ((DBDataSetImpl) param_ds).getDBData();
        }
        if (def_ds != null)
        {
          def_dbtypes = def_ds.getDBTypes();
          def_dbdata = ((DBDataSetImpl) def_ds).getDBData();
        }
        if (req == null || sql == null || fetch_call < (sbyte) 0 || fetch_call > (sbyte) 3)
          DBError.check_error(433);
        try
        {
          // Call kind 4 sends the SQL text together with binds, prefetch count and defines, so
          // parsing, execution and the first fetch share one round trip.
          this.doOall7((sbyte) 4, fetch_call, ((TTCStatement) req).getCursor(), sql, param_dbtypes, param_dbdata, rows_toPrefetch, def_dbtypes, def_dbdata, fetch_size);
        }
        catch (SQLException ex)
        {
          throw ex;
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
          throw;
        }
        finally
        {
          req.rows_processed = this.all7.rowsProcessed;
        }
        int numRows = this.all7.getNumRows();
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.paresExecuteFetch: return : " + (object) numRows);
        return numRows;
      }
    }

    public override int fetch(DBStatement req, DBDataSet def_ds, int fetchSize)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fetch(" + (object) req + ", " + (object) def_ds + ", " + (object) fetchSize + ")");
        DBType[] def_dbtypes = (DBType[]) null;
        DBData[] def_dbdata = (DBData[]) null;
        if (def_ds != null)
        {
          def_dbtypes = def_ds.getDBTypes();
          def_dbdata = ((DBDataSetImpl) def_ds).getDBData();
        }
        if (req == null)
          DBError.check_error(433);
        int numRows = 0;
        try
        {
          // Call kind 5 fetches from an executed cursor: no binds, prefetch 0, and the define set
          // sized by fetchSize.
          this.doOall7((sbyte) 5, (sbyte) 0, ((TTCStatement) req).getCursor(), this.EMPTY_BYTE, (DBType[]) null, (DBData[]) null, 0, def_dbtypes, def_dbdata, fetchSize);
          // numRows stays 0 unless the fetch round trip completes.
          numRows = this.all7.getNumRows();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fetch: return: " + (object) numRows);
        return numRows;
      }
    }

    public override int fetch(DBStatement stmt, DBDataSet def_ds, int position_col_num, int position_row_num)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fetch(" + (object) stmt + ", " + (object) def_ds + ", " + (object) position_col_num + ", " + (object) position_row_num + ")");
        int numRows = 0;
        try
        {
          // No round trip happens here: unmarshalling resumes inside the current reply at the
          // given 1-based position, converted to 0-based. Example: column 3 of row 1 becomes (2,
          // 0).
          this.all7.rxd.unmarshal(position_col_num - 1, position_row_num - 1);
          // After the last column of a row, the reply is read on until the next stream column,
          // just as read does when a stream ends.
          if (this.all7.rxd.rxdDataSet.isLastCol())
            this.all7.getColumnsUptoNextSream();
          numRows = this.all7.getNumRows();
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fetch: return: " + (object) numRows);
        return numRows;
      }
    }

    /// <summary>
    /// The Synchronized attribute locks on the instance, the same monitor the lock(this) blocks
    /// use, so a streamed read cannot interleave with other calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override int read(DBStatement sReq, sbyte[] buffer, int offset)
    {
      int num = -1;
      TTCStatement ttcStatement = (TTCStatement) sReq;
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.read(" + (object) sReq + ", " + (object) buffer + ", " + (object) offset + ")");
      try
      {
        // A normal call reads a length byte; a call made right after a non-chunked value only
        // clears the flag and falls through with num at -1, which ends that column.
        if (!this.readAsNonStream)
        {
          if (this.state < (sbyte) 1)
            DBError.check_error(430);
          // offset must lie in 0..255. Streaming must be active in the current Oall7 reply,
          // otherwise the call fails with 433.
          if (this.all7 == null || offset > (int) byte.MaxValue || offset < 0)
            DBError.check_error(433);
          if (!this.all7.streamingOn)
            DBError.check_error(433);
          num = this.all7.meg.unmarshalUB1();
          // The first read of a column interprets a header byte. An escape value means a null
          // column and yields -1. The value 254 means chunked data, so the real first chunk length
          // follows. Any other value is the whole length and sets readAsNonStream. Example: header
          // 40 returns 40 bytes, and the next call returns -1.
          if (ttcStatement.isHeader())
          {
            if (!this.all7.meg.escapeSequenceNull(num))
            {
              if (num == 254)
                num = this.all7.meg.unmarshalUB1();
              else
                this.readAsNonStream = true;
            }
            else
              num = -1;
            // Marks the header as consumed, so later calls on this column read each byte as a
            // chunk length.
            ttcStatement.headerRead();
          }
        }
        else
          this.readAsNonStream = false;
        if (num > 0)
        {
          // Exactly num bytes are copied to the start of buffer; a caller's buffer must hold at
          // least num (up to 255) bytes.
          this.all7.meg.unmarshalNBytes(buffer, 0, num);
        }
        else
        {
          // A length of 0 or less ends the stream: -1 is returned, and the header state is reset
          // for the next stream column.
          num = -1;
          ttcStatement.headerReset();
        }
        if (num < 0)
        {
          // At the end of a stream the column counts as unmarshalled and its indicator is
          // processed. After the row's last column the reply is read on to the next stream and the
          // row counter advances.
          this.all7.rxd.rxdDataSet.incrementUnmarshaledcols();
          this.all7.rxd.rxdDataSet.processIndicator();
          if (this.all7.rxd.rxdDataSet.isLastCol())
          {
            this.all7.getColumnsUptoNextSream();
            this.all7.rxd.rxdDataSet.incrementeUnmarshaledRows();
          }
        }
      }
      catch (IOException ex)
      {
        this.handleIOException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.read: return: " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override sbyte[] getVersion()
    {
      if (this.state < (sbyte) 1)
        DBError.check_error(430);
      // Both version getters only return what the Oversion reply stored during logon.
      sbyte[] version = this.ver.getVersion();
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getVersion(): " + (object) version);
      return version;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override short getVersionNumber()
    {
      if (this.state < (sbyte) 1)
        DBError.check_error(430);
      int versionNumber = (int) this.ver.getVersionNumber();
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getVersionNumber(): " + (object) versionNumber);
      return (short) versionNumber;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override int getNlsRatio()
    {
      // This ratio is server to client; getC2SNlsRatio returns the opposite direction, client to
      // server.
      int num = this.MEngine.conv.getServer2ClientNlsRatio();
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getNlsRatio(): " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override int getC2SNlsRatio()
    {
      int nlsRatio = this.MEngine.conv.getNLSRATIO();
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getC2SNlsRatio(): " + (object) nlsRatio);
      return nlsRatio;
    }

    /// <summary>
    /// Specifies how many rows Statement should prefetch for this connection.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override int getDefaultPrefetch()
    {
      // The value is a constant 10, independent of server and session.
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getDefaultPrefetch(): 10");
      return 10;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override int getDefaultStreamChunkSize()
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getDefaultStreamChunkSize(): " + (object) (int) byte.MaxValue);
      // Chunk size 255, matching the upper bound read places on offset.
      return (int) byte.MaxValue;
    }

    /// <summary>
    /// cancel takes no lock, so it does not wait for a thread that holds the monitor while blocked
    /// in a round trip.
    /// </summary>
    public override void cancel()
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.cancel()");
      try
      {
        // sendBreak interrupts the current exchange on the shared link.
        this.net.sendBreak();
      }
      catch (NetException ex)
      {
        // A NetException becomes a plain IOException thrown straight to the caller, without
        // handleIOException, so the connection stays open.
        throw new IOException(ex.getMessage());
      }
      catch (IOException ex)
      {
        this.handleIOException(ex);
      }
    }

    public override DBStatement RefCursorBytesToDBStatement(sbyte[] ref_cursor)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.RefCursorBytesToDBStatement(" + (object) ref_cursor + ")");
        TTCStatement ttcStatement = (TTCStatement) null;
        try
        {
          // unmarshalRefCursor extracts the cursor number from the bytes; the resulting
          // TTCStatement can then be fetched like any opened cursor.
          ttcStatement = new TTCStatement(this.MEngine.unmarshalRefCursor(ref_cursor));
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.RefCursorBytesToDBStatement: return: " + (object) ttcStatement);
        return (DBStatement) ttcStatement;
      }
    }

    public override sbyte[] DBStatementToRefCursorBytes(DBStatement stmt)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.DBStatementToRefCursorBytes(" + (object) stmt + ")");
        // The cursor number is written into a fresh 4-byte buffer by value2Buffer with mode
        // argument 2.
        sbyte[] cursorBytes = new sbyte[4];
        try
        {
          this.MEngine.value2Buffer(((TTCStatement) stmt).getCursor(), cursorBytes, (sbyte) 2);
        }
        catch (IOException ex)
        {
          this.handleIOException(ex);
        }
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.DBStatementToRefCursorBytes: return: " + (object) cursorBytes);
        return cursorBytes;
      }
    }

    public override void initNls(oracle.jdbc.driver.OracleConnection conn)
    {
      lock (this)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.initNls(" + (object) conn + ")");
        // Stored before setNlsParamsClient runs, so an I/O failure from then on also closes this
        // connection through handleIOException.
        this.m_connection = conn;
        this.setNlsParamsClient(conn);
      }
    }

    public override int getMinAsciiStreamSize(oracle.jdbc.driver.OracleConnection conn, int dataByteLength)
    {
      // Integer division by the client-to-server ratio. Example: 4000 bytes with a ratio of 3
      // gives 1333.
      int num = dataByteLength / this.getC2SNlsRatio();
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getMinAsciiStreamSize(" + (object) conn + ", " + (object) dataByteLength + "): " + (object) num);
      return num;
    }

    private void connect(string conn_str, java.util.Properties props)
    {
      if (conn_str == null || props == null)
        DBError.check_error(433);
      // Each connect replaces net with a fresh NSProtocol instance.
      this.net = new NSProtocol();
      try
      {
        this.net.connect(conn_str, props);
      }
      catch (NetException ex)
      {
        // Converting NetException to IOException lets logon's IOException handler disconnect and
        // report it.
        throw new IOException(ex.getMessage());
      }
      this.MEngine = new MAREngine(this.net);
      // Protocol negotiation yields the server version, the character set, the national character
      // set and the flags used below.
      this.pro = new v8TTIpro(this.MEngine);
      this.pro.marshal();
      this.pro.receive();
      int oracleVersion = this.pro.getOracleVersion();
      short characterSet1 = this.pro.getCharacterSet();
      // findAccessCharSet picks the character set the client will actually convert to, based on
      // the server character set and version; server conversion is enabled only when the two
      // differ.
      short charsetTobeConverted = TTCConversion.findAccessCharSet(characterSet1, (short) oracleVersion);
      TTCConversion ttcConversion = new TTCConversion(characterSet1, charsetTobeConverted, (short) oracleVersion, this.pro.getncharCHARSET());
      this.MEngine.types.setServerConversion(charsetTobeConverted != characterSet1);
      this.MEngine.types.setVersion((short) oracleVersion);
      // With a multibyte access character set, the flags become 1 if the server character set is
      // also multibyte and 2 otherwise. With a single-byte access set, the server's own flags are
      // kept.
      if (DBConversion.isCharSetMultibyte(charsetTobeConverted))
      {
        if (DBConversion.isCharSetMultibyte(this.pro.getCharacterSet()))
          this.MEngine.types.setFlags((sbyte) 1);
        else
          this.MEngine.types.setFlags((sbyte) 2);
      }
      else
        this.MEngine.types.setFlags(this.pro.getFlags());
      // conv is assigned last; logon's string encoding and the NLS ratio getters all read it after
      // this point.
      this.MEngine.conv = ttcConversion;
    }

    private void doOall7(sbyte exec_call, sbyte fetch_call, int cursor, sbyte[] sql, DBType[] param_dbtypes, DBData[] param_dbdata, int rows_toPrefetch, DBType[] def_dbtypes, DBData[] def_dbdata, int fetch_size)
    {
      if (this.state < (sbyte) 1)
        DBError.check_error(430);
      try
      {
        // Only fetch kinds 0 to 3 continue; any other value raises 439.
        switch (fetch_call)
        {
          case 0:
          case 1:
          case 2:
          case 3:
            break;
          default:
            DBError.check_error(439);
            break;
        }
        TTCAdapter adapter = new TTCAdapter(this.MEngine);
        TTCDataSet plsql_do;
        TTCDataSet non_plsql_do;
        // Fetch kind 1 builds one PL/SQL data set from binds and defines together, and gives the
        // define set a size of 0. Every other kind builds separate bind (rows_toPrefetch) and
        // define (fetch_size) sets.
        if (fetch_call == (sbyte) 1)
        {
          plsql_do = adapter.createPlsqlTTCDataSet(param_dbtypes, param_dbdata, def_dbtypes, def_dbdata);
          non_plsql_do = adapter.createNonPlsqlTTCDataSet(def_dbtypes, def_dbdata, 0, false);
        }
        else
        {
          plsql_do = adapter.createNonPlsqlTTCDataSet(param_dbtypes, param_dbdata, rows_toPrefetch, true);
          non_plsql_do = adapter.createNonPlsqlTTCDataSet(def_dbtypes, def_dbdata, fetch_size, false);
        }
        // The order below is required: call header, then define types (skipped for call kind 3),
        // then bind types, then one rxd.marshal of bind data for each true result of binds.next().
        this.all7.init(exec_call, fetch_call, cursor, sql, plsql_do, non_plsql_do);
        this.all7.marshal();
        if (exec_call != (sbyte) 3)
          this.all7.defines.marshalTypes();
        this.all7.binds.marshalTypes();
        this.all7.rxd.init(plsql_do, non_plsql_do);
        while (this.all7.binds.next())
          this.all7.rxd.marshal();
        try
        {
          // Only the receive is guarded for error 110's vendor code: that code is added to the
          // warnings and the call returns normally. Any other SQLException propagates.
          this.all7.receive();
        }
        catch (SQLException ex)
        {
          if (ex.getErrorCode() == DBError.getVendorCode(110))
          {
            this.setWarnings(DBError.addSqlWarning(this.getWarnings(), 110));
            return;
          }
          throw;
        }
      }
      catch (IOException ex)
      {
        // IOExceptions from marshalling or receiving close the connection and link via
        // handleIOException.
        this.handleIOException(ex);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void startup(string instance, int mode)
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void shutdown(int mode)
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void archive(int log_no, int destination, string archived_file)
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void getOracleTypeADT(OracleTypeADT parent)
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void getObjectValueFromRef(DBItem ref_var, DBType ref_type, DBItem obj, DBType otype)
    {
      // dbType aliases otype, so the caller's otype gets a new OracleTypeADT built from the ref
      // type's full name and connection.
      DBType dbType = otype;
      dbType.otype = new OracleTypeADT(((OracleTypeADT) ref_type.otype).getFullName(), (Connection) ((OracleTypeADT) ref_type.otype).getConnection());
      try
      {
        // Okod sends the ref and receives the referenced object's value into obj in one round
        // trip.
        Okod okod = new Okod(this.MEngine, ref_var, obj);
        okod.marshal();
        okod.receive();
      }
      catch (IOException ex)
      {
        this.handleIOException(ex);
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void setObjectValueFromRef(DBItem ref_var, DBType ref_type, DBItem obj, DBType otype)
    {
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override DBType createDBType(int type, bool bind, short formOfUse)
    {
      DBType dbType;
      // The version stored in connect decides the type class: below 8030 a TTIoac built for 7230,
      // otherwise a v8TTIoac built for 8030.
      if (this.MEngine.types.getVersion() < (short) 8030)
      {
        // formOfUse 2 is refused on servers below 8030 with error 5, before any type is built.
        if (formOfUse == (short) 2)
        {
          if (OracleLog.TRACE)
            OracleLog.print((object) this, 32, 4, "You can not use the NCHAR form with a database older than 8i. An exception is thrown");
          DBError.throwSqlException(5);
        }
        TTIoac oac = new TTIoac(type, this.MEngine, (short) 7230);
        // Only bind types get their fields set, sized with the client-to-server NLS ratio; define
        // types keep the constructor defaults.
        if (bind)
          oac.setFieldsForBinds(type, this.getC2SNlsRatio());
        dbType = oac;
      }
      else
      {
        v8TTIoac v8oac = new v8TTIoac(type, this.MEngine, (short) 8030);
        if (bind)
          v8oac.setFieldsForBinds(type, this.getC2SNlsRatio(), formOfUse);
        dbType = v8oac;
      }
      return dbType;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override DBType createDBType(int type, bool bind)
    {
      // Defaults formOfUse to 1.
      return this.createDBType(type, bind, (short) 1);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override DBType createDBType(int type, bool bind, bool forPlsql)
    {
      // The type is built in the bind shape with formOfUse 1 and cast to TTIoac; forPlsql
      // additionally sets the PL/SQL maximum length.
      TTIoac dbType = (TTIoac) this.createDBType(type, true);
      if (forPlsql)
        dbType.setPlsqlMaxLength();
      return (DBType) dbType;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override DBItem createDBItem(DBType type)
    {
      // Any stream type is mapped to code 8 whatever its declared type, so it always gets a
      // LongTTCItem.
      int type1 = !type.is_stream ? type.type : 8;
      switch (type1)
      {
        case 8:
          return (DBItem) new LongTTCItem(this.MEngine, type);
        case 109:
          return (DBItem) new NtyTTCItem(this.MEngine, type);
        case 111:
          return (DBItem) new RefTTCItem(this.MEngine, type);
        case 102:
          return (DBItem) new RefCursorTTCItem(this.MEngine, type);
        default:
          // Every code not listed gets the generic TTCItem.
          return (DBItem) new TTCItem(this.MEngine, type);
      }
    }

    /// <summary>
    /// Raises 430 when not logged on; funcName is not used.
    /// </summary>
    protected internal virtual void assertLoggedIn(string funcName)
    {
      if (this.state < (sbyte) 1)
        DBError.check_error(430);
    }

    protected internal virtual void assertNotNull(sbyte[] locator, string funcName)
    {
      if (this.state < (sbyte) 1)
        throw new java.lang.NullPointerException("lob locator bytes are null");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobWrite(BLOB blob, long offset, sbyte[] buffer, int length)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobWrite(oracle.sql.BLOB blob, " + (object) offset + ", byte[] buffer, " + (object) length + ")");
        OracleLog.print((object) this, 32, 256, 32, "TTC7Protocol.lobWrite(blob=" + (object) blob + ", offset=" + (object) offset + ", " + OracleLog.bytesToPrintableForm("buffer[]=", buffer) + ", length=" + (object) length + ")");
      }
      long num = 0;
      this.assertLoggedIn("TTC7Protocol.lobWrite");
      // shareBytes supplies the LOB locator that each LOB message sends to identify the LOB.
      this.assertNotNull(blob.shareBytes(), "TTC7Protocol.lobWrite");
      try
      {
        // Returns the count that blobMsg.write reports for this single round trip.
        num = this.blobMsg.write(blob.shareBytes(), offset, (long) length, buffer);
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobWrite: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobWrite:return: " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobWrite(CLOB clob, long offset, char[] buffer, int length)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobWrite(oracle.sql.CLOB clob, " + (object) offset + ", char[] buffer, " + (object) length + ")");
        OracleLog.print((object) this, 32, 256, 64, "TTC7Protocol.lobWrite(clob=" + (object) clob + ", offset=" + (object) offset + ", " + OracleLog.bytesToPrintableForm("buffer[]=", OracleLog.charsToUcs2Bytes(buffer)) + ", length=" + (object) length + ")");
      }
      long num = 0;
      this.assertLoggedIn("TTC7Protocol.lobWrite");
      this.assertNotNull(clob.shareBytes(), "TTC7Protocol.lobWrite");
      try
      {
        int form;
        // An NCLOB sets the form flag, telling clobMsg to use the national character set for the
        // chars.
        if (clob.isNCLOB())
          form = 1;
        else
          form = 0;
        num = this.clobMsg.write(clob.shareBytes(), offset, (long) length, form != 0, buffer);
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobWrite: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobWrite:return: " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobRead(BLOB blob, long offset, long amount, sbyte[] buffer)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobRead(oracle.sql.BLOB blob, offset=" + (object) offset + ", amount=" + (object) amount + ", byte[] buffer)");
        OracleLog.print((object) this, 32, 256, 64, "TTC7Protocol.lobRead(blob=" + (object) blob + ", offset, amount, " + OracleLog.bytesToPrintableForm("byte[] buffer=", buffer) + ")");
      }
      long num = 0;
      this.assertLoggedIn("TTC7Protocol.lobRead");
      this.assertNotNull(blob.shareBytes(), "TTC7Protocol.lobRead");
      try
      {
        // Reads up to amount bytes starting at offset into buffer; the return is the count
        // blobMsg.read reports.
        num = this.blobMsg.read(blob.shareBytes(), offset, amount, buffer);
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobRead: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobRead:return: " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobRead(BFILE bfile, long offset, long amount, sbyte[] buffer)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobRead(oracle.sql.BFILE bfile, offset=" + (object) offset + ", amount=" + (object) amount + ", byte[] buffer)");
        OracleLog.print((object) this, 32, 256, 64, "TTC7Protocol.lobRead(bfile=" + (object) bfile + ", offset, amount, " + OracleLog.bytesToPrintableForm("byte[] buffer=", buffer) + ")");
      }
      long num = 0;
      this.assertLoggedIn("TTC7Protocol.lobRead");
      this.assertNotNull(bfile.shareBytes(), "TTC7Protocol.lobRead");
      try
      {
        // BFILE reads go through bfileMsg with the same arguments that blobMsg.read takes.
        num = this.bfileMsg.read(bfile.shareBytes(), offset, amount, buffer);
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobRead: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobRead:return: " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobRead(CLOB clob, long offset, long amount, char[] buffer)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobRead(oracle.sql.CLOB clob, offset=" + (object) offset + ", amount=" + (object) amount + ", char[] buffer)");
        OracleLog.print((object) this, 32, 256, 64, "TTC7Protocol.lobRead(clob=" + (object) clob + ", offset, amount, " + OracleLog.bytesToPrintableForm("buffer[]=", OracleLog.charsToUcs2Bytes(buffer)) + ")");
      }
      long num = 0;
      this.assertLoggedIn("TTC7Protocol.lobRead");
      this.assertNotNull(clob.shareBytes(), "TTC7Protocol.lobRead");
      try
      {
        int form;
        if (clob.isNCLOB())
          form = 1;
        else
          form = 0;
        // NCLOB selects the national form, as in the CLOB write.
        num = this.clobMsg.read(clob.shareBytes(), offset, amount, form != 0, buffer);
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobRead: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobRead:return: " + (object) num);
      return num;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobLength(BLOB blob)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobLength(" + (object) blob + ")");
      long length = 0;
      this.assertLoggedIn("TTC7Protocol.lobLength");
      this.assertNotNull(blob.shareBytes(), "TTC7Protocol.lobLength");
      try
      {
        // Length as reported by the server for this locator; nothing is cached on the client.
        length = this.blobMsg.getLength(blob.shareBytes());
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobLength: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobLength:return: " + (object) length);
      return length;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobLength(BFILE bfile)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobLength(" + (object) bfile + ")");
      long length = 0;
      this.assertLoggedIn("TTC7Protocol.lobLength");
      this.assertNotNull(bfile.shareBytes(), "TTC7Protocol.lobLength");
      try
      {
        // The BFILE length comes from bfileMsg.
        length = this.bfileMsg.getLength(bfile.shareBytes());
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobLength: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobLength:return: " + (object) length);
      return length;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long lobLength(CLOB clob)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobLength(" + (object) clob + ")");
      long length = 0;
      this.assertLoggedIn("TTC7Protocol.lobLength");
      this.assertNotNull(clob.shareBytes(), "TTC7Protocol.lobLength");
      try
      {
        // The CLOB length comes from clobMsg.
        length = this.clobMsg.getLength(clob.shareBytes());
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.lobLength: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.lobLength:return: " + (object) length);
      return length;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void fileOpen(BFILE bfile)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileOpen(" + (object) bfile + ")");
      this.assertLoggedIn("TTC7Protocol.fileOpen");
      this.assertNotNull(bfile.shareBytes(), "TTC7Protocol.fileOpen");
      try
      {
        // Opens the file with mode value 11, through the same open call that openLob makes with a
        // caller-supplied mode.
        this.bfileMsg.open(bfile.shareBytes(), 11);
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.fileOpen: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileOpen:return");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool fileIsOpen(BFILE bfile)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileIsOpen(" + (object) bfile + ")");
      int num = 0;
      this.assertLoggedIn("TTC7Protocol.fileIsOpen");
      this.assertNotNull(bfile.shareBytes(), "TTC7Protocol.fileIsOpen");
      try
      {
        // The boolean reply is held as 1 or 0 in num and turned back into a bool at return.
        num = this.bfileMsg.isOpen(bfile.shareBytes()) ? 1 : 0;
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.fileIsOpen: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileIsOpen:return: " + (num != 0 ? "true" : "false"));
      return num != 0;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool fileExists(BFILE bfile)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileExists(" + (object) bfile + ")");
      int num = 0;
      this.assertLoggedIn("TTC7Protocol.fileExists");
      this.assertNotNull(bfile.shareBytes(), "TTC7Protocol.fileExists");
      try
      {
        // The existence check is a server round trip through bfileMsg.
        num = this.bfileMsg.doesExist(bfile.shareBytes()) ? 1 : 0;
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.fileExists: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileExists:return: " + (num != 0 ? "true" : "false"));
      return num != 0;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void fileClose(BFILE bfile)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileClose(" + (object) bfile + ")");
      this.assertLoggedIn("TTC7Protocol.fileClose");
      this.assertNotNull(bfile.shareBytes(), "TTC7Protocol.fileClose");
      try
      {
        // Closes through the same bfileMsg.close call that closeLob uses for type -13.
        this.bfileMsg.close(bfile.shareBytes());
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.fileClose: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.fileClose:return");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long getLobChunkSize(BLOB blob)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getLobChunkSize(" + (object) blob + ")");
      long chunkSize = 0;
      this.assertLoggedIn("TTC7Protocol.getLobChunkSize");
      this.assertNotNull(blob.shareBytes(), "TTC7Protocol.getLobChunkSize");
      try
      {
        // Chunk size as reported by the server for this BLOB locator.
        chunkSize = this.blobMsg.getChunkSize(blob.shareBytes());
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.getLobChunkSize: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getLobChunkSize:return: " + (object) chunkSize);
      return chunkSize;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override long getLobChunkSize(CLOB clob)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getLobChunkSize(" + (object) clob + ")");
      long chunkSize = 0;
      this.assertLoggedIn("TTC7Protocol.getLobChunkSize");
      this.assertNotNull(clob.shareBytes(), "TTC7Protocol.getLobChunkSize");
      try
      {
        // Chunk size as reported by the server for this CLOB locator.
        chunkSize = this.clobMsg.getChunkSize(clob.shareBytes());
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.getLobChunkSize: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.getLobChunkSize:return: " + (object) chunkSize);
      return chunkSize;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void trimLob(Connection conn, Datum lob, int type, long newlen)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.trimLob(Connection conn, oracle.sql.Datum lob, type=" + (object) type + ", newlen=" + (object) newlen + ")");
        OracleLog.print((object) this, 32, 256, 64, "TTC7Protocol.trimLob(conn=" + (object) conn + ", lob=" + (object) lob + ", type=" + (object) type + ", newlen=" + (object) newlen + ")");
      }
      this.assertLoggedIn("TTC7Protocol.trimLob");
      this.assertNotNull(lob.shareBytes(), "TTC7Protocol.trimLob");
      try
      {
        // type selects the message object: -13 for BFILE, 2004 for BLOB and 2005 for CLOB (the
        // java.sql.Types codes for the last two). Any other value raises 438.
        switch (type)
        {
          case -13:
            this.bfileMsg.trim(lob.shareBytes(), newlen);
            break;
          case 2004:
            this.blobMsg.trim(lob.shareBytes(), newlen);
            break;
          case 2005:
            this.clobMsg.trim(lob.shareBytes(), newlen);
            break;
          default:
            DBError.check_error(438);
            break;
        }
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.trimLob: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (!OracleLog.TRACE)
        return;
      OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.trimLob:return");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override Datum createTemporaryLob(Connection conn, bool cache, int duration, int type, short form)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.createTemporaryLob(conn=" + (object) conn + ", cache=" + (cache ? "true" : "false") + ", duration=" + (object) duration + ", type=" + (object) type + ", form=" + (object) form + ")");
      Datum lob = (Datum) null;
      this.assertLoggedIn("TTC7Protocol.createTemporaryLob");
      try
      {
        // The same type codes as trimLob; only the CLOB path also receives form, widened to int.
        switch (type)
        {
          case -13:
            lob = this.bfileMsg.createTemporaryLob(conn, cache, duration);
            break;
          case 2004:
            lob = this.blobMsg.createTemporaryLob(conn, cache, duration);
            break;
          case 2005:
            lob = this.clobMsg.createTemporaryLob(conn, cache, duration, (int) form);
            break;
          default:
            DBError.check_error(438);
            break;
        }
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.createTemporaryLob: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.createTemporaryLob:return: " + (object) lob);
      // lob stays null unless one of the three branches returned a LOB.
      return lob;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void freeTemporaryLob(Connection conn, Datum temp_lob, int type)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.freeTemporaryLob(conn=" + (object) conn + ", temp_lob=" + (object) temp_lob + ", type=" + (object) type + ")");
      this.assertLoggedIn("TTC7Protocol.freeTemporaryLob");
      this.assertNotNull(temp_lob.shareBytes(), "TTC7Protocol.freeTemporaryLob");
      try
      {
        // The temporary LOB's locator is handed to the message object chosen by type.
        switch (type)
        {
          case -13:
            this.bfileMsg.freeTemporaryLob(temp_lob.shareBytes());
            break;
          case 2004:
            this.blobMsg.freeTemporaryLob(temp_lob.shareBytes());
            break;
          case 2005:
            this.clobMsg.freeTemporaryLob(temp_lob.shareBytes());
            break;
          default:
            DBError.check_error(438);
            break;
        }
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.freeTemporaryLob: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (!OracleLog.TRACE)
        return;
      OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.freeTemporaryLob:return");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void openLob(Connection conn, Datum lob, int mode, int type)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.openLob(conn=" + (object) conn + ", oracle.sql.Datum lob=" + (object) lob + ", mode=" + (object) mode + ", type=" + (object) type + ")");
      this.assertLoggedIn("TTC7Protocol.openLob");
      this.assertNotNull(lob.shareBytes(), "TTC7Protocol.openLob");
      try
      {
        // mode is passed through unchanged to the chosen message object's open.
        switch (type)
        {
          case -13:
            this.bfileMsg.open(lob.shareBytes(), mode);
            break;
          case 2004:
            this.blobMsg.open(lob.shareBytes(), mode);
            break;
          case 2005:
            this.clobMsg.open(lob.shareBytes(), mode);
            break;
          default:
            DBError.check_error(438);
            break;
        }
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.openLob: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (!OracleLog.TRACE)
        return;
      OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.openLob:return");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override void closeLob(Connection conn, Datum lob, int type)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.closeLob(conn=" + (object) conn + ", oracle.sql.Datum lob=" + (object) lob + ", type=" + (object) type + ")");
      this.assertLoggedIn("TTC7Protocol.closeLob");
      this.assertNotNull(lob.shareBytes(), "TTC7Protocol.closeLob");
      try
      {
        // Dispatch on type as in openLob, going to each message object's close.
        switch (type)
        {
          case -13:
            this.bfileMsg.close(lob.shareBytes());
            break;
          case 2004:
            this.blobMsg.close(lob.shareBytes());
            break;
          case 2005:
            this.clobMsg.close(lob.shareBytes());
            break;
          default:
            DBError.check_error(438);
            break;
        }
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.closeLob: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (!OracleLog.TRACE)
        return;
      OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.closeLob:return");
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override bool isLobOpen(Connection conn, Datum lob, int type)
    {
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.isLobOpen(conn=" + (object) conn + ", oracle.sql.Datum lob=" + (object) lob + ", type=" + (object) type + ")");
      int num = 0;
      this.assertLoggedIn("TTC7Protocol.isLobOpen");
      this.assertNotNull(lob.shareBytes(), "TTC7Protocol.isLobOpen");
      try
      {
        // The boolean reply from the chosen message object is stored as 1 or 0 in num.
        switch (type)
        {
          case -13:
            num = this.bfileMsg.isOpen(lob.shareBytes()) ? 1 : 0;
            break;
          case 2004:
            num = this.blobMsg.isOpen(lob.shareBytes()) ? 1 : 0;
            break;
          case 2005:
            num = this.clobMsg.isOpen(lob.shareBytes()) ? 1 : 0;
            break;
          default:
            DBError.check_error(438);
            break;
        }
      }
      catch (IOException ex)
      {
        if (OracleLog.TRACE)
          OracleLog.print((object) this, 32, 256, 4, "TTC7Protocol.isLobOpen: IOException");
        this.handleIOException(ex);
        DBError.throwSqlException(ex);
      }
      if (OracleLog.TRACE)
        OracleLog.print((object) this, 32, 256, 16, "TTC7Protocol.isLobOpen:return: " + (num != 0 ? "true" : "false"));
      return num != 0;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public override java.util.Properties getDBAccessProperties()
    {
      // No access properties are offered; callers receive null.
      return (java.util.Properties) null;
    }

    public override int getMaxCharSize()
    {
      // Taken from the conversion negotiated in connect.
      return this.MEngine.conv.getMaxCharSize();
    }

    public override java.lang.Class safelyGetClassForName(string classname)
    {
      // Resolves the class through java.lang.Class.forName; its exceptions reach the caller as
      // they are.
      return java.lang.Class.forName(classname);
    }

    /// <summary>
    /// Shared I/O failure path. It first closes the owning connection (when initNls has set it) and
    /// then the network link, swallowing any IOException raised while closing. It ends by reporting
    /// ex through DBError.throwSqlException.
    /// </summary>
    internal virtual void handleIOException(IOException ex)
    {
      try
      {
        if (this.m_connection != null)
          this.m_connection.internalClose((DBAccess) this);
        if (this.net != null)
          this.net.disconnect();
      }
      catch (IOException)
      {
      }
      DBError.throwSqlException(ex);
    }
  }
}
