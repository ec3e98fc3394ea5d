using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;

namespace genrap.odl.intf.types.datatypes
{
    /// <summary>
    /// Immutable tagged value: variant selects the case and value holds its payload, which is null
    /// for the payload-free cases. Variants 0 to 8 must stay in step across the constructors, the
    /// is/as methods, match, ToString and the hash.
    /// </summary>
    public class LocalErrorInfo: ImmObject
    {
        private const int TYPE_HASH = 1997511627;

        /// <summary>
        /// Lazily cached hash; 0 means not yet computed, so GetHashCode never stores 0 and swaps in
        /// TYPE_HASH instead.
        /// </summary>
        private int hash;

        private readonly int variant;

        private readonly object value;

        private LocalErrorInfo(int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// A payload case never holds null, so eq and GetHashCode can treat a null value as meaning
        /// a payload-free variant.
        /// </summary>
        private LocalErrorInfo(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Payload-free cases are shared singletons, so the create methods return the same instance
        /// every time and reference equality holds for them.
        /// </summary>
        private static readonly LocalErrorInfo CONST_FOLIOONLYINSIDEPAGEHF = /*PROTECTED REGION ID(LocalErrorInfo_wreg_const_init0) ENABLED START*/
            new LocalErrorInfo(3);

        private static readonly LocalErrorInfo CONST_FOLIOBEFOREPAGEONLYINSIDEPAGEH = /*PROTECTED REGION ID(LocalErrorInfo_wreg_const_init1) ENABLED START*/
            new LocalErrorInfo(4);

        private static readonly LocalErrorInfo CONST_FOLIOONLYFORNUMBEREXPR = /*PROTECTED REGION ID(LocalErrorInfo_wreg_const_init2) ENABLED START*/
            new LocalErrorInfo(5);

        private static readonly LocalErrorInfo CONST_ROWONLYINSIDEGRID = /*PROTECTED REGION ID(LocalErrorInfo_wreg_const_init3) ENABLED START*/
            new LocalErrorInfo(6);

        private static readonly LocalErrorInfo CONST_BARCODEBADCHECKSUM = /*PROTECTED REGION ID(LocalErrorInfo_wreg_const_init4) ENABLED START*/
            new LocalErrorInfo(8);


        public static LocalErrorInfo createWordyValueTooBig(string /*schema.runtime.vj.datatypes.String*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createWordyValueTooBig) ENABLED START*/
            return new LocalErrorInfo(0, value);
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createWordyExpectNumber(string /*schema.runtime.vj.datatypes.String*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createWordyExpectNumber) ENABLED START*/
            return new LocalErrorInfo(1, value);
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createFolioExpectNumber(string /*schema.runtime.vj.datatypes.String*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createFolioExpectNumber) ENABLED START*/
            return new LocalErrorInfo(2, value);
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createFolioOnlyInsidePageHF()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createFolioOnlyInsidePageHF) ENABLED START*/
            return CONST_FOLIOONLYINSIDEPAGEHF;
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createFolioBeforePageOnlyInsidePageH()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createFolioBeforePageOnlyInsidePageH) ENABLED START*/
            return CONST_FOLIOBEFOREPAGEONLYINSIDEPAGEH;
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createFolioOnlyForNumberExpr()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createFolioOnlyForNumberExpr) ENABLED START*/
            return CONST_FOLIOONLYFORNUMBEREXPR;
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createRowOnlyInsideGrid()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createRowOnlyInsideGrid) ENABLED START*/
            return CONST_ROWONLYINSIDEGRID;
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createBarcodeIncorrectFormat(BarcodeIncorrectFormatInfo /*schema.odl.types.datatypes.BarcodeIncorrectFormatInfo*/ value)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createBarcodeIncorrectFormat) ENABLED START*/
            return new LocalErrorInfo(7, value);
        }/*PROTECTED REGION END*/

