/*
 * Immutable record of configuration settings: an optional config file path, a required ConfigMode
 * and a quiet flag. Instances come from create, and each set- method returns a new instance with
 * one field replaced. The original is left unchanged, and the copy starts with an empty hash
 * cache. Equality compares all three fields, treating two null paths as equal.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.appargs.types
{
	public class ConfigInfo : ImmObject {
		private const int TYPE_HASH = -1470314704;

		/// <summary>
		/// May be null; tryGetConfigFile returns it as is, and equality and hashing both handle the
		/// null case.
		/// </summary>
		private readonly string configFile;
		private readonly ConfigMode configMode;
		private readonly bool quietMode;
		private int hash;

		private ConfigInfo(string configFile, ConfigMode configMode, bool quietMode) {
			hash = 0;
			this.configFile = configFile;
			this.configMode = configMode;
			this.quietMode = quietMode;
		}

		public static ConfigInfo create(string configFileOrNull, ConfigMode configMode, bool quietMode) {
			// The mode must be non-null, which lets GetHashCode call configMode.GetHashCode
			// without a check.
			SchemaException.ensure(configMode != null);
			SchemaException.ensure(true);
			return new ConfigInfo(configFileOrNull, configMode, quietMode);
		}

		public virtual string tryGetConfigFile() {
			return configFile;
		}

		public virtual ConfigMode getConfigMode() {
			return configMode;
		}

		public virtual bool getQuietMode() {
			return quietMode;
		}

		public virtual ConfigInfo setConfigFile(string configFileOrNull) {
			return new ConfigInfo(configFileOrNull, configMode, quietMode);
		}

		public virtual ConfigInfo setConfigMode(ConfigMode configMode) {
			SchemaException.ensure(configMode != null);
			return new ConfigInfo(configFile, configMode, quietMode);
		}

		public virtual ConfigInfo setQuietMode(bool quietMode) {
			SchemaException.ensure(true);
			return new ConfigInfo(configFile, configMode, quietMode);
		}

		public override bool Equals(object obj) {
			return obj is ConfigInfo && eq((ConfigInfo) obj);
		}

		public virtual bool eq(ConfigInfo obj) {
			return obj != null && (this == obj || eqConfigFile(this, obj) && eqConfigMode(this, obj) && eqQuietMode(this, obj));
		}

		private static bool eqConfigFile(ConfigInfo o1, ConfigInfo o2) {
			string a = o1.tryGetConfigFile();
			string b = o2.tryGetConfigFile();
			return a == null ? b == null : b != null && a.Equals(b);
		}

		private static bool eqConfigMode(ConfigInfo o1, ConfigInfo o2) {
			ConfigMode a = o1.getConfigMode();
			ConfigMode b = o2.getConfigMode();
			// Modes are compared with ConfigMode.eq, which looks only at the variant.
			return a == null ? b == null : b != null && a.eq(b);
		}

		private static bool eqQuietMode(ConfigInfo o1, ConfigInfo o2) {
			bool a = o1.getQuietMode();
			bool b = o2.getQuietMode();
			return a == b;
		}

		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("configFile=");
			sb.append(tryGetConfigFile());
			sb.append(", ");
			sb.append("configMode=");
			sb.append((object) getConfigMode());
			sb.append(", ");
			sb.append("quietMode=");
			sb.append(getQuietMode());
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// A null path contributes just the constant, the same term as a path whose own
				// hash is 0.
				h ^= (configFile != null ? configFile.GetHashCode() + -1263362770 : -1263362770);
				h ^= configMode.GetHashCode() + -1263148715;
				// The two boolean constants differ, so the quiet flag changes the combined value
				// for otherwise equal settings.
				h ^= (!quietMode ? -2129858216 : 2129858215);
				hash = h == 0 ? TYPE_HASH : h;
			}

			return hash;
		}

		public new virtual object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
