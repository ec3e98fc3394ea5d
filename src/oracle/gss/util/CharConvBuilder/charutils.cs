/*
 * Turns a text mapping description into the two-level lookup tables of a leading-code character
 * converter, and separately provides a chunked, buffered input stream over BLOB and BFILE values.
 * MappingParser.parseMapping scans "name = value" and "name = { ... }" assignments; for the block
 * whose name equals its keyword, buildMappingTable passes each "source : target" pair to the
 * setter's set. LCMapSetter files those pairs by leading code (the upper 16 bits of the source
 * code), and when finish is called it builds the level-1, level-2, leading-code and duplicate
 * tables and hands them to four abstract setters. ZHTEUCMapSetter implements those setters by
 * writing into a CharacterConverterZHTEUC, and can first seed pairs from an existing converter.
 * OracleBlobInputStream refills its buffer from a 1-based LOB offset and supports mark, reset and
 * skip by tracking absolute LOB positions.
 */
using System;
using java.io;

namespace oracle.gss.util.CharConvBuilder
{
    public partial class ZHTEUCMapSetter : LCMapSetter
    {
        /// <summary>
        /// Converter whose level-1, level-2, leading-code and extra-mapping fields are replaced by
        /// the overrides below when buildMapping finishes; it must be non-null before finish runs.
        /// </summary>
        internal oracle.sql.converter.CharacterConverterZHTEUC m_charConv;

        /// <summary>
        /// When charConverter is given, every pair it extracts goes through set before any parsed
        /// pairs arrive, so a pair for the same code set later overrides the seed in buildMapping.
        /// </summary>
        internal ZHTEUCMapSetter(oracle.sql.converter.CharacterConverter charConverter, 
            oracle.sql.converter.CharacterConverterZHTEUC zhteucConv, 
            int l1BlockSize, int ucsReplacement) :
            base(l1BlockSize, ucsReplacement)
        {
            m_charConv = zhteucConv;

            if (charConverter != null)
            {
                // The arguments are the Vector's initial capacity and growth step; they only size
                // the list and do not limit how many pairs are taken.
                var codepointList = new java.util.Vector(65535, 28671);
                charConverter.extractCodepoints(codepointList);

                for (int i = 0; i < codepointList.size(); i++)
                {
                    // Each element is read as an int[] whose first two values go to set as source
                    // code and Unicode value; the bool that set returns is not checked here.
                    var entry = (int[])codepointList.elementAt(i);
                    set(entry[0], entry[1]);
                }
            }
        }

        /// <summary>
        /// Stores an element-by-element copy, so later changes to the array passed in do not reach
        /// the converter.
        /// </summary>
        internal override void setArray2(int[] array2)
        {
            int size = array2.Length;
            m_charConv.m_ucsCharLevel2 = new int[size];

            for (int i = 0; i < size; i++)
            {
                m_charConv.m_ucsCharLevel2[i] = array2[i];
            }
        }

        internal override void setLCTable()
        {
            // Assigns the same array object, not a copy, so the converter and this setter share
            // m_lcTable.
            m_charConv.m_ucsCharLeadingCode = m_lcTable;
        }

        internal override void setDuplicateMapping(java.util.Hashtable duplicateMappingTable)
        {
            // The merge result can be null when the converter has no extra pairs and no duplicates
            // were found.
            m_charConv.extraUnicodeToOracleMapping = mergeDuplicates(m_charConv.extraUnicodeToOracleMapping, duplicateMappingTable);
        }

        /// <summary>
        /// Level-1 entries are chars holding level-2 block offsets, with 0xFFFF marking a row that
        /// has no block.
        /// </summary>
        internal override void setArray(char[] array)
        {
            int size = array.Length;
            m_charConv.m_ucsCharLevel1 = new char[size];

            for (int i = 0; i < size; i++)
            {
                m_charConv.m_ucsCharLevel1[i] = array[i];
            }
        }
    }

    public abstract partial class LCMapSetter : MappingSetter
    {

        internal const int ENTRYWIDTH = 18;
        internal const int MAXCHARVALUE = 65535;

        internal const int LCWIDTH = 16;

        internal const int LCSHIFT = 16;
        internal const int LCMASK = 65535;
        internal const int INVALIDLC = 65535;

