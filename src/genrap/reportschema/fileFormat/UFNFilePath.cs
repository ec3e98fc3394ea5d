/*
 * Pairs a UFN directory path with a file name as two required strings in an immutable value.
 * create and both setters reject null, and each setter returns a new instance. Equality compares
 * both strings ordinally, and the hash is computed once and cached.
 */
using System;
using System.Text;
using schema.runtime.err;
using ocean.common;

namespace genrap.reportschema.fileFormat {

	public class UFNFilePath : schema.runtime.datatypes.ImmObject{
		private static readonly int TYPE_HASH = 1088368318;

		private int hash;

		/// <summary>
		/// Kept as separate strings; nothing here joins or normalises them, so equality is on the
		/// exact text of each part.
		/// </summary>
		private readonly string ufnPath;
		private readonly string ufnFile;

		private UFNFilePath(string ufnPath, string ufnFile) {

			hash = 0;
			this.ufnPath = ufnPath;
			this.ufnFile = ufnFile;
		}

		public static UFNFilePath create(string ufnPath, string ufnFile) {
			SchemaException.ensure(ufnPath != null);
			SchemaException.ensure(ufnFile != null);
			return new UFNFilePath(ufnPath, ufnFile);
		}

		public virtual string getUfnPath() {
		return ufnPath;
		}

		public virtual string getUfnFile() {
		return ufnFile;
		}

		public virtual UFNFilePath setUfnPath(string ufnPath) {
			SchemaException.ensure(ufnPath != null);
			return new UFNFilePath(ufnPath, ufnFile);
		} 

		public virtual UFNFilePath setUfnFile(string ufnFile) {
			SchemaException.ensure(ufnFile != null);
			return new UFNFilePath(ufnPath, ufnFile);
		} 

		public override bool Equals(object obj) {
		return ((obj is UFNFilePath) && eq((UFNFilePath) obj));
		} 

		/// <summary>
		/// Both parts must match: the same path with a different file name is unequal.
		/// </summary>
		public virtual bool eq(UFNFilePath obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			bool ret;
			ret = eqUfnPath(this, obj) && eqUfnFile(this, obj);
			return ret;
		}

		/// <summary>
		/// string.Equals here is ordinal and case-sensitive, so paths that differ only in letter
		/// case or separators compare unequal.
		/// </summary>
		private static bool eqUfnPath(UFNFilePath o1, UFNFilePath o2) {
			string o1UfnPath = o1.getUfnPath();
			string o2UfnPath = o2.getUfnPath();
			bool ret;
			if (o1UfnPath == null) {
				if (o2UfnPath != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2UfnPath == null) || !o1UfnPath.Equals(o2UfnPath)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		private static bool eqUfnFile(UFNFilePath o1, UFNFilePath o2) {
			string o1UfnFile = o1.getUfnFile();
			string o2UfnFile = o2.getUfnFile();
			bool ret;
			if (o1UfnFile == null) {
				if (o2UfnFile != null) {
					ret = false;
				} else {
					ret = true;
				}
			} else {
				if ((o2UfnFile == null) || !o1UfnFile.Equals(o2UfnFile)) {
					ret = false;
				} else {
					ret = true;
				}
			}
			return ret;
		} 

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("ufnPath=");
			sb.Append(getUfnPath());
			sb.Append(", ");
			sb.Append("ufnFile=");
			sb.Append(getUfnFile());
			sb.Append("}");
			return (sb.ToString());
		}

		/// <summary>
		/// XORs TYPE_HASH with each string's hash plus its own offset and caches the result,
		/// substituting TYPE_HASH for a zero total so zero keeps meaning not yet computed.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int tot = TYPE_HASH;
				tot = ((tot) ^ ((ufnPath.GetHashCode()) + 1379284594));
				tot = ((tot) ^ ((ufnFile.GetHashCode()) + 1378994121));
				hash = (tot != 0)?tot:TYPE_HASH;
			}
			return hash;
		} 

	} 
} 
