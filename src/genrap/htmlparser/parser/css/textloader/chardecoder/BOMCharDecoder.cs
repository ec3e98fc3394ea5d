/*
 * Turns downloaded bytes into a string by checking for a leading byte-order mark. getCharset picks
 * the encoding name, removeBOM strips the matching prefix, and the remainder is decoded, as
 * ISO-8859-1 when no mark is found. Both methods test the marks in the same order, so the prefix
 * removed always belongs to the charset chosen. An encoding name the runtime rejects with
 * ArgumentException gives null.
 */
namespace genrap.htmlparser.parser.css.textloader.chardecoder {
  using System;
  using System.Text;
  public class BOMCharDecoder {
    private static readonly sbyte[] UTF_32BE = {
      0x0, 0x0, unchecked((sbyte) 0xFE), unchecked((sbyte) 0xFF)
    };
    private static readonly sbyte[] UTF_32LE = {
      unchecked((sbyte) 0xFF), unchecked((sbyte) 0xFE), 0x0, 0x0
    };
    private static readonly sbyte[] UTF_16BE = {
      unchecked((sbyte) 0xFE), unchecked((sbyte) 0xFF)
    };
    private static readonly sbyte[] UTF_16LE = {
      unchecked((sbyte) 0xFF), unchecked((sbyte) 0xFE)
    };
    private static readonly sbyte[] UTF_8 = {
      unchecked((sbyte) 0xEF), unchecked((sbyte) 0xBB), unchecked((sbyte) 0xBF)
    };
    private const string defaultCharset = "ISO-8859-1";
    /// <summary>
    /// The cast through object reinterprets the sbyte array as byte[] for GetString without
    /// converting values.
    /// </summary>
    public static string tryCreatingString(sbyte[] bytes) {
      string charsetName = getCharset(bytes);
      bytes = removeBOM(bytes);
      try {
        return Encoding.GetEncoding(charsetName).GetString((byte[])(object)bytes);
      }
      catch(ArgumentException) {
        return null;
      }
    }
    /// <summary>
    /// Order matters: the UTF_32LE mark begins with the same two values as UTF_16LE, so testing
    /// UTF-16LE first would misread UTF-32LE input.
    /// </summary>
    private static string getCharset(sbyte[] bytes) {
      if (isUTF32BECharset(bytes)) {
        return "UTF-32BE";
      }
      if (isUTF32LECharset(bytes)) {
        return "UTF-32LE";
      }
      if (isUTF16BECharset(bytes)) {
        return "UTF-16BE";
      }
      if (isUTF16LECharset(bytes)) {
        return "UTF-16LE";
      }
      if (isUTF8Charset(bytes)) {
        return "UTF-8";
      }
      return defaultCharset;
    }
    private static sbyte[] removeBOM(sbyte[] bytes) {
      if (isUTF32BECharset(bytes)) {
        return removeBytes(bytes, UTF_32BE.Length);
      }
      if (isUTF32LECharset(bytes)) {
        return removeBytes(bytes, UTF_32LE.Length);
      }
      if (isUTF16BECharset(bytes)) {
        return removeBytes(bytes, UTF_16BE.Length);
      }
      if (isUTF16LECharset(bytes)) {
        return removeBytes(bytes, UTF_16LE.Length);
      }
      if (isUTF8Charset(bytes)) {
        return removeBytes(bytes, UTF_8.Length);
      }
      return bytes;
    }
    /// <summary>
    /// Callers pass only a mark length already confirmed present, so the new length is never
    /// negative.
    /// </summary>
    private static sbyte[] removeBytes(sbyte[] bytes, int count) {
      sbyte[] out_Renamed = new sbyte[bytes.Length - count];
      for (int j = 0; j < out_Renamed.Length; j++) {
        out_Renamed[j] = bytes[j + count];
      }
      return out_Renamed;
    }
    /// <summary>
    /// True only when the array is at least as long as the mark and starts with it; the length
    /// guard keeps indexing in range, and an empty array matches no mark.
    /// </summary>
    private static bool isUTF32BECharset(sbyte[] bytes) {
      if (UTF_32BE.Length > bytes.Length) {
        return false;
      }
      for (int i = 0; i < UTF_32BE.Length; i++) {
        if (UTF_32BE[i] != bytes[i]) {
          return false;
        }
        if (i == UTF_32BE.Length - 1) {
          return true;
        }
      }
      return false;
    }
    private static bool isUTF32LECharset(sbyte[] bytes) {
      if (UTF_32LE.Length > bytes.Length) {
        return false;
      }
      for (int i = 0; i < UTF_32LE.Length; i++) {
        if (UTF_32LE[i] != bytes[i]) {
          return false;
        }
        if (i == UTF_32LE.Length - 1) {
          return true;
        }
      }
      return false;
    }
    private static bool isUTF16BECharset(sbyte[] bytes) {
      if (UTF_16BE.Length > bytes.Length) {
        return false;
      }
      for (int i = 0; i < UTF_16BE.Length; i++) {
        if (UTF_16BE[i] != bytes[i]) {
          return false;
        }
        if (i == UTF_16BE.Length - 1) {
          return true;
        }
      }
      return false;
    }
    private static bool isUTF16LECharset(sbyte[] bytes) {
      if (UTF_16LE.Length > bytes.Length) {
        return false;
      }
      for (int i = 0; i < UTF_16LE.Length; i++) {
        if (UTF_16LE[i] != bytes[i]) {
          return false;
        }
        if (i == UTF_16LE.Length - 1) {
          return true;
        }
      }
      return false;
    }
    private static bool isUTF8Charset(sbyte[] bytes) {
      if (UTF_8.Length > bytes.Length) {
        return false;
      }
      for (int i = 0; i < UTF_8.Length; i++) {
        if (UTF_8[i] != bytes[i]) {
          return false;
        }
        if (i == UTF_8.Length - 1) {
          return true;
        }
      }
      return false;
    }
  }
}