        internal int m_l1BlockSize = 256;
        internal int m_ucsReplacement;
        /// <summary>
        /// Up to four distinct leading codes in first-seen order; only the first m_lcCount slots
        /// are compared, the rest keep 0xFFFF.
        /// </summary>
        internal char[] m_leadingCode;
        internal int m_lcCount;
        /// <summary>
        /// Parallel to m_leadingCode: slot j holds the {fromCode, toCode} pairs whose leading code
        /// is m_leadingCode[j], created on that code's first pair.
        /// </summary>
        internal java.util.Vector[] m_mapStores;

        // for ZHTEUC charset
        internal abstract void setArray2(int[] array2);
        internal abstract void setArray(char[] array);

        /// <summary>
        /// Called by buildMapping after setArray and setArray2, once m_lcTable holds the {leading
        /// code, row offset} pairs.
        /// </summary>
        internal abstract void setLCTable();
        /// <summary>
        /// Receives a Hashtable from a Unicode value (Integer) to the lowest source code (Integer)
        /// that maps to it.
        /// </summary>
        internal abstract void setDuplicateMapping(java.util.Hashtable duplicateMappingTable);

        /// <summary>
        /// Passes l1BlockSize to the base class and starts with no leading codes recorded and no
        /// pair stores.
        /// </summary>
        internal LCMapSetter(int l1BlockSize, int ucsReplacement) : base(l1BlockSize)
        {
            m_ucsReplacement = ucsReplacement;
            m_leadingCode = new char[] { '\uFFFF', '\uFFFF', '\uFFFF', '\uFFFF' };
            m_mapStores = new java.util.Vector[m_leadingCode.Length];
            m_lcCount = 0;
        }

        /// <summary>
        /// Files a pair under the leading code taken from fromCode, recording that code if it is
        /// new; returns false only when four other leading codes are already recorded. Example:
        /// 0x8EA2A1B0 gives leading code 0x8EA2 (the mask drops the sign bits left by the
        /// arithmetic shift), while 0xA4A1 gives 0.
        /// </summary>
        internal override bool set(int fromCode, int toCode)
        {
            int leadingCode = ((fromCode >> LCSHIFT) & LCMASK);
            int i = -1;
            int j = 0;

            // A linear search is enough, since at most four leading codes are ever recorded.
            for (j = 0; j < m_lcCount; j++)
            {
                if (leadingCode == m_leadingCode[j])
                {
                    i = j;
                    break;
                }
            }

            if (i == -1)
            {
                if (j < m_leadingCode.Length)
                {
                    m_leadingCode[j] = (char)leadingCode;
                    i = j;
                    m_lcCount = j + 1;
                }
                else
                {
                    // No pair is stored for a fifth leading code; the caller sees false.
                    printErrorMsg("***** Error: too many leading codes: " + intToHex8(leadingCode));
                    return false;
                }
            }

            // j equals i here: the loop breaks at the match, or j is the slot just filled.
            var pairsForLC = m_mapStores[j];

            if (pairsForLC == null)
            {
                pairsForLC = new java.util.Vector();
                m_mapStores[j] = pairsForLC;
            }

            // The Unicode value is read as unsigned 32-bit and passed through convertUTF32toUTF16
            // before it is stored.
            toCode = (int)oracle.sql.CharacterSet.convertUTF32toUTF16(((long)toCode) & 0xffffffffL);

            var pair = new int[] { fromCode, toCode };
            pairsForLC.addElement(pair);

            return true;
        }

        /// <summary>
        /// {leading code, row offset} for every non-zero leading code, filled by buildMapping in
        /// the order the rows are laid out.
        /// </summary>
        internal int[][] m_lcTable = new int[0][];

