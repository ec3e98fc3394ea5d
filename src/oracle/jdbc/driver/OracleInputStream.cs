/*
 * Reads one column's streamed data from a statement, refilling the buffer inherited from
 * OracleBufferedStream chunk by chunk through db_access.read. Streams of one statement are chained
 * through previous_stream, and close and resetLong walk that chain so earlier columns are handled
 * first. A stream starts closed and becomes readable after resetLong. When a read returns -1 the
 * stream closes itself, releases the connection line if it is the statement's current stream, and
 * has the statement fetch the next columns.
 */
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{

using DBError = oracle.jdbc.dbaccess.DBError;

public class OracleInputStream : OracleBufferedStream
{
    [JavaFlags(0)]
    internal bool flag;
    [JavaFlags(0)]
    internal OracleStatement statement;
    [JavaFlags(0)]
    internal int columnIndex;
    [JavaFlags(0)]
    internal OracleInputStream previous_stream;

    public OracleInputStream(OracleStatement stmt, int index, OracleInputStream previous) 
        : base(stmt.connection.db_access.getDefaultStreamChunkSize())
    {
        if (OracleLog.TRACE)
            OracleLog.print(this, 1, 16, 16, "OracleInputStream.OracleInputStream(stmt, index)");
        // Starts closed so needBytes returns false until resetLong opens the stream.
        closed = true;
        previous_stream = previous;
        statement = stmt;
        columnIndex = index;
        if (OracleLog.TRACE) OracleLog.print(this, 1, 16, 16, "OracleInputStream.OracleInputStream:return");
    }

    [JavaThrownExceptions("1;java/io/IOException;")]
    public override bool needBytes()
    {
        if (OracleLog.TRACE) OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("OIS.needBytes: closed = ").append(closed).append(" index = ").append(columnIndex).ToString());
        if (closed)
            return false;
        // The stream refills only after the buffer is fully consumed, reading at most chunkSize
        // bytes into it.
        if (pos >= count)
        {
            try {
                int i = statement.connection.db_access.read(statement.dbstmt, buf, chunkSize, columnIndex);
                if (OracleLog.TRACE) OracleLog.print(this, 1, 16, 32, new java.lang.StringBuffer("OIS.needBytes: read = ").append(i).ToString());
                pos = 0;
                count = i;
                if (count == -1)
                {
                    if (statement.streams == this)
                        statement.connection.releaseLine();
                    closed = true;
                    statement.fetchNextColumns();
                    return false;
                }
            } catch (java.sql.SQLException sE) {
                if (OracleLog.TRACE) {
                    java.io.StringWriter stringWriter = new java.io.StringWriter();
                    java.io.PrintWriter printWriter = new java.io.PrintWriter(stringWriter);
                    sE.printStackTrace(printWriter);
                    OracleLog.print(this, 1, 16, 64, stringWriter.ToString());
                }
                // SQL errors are rethrown as IOException to fit the stream contract.
                DBError.SQLToIOException(sE);
            }
        }
        return true;
    }

    [JavaThrownExceptions("1;java/io/IOException;")]
    public override bool isNull()
    {
        try
        {
            // columnIndex is 1-based while defines and binds_out take 0-based positions; defines
            // is used when it has arguments, otherwise the out binds.
            if(statement.defines != null && statement.defines.getNoOfArgs() > 0)
		        return statement.defines.isNull(columnIndex - 1, 0);
	        else
		        return statement.binds_out.isNull(columnIndex - 1,0);
        }
        catch(java.sql.SQLException sE)
        {
            DBError.SQLToIOException(sE);
        }
        return false;
    }
    public virtual bool isClosed()
    { return closed; }

    [JavaThrownExceptions("1;java/io/IOException;")]
    public override void close()
    {
        if(!closed)
        {
            if(previous_stream != null)
                previous_stream.close();
            // Non-null data is drained by marking each chunk consumed until needBytes reaches -1,
            // which also advances the statement to its next columns.
            if(!isNull())
            {
                if(OracleLog.TRACE) OracleLog.print(this, 1, 16, 32, "Closing stream " + this);
                while(needBytes())
                {
                    pos = count;
                }
            }
            closed = true;
        }
    }

    public virtual void resetLong()
    {
        if(previous_stream != null)
            previous_stream.resetLong();
        // Empties the buffer and reopens the stream, so the first needBytes call performs a fresh
        // read.
        count = pos = 0;
        closed = false;
        return;
    }
}
}
