/*
 * Reads a TrueType file's table directory and turns selected tables into parsed table objects.
 * Every method takes the same reader and the directory map that readTableEntries returns, so
 * readTableEntries must run first. Each lookup finds a table by its four-character tag in that
 * map, seeks to the recorded offset and reads the recorded length, which moves the reader's
 * position on every call. Some readers need tables parsed earlier: head must be read before OS/2,
 * hmtx, kern and loca, and hhea before post and hmtx. Most readers log a missing table through
 * Err.info and return null; readKern returns null silently, and readGlyfTableOffset returns 0.
 */
using System;
using System.Collections;
namespace genrap.pdfgenerator.fonts
{
	public class TTFontReader
	{
		public TTFontReader()
		{
		}
		/// <summary>
		/// Chooses UTF-16 decoding for name strings. It is true for platform 0 and 3 records and
		/// for platform 2 with specific ID 1, so a (3,1) record goes to readStringUnicode while a
		/// (1,0) record falls to readString.
		/// </summary>
		private bool checkUnicode(int platformID, int platformSpecificID)
		{
			return (platformID == 0) || (platformID == 3) || ((platformID == 2) && (platformSpecificID == 1));
		}
		/// <summary>
		/// Expects the reader to stand at the table count of the TrueType offset table, right after
		/// the four-byte version; the six skipped bytes are searchRange, entrySelector and
		/// rangeShift. Each following 16-byte record gives a tag, checksum, offset and length, and
		/// is stored under its tag, so a repeated tag keeps the later record. For 10 tables the
		/// loop consumes 160 bytes.
		/// </summary>
		public virtual java.util.HashMap readTableEntries(genrap.pdfgenerator.utils.RandomAccessFileReader reader)
		{
			java.util.HashMap tableEntries = new java.util.HashMap();
			int numTables = reader.readUnsignedShort();
			reader.skipBytes(6);
			for (int i = 0;
			(i < numTables) ;
			i++)
			{
				System.String tableName = global::com.ms.vjsharp.lang.StringImpl.createString(reader.readBytes(4));
				int checkSum = reader.readInt();
				int offset = reader.readInt();
				int length = reader.readInt();
				tableEntries.put(tableName, new TTFontReader.TableEntry(checkSum, offset, length));
			}
			return tableEntries;
		}
		/// <summary>
		/// Returns null when the directory has no such tag. Otherwise it seeks to the table's
		/// absolute file offset and copies exactly length bytes into a new array; an entry with
		/// offset 300 and length 54 yields a 54-byte array holding file bytes 300 through 353.
		/// </summary>
		private SByte[] readTableContentsInner(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, System.String tableName)
		{
			TTFontReader.TableEntry entry = (TTFontReader.TableEntry) tableEntries.get(tableName);
			return (SByte[])((entry == null) ? (SByte[]) null : ((System.Func<System.Object>)(() =>
			{
				SByte[] tableContents;
				reader.seek(entry.offset);
				int len = entry.length;
				tableContents = new System.SByte[len];
				reader.readBytes((System.SByte[]) tableContents, 0, entry.length);
				return tableContents;
			}))());
		}
		/// <summary>
		/// Public entry to the same lookup, for callers that need a table's raw bytes rather than a
		/// parsed table object.
		/// </summary>
		public virtual SByte[] readTableContents(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, System.String tableName)
		{
			TTFontReader thiz = this;
			return thiz.readTableContentsInner(reader, tableEntries, tableName);
		}
		/// <summary>
		/// Parses the name table from two sources. The fixed-size records are first copied into a
		/// buffer and decoded from there, because reading each string seeks the file reader away to
		/// stringsStart plus the record's offset. The font name takes the string of the last record
		/// with that ID, while family and full names keep every matching record with its platform
		/// and language IDs, in file order. Returns null after logging when the table is absent or
		/// the record block cannot be read.
		/// </summary>
		public virtual TTFontReader.FontNames readNames(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries)
		{
			TTFontReader thiz = this;
			TTFontReader.TableEntry entry = (TTFontReader.TableEntry) tableEntries.get("name");
			return !(entry == null) ? ((System.Func<TTFontReader.FontNames>)(() =>
			{
				TTFontReader.FontNames fontNames;
				reader.seek(entry.offset);
				reader.skipBytes(2);
				int numRecords = reader.readUnsignedShort();
				// The string storage offset in the header counts from the table start, so it is
				// rebased to an absolute file position here.
				int stringsStart = entry.offset + reader.readUnsignedShort();
				// Each record takes 12 bytes, so 5 records mean 60 bytes are read right after the
				// six-byte header.
				int nameRecordLength = numRecords * NAME_RECORD_SIZE;
				SByte[] nameRecords = new System.SByte[nameRecordLength];
				bool readNameRecordsOk = reader.readBytes((System.SByte[]) nameRecords, 0, nameRecordLength);
				return !readNameRecordsOk ? ((System.Func<TTFontReader.FontNames>)(() =>
				{
					global::ocean.common.Err.info("Reading nameRecords failed");
					return (TTFontReader.FontNames)null;
				}))() : ((System.Func<TTFontReader.FontNames>)(() =>
				{
					global::zalvoza.ocean.common.RandomAccessArrayReader nameRecReader = new global::zalvoza.ocean.common.RandomAccessArrayReader(nameRecords);
					System.String fontName = null;
					genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry[] famNameEntries = null;
					genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry[] fullNameEntries = null;
					java.util.ArrayList famNameList = new java.util.ArrayList();
					java.util.ArrayList fullNameList = new java.util.ArrayList();
					for (int i = 0;
					(i < numRecords) ;
					i++)
					{
						int platformID = nameRecReader.readShort();
						int platformSpecificID = nameRecReader.readShort();
						int languageID = nameRecReader.readShort();
						int nameID = nameRecReader.readShort();
						int length = nameRecReader.readShort();
						int offset = nameRecReader.readShort();
						System.String nameStr = null;
						reader.seek(stringsStart + offset);
						if (thiz.checkUnicode(platformID, platformSpecificID))
						{
							nameStr = reader.readStringUnicode(length);
						}
						else
						{
							nameStr = reader.readString(length);
						}
						if (nameID == NAME_ID_FONT_NAME)
						{
							fontName = nameStr;
						}
						else if (nameID == NAME_ID_FULL_NAME)
						{
							fullNameList.add(new TTFontReader.FontNameEntry(platformID, platformSpecificID, languageID, nameStr));
						}
						else if (nameID == NAME_ID_FAMILY_NAME)
						{
							famNameList.add(new TTFontReader.FontNameEntry(platformID, platformSpecificID, languageID, nameStr));
						}
					}
					TTFontReader.FontNameEntry[] famArray = (TTFontReader.FontNameEntry[]) famNameList.toArray(new TTFontReader.FontNameEntry[famNameList.size()]);
					famNameEntries = famArray;
					TTFontReader.FontNameEntry[] fullArray = (TTFontReader.FontNameEntry[]) fullNameList.toArray(new TTFontReader.FontNameEntry[fullNameList.size()]);
					fullNameEntries = fullArray;
					fontNames = new TTFontReader.FontNames(fontName, famNameEntries, fullNameEntries);
					return fontNames;
				}))();
			}))() : ((System.Func<TTFontReader.FontNames>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'name\'");
				return (TTFontReader.FontNames)null;
			}))();
		}
		/// <summary>
		/// Head's units-per-em value is needed by readOS_2, readHmtx and readKern, and its index
		/// format by readLoca, so head is parsed before them.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Head readHead(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "head");
			return contents != null ? new genrap.pdfgenerator.tttables.Head(contents) : ((System.Func<genrap.pdfgenerator.tttables.Head>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'head\'");
				return (genrap.pdfgenerator.tttables.Head)null;
			}))();
		}
		/// <summary>
		/// Hhea supplies the caret slope to readPost and the long-metric count to readHmtx.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Hhea readHhea(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "hhea");
			return contents != null ? new genrap.pdfgenerator.tttables.Hhea(contents) : ((System.Func<genrap.pdfgenerator.tttables.Hhea>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'hhea\'");
				return (genrap.pdfgenerator.tttables.Hhea)null;
			}))();
		}
		/// <summary>
		/// When the OS/2 table exists, head must be non-null, since unitsPerEm is taken from it to
		/// build OS_2.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.OS_2 readOS_2(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, genrap.pdfgenerator.tttables.Head head)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "OS/2");
			return contents != null ? new genrap.pdfgenerator.tttables.OS_2(contents, head.getUnitsPerEm()) : ((System.Func<genrap.pdfgenerator.tttables.OS_2>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'OS/2\'");
				return (genrap.pdfgenerator.tttables.OS_2)null;
			}))();
		}
		/// <summary>
		/// Takes the caret slope rise and run from hhea, so hhea must already be read and be
		/// non-null.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Post readPost(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, genrap.pdfgenerator.tttables.Hhea hhea)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "post");
			return new genrap.pdfgenerator.tttables.Post(contents, hhea.getCaretSlopeRise(), hhea.getCaretSlopeRun());
		}
		/// <summary>
		/// Passes hhea's long-metric count and head's units per em to Hmtx, so both must be
		/// non-null when the table exists.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Hmtx readHmtx(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, genrap.pdfgenerator.tttables.Head head, genrap.pdfgenerator.tttables.Hhea hhea)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "hmtx");
			return contents != null ? new genrap.pdfgenerator.tttables.Hmtx(contents, hhea.getNumOfLongHorMetrics(), head.getUnitsPerEm()) : ((System.Func<genrap.pdfgenerator.tttables.Hmtx>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'hmtx\'");
				return (genrap.pdfgenerator.tttables.Hmtx)null;
			}))();
		}
		/// <summary>
		/// Cmap is built through its static create method rather than a constructor, and the result
		/// is cast to Cmap.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Cmap readCmap(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "cmap");
			return contents != null ? (genrap.pdfgenerator.tttables.Cmap) genrap.pdfgenerator.tttables.Cmap.create(contents) : ((System.Func<genrap.pdfgenerator.tttables.Cmap>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'cmap\'");
				return (genrap.pdfgenerator.tttables.Cmap)null;
			}))();
		}
		/// <summary>
		/// A font without a kern table yields null with no log entry; head is used only when the
		/// table is present.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Kern readKern(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, genrap.pdfgenerator.tttables.Head head)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "kern");
			return (genrap.pdfgenerator.tttables.Kern)((contents == null) ? (genrap.pdfgenerator.tttables.Kern) null : ((System.Func<genrap.pdfgenerator.tttables.Kern>)(() =>
			{
				return new genrap.pdfgenerator.tttables.Kern(contents, head.getUnitsPerEm());
			}))());
		}
		/// <summary>
		/// An indexToLocFormat of 0 selects short offsets; any other value, such as 1, makes Loca
		/// treat entries as long offsets.
		/// </summary>
		public virtual genrap.pdfgenerator.tttables.Loca readLoca(genrap.pdfgenerator.utils.RandomAccessFileReader reader, java.util.HashMap tableEntries, genrap.pdfgenerator.tttables.Head head)
		{
			TTFontReader thiz = this;
			SByte[] contents = thiz.readTableContentsInner(reader, tableEntries, "loca");
			return contents != null ? ((System.Func<genrap.pdfgenerator.tttables.Loca>)(() =>
			{
				SByte[] locaContents = contents;
				bool shortOffsets;
				shortOffsets = (head.getIndexToLocFormat() == 0);
				return new genrap.pdfgenerator.tttables.Loca(locaContents, shortOffsets);
			}))() : ((System.Func<genrap.pdfgenerator.tttables.Loca>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'loca\'");
				return (genrap.pdfgenerator.tttables.Loca)null;
			}))();
		}
		/// <summary>
		/// Returns only where glyph data begins, as an absolute file offset; a missing glyf table
		/// is logged and reported as 0.
		/// </summary>
		public virtual int readGlyfTableOffset(java.util.HashMap tableEntries)
		{
			TTFontReader.TableEntry entry = (TTFontReader.TableEntry) tableEntries.get("glyf");
			return (entry == null) ? ((System.Func<System.Int32>)(() =>
			{
				global::ocean.common.Err.info("Missing table \'glyf\'");
				return 0;
			}))() : entry.offset;
		}
		/// <summary>
		/// Size in bytes of one name record: six two-byte fields.
		/// </summary>
		private const int NAME_RECORD_SIZE = 12;
		/// <summary>
		/// Name IDs kept by readNames; records with any other name ID are read and dropped.
		/// </summary>
		private const int NAME_ID_FAMILY_NAME = 1;
		private const int NAME_ID_FULL_NAME = 4;
		private const int NAME_ID_FONT_NAME = 6;
		/// <summary>
		/// Directory record for one table. Equality and the hash use only offset and length and
		/// ignore checksum, so two tags pointing at the same bytes compare equal. The hash is
		/// offset XOR length: offset 0x1A0 with length 0x20 gives 0x180.
		/// </summary>
		public class TableEntry
		{
			public readonly int checkSum;
			public readonly int offset;
			public readonly int length;
			private readonly int hashCode;
			public TableEntry(int checkSum, int offset, int length)
			{
				this.checkSum = checkSum;
				this.offset = offset;
				this.length = length;
				hashCode = offset ^ length;
			}
			public override int GetHashCode()
			{
				return hashCode;
			}
			public override bool Equals(object obj)
			{
				if (!(obj is TTFontReader.TableEntry))
				{
					return false;
				}
				TTFontReader.TableEntry tto = (TTFontReader.TableEntry) obj;
				return offset == tto.offset && length == tto.length;
			}
		}
		/// <summary>
		/// One name-table string together with the platform, platform-specific and language IDs it
		/// was stored under, so callers can pick a preferred language variant.
		/// </summary>
		public class FontNameEntry
		{
			public readonly int platformID;
			public readonly int platformSpecificID;
			public readonly int languageID;
			public readonly string name;
			public FontNameEntry(int platformID, int platformSpecificID, int languageID, System.String name)
			{
				this.platformID = platformID;
				this.platformSpecificID = platformSpecificID;
				this.languageID = languageID;
				this.name = name;
			}
		}
		/// <summary>
		/// Result of readNames: the single font name, which is null when no record has that ID,
		/// plus every family-name and full-name variant. Both arrays come from toArray, so they are
		/// empty rather than null when nothing matches.
		/// </summary>
		public class FontNames
		{
			public readonly string fontName;
			public readonly genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry[] famName;
			public readonly genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry[] fullName;
			public FontNames(System.String fontName, genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry[] famName, genrap.pdfgenerator.fonts.TTFontReader.FontNameEntry[] fullName)
			{
				this.fontName = fontName;
				this.famName = famName;
				this.fullName = fullName;
			}
		}
	}
}