        /// <summary>
        /// Lays the collected pairs out as the converter's two-level table: 256 level-1 rows for
        /// codes without a leading code, then 256 more per leading code in the order they were
        /// seen; each used row gets a 256-entry block in level 2 (-1: unmapped), unused rows
        /// 0xFFFF. A later pair for the same code wins. Unicode values with several codes keep the
        /// lowest code as their duplicate mapping.
        /// </summary>
        internal virtual void buildMapping()
        {
            // Leading code 0 maps to offset 0; every other leading code takes the next band of 256
            // rows. Example with codes seen as 0x8EA2, 0, 0x8EA3: offsets 256, 0, 512, and rows
            // ends at 768.
            int[] rowOffset = new int[m_lcCount];
            int rows = 256;
            var lcTable = new java.util.Vector();
            for (int j = 0; j < m_lcCount; j++)
            {
                if (m_leadingCode[j] == 0)
                {
                    rowOffset[j] = 0;
                }
                else
                {
                    rowOffset[j] = rows;
                    // Leading code 0 gets no lcTable entry; its rows are found at offset 0.
                    lcTable.addElement(new int[] { m_leadingCode[j], rows });
                    rows += 256;
                }
            }
            m_lcTable = new int[lcTable.size()][];
            for (int k = 0; k < m_lcTable.Length; k++)
            {
                m_lcTable[k] = (int[])lcTable.elementAt(k);
            }

            // Sorted by the code read as unsigned, so 0x8EA2A1B0 sorts after 0xA4A1; this order
            // fixes both block numbering and which code counts first for a Unicode value.
            var codeToUcs = new System.Collections.Generic.SortedDictionary<long, int>();
            var codeRow = new System.Collections.Generic.Dictionary<long, int>();
            for (int j = 0; j < m_lcCount; j++)
            {
                if (m_mapStores[j] == null)
                {
                    continue;
                }
                for (int i = 0; i < m_mapStores[j].size(); i++)
                {
                    var pair = (int[])m_mapStores[j].elementAt(i);
                    long code = pair[0] & 0xffffffffL;
                    // Assigning by key keeps the last pair seen for a code.
                    codeToUcs[code] = pair[1];
                    // Row is the code's second-lowest byte plus its leading code's band. Example:
                    // 0xA4A1 under leading code 0 lands in row 0xA4 = 164; 0x8EA2A1B0 with offset
                    // 256 lands in row 0xA1 + 256 = 417.
                    codeRow[code] = ((pair[0] >> 8) & 0xFF) + rowOffset[j];
                }
            }

            // Every row starts as 0xFFFF; only rows that hold at least one code get a block below.
            char[] level1 = new char[rows];
            for (int r = 0; r < rows; r++)
            {
                level1[r] = '\uFFFF';
            }
            int blocks = 0;
            // Blocks are handed out in ascending code order, so the row of the smallest code gets
            // offset 0, the next new row offset 256, and so on.
            foreach (var entry in codeToUcs)
            {
                int row = codeRow[entry.Key];
                if (level1[row] == '\uFFFF')
                {
                    // Offsets are chars and 0xFFFF means unused, so block 255 at offset 65280 is
                    // the last one allowed; a 257th used row prints the error and returns without
                    // passing any table to the converter.
                    if (blocks * 256 >= MAXCHARVALUE)
                    {
                        printErrorMsg("***** Error: too many mapping rows for a leading code converter");
                        return;
                    }
                    level1[row] = (char)(blocks * 256);
                    blocks++;
                }
            }
            // Level 2 holds one 256-cell block per used row; every cell not written below keeps
            // INVALID_ORA_CHAR.
            int[] level2 = new int[blocks * 256];
            for (int i = 0; i < level2.Length; i++)
            {
                level2[i] = INVALID_ORA_CHAR;
            }
            var firstCode = new java.util.Hashtable();
            var duplicates = new java.util.Hashtable();
            foreach (var entry in codeToUcs)
            {
                // The cell index is the row's block offset plus the code's low byte. Example:
                // 0xA4A1 in the first block goes to level2[0 + 0xA1] = level2[161].
                level2[level1[codeRow[entry.Key]] + (int)(entry.Key & 0xFF)] = entry.Value;
                var ucs = new java.lang.Integer(entry.Value);
                // Codes arrive in ascending order, so the first code recorded for a Unicode value
                // is its lowest; each further code for that value puts the same lowest code into
                // duplicates.
                if (firstCode.get(ucs) == null)
                {
                    firstCode.put(ucs, new java.lang.Integer((int)entry.Key));
                }
                else
                {
                    duplicates.put(ucs, firstCode.get(ucs));
                }
            }

            // Hands the finished tables to the subclass: level 1, level 2, the leading-code table
            // built above, then the duplicates.
            setArray(level1);
            setArray2(level2);
            setLCTable();
            setDuplicateMapping(duplicates);
        }

