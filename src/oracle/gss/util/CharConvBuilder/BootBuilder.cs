/*
 * Reads character-set names and numeric ids from a tokenized text definition and saves them as a
 * Hashtable, either in a boot data file or in a zip archive. The constructor sets up the tokenizer
 * and immediately calls setCharacterID. That method uses searchKeyword to reach the CHARACTER_SET
 * section, collects name-to-id pairs until LINGUISTIC_DEFINITION or a malformed entry, and writes
 * the table. addCharIDtoCustomZip separately adds one mapping to a custom table kept in
 * gss_custom.zip.
 */
namespace oracle.gss.util.CharConvBuilder {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using oracle.sql;

    public class BootBuilder
	{
        private const bool DEBUG = false;
        private const int ST_BEGIN = 0;
        private const int ST_COLLECTKEY = 1;
        private static readonly string BOOTDIR;
        private static readonly string BOOTFILE;
        private static readonly string CUSTOMBOOTFILE;
        private static readonly string CUSTOMZIPFILE;

        [JavaFlags(0)]
        internal java.io.StreamTokenizer m_tokenizer;

        static BootBuilder() {
            BOOTDIR = "/oracle/gss/util/data/";
            BOOTFILE = "lx0boot.glb";
            CUSTOMBOOTFILE = "lx1boot.glb";
            CUSTOMZIPFILE = "gss_custom.zip";
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public BootBuilder(string bootDirectory, string zipFileName, bool writeToFile, java.io.FileInputStream input) {
            // '_' (95) is made a word character so names containing underscores come back as one
            // word token. Lower-case mode is off so names keep their case.
            this.m_tokenizer = TokenParser.getTokenizer(input);
            this.m_tokenizer.wordChars(95, 95);
            this.m_tokenizer.lowerCaseMode(false);
            java.util.Hashtable table;
            java.util.Hashtable created = new java.util.Hashtable();
            table = created;
            this.setCharacterID(table, bootDirectory, zipFileName, writeToFile, input);
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        private bool searchKeyword(string keyword) {
            string word = "";
            int token;
            // Token codes follow java.io.StreamTokenizer: -1 is end of input, -2 a number and -3 a
            // word. Only the first token read after each skipToEol is compared, and false means
            // the input ran out.
            while ((token = this.m_tokenizer.nextToken()) != -1) {
                if (token == -3) {
                    word = "";
                    java.lang.StringBuffer buffer = new java.lang.StringBuffer(word);
                    word = buffer.append(this.m_tokenizer.sval).ToString();
                    if (word.Equals(keyword)) {
                        return true;
                    }
                }
                TokenParser.skipToEol(this.m_tokenizer);
            }
            return false;
        }

        [JavaFlags(0)]
        [JavaThrownExceptions("1;java/io/IOException;")]
        internal virtual void setCharacterID(java.util.Hashtable table, string bootDirectory, string zipFileName, bool writeToFile, java.io.FileInputStream input) {
            BootBuilder builder = this;
            oracle.sql.ConverterArchive archive;
            int token;
            string name, id;
            oracle.sql.ConverterArchive created = new oracle.sql.ConverterArchive();
            archive = created;
            // The result is ignored. If the keyword is missing, the tokenizer is already at end of
            // input, so the loop reads nothing and an empty table is written.
            builder.searchKeyword("CHARACTER_SET");
            while ((token = this.m_tokenizer.nextToken()) != -1) {
                if (this.m_tokenizer.sval.Equals("LINGUISTIC_DEFINITION")) {
                    break;
                }
                // An entry is a word followed by a number token (-2); for example, the line
                // "NAME_A 31" stores NAME_A -> "31". A missing number ends the scan.
                name = this.m_tokenizer.sval;
                int next = this.m_tokenizer.nextToken();
                token = next;
                if (next == -1 || token != -2)
                {
                    break;
                }
                // The numeric value arrives as a double and is stored as the decimal string of its
                // integer value.
                id = com.ms.vjsharp.util.Utilities.doubleToInt(this.m_tokenizer.nval).ToString();
                TokenParser.skipToEol(this.m_tokenizer);
                table.put(name, id);
            }
            try {
                // writeToFile chooses between a standalone lx0boot.glb in bootDirectory and an
                // entry at the boot path inside the named zip. An IOException from either path is
                // printed to standard error and not rethrown.
                if (writeToFile)
                {
                    archive.insertObjtoFile(bootDirectory, "lx0boot.glb", (object)table);
                    return;
                }
                archive.insertSingleObj(zipFileName, (object)table, "/oracle/gss/util/data/lx0boot.glb");
            } catch (java.io.IOException error) {
                java.lang.System.err.println(error.getMessage());
            }
        }

        public static void addCharIDtoCustomZip(string name, int id) {
            oracle.sql.ConverterArchive archive = new oracle.sql.ConverterArchive();
            java.io.File customZip = new java.io.File("gss_custom.zip");
            java.util.Hashtable table;
            // A gss_custom.zip in the working directory is read first, so earlier custom entries
            // are kept; otherwise the one-argument readObj is used. A null result starts an empty
            // table.
            if (customZip.isFile()) {
                table = (java.util.Hashtable)archive.readObj("gss_custom.zip", "/oracle/gss/util/data/lx1boot.glb");
            } else {
                table = (java.util.Hashtable)archive.readObj("/oracle/gss/util/data/lx1boot.glb");
            }
            if (table == null) {
                table = new java.util.Hashtable();
            }
            // Hashtable.put replaces any id already stored under the same name.
            table.put(name, StringImpl.valueOf(id));
            try {
                archive.insertSingleObj("gss_custom.zip", (object)table, "/oracle/gss/util/data/lx1boot.glb");
            } catch (java.io.IOException error) {
                java.lang.StringBuffer buffer = new java.lang.StringBuffer("Error, ");
                java.lang.System.err.println(buffer.append(error.getMessage()).ToString());
            }
            // These lines print whether or not the write succeeded.
            java.lang.System.@out.println("If a zip file has been created successfully,");
            java.lang.System.@out.println("please remember to add it to your classpath environment variable");
        }

        [JavaFlags(0x408000)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
