/*
 * Provides the common base for character sets that delegate to a CharacterConverter. getInstance
 * looks up a converter for an Oracle id and wraps it in the subclass that matches the converter's
 * group id. The string and byte conversions all pass straight to m_converter. Converting bytes
 * from another set either passes them to CharacterSet.useOrCopy when both ids match, or decodes
 * them to a string with the source set and then encodes that string with this one.
 */
namespace oracle.sql {
    [com.ms.vjsharp.cor.JavaFlags(1024)]
    internal abstract class CharacterSetWithConverter : CharacterSet {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.converter.CharacterConverter m_converter;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal CharacterSetWithConverter(int oracleId, oracle.sql.converter.CharacterConverter converter) : base(oracleId) {
            m_converter = converter;
        }
        [com.ms.vjsharp.cor.JavaFlags(8)]
        internal static CharacterSet getInstance(int oracleId) {
            // A null converter for the id gives null. So does any group id not tested below, for
            // example 8.
            oracle.sql.converter.CharacterConverter converter = oracle.sql.converter.CharacterConverter.getInstance(oracleId);
            if (converter == null) {
                return null;
            }
            if (converter.getGroupId() == 0) {
                // The cast through object assumes the converter's runtime type matches its group
                // id; if they disagree the cast throws InvalidCastException.
                return new CharacterSet1Byte(oracleId, (oracle.sql.converter.CharacterConverter1Byte)(object)converter);
            }
            if (converter.getGroupId() == 4) {
                return new CharacterSetSJIS(oracleId, (oracle.sql.converter.CharacterConverterSJIS)(object)converter);
            }
            if (converter.getGroupId() == 7) {
                return new CharacterSetShift(oracleId, (oracle.sql.converter.CharacterConverterShift)(object)converter);
            }
            if (converter.getGroupId() == 6) {
                return new CharacterSet2ByteFixed(oracleId, (oracle.sql.converter.CharacterConverter2ByteFixed)(object)converter);
            }
            if (converter.getGroupId() == 9) {
                return new CharacterSetGB18030(oracleId, (oracle.sql.converter.CharacterConverterGB18030)(object)converter);
            }
            if (converter.getGroupId() == 1) {
                return new CharacterSet12Byte(oracleId, (oracle.sql.converter.CharacterConverter12Byte)(object)converter);
            }
            if (converter.getGroupId() == 2) {
                return new CharacterSetJAEUC(oracleId, (oracle.sql.converter.CharacterConverterJAEUC)(object)converter);
            }
            if (converter.getGroupId() == 5) {
                return new CharacterSetZHTEUC(oracleId, (oracle.sql.converter.CharacterConverterZHTEUC)(object)converter);
            }
            if (converter.getGroupId() == 3) {
                return new CharacterSetLCFixed(oracleId, (oracle.sql.converter.CharacterConverterLCFixed)(object)converter);
            }
            return null;
        }
        public override bool isLossyFrom(CharacterSet other) {
            // Only the same Oracle id counts as lossless; any other set is reported as lossy, even
            // one whose characters would all carry over.
            if (other.getOracleId() == getOracleId()) {
                return false;
            }
            return true;
        }
        public override bool isConvertibleFrom(CharacterSet other) {
            // Only the same Oracle id is convertible, which mirrors isLossyFrom.
            if (other.getOracleId() != getOracleId()) {
                return false;
            }
            return true;
        }
        public override string toStringWithReplacement(sbyte[] bytes, int offset, int count) {
            // Unlike toString below, this variant declares no SQLException.
            return m_converter.toUnicodeStringWithReplacement(bytes, offset, count);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override string toString(sbyte[] bytes, int offset, int count) {
            return m_converter.toUnicodeString(bytes, offset, count);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte[] convert(string str) {
            // May raise SQLException; convertWithReplacement is the variant that declares none.
            return m_converter.toOracleString(str);
        }
        public override sbyte[] convertWithReplacement(string str) {
            return m_converter.toOracleStringWithReplacement(str);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte[] convert(CharacterSet fromSet, sbyte[] bytes, int offset, int count) {
            // With equal ids the bytes already fit this set, so no decoding is done.
            if (fromSet.getOracleId() == getOracleId()) {
                return CharacterSet.useOrCopy(bytes, offset, count);
            }
            // Two steps: fromSet decodes to a string, then this set's converter encodes it, and
            // either step can raise SQLException.
            return convert(fromSet.toString(bytes, offset, count));
        }
    }
}