        /// <summary>
        /// The converter's extra {unicode, oracle} pairs plus one pair per duplicate (unicode to
        /// its lowest code) for the Unicode values the extras do not already cover.
        /// </summary>
        internal static int[][] mergeDuplicates(int[][] extra, java.util.Hashtable duplicates)
        {
            // Extra pairs keep their order and come first; duplicate pairs follow in Hashtable
            // enumeration order.
            var merged = new java.util.Vector();
            var covered = new java.util.Hashtable();
            if (extra != null)
            {
                for (int i = 0; i < extra.Length; i++)
                {
                    merged.addElement(extra[i]);
                    // covered is keyed on each extra pair's Unicode value (element 0), so an
                    // existing extra pair for a Unicode value keeps it from receiving a duplicate
                    // pair.
                    covered.put(new java.lang.Integer(extra[i][0]), extra[i]);
                }
            }
            var keys = duplicates.keys();
            while (keys.hasMoreElements())
            {
                var ucs = (java.lang.Integer)keys.nextElement();
                if (covered.get(ucs) == null)
                {
                    merged.addElement(new int[] { ucs.intValue(), ((java.lang.Integer)duplicates.get(ucs)).intValue() });
                }
            }
            if (merged.size() == 0)
            {
                // Null rather than an empty array when there is nothing to merge.
                return null;
            }
            int[][] result = new int[merged.size()][];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (int[])merged.elementAt(i);
            }
            return result;
        }