        public static LocalErrorInfo createBarcodeBadChecksum()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.createBarcodeBadChecksum) ENABLED START*/
            return CONST_BARCODEBADCHECKSUM;
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Builds the barcode format payload and wraps it as variant 7 in one step.
        /// </summary>
        public static LocalErrorInfo mkBarcodeIncorrectFormat(BarcodeType type, int length, bool optChecksum)
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.mkBarcodeIncorrectFormat) ENABLED START*/
            return LocalErrorInfo.createBarcodeIncorrectFormat(BarcodeIncorrectFormatInfo.create(type, length, optChecksum));
        }/*PROTECTED REGION END*/

        public virtual bool isWordyValueTooBig()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isWordyValueTooBig) ENABLED START*/
            return variant == 0;
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Throws unless this is variant 0; callers must test isWordyValueTooBig first.
        /// </summary>
        public virtual string /*schema.runtime.vj.datatypes.String*/ asWordyValueTooBig()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.asWordyValueTooBig) ENABLED START*/
            SchemaException.ensure(isWordyValueTooBig());
            // The payload was stored as a string, so Convert.ToString returns that same text.
            return (string /*schema.runtime.vj.datatypes.String*/)System.Convert.ToString(value);
        }/*PROTECTED REGION END*/

        public virtual bool isWordyExpectNumber()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isWordyExpectNumber) ENABLED START*/
            return variant == 1;
        }/*PROTECTED REGION END*/

        public virtual string /*schema.runtime.vj.datatypes.String*/ asWordyExpectNumber()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.asWordyExpectNumber) ENABLED START*/
            SchemaException.ensure(isWordyExpectNumber());
            return (string /*schema.runtime.vj.datatypes.String*/)System.Convert.ToString(value);
        }/*PROTECTED REGION END*/

        public virtual bool isFolioExpectNumber()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isFolioExpectNumber) ENABLED START*/
            return variant == 2;
        }/*PROTECTED REGION END*/

        public virtual string /*schema.runtime.vj.datatypes.String*/ asFolioExpectNumber()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.asFolioExpectNumber) ENABLED START*/
            SchemaException.ensure(isFolioExpectNumber());
            return (string /*schema.runtime.vj.datatypes.String*/)System.Convert.ToString(value);
        }/*PROTECTED REGION END*/

        public virtual bool isFolioOnlyInsidePageHF()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isFolioOnlyInsidePageHF) ENABLED START*/
            return variant == 3;
        }/*PROTECTED REGION END*/

        public virtual bool isFolioBeforePageOnlyInsidePageH()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isFolioBeforePageOnlyInsidePageH) ENABLED START*/
            return variant == 4;
        }/*PROTECTED REGION END*/

        public virtual bool isFolioOnlyForNumberExpr()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isFolioOnlyForNumberExpr) ENABLED START*/
            return variant == 5;
        }/*PROTECTED REGION END*/

        public virtual bool isRowOnlyInsideGrid()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isRowOnlyInsideGrid) ENABLED START*/
            return variant == 6;
        }/*PROTECTED REGION END*/

        public virtual bool isBarcodeIncorrectFormat()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isBarcodeIncorrectFormat) ENABLED START*/
            return variant == 7;
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Throws unless this is variant 7; the cast cannot fail because only
        /// createBarcodeIncorrectFormat makes variant 7.
        /// </summary>
        public virtual BarcodeIncorrectFormatInfo /*schema.odl.types.datatypes.BarcodeIncorrectFormatInfo*/ asBarcodeIncorrectFormat()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.asBarcodeIncorrectFormat) ENABLED START*/
            SchemaException.ensure(isBarcodeIncorrectFormat());
            return (BarcodeIncorrectFormatInfo /*schema.odl.types.datatypes.BarcodeIncorrectFormatInfo*/)value;
        }/*PROTECTED REGION END*/

        public virtual bool isBarcodeBadChecksum()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.isBarcodeBadChecksum) ENABLED START*/
            return variant == 8;
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Exhaustive dispatch over the nine cases; any variant outside 0 to 8 reaches the throw.
        /// Adding a case means adding a branch here.
        /// </summary>
        public virtual void match()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.match) ENABLED START*/
            if (isWordyValueTooBig()) { } else if (isWordyExpectNumber()) { } else if (isFolioExpectNumber()) { } else if (isFolioOnlyInsidePageHF()) { } else if (isFolioBeforePageOnlyInsidePageH()) { } else if (isFolioOnlyForNumberExpr()) { } else if (isRowOnlyInsideGrid()) { } else if (isBarcodeIncorrectFormat()) { } else if (isBarcodeBadChecksum()) { } else {
                throw ocean.common.Err.errM(this);
            }
        }/*PROTECTED REGION END*/

        /// <summary>
        /// Like match, but it also calls each payload accessor, so a variant whose payload has the
        /// wrong type fails here.
        /// </summary>
        public virtual void matchUnpack()
        {/*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo.matchUnpack) ENABLED START*/
            if (isWordyValueTooBig()) { asWordyValueTooBig(); } else if (isWordyExpectNumber()) { asWordyExpectNumber(); } else if (isFolioExpectNumber()) { asFolioExpectNumber(); } else if (isFolioOnlyInsidePageHF()) { } else if (isFolioBeforePageOnlyInsidePageH()) { } else if (isFolioOnlyForNumberExpr()) { } else if (isRowOnlyInsideGrid()) { } else if (isBarcodeIncorrectFormat()) { asBarcodeIncorrectFormat(); } else if (isBarcodeBadChecksum()) { } else {
                throw ocean.common.Err.errM(this);
            }
        }/*PROTECTED REGION END*/

        /*PROTECTED REGION ID(schema.odl.types.datatypes.LocalErrorInfo._members) ENABLED START*/

        public override string ToString()
        {
            if (isWordyValueTooBig())
            {
                return "WordyValueTooBig(" + asWordyValueTooBig() + ")";
            }

            if (isWordyExpectNumber())
            {
                return "WordyExpectNumber(" + asWordyExpectNumber() + ")";
            }

            if (isFolioExpectNumber())
            {
                return "FolioExpectNumber(" + asFolioExpectNumber() + ")";
            }

            if (isFolioOnlyInsidePageHF())
            {
                return "FolioOnlyInsidePageHF";
            }

            if (isFolioBeforePageOnlyInsidePageH())
            {
                return "FolioBeforePageOnlyInsidePageH";
            }

            if (isFolioOnlyForNumberExpr())
            {
                return "FolioOnlyForNumberExpr";
            }

            if (isRowOnlyInsideGrid())
            {
                return "RowOnlyInsideGrid";
            }

            if (isBarcodeIncorrectFormat())
            {
                return "BarcodeIncorrectFormat(" + asBarcodeIncorrectFormat() + ")";
            }
            
            if (isBarcodeBadChecksum())
            {
                return "BarcodeBadChecksum";
            }
            
            // Reached only if variant lies outside 0 to 8, which the private constructors never
            // produce.
            throw SchemaException.err();
        }

        public virtual bool eq(LocalErrorInfo obj1)
        {
            if (obj1 == null) return false;
            if (this == obj1) return true;
            // Two values are equal when they share a variant and have equal payloads (by Equals)
            // or both have none; a singleton and a fresh instance of the same case compare equal.
            if ((variant == obj1.variant) && ((value == null) ? (obj1.value == null) : ((obj1.value != null) && (value.Equals(obj1.value))))) return true;
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is LocalErrorInfo && eq((LocalErrorInfo) obj);
        }

        public override int GetHashCode()
        {
            // The cache is safe because variant and value are readonly; a concurrent race only
            // computes the same number twice.
            if (hash != 0) return hash;

	        // Spreads variant numbers apart: variant 0 gives 1601, variant 1 gives 1*(-78)+1601 =
	        // 1523, variant 8 gives 8*(-71)+1601 = 1033.
	        int h = variant * (variant-79) + 1601;
            // Payload cases mix in the payload's hash; payload-free cases mix in TYPE_HASH so they
            // do not collide with another type's hashes.
            if (value != null) { h ^= value.GetHashCode(); } else { h ^= TYPE_HASH; }

            // A computed 0 would be recomputed on every call, so it is replaced by TYPE_HASH.
            hash = (h == 0) ? TYPE_HASH : h;
            return hash;
        }
        /*PROTECTED REGION END*/
    }
}
