/*
 * Asks the server to describe the columns of an open cursor, and turns the reply into DBColumn
 * entries. init resets the per-request state and records the cursor and the column offset, marshal
 * writes the request, and receive reads reply messages until it sees an error or an end marker. A
 * column reply carries one TTIuds descriptor per column and one packed byte buffer of names, which
 * is split using each descriptor's name length. The same instance can be reused because init
 * clears everything a previous request left behind.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.util;
using java.sql;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
    public class Odscrarr:TTIfun
    {
        [JavaFlags(4)]
        protected internal int cursor_id;
        private int startpos;
        public const int HSTITEMS = 32;
        public const int M_IDEN = 30;
        public const int NBL = 960;
        public int totalColumns;
        public int numuds;
        TTIuds[] uds;
        [JavaFlags(4)]
        protected internal string[] colnames;
        int totalretlen;
        public int colOffset;
        bool numitemsO2U;
        [JavaFlags(4)]
        protected internal bool udsarrayO2U;
        [JavaFlags(4)]
        protected internal bool numudsO2U;
        bool colnameO2U;
        bool lencolsO2U;
        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public Odscrarr(MAREngine engine):base((sbyte)3, 0, (sbyte)43)
        {
            startpos = 1;
            numitemsO2U = true;
            udsarrayO2U = true;
            numudsO2U = true;
            colnameO2U = true;
            lencolsO2U = true;
            setMarshalingEngine(engine);
            oer = new TTIoer(engine);
        }

        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public virtual void init(TTCStatement statement, int offset)
        {
            // Resets every field set by an earlier receive, and clears the old error state, so the
            // object can be reused for another statement.
            startpos = 1;
            totalColumns = 0;
            numuds = 0;
            uds = null;
            colnames = null;
            totalretlen = 0;
            numitemsO2U = true;
            udsarrayO2U = true;
            numudsO2U = true;
            colnameO2U = true;
            lencolsO2U = true;
            oer.init();
            cursor_id = statement.getCursor();
            colOffset = offset;
        }

        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual DBColumn[] receive(DBColumn[] columns)
        {
            bool done = false;
            while (done == false)
            {
                // Codes other than 8, 4 and 9 are ignored, and the loop goes on to read the next
                // code byte.
                int code = meg.unmarshalSB1();
                switch (code)
                {
                    case 8:
                        totalColumns = meg.unmarshalUB2();
                        numuds = meg.unmarshalUB2();
                        if (totalColumns <= -1)
                            throw new NegativeArraySizeException();
                        // uds has totalColumns slots and is filled from index 0 up to numuds, so a
                        // count greater than totalColumns is rejected.
                        if (numuds > totalColumns)
                            DBError.check_error(438);
                        uds = new TTIuds[totalColumns];
                        if (columns == null)
                            columns = new DBColumn[totalColumns];
                        // Descriptor i is stored at columns[colOffset + i], so that range must
                        // fit. For example, with colOffset 2 and numuds 3 the array needs a length
                        // of at least 5. An array passed in by the caller can be shorter than
                        // totalColumns.
                        if (colOffset < 0 || colOffset + numuds > columns.Length)
                            DBError.check_error(438);
                        for (int index = 0; index < numuds; ++index)
                        {
                            uds[index] = new TTIuds(meg);
                            uds[index].unmarshal();
                        }

                        totalretlen = meg.unmarshalUB2();
                        // The limit is NBL (960), the same value sent as the name buffer size in
                        // marshal.
                        if (totalretlen > NBL)
                            DBError.check_error(414);
                        // A reply that describes any columns must also carry name bytes.
                        if (totalretlen == 0 && (numuds > 0 || totalColumns > 0))
                            DBError.check_error(419);
                        sbyte[] arrayOfSByte = meg.unmarshalCHR(totalretlen);
                        if ((numuds > 0 || totalColumns > 0) && ((arrayOfSByte == null) || (arrayOfSByte.Length == 0) || (totalretlen == 0)))
                            DBError.check_error(438);
                        // Names are decoded first because fillupDBcols reads colnames.
                        decodeAllColumnNames(arrayOfSByte);
                        fillupDBcols(columns);
                        break;
                    case 4:
                        // An error reply is read and handed to processError, and receiving stops.
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        done = true;
                        break;
                    case 9:
                        done = true;
                        break;
                }

            }

            return columns;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void decodeAllColumnNames(sbyte[] names)
        {
            // len is the running byte offset into names, moved forward by each decodeColName call.
            int len = 0;
            int colnamelen = 0;
            if (numuds <= -1)
                throw new NegativeArraySizeException();

            colnames = new string[numuds];
            for (int i = 0; i < numuds; ++i)
            {
                colnamelen = uds[i].udscnl;
                len = decodeColName(names, len, colnames, i, (short)colnamelen);
            }

        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private int decodeColName(sbyte[] names, int start, string[] target, int i, short nameLength)
        {
            if (nameLength <= -1)
                throw new NegativeArraySizeException();
            // Rejects a name that starts or ends outside the buffer before the bytes are copied.
            if (start < 0 || start > names.Length || (int)nameLength > names.Length - start)
                DBError.check_error(438);
            sbyte[] arrayOfSByte1 = new sbyte[(int)nameLength];
            java.lang.System.arraycopy((object)names, start, (object)arrayOfSByte1, 0, (int)nameLength);
            string decoded = meg.conv.CharBytesToString(arrayOfSByte1, (int)nameLength);
            int index1;
            // A name ends at its first double quote, and single quotes before it are dropped. For
            // example, with nameLength 3 and bytes decoding to ab", index1 is 2, the name is ab
            // and start moves on by 3. If there is no quote, index1 is -1, so the name is empty
            // and start does not change.
            index1 = StringImpl.indexOf(decoded, '"');
            char[] arrayOfChar2 = decoded.ToCharArray();
            StringBuffer localStringBuffer2 = new StringBuffer();
            for (int k = 0; k < index1; ++k)
                if (arrayOfChar2[k] != '\'')
                    localStringBuffer2.append(arrayOfChar2[k]);

            target[i] = localStringBuffer2.ToString();
            start = start + index1 + 1;
            return start;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void fillupDBcols(DBColumn[] columns)
        {
            // Only numuds entries are written, starting at colOffset. Other entries of columns are
            // left as they were.
            for (int i = 0; i < numuds; ++i)
                columns[colOffset + i] = new DBColumn(colnames[i], uds[i].udsnull, uds[i].udsoac.oacdty, uds[i].udsoac.oacflg, uds[i].udsoac.oacpre, uds[i].udsoac.oacscl, uds[i].udsoac.oacmxl, uds[i].udsoac.oacmal, uds[i].udsoac.oacfl2);

        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        protected internal override void marshal()
        {
            marshalFunHeader();
            meg.marshalSWORD(cursor_id);
            // startpos is 1, so a zero-based colOffset of 0 goes on the wire as 1.
            meg.marshalSWORD(colOffset + startpos);
            meg.marshalO2U(numitemsO2U);
            meg.marshalO2U(udsarrayO2U);
            // Same value as HSTITEMS.
            meg.marshalSWORD(32);
            meg.marshalO2U(numudsO2U);
            meg.marshalO2U(colnameO2U);
            // Same value as NBL, the limit that receive enforces on totalretlen.
            meg.marshalSWORD(960);
            meg.marshalO2U(lencolsO2U);
        }
    }
}