        internal override void finish()
        {
            // The tables are built and pushed into the converter before the base class finishes.
            buildMapping();
            base.finish();
        }
    }

    public partial class MappingParser : TokenParser
    {
        private const bool DEBUG = false;

        /// <summary>
        /// Name of the assignment whose brace block holds the pairs; blocks under other names are
        /// skipped.
        /// </summary>
        internal string m_keyword;
        internal StreamTokenizer m_tokenizer;
        internal MappingSetter m_setter;

        internal MappingParser(string keyword, StreamTokenizer tokenizer, MappingSetter setter)
        {
            m_keyword = keyword;
            m_tokenizer = tokenizer;
            m_setter = setter;
        }

        /// <summary>
        /// Reads "source : target" pairs separated by commas up to the closing brace and hands each
        /// pair to the setter (BigMappingParser does the same with values above the int range). A
        /// syntax error skips the rest of the block (or line, outside a block) and gives false.
        /// </summary>
        internal virtual bool buildMappingTable(StreamTokenizer tokenizer, int sequenceType)
        {
            // 0: expects a source or "}", 1: expects ":", 2: expects the target, 3: expects "," or "}"
            var state = 0;
            var source = 0;
            var target = 0;
            int tok;

            // Reaching EOF before a closing brace still returns true, keeping any pairs already
            // passed to the setter.
            while ((tok = tokenizer.nextToken()) != StreamTokenizer.TT_EOF)
            {
                var syntaxError = false;
                switch (state)
                {
                    // Tokens other than a number or '}' are ignored in this state, so stray commas
                    // between pairs pass without error.
                    case 0:
                        if (tok == StreamTokenizer.TT_NUMBER)
                        {
                            source = getInteger(tokenizer);
                            state = 1;
                        }
                        else if (tok == '}')
                        {
                            return true;
                        }
                        break;
                    case 1:
                        // Any token moves on to state 2, but only ':' avoids the syntax error.
                        syntaxError = tok != ':';
                        state = 2;
                        break;
                    case 2:
                        if (tok == StreamTokenizer.TT_NUMBER)
                        {
                            target = getInteger(tokenizer);
                            state = 3;
                        }
                        else
                        {
                            syntaxError = true;
                        }
                        break;
                    default:
                        if (tok == ',' || tok == '}')
                        {
                            // A pair reaches the setter only once its ',' or '}' has been read, so
                            // a pair cut short by a syntax error is never stored.
                            if (!m_setter.set(source, target))
                            {
                                m_setter.printErrorMsg("      Error at line " + tokenizer.lineno());
                                return false;
                            }
                            if (tok == '}')
                            {
                                return true;
                            }
                            state = 0;
                        }
                        else
                        {
                            syntaxError = true;
                        }
                        break;
                }

                // sequenceType 2 means the tokens are inside a brace block, so recovery skips to
                // its close; pairs stored before the error stay with the setter.
                if (syntaxError)
                {
                    Console.Error.WriteLine("Syntax error at line " + tokenizer.lineno());
                    if (sequenceType == 2)
                    {
                        skipToCloseBrace(tokenizer);
                    }
                    else
                    {
                        skipToEol(tokenizer);
                    }
                    return false;
                }
            }

            return true;
        }

        /* Returns if parsing was successful */
        internal virtual bool parseMapping()
        {
            // Set only after a block named m_keyword is parsed without error; it decides whether
            // finish runs.
            var dataWasFound = false;

            // 0: initial
            // 1: seen a token
            // 2: parsing variable name
            // 3: seen equals sign
            var state = 0;

            // 1 outside a brace block, 2 once '{' has been read; it picks whether error recovery
            // skips to the end of the line or to the closing brace.
            var braceNestLevel = 1;

            // Built from word and '_' tokens: a name tokenized as A, _, B becomes "A_B".
            var varName = "";
            int tok;

            while ((tok = m_tokenizer.nextToken()) != StreamTokenizer.TT_EOF)
            {
                switch (state)
                {
                    case 0:
                    case 2:
                        // A word or quoted string starts the name, or continues it after '_'.
                        if (tok == StreamTokenizer.TT_WORD || tok == '"')
                        {
                            varName = varName + m_tokenizer.sval;
                            state = 1;
                            braceNestLevel = 1;
                        }
                        else
                        {
                            Console.Error.WriteLine("Syntax error at line " + m_tokenizer.lineno());

                            if (braceNestLevel == 2)
                            {
                                skipToCloseBrace(m_tokenizer);
                            }
                            else
                            {
                                skipToEol(m_tokenizer);
                            }

                            state = 0;
                            varName = "";
                        }

                        break;
                    case 1:
                        if (tok == StreamTokenizer.TT_WORD || tok == '"')
                        {
                            // Two names in a row do not form an assignment; the rest is skipped
                            // without an error message.
                            if (braceNestLevel == 2)
                            {
                                skipToCloseBrace(m_tokenizer);
                            }
                            else
                            {
                                skipToEol(m_tokenizer);
                            }

                            state = 0;
                            varName = "";
                        }
                        else if (tok == '_')
                        {
                            // '_' joins name parts; state 2 expects the next part.
                            varName = varName + ((char)tok);
                            state = 2;
                        }
                        else if (tok == '=')
                        {
                            state = 3;
                        }
                        else
                        {
                            Console.Error.WriteLine("Syntax error at line " + m_tokenizer.lineno());

                            if (braceNestLevel == 2)
                            {
                                skipToCloseBrace(m_tokenizer);
                            }
                            else
                            {
                                skipToEol(m_tokenizer);
                            }

                            state = 0;
                            varName = "";
                        }

                        break;
                    case 3:
                        if (tok == StreamTokenizer.TT_WORD || tok == StreamTokenizer.TT_NUMBER || tok == '"')
                        {
                            // A plain value after '=' is a scalar setting and is skipped.
                            if (braceNestLevel == 2)
                            {
                                skipToCloseBrace(m_tokenizer);
                            }
                            else
                            {
                                skipToEol(m_tokenizer);
                            }

                            state = 0;
                            varName = "";
                        }
                        else if (tok == '{')
                        {
                            braceNestLevel = 2;

                            // Ordinal comparison: the assembled name must equal m_keyword exactly,
                            // case included.
                            if (varName == m_keyword)
                            {
                                // A failed block ends the whole parse with false and finish is not
                                // called, though pairs already given to the setter remain in it.
                                if (!buildMappingTable(m_tokenizer, braceNestLevel))
                                {
                                    return false;
                                }

                                // Several blocks under the keyword all feed the same setter;
                                // finish still runs once, after EOF.
                                dataWasFound = true;
                            }
                            else
                            {
                                if (braceNestLevel == 2)
                                {
                                    // Blocks under other names are skipped without being parsed.
                                    skipToCloseBrace(m_tokenizer);
                                }
                                else
                                {
                                    skipToEol(m_tokenizer);
                                }
                            }

                            state = 0;
                            varName = "";
                        }
                        else
                        {
                            Console.Error.WriteLine("Syntax error at line " + m_tokenizer.lineno());

                            if (braceNestLevel == 2)
                            {
                                skipToCloseBrace(m_tokenizer);
                            }
                            else
                            {
                                skipToEol(m_tokenizer);
                            }

                            state = 0;
                            varName = "";
                        }

                        break;
                    default:
                        Console.Error.WriteLine("Syntax error at line " + m_tokenizer.lineno());

                        if (braceNestLevel == 2)
                        {
                            skipToCloseBrace(m_tokenizer);
                        }
                        else
                        {
                            skipToEol(m_tokenizer);
                        }

                        state = 0;
                        varName = "";
                        break;
                }
            }

            // finish builds and installs the tables, so it runs only when a keyword block was
            // read; the method returns true even when none was found.
            if (dataWasFound)
            {
                m_setter.finish();
            }

            return true;
        }
    }
}


