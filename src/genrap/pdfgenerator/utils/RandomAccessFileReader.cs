/*
 * Wraps a read-only RandomAccessFile so that each seek, skip and read runs under one monitor and
 * reports failure as false, null or -1 after logging, instead of throwing. tryCreate opens the
 * file; close releases the handle, and open either rewinds a live handle or reopens a closed one.
 * Each call is atomic alone, but a seek followed by a read is not, so threads sharing a reader
 * must serialize such pairs themselves.
 */
using System;
using com.ms.vjsharp.lang;
using java.io;
using ocean.common;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.utils {
public class RandomAccessFileReader {
	private const int EOF = -1;
	private java.io.RandomAccessFile file;
	private readonly String fileName;
	private bool closed;
	private readonly ocean.common.Monitor @lock;

	public static RandomAccessFileReader tryCreate(String fileName) {
		Err.errN(fileName);
		java.io.RandomAccessFile racFile = tryOpenFile(fileName);
		if (racFile == null) {
			return null;
		}
		return new RandomAccessFileReader(fileName, racFile);
	}

	public RandomAccessFileReader(String fileName, java.io.RandomAccessFile file) {
		@lock = new ocean.common.Monitor();
		this.fileName = fileName;
		this.file = file;
		this.closed = false;
	}

	public bool skipBytes(int n) {
		lock(@lock) {
			int c = n;
			try {
				// RandomAccessFile.skipBytes may skip fewer bytes than asked, so this loops; a
				// zero result, as at end of file, ends with false.
				while (c > 0) {
					int r = file.skipBytes(c);
					if (r <= 0) {
						return false;
					}
					c -= r;
				}
				return true;
			} catch (java.io.IOException e) {
				Err.info(e, "Skipping bytes, file " + fileName);
				return false;
			}
		}
	}

	public bool seek(long pos) {
		lock(@lock) {
			try {
				file.seek(pos);
			} catch (java.io.IOException e) {
				Err.info(e, "Seeking file " + fileName + " position=" + pos);
				return false;
			}
			return true;
		}
	}

	public bool readBytes(sbyte[] b, int bOff, int bToProc) {
		lock(@lock) {
			int off = bOff;
			int toProc = bToProc;
			try {
				// read may return fewer bytes than requested, so the offset advances until all
				// arrive; a negative result means end of file, and bytes already copied stay in b.
				while (toProc > 0) {
					int r = file.read(b, (int) off, toProc);
					if (r < 0) {
						return false;
					}
					toProc -= r;
					off += r;
				}
				return true;
			} catch (java.io.IOException e) {
				Err.info(e, "Reading bytes, file " + fileName);
				return false;
			}
		}
	}

	public sbyte[] readBytes(int n) {
		sbyte[] bb = new sbyte[n];
		return readBytes(bb, 0, n) ? bb : null;
	}

	public String readString(int nBytes) {
		sbyte[] bb = readBytes(nBytes);
		return bb == null ? null : StringImpl.createString(bb);
	}

	public String readStringUnicode(int nBytes) {
	    

		lock(@lock) {
			java.lang.StringBuffer bs = new java.lang.StringBuffer();
			// Each char takes two big-endian bytes, so nBytes = 7 reads 3 chars (6 bytes) and
			// leaves the odd byte unread. The lock covers the whole string and readCharInner does
			// not lock again; a failed char becomes (char)-1 and the loop continues.
			for (int i = 0; i < nBytes / 2; i++) {
				bs.append(readCharInner());
			}
			return bs.ToString();
		}
	}

	public int readShort() {
		lock(@lock) {
			try {
				return file.readShort();
			} catch (java.io.IOException e) {
				Err.info(e, "Reading file " + fileName);
				return EOF;
			}
		}
	}

	/// <summary>
	/// Valid results range from 0 to 65535, so -1 marks failure unambiguously here.
	/// </summary>
	public int readUnsignedShort() {
		lock(@lock) {
			try {
				return file.readUnsignedShort();
			} catch (java.io.IOException e) {
				Err.info(e, "Reading file " + fileName);
				return EOF;
			}
		}
	}

	public int readInt() {
		lock(@lock) {
			try {
				return file.readInt();
			} catch (java.io.IOException e) {
				Err.info(e, "Reading file " + fileName);
				return EOF;
			}
		}
	}

	private char readCharInner() {
		try {
			return file.readChar();
		} catch (java.io.IOException e) {
			Err.info(e, "Reading file " + fileName);
			return unchecked((char) EOF);
		}
	}

	public char readChar() {
		lock(@lock) {
			try {
				return file.readChar();
			} catch (java.io.IOException e) {
				Err.info(e, "Reading file " + fileName);
				return unchecked((char) EOF);
			}
		}
	}

	public bool open() {
		lock(@lock) {
			// A still-open handle is only rewound to the start, and seek's result is not checked.
			if (!closed) {
				seek(0);
				return true;
			}
			file = tryOpenFile(fileName);
			if (file == null) {
				return false;
			}
			closed = false;
			return true;
		}
	}

	public void close() {
		lock(@lock) {
			try {
				if (!closed) {
					file.close();
				}
				// Set only when close did not throw, so after a failed close open treats the
				// handle as still open and just rewinds it.
				closed = true;
			} catch (java.io.IOException e) {
				Err.info(e, "Closing file " + fileName);
			}
		}
	}

	private static java.io.RandomAccessFile tryOpenFile(String fileName) {
		java.io.RandomAccessFile f = null;
		try {
			f = new java.io.RandomAccessFile(fileName, "r");
			f.seek(0);
		} catch (java.io.IOException e) {
			Err.info(e, "Opening file " + fileName);
			return null;
		}
		return f;
	}
}
}
