/*
 * Builds and holds a tab-separated version string from a product name, five numeric version parts,
 * an optional suffix character, a distribution name and a release status. setVersion writes each
 * piece into a 64-character buffer, truncating the text pieces and clamping the numbers. It stores
 * the result for getVersion, and version is the only field that changes after construction.
 */
namespace oracle.core.lvf {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    public sealed class VersionMgr
	{
        public const sbyte ALPHA = (sbyte)1;
        public const sbyte BETA = (sbyte)2;
        public const sbyte PROD = (sbyte)3;
        public const sbyte NONE = (sbyte)4;
        private readonly sbyte MAX_LEN;
        private readonly sbyte MAX_PRODLEN;
        private readonly sbyte MAX_VERLEN;
        private readonly sbyte MAX_DISTLEN;
        private readonly string alpha;
        private readonly string beta;
        private readonly string prod;
        private string version;

        public VersionMgr()
        {
            this.MAX_LEN = (sbyte)64;
            this.MAX_PRODLEN = (sbyte)30;
            this.MAX_VERLEN = (sbyte)15;
            this.MAX_DISTLEN = (sbyte)5;
            this.alpha = "Alpha";
            this.beta = "Beta";
            this.prod = "Production";
        }

        /// <summary>
        /// Null until setVersion has been called.
        /// </summary>
        public string getVersion()
        {
            return this.version;
        }

        /// <summary>
        /// For ("Tool", 8, 1, 7, 0, 0, '\0', "Ent", PROD, 0) the result is "Tool", tab,
        /// "8.1.7.0.0", tab, "Ent", tab, "Production"; with status NONE it stops after "8.1.7.0.0".
        /// The longest possible result, 30 + 1 + 15 + 1 + 5 + 1 + 10 = 63 characters, fits the
        /// 64-character buffer.
        /// </summary>
        public void setVersion(string product, sbyte major, sbyte minor, sbyte release, sbyte portRelease, sbyte portUpdate, char suffix, string distribution, sbyte status, int reserved) {
            int maxLength = 64;
            int bufferSize = maxLength;
            if (maxLength <= -1) {
                throw new java.lang.NegativeArraySizeException();
            }
            char[] buffer = new char[bufferSize];
            string statusText = "";
            // product must be non-null, and only its first 30 characters are copied.
            sbyte productLength = (sbyte)product.Length;
            int remaining = productLength;
            if (productLength > (sbyte)30) {
                remaining = (sbyte)30;
            }
            int position = 0;
            for (; remaining > 0; --remaining) {
                buffer[position] = product[position];
                position = (sbyte)(position + 1);
            }
            char[] target = buffer;
            int slot = position;
            position = (sbyte)(position + 1);
            target[slot] = '\t';
            // Each part is clamped to 0–99 so it prints as at most two digits; for example, -5
            // becomes 0 and 120 becomes 99. This keeps the version text within 15 characters.
            if (major < (sbyte)0) {
                major = (sbyte)0;
            }
            if (minor < (sbyte)0) {
                minor = (sbyte)0;
            }
            if (release < (sbyte)0) {
                release = (sbyte)0;
            }
            if (portRelease < (sbyte)0) {
                portRelease = (sbyte)0;
            }
            if (portUpdate < (sbyte)0) {
                portUpdate = (sbyte)0;
            }
            if (major > 99) {
                major = (sbyte)99;
            }
            if (minor > 99) {
                minor = (sbyte)99;
            }
            if (release > 99) {
                release = (sbyte)99;
            }
            if (portRelease > 99) {
                portRelease = (sbyte)99;
            }
            if (portUpdate > 99) {
                portUpdate = (sbyte)99;
            }
            string versionText;
            // A suffix of '\0' means none. Otherwise the single character is appended right after
            // the last number, as in 8.1.7.0.0a.
            if (suffix != '\0') {
                versionText = major + "." + minor + "." + release + "." + portRelease + "." + portUpdate + suffix;
            } else {
                versionText = major + "." + minor + "." + release + "." + portRelease + "." + portUpdate;
            }
            int versionLength = (sbyte)versionText.Length;
            int source = 0;
            for (; versionLength > 0; --versionLength) {
                buffer[position] = versionText[source];
                source = (sbyte)(source + 1);
                position = (sbyte)(position + 1);
            }
            // NONE (4) ends the string after the version numbers, with no trailing tab or status
            // text.
            if (status != (sbyte)4) {
                buffer[position] = '\t';
                position = (sbyte)(position + 1);
                // A null distribution is skipped together with its tab. Otherwise at most five of
                // its characters are copied, followed by a tab.
                if (distribution != null) {
                    int distributionLength = (sbyte)distribution.Length;
                    int count = distributionLength;
                    if (distributionLength > (sbyte)5) {
                        count = (sbyte)5;
                    }
                    source = 0;
                    for (; count > 0; --count) {
                        buffer[position] = distribution[source];
                        source = (sbyte)(source + 1);
                        position = (sbyte)(position + 1);
                    }
                    buffer[position] = '\t';
                    position = (sbyte)(position + 1);
                }
                // A status outside 1 to 3, other than 4, leaves statusText empty, so the string
                // ends with a tab.
                switch (status) {
                    case 1: {
                        statusText = "Alpha";
                        break;
                    }
                    case 2: {
                        statusText = "Beta";
                        break;
                    }
                    case 3: {
                        statusText = "Production";
                        break;
                    }
                }
                source = 0;
                int statusLength = (sbyte)statusText.Length;
                for (; statusLength > 0; --statusLength) {
                    buffer[position] = statusText[source];
                    source = (sbyte)(source + 1);
                    position = (sbyte)(position + 1);
                }
            }
            // Only the filled part of the buffer becomes the stored string.
            this.version = new string(buffer, 0, position);
        }

        [JavaFlags(0x408000)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