namespace oracle.jdbc.driver
{
    using oracle.jdbc.dbaccess;
    using oracle.sql;

    /// <summary>
    /// Reads a BLOB or BFILE sequentially through the base class buffer, fetching chunkSize bytes
    /// at a time from a 1-based LOB offset.
    /// </summary>
    public class OracleBlobInputStream : OracleBufferedStream
    {
        /// <summary>
        /// 1-based LOB position of the first byte not yet fetched, just after the bytes now in buf.
        /// </summary>
        internal long lob_offset;
        /// <summary>
        /// Holds either a BLOB or a BFILE; each LOB call casts on its runtime type.
        /// </summary>
        internal Datum lob;
        /// <summary>
        /// Absolute 1-based LOB position recorded by mark; -1 means no mark is set.
        /// </summary>
        internal long markedByte;
        /// <summary>
        /// Set after a fetch returns fewer than chunkSize bytes, so no further fetch is tried until
        /// reset clears it.
        /// </summary>
        internal bool endOfStream;

        /// <summary>
        /// Uses the connection's default stream chunk size and starts reading at byte 1.
        /// </summary>
        public OracleBlobInputStream(BLOB blob) : this(blob, blob.getConnection().db_access.getDefaultStreamChunkSize(), 1L)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleBlobInputStream.OracleBlobInputStream(blob=" + blob + ") -- after this()");
        }

