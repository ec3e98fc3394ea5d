using System;
using System.IO;
using ocean.common;

namespace genrap.designer.helpers {
	/** Narzędzia do operowania na pliku.
	 */
	public class FSUtils {

		public static byte[] tryLoadFile(string fileName) {
			try {
				FileStream fs = File.OpenRead(fileName);
				int fileLength = checked((int) fs.Length);
				byte[] data = new byte[fileLength];
				// A single Read call is trusted to fill the buffer; on failure the error is logged
				// and null returned.
				fs.Read(data, 0, fileLength);
				fs.Close();
				return data;
			} catch (Exception e) {
				Err.info(e);
				return null;
			}
		}

		public static void saveFile(string fileName, byte[] content) {
			try {
				// Create truncates an existing file; a failed write is logged and rethrown to the
				// caller.
				FileStream fs = File.Create(fileName);
				int len = content.Length;
				fs.Write(content, 0, len);
				fs.Close();
			} catch (Exception e) {
				Err.info(e);
				throw;
			}
		}
	}
}