        public OracleBlobInputStream(BLOB blob, int chunkSize) : this(blob, chunkSize, 1L)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleBlobInputStream.OracleBlobInputStream(blob=" + blob + ", chunkSize=" + chunkSize + ") -- after this()");
        }

        public OracleBlobInputStream(BLOB blob, int chunkSize, long beginOffset) : base(chunkSize)
        {
            this.endOfStream = false;

            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleBlobInputStream.OracleBlobInputStream(blob=" + blob + ", chunkSize=" + chunkSize + ", beginOffset=" + beginOffset + ") -- after super()");

            // LOB offsets are 1-based, so a begin offset below 1 is rejected along with a null LOB
            // and a non-positive chunk size.
            if (blob == null || chunkSize <= 0 || beginOffset < 1L)
            {
                var exn = new java.lang.IllegalArgumentException("Illegal Arguments");
                throw exn;
            }

            this.lob = blob;
            this.markedByte = -1L;

            this.lob_offset = beginOffset;
        }

        public OracleBlobInputStream(BFILE bfile) : this(bfile, bfile.getConnection().db_access.getDefaultStreamChunkSize(), 1L)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleBlobInputStream.OracleBlobInputStream(bfile=" + bfile + ") -- after this()");
        }

        public OracleBlobInputStream(BFILE bfile, int chunkSize) : this(bfile, chunkSize, 1L)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleBlobInputStream.OracleBlobInputStream(bfile=" + bfile + ", chunkSize=" + chunkSize + ") -- after this()");
        }

        public OracleBlobInputStream(BFILE bfile, int chunkSize, long beginOffset) : base(chunkSize)
        {
            this.endOfStream = false;

            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 16, "OracleBlobInputStream.OracleBlobInputStream(bfile=" + bfile + ", chunkSize=" + chunkSize + ", beginOffset=" + beginOffset + ") -- after super()");

            if (bfile == null || chunkSize <= 0 || beginOffset < 1L)
            {
                var exn = new java.lang.IllegalArgumentException("Illegal Arguments");
                throw exn;
            }

            this.lob = bfile;
            this.markedByte = -1L;

            this.lob_offset = beginOffset;
        }

        /// <summary>
        /// Returns true while buf has unread bytes, fetching the next chunk once pos reaches count;
        /// false when no more data can be read.
        /// </summary>
        public override bool needBytes()
        {
            ensureOpen();
            if (pos >= count)
            {
                if (!endOfStream)
                {
                    try
                    {
                        if (lob is BLOB)
                        {
                            count = ((BLOB)lob).getBytes(lob_offset, chunkSize, buf);
                        }
                        else
                        {
                            count = ((BFILE)lob).getBytes(lob_offset, chunkSize, buf);
                        }

                        // A short read means the end of the LOB was reached; the bytes just read
                        // are still returned now.
                        if (count < chunkSize)
                        {
                            endOfStream = true;
                        }

                        // Nothing was read: pos and lob_offset are left unchanged.
                        if (count <= 0)
                        {
                            return false;
                        }

                        pos = 0;
                        // Advances by the bytes actually read so the next fetch starts right after
                        // them.
                        lob_offset += count;
                        return true;
                    }
                    catch (java.sql.SQLException e)
                    {
                        // If SQLToIOException returns instead of throwing, control falls through
                        // to return false.
                        DBError.SQLToIOException(e);
                    }
                }

                return false;
            }

            return true;
        }

        internal virtual void ensureOpen()
        {
            try
            {
                // A closed stream is reported through DBError.check_error, and the resulting
                // SQLException is converted through SQLToIOException.
                if (closed)
                {
                    DBError.check_error(57, null);
                }
            }
            catch (java.sql.SQLException e)
            {
                DBError.SQLToIOException(e);
            }
        }

        public override bool markSupported()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleBlobInputStream.markSupported()");

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        override public void mark(int readLimit)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleBlobInputStream.mark(readLimit=" + readLimit + ")");

            // readLimit is only range-checked; the mark is an absolute LOB position and stays
            // valid however far the stream reads.
            if (readLimit < 0)
            {
                var exn = new java.lang.IllegalArgumentException("Read-ahead limit < 0");
                throw exn;
            }

            // Position of the next unread byte: the buffer covers lob_offset - count up to
            // lob_offset - 1. Example: after a 100-byte read from offset 1, lob_offset is 101;
            // with pos 30 the mark is 101 - 100 + 30 = 31.
            this.markedByte = this.lob_offset - this.count + this.pos;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void reset()
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleBlobInputStream.reset()");

            ensureOpen();
            // markedByte is -1 until mark is called.
            if (markedByte < 0L)
            {
                var exn = new java.io.IOException("Mark invalid or stream not marked.");
                throw exn;
            }

            // pos = count empties the buffer so the next needBytes fetches from markedByte;
            // endOfStream is cleared because the mark may lie before a short read. The mark stays
            // set, so reset can be repeated.
            this.lob_offset = markedByte;
            this.pos = this.count;
            this.endOfStream = false;
        }

        public override long skip(long n)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 1, "OracleBlogInputStream.skip(n=" + n + ")");

            ensureOpen();
            long k = 0L;

            // The request fits in the unread buffered bytes, so only pos moves.
            if (this.count - this.pos >= n)
            {
                this.pos = (int)(this.pos + n);
                k += n;
            }
            else
            {
                // Otherwise the buffer is drained first and the rest is skipped by moving
                // lob_offset without reading.
                k += (this.count - this.pos);
                this.pos = this.count;

                try
                {
                    long l = 0L;
                    if (lob is BLOB)
                    {
                        // Bytes from lob_offset to the end of the LOB. Example: length 500 and
                        // lob_offset 401 give 100; a remaining request of 150 moves lob_offset by
                        // 100 and adds 100 to k.
                        l = ((BLOB)lob).length() - lob_offset + 1L;
                    }
                    else
                    {
                        l = ((BFILE)lob).length() - lob_offset + 1L;
                    }

                    if (l >= n - k)
                    {
                        this.lob_offset += n - k;
                        k += n - k;
                    }
                    else
                    {
                        this.lob_offset += l;
                        k += l;
                    }
                }
                catch (java.sql.SQLException e)
                {
                    DBError.SQLToIOException(e);
                }
            }

            // The count actually skipped, which is below n when the LOB ends first.
            return k;
        }
    }
}
