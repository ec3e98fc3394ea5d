/*
 * Represents the operator of a binary expression as an immutable tagged value: an integer variant
 * from 0 to 22, plus a payload object for three of the variants. The static constructor first
 * describes every variant to a shared schema. It then builds one shared instance for each of the
 * twenty payload-free variants, and the create methods hand those out, while cmp, dateDiff and
 * dateAdd allocate a new instance holding a CmpExprKind or a DatePart. The nested Constr builds a
 * value from a variant name in a fixed order: select, then done, then dispose.
 * VariantTraverserImpl reads the name and payload back, and ToString, eq, Equals and GetHashCode
 * all key on the variant number and the payload.
 */
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 1591

namespace genrap.fileformat.types.expr
{
    /// <summary>
    /// Instances do not change after construction: variant and value are readonly, and only the
    /// cached hash is written later. Both constructors are private, so every instance is built by
    /// the static constructor, a create method or Constr.done, or copied by MemberwiseClone. Each
    /// of those passes a variant number between 0 and 22, which is why every dispatch chain in this
    /// class can end in a throw that these instances never reach.
    /// </summary>
    public  class BinaryExprKind : schema.runtime.datatypes.ImmObject
    {
        
        /// <summary>
        /// Shared schema description for this type. In C#, a static field initializer runs before
        /// the static constructor body, so this object exists, still empty, when the static
        /// constructor starts adding to it. It is complete only after that constructor finishes.
        /// Code that reads SCHEMA from inside another class's static initialization, triggered from
        /// here, would see it only partly filled.
        /// </summary>
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(schema.runtime.ImplKind.VJSHARP);
        
        /// <summary>
        /// Type name as a plain string; nothing in this class reads it. The static constructor uses
        /// the same naming scheme from the other side when it fetches the CmpExprKind and DatePart
        /// definitions from their schemas by type-name strings.
        /// </summary>
        public const string TYPE_NAME = "BinaryExprKind";
        
        /// <summary>
        /// Runs once, before the type is first used, and works in a fixed order: seven simple
        /// types, then one addImmOf entry for each of the 23 variant names, then the twenty shared
        /// instances. The cmp, dateDiff and dateAdd entries read CmpExprKind.SCHEMA and
        /// DatePart.SCHEMA, which runs those classes' static initialization first if it has not
        /// run. An exception there, or in any call here, leaves this type unusable for the rest of
        /// the process, because a failed static constructor is not retried.
        /// </summary>
        static BinaryExprKind()
        {
            // Seven simple types are cast to ImmType and passed to SCHEMA.addImm before any
            // variant entry. Every Variant.Arg built below is declared with SimpleType.INT, so INT
            // has already been handed to SCHEMA by the time Variant.find first receives it.
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.INT_AS_STRING)));
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.INT)));
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.STRING)));
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.DOUBLE)));
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.BOOLEAN_AS_STRING)));
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.BOOLEAN_AS_INT)));
            SCHEMA.addImm(((schema.runtime.types.ImmType)(schema.runtime.types.simple.SimpleType.BOOLEAN)));
            // Each payload-free variant gets its own argument array of Variant.Arg, and each Arg
            // is built from SimpleType.INT, a numeric string and a one-element name array. The
            // members of one family share identical arrays: add, sub, mul and div each rebuild the
            // same four entries, named add to div, with the strings 4 to 7. These strings are not
            // the numbers held in the variant field: add carries 4 here but is variant 0 in
            // instances.
            schema.runtime.types.Variant.Arg[] a0 = new schema.runtime.types.Variant.Arg[4];
            a0[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "4", new string[] {
                        "add"});
            a0[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "5", new string[] {
                        "sub"});
            a0[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "6", new string[] {
                        "mul"});
            a0[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "7", new string[] {
                        "div"});
            // Variant.find receives the variant name, a type name made of BinaryExprKind and the
            // capitalized variant name, SCHEMA itself, and the array wrapped by
            // java.util.Arrays.asList as a fixed-size list view. Its result is cast to ImmType and
            // registered under the variant name through addImmOf. At this point SCHEMA has
            // received only the seven simple types, so this first find sees no variant entries
            // yet.
            SCHEMA.addImmOf("add", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("add", "BinaryExprKindAdd", SCHEMA, java.util.Arrays.asList(a0)))));
            schema.runtime.types.Variant.Arg[] a1 = new schema.runtime.types.Variant.Arg[4];
            a1[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "4", new string[] {
                        "add"});
            a1[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "5", new string[] {
                        "sub"});
            a1[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "6", new string[] {
                        "mul"});
            a1[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "7", new string[] {
                        "div"});
            // Same pattern for sub, over a freshly built copy of the four-entry array in a1. The
            // family members do not reuse a0, so keeping the four arrays identical means changing
            // a0, a1, a2 and a3 together whenever the family changes.
            SCHEMA.addImmOf("sub", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("sub", "BinaryExprKindSub", SCHEMA, java.util.Arrays.asList(a1)))));
            schema.runtime.types.Variant.Arg[] a2 = new schema.runtime.types.Variant.Arg[4];
            a2[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "4", new string[] {
                        "add"});
            a2[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "5", new string[] {
                        "sub"});
            a2[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "6", new string[] {
                        "mul"});
            a2[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "7", new string[] {
                        "div"});
            // mul follows the same shape: its own array a2, the type name BinaryExprKindMul, and
            // registration under mul.
            SCHEMA.addImmOf("mul", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("mul", "BinaryExprKindMul", SCHEMA, java.util.Arrays.asList(a2)))));
            schema.runtime.types.Variant.Arg[] a3 = new schema.runtime.types.Variant.Arg[4];
            a3[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "4", new string[] {
                        "add"});
            a3[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "5", new string[] {
                        "sub"});
            a3[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "6", new string[] {
                        "mul"});
            a3[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "7", new string[] {
                        "div"});
            // div closes the arithmetic family. It is a different variant from divide in the math
            // family below: div is variant 3 and divide is variant 18, each with its own
            // registration, shared instance and name.
            SCHEMA.addImmOf("div", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("div", "BinaryExprKindDiv", SCHEMA, java.util.Arrays.asList(a3)))));
            // A new family starts here. and, or and nvl share a three-entry array carrying the
            // strings 10, 11 and 15, which again differ from their variant numbers 4, 5 and 6.
            // Adding a member to this family means enlarging and extending a4, a5 and a6 alike,
            // and adding a new array for the new member.
            schema.runtime.types.Variant.Arg[] a4 = new schema.runtime.types.Variant.Arg[3];
            a4[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "10", new string[] {
                        "and"});
            a4[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "11", new string[] {
                        "or"});
            a4[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "15", new string[] {
                        "nvl"});
            // and is registered with the logical family's array; or and nvl below repeat the same
            // call with their own copies, a5 and a6.
            SCHEMA.addImmOf("and", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("and", "BinaryExprKindAnd", SCHEMA, java.util.Arrays.asList(a4)))));
            schema.runtime.types.Variant.Arg[] a5 = new schema.runtime.types.Variant.Arg[3];
            a5[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "10", new string[] {
                        "and"});
            a5[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "11", new string[] {
                        "or"});
            a5[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "15", new string[] {
                        "nvl"});
            SCHEMA.addImmOf("or", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("or", "BinaryExprKindOr", SCHEMA, java.util.Arrays.asList(a5)))));
            schema.runtime.types.Variant.Arg[] a6 = new schema.runtime.types.Variant.Arg[3];
            a6[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "10", new string[] {
                        "and"});
            a6[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "11", new string[] {
                        "or"});
            a6[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "15", new string[] {
                        "nvl"});
            SCHEMA.addImmOf("nvl", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("nvl", "BinaryExprKindNvl", SCHEMA, java.util.Arrays.asList(a6)))));
            // cmp carries a payload, so it gets no Variant.find entry. It registers the definition
            // that CmpExprKind's own schema holds under the name CmpExprKind. Reading
            // CmpExprKind.SCHEMA here runs that class's static initialization if it has not run
            // yet. If that initialization in turn read BinaryExprKind.SCHEMA on the same thread,
            // it would find this schema only half filled, because C# does not wait on a type whose
            // static constructor is already running on the current thread.
            SCHEMA.addImmOf("cmp", ((schema.runtime.types.ImmType)(genrap.fileformat.types.expr.CmpExprKind.SCHEMA.getImmDefinition("CmpExprKind"))));
            // String family: strCat, strPrefix, strSuffix, strPos and unknownVariant. It has five
            // entries with the strings 16 to 19 and 22. The name unknownVariant is listed here and
            // also in the math family's nine-entry array, while the unknownVariant registration
            // itself uses the math family's array.
            schema.runtime.types.Variant.Arg[] a7 = new schema.runtime.types.Variant.Arg[5];
            a7[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "16", new string[] {
                        "strCat"});
            a7[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "17", new string[] {
                        "strPrefix"});
            a7[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "18", new string[] {
                        "strSuffix"});
            a7[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "19", new string[] {
                        "strPos"});
            a7[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "22", new string[] {
                        "unknownVariant"});
            // strCat registers with its own copy a7 of the five-entry array. strPrefix, strSuffix
            // and strPos below follow with a8, a9 and a10, and all four copies must stay alike.
            SCHEMA.addImmOf("strCat", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("strCat", "BinaryExprKindStrCat", SCHEMA, java.util.Arrays.asList(a7)))));
            schema.runtime.types.Variant.Arg[] a8 = new schema.runtime.types.Variant.Arg[5];
            a8[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "16", new string[] {
                        "strCat"});
            a8[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "17", new string[] {
                        "strPrefix"});
            a8[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "18", new string[] {
                        "strSuffix"});
            a8[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "19", new string[] {
                        "strPos"});
            a8[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "22", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("strPrefix", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("strPrefix", "BinaryExprKindStrPrefix", SCHEMA, java.util.Arrays.asList(a8)))));
            schema.runtime.types.Variant.Arg[] a9 = new schema.runtime.types.Variant.Arg[5];
            a9[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "16", new string[] {
                        "strCat"});
            a9[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "17", new string[] {
                        "strPrefix"});
            a9[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "18", new string[] {
                        "strSuffix"});
            a9[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "19", new string[] {
                        "strPos"});
            a9[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "22", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("strSuffix", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("strSuffix", "BinaryExprKindStrSuffix", SCHEMA, java.util.Arrays.asList(a9)))));
            schema.runtime.types.Variant.Arg[] a10 = new schema.runtime.types.Variant.Arg[5];
            a10[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "16", new string[] {
                        "strCat"});
            a10[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "17", new string[] {
                        "strPrefix"});
            a10[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "18", new string[] {
                        "strSuffix"});
            a10[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "19", new string[] {
                        "strPos"});
            a10[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "22", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("strPos", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("strPos", "BinaryExprKindStrPos", SCHEMA, java.util.Arrays.asList(a10)))));
            // dateDiff and dateAdd both register the same DatePart definition fetched from
            // DatePart.SCHEMA. The two variants share one payload type and differ only in their
            // names here and in their variant numbers, 12 and 13, in instances.
            SCHEMA.addImmOf("dateDiff", ((schema.runtime.types.ImmType)(genrap.fileformat.types.expr.DatePart.SCHEMA.getImmDefinition("DatePart"))));
            SCHEMA.addImmOf("dateAdd", ((schema.runtime.types.ImmType)(genrap.fileformat.types.expr.DatePart.SCHEMA.getImmDefinition("DatePart"))));
            // Math family: nine entries for pow, log, root, mod, divide, minimum, maximum, extract
            // and unknownVariant, carrying the strings 20, 21 and 23 to 29. Every one of the nine
            // registrations that follow rebuilds this same array under a new local, a11 to a19.
            schema.runtime.types.Variant.Arg[] a11 = new schema.runtime.types.Variant.Arg[9];
            a11[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a11[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a11[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a11[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a11[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a11[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a11[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a11[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a11[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            // pow is the first member of the math family. The eight registrations after it repeat
            // this call with their own name, the matching BinaryExprKind-prefixed type name, and
            // their own array copy.
            SCHEMA.addImmOf("pow", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("pow", "BinaryExprKindPow", SCHEMA, java.util.Arrays.asList(a11)))));
            schema.runtime.types.Variant.Arg[] a12 = new schema.runtime.types.Variant.Arg[9];
            a12[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a12[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a12[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a12[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a12[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a12[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a12[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a12[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a12[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("log", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("log", "BinaryExprKindLog", SCHEMA, java.util.Arrays.asList(a12)))));
            schema.runtime.types.Variant.Arg[] a13 = new schema.runtime.types.Variant.Arg[9];
            a13[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a13[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a13[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a13[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a13[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a13[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a13[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a13[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a13[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("root", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("root", "BinaryExprKindRoot", SCHEMA, java.util.Arrays.asList(a13)))));
            schema.runtime.types.Variant.Arg[] a14 = new schema.runtime.types.Variant.Arg[9];
            a14[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a14[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a14[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a14[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a14[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a14[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a14[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a14[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a14[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("mod", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("mod", "BinaryExprKindMod", SCHEMA, java.util.Arrays.asList(a14)))));
            schema.runtime.types.Variant.Arg[] a15 = new schema.runtime.types.Variant.Arg[9];
            a15[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a15[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a15[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a15[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a15[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a15[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a15[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a15[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a15[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            // divide, variant 18, is registered separately from div, variant 3. They do not share
            // a type name, an argument array or an instance, so code that handles one name does
            // not handle the other.
            SCHEMA.addImmOf("divide", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("divide", "BinaryExprKindDivide", SCHEMA, java.util.Arrays.asList(a15)))));
            schema.runtime.types.Variant.Arg[] a16 = new schema.runtime.types.Variant.Arg[9];
            a16[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a16[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a16[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a16[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a16[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a16[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a16[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a16[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a16[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("minimum", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("minimum", "BinaryExprKindMinimum", SCHEMA, java.util.Arrays.asList(a16)))));
            schema.runtime.types.Variant.Arg[] a17 = new schema.runtime.types.Variant.Arg[9];
            a17[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a17[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a17[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a17[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a17[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a17[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a17[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a17[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a17[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("maximum", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("maximum", "BinaryExprKindMaximum", SCHEMA, java.util.Arrays.asList(a17)))));
            schema.runtime.types.Variant.Arg[] a18 = new schema.runtime.types.Variant.Arg[9];
            a18[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a18[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a18[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a18[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a18[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a18[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a18[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a18[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a18[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            SCHEMA.addImmOf("extract", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("extract", "BinaryExprKindExtract", SCHEMA, java.util.Arrays.asList(a18)))));
            schema.runtime.types.Variant.Arg[] a19 = new schema.runtime.types.Variant.Arg[9];
            a19[0] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "20", new string[] {
                        "pow"});
            a19[1] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "21", new string[] {
                        "log"});
            a19[2] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "23", new string[] {
                        "root"});
            a19[3] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "24", new string[] {
                        "mod"});
            a19[4] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "25", new string[] {
                        "divide"});
            a19[5] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "26", new string[] {
                        "minimum"});
            a19[6] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "27", new string[] {
                        "maximum"});
            a19[7] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "28", new string[] {
                        "extract"});
            a19[8] = new schema.runtime.types.Variant.Arg(schema.runtime.types.simple.SimpleType.INT, "29", new string[] {
                        "unknownVariant"});
            // Last registration: unknownVariant is looked up with the math family's array a19.
            // After this call, each of the 23 variant names has been passed to addImmOf once: 19
            // through Variant.find, cmp through CmpExprKind's definition, and dateDiff and dateAdd
            // through DatePart's.
            SCHEMA.addImmOf("unknownVariant", ((schema.runtime.types.ImmType)(schema.runtime.types.Variant.find("unknownVariant", "BinaryExprKindUnknownVariant", SCHEMA, java.util.Arrays.asList(a19)))));
            // Shared instances for the payload-free variants, built with the one-argument
            // constructor so that value stays null. Being static readonly, these fields can be
            // assigned only here. Each create method for these variants returns one of these
            // objects, so two calls to createAdd give the same reference, and eq answers true on
            // its this == obj test before comparing anything.
            CONST_ADD = new genrap.fileformat.types.expr.BinaryExprKind(((int)(0)));
            CONST_SUB = new genrap.fileformat.types.expr.BinaryExprKind(((int)(1)));
            CONST_MUL = new genrap.fileformat.types.expr.BinaryExprKind(((int)(2)));
            CONST_DIV = new genrap.fileformat.types.expr.BinaryExprKind(((int)(3)));
            CONST_AND = new genrap.fileformat.types.expr.BinaryExprKind(((int)(4)));
            CONST_OR = new genrap.fileformat.types.expr.BinaryExprKind(((int)(5)));
            CONST_NVL = new genrap.fileformat.types.expr.BinaryExprKind(((int)(6)));
            // The numbers jump from 6 to 8 and from 11 to 14 because 7, 12 and 13 belong to cmp,
            // dateDiff and dateAdd. Those instances carry a payload and are allocated on each
            // create call rather than shared.
            CONST_STRCAT = new genrap.fileformat.types.expr.BinaryExprKind(((int)(8)));
            CONST_STRPREFIX = new genrap.fileformat.types.expr.BinaryExprKind(((int)(9)));
            CONST_STRSUFFIX = new genrap.fileformat.types.expr.BinaryExprKind(((int)(10)));
            CONST_STRPOS = new genrap.fileformat.types.expr.BinaryExprKind(((int)(11)));
            CONST_POW = new genrap.fileformat.types.expr.BinaryExprKind(((int)(14)));
            CONST_LOG = new genrap.fileformat.types.expr.BinaryExprKind(((int)(15)));
            CONST_ROOT = new genrap.fileformat.types.expr.BinaryExprKind(((int)(16)));
            CONST_MOD = new genrap.fileformat.types.expr.BinaryExprKind(((int)(17)));
            CONST_DIVIDE = new genrap.fileformat.types.expr.BinaryExprKind(((int)(18)));
            CONST_MINIMUM = new genrap.fileformat.types.expr.BinaryExprKind(((int)(19)));
            CONST_MAXIMUM = new genrap.fileformat.types.expr.BinaryExprKind(((int)(20)));
            CONST_EXTRACT = new genrap.fileformat.types.expr.BinaryExprKind(((int)(21)));
            CONST_UNKNOWNVARIANT = new genrap.fileformat.types.expr.BinaryExprKind(((int)(22)));
        }
        
        /// <summary>
        /// Cached hash code, where 0 means not computed yet. GetHashCode writes it once and
        /// replaces a computed zero with TYPE_HASH, so the cache holds a nonzero value after the
        /// first call. It is the only field written after construction. MemberwiseClone copies
        /// fields, so a clone starts with the same cached value.
        /// </summary>
        private int hash = ((int)(0));
        
        /// <summary>
        /// Fixed number mixed into hash codes. It is XORed into the hash of every variant without a
        /// payload, and it is stored as the hash whenever the computed result is 0.
        /// </summary>
        private const int TYPE_HASH = ((int)(907743850));
        
        /// <summary>
        /// One shared instance for each payload-free variant, assigned only in the static
        /// constructor and returned by the matching create method. The nineteen fields below follow
        /// the same pattern, so there are twenty in all.
        /// </summary>
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_ADD;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_SUB;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_MUL;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_DIV;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_AND;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_OR;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_NVL;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_STRCAT;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_STRPREFIX;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_STRSUFFIX;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_STRPOS;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_POW;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_LOG;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_ROOT;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_MOD;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_DIVIDE;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_MINIMUM;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_MAXIMUM;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_EXTRACT;
        
        private static readonly genrap.fileformat.types.expr.BinaryExprKind CONST_UNKNOWNVARIANT;
        
        /// <summary>
        /// Variant number, 0 to 22, fixed at construction. Every is method compares it with one
        /// constant. done, ToString, eq and GetHashCode all rely on it matching the payload: 7 goes
        /// with a CmpExprKind, 12 or 13 with a DatePart, and every other number with null.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload for cmp, dateDiff and dateAdd, stored as object and cast back by asCmp,
        /// asDateDiff and asDateAdd. It is null in every shared instance. Its runtime type is not
        /// checked here; the typed parameter of the create method that built the instance fixes
        /// which cast is valid.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Builds a payload-free instance. Only the static constructor calls it, once for each of
        /// the twenty shared instances.
        /// </summary>
        private BinaryExprKind(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Builds an instance that carries a payload. The ensure check runs before any field is
        /// set, and is given value != null. That keeps a null payload from createCmp,
        /// createDateDiff or createDateAdd out of a payload variant; without it, asCmp would return
        /// null.
        /// </summary>
        private BinaryExprKind(int variant, object value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Returns the shared add instance without allocating. All twenty payload-free create
        /// methods work this way, so comparing their results by reference gives the same answer as
        /// eq and Equals.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind createAdd()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_ADD;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createSub()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_SUB;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createMul()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_MUL;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createDiv()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_DIV;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createAnd()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_AND;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createOr()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_OR;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createNvl()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_NVL;
        }
        
        /// <summary>
        /// Allocates a new instance with variant 7 holding the given CmpExprKind. Unlike the
        /// payload-free variants, two calls return distinct objects. eq still treats them as equal
        /// when the two payloads are Equal, and GetHashCode mixes in the payload's hash.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind createCmp(genrap.fileformat.types.expr.CmpExprKind value)
        {
            return new genrap.fileformat.types.expr.BinaryExprKind(((int)(7)), ((object)(value)));
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createStrCat()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_STRCAT;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createStrPrefix()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_STRPREFIX;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createStrSuffix()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_STRSUFFIX;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createStrPos()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_STRPOS;
        }
        
        /// <summary>
        /// Allocates variant 12 holding the DatePart. createDateAdd takes the same payload type and
        /// differs only in using variant number 13, so the variant number alone separates a date
        /// difference from a date addition over the same DatePart.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind createDateDiff(genrap.fileformat.types.expr.DatePart value)
        {
            return new genrap.fileformat.types.expr.BinaryExprKind(((int)(12)), ((object)(value)));
        }
        
        /// <summary>
        /// Variant 13 with a DatePart payload. An instance from here is never eq to one from
        /// createDateDiff with an equal DatePart, because eq compares variant numbers before
        /// payloads.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind createDateAdd(genrap.fileformat.types.expr.DatePart value)
        {
            return new genrap.fileformat.types.expr.BinaryExprKind(((int)(13)), ((object)(value)));
        }
        
        /// <summary>
        /// Math-family instances start at variant 14, right after the two date variants. These
        /// numbers are separate from the strings given to Variant.Arg for the same names in the
        /// static constructor, where pow carries 20.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind createPow()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_POW;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createLog()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_LOG;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createRoot()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_ROOT;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createMod()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_MOD;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createDivide()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_DIVIDE;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createMinimum()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_MINIMUM;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createMaximum()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_MAXIMUM;
        }
        
        public static genrap.fileformat.types.expr.BinaryExprKind createExtract()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_EXTRACT;
        }
        
        /// <summary>
        /// Returns the shared variant 22, the highest number in use. done, ToString, the traverser
        /// methods, match and matchUnpack all test it last and throw only beyond it.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind createUnknownVariant()
        {
            return genrap.fileformat.types.expr.BinaryExprKind.CONST_UNKNOWNVARIANT;
        }
        
        /// <summary>
        /// Each is method is a single comparison of variant with that variant's own number, so for
        /// any instance built by this class exactly one of the 23 is methods returns true.
        /// </summary>
        public virtual bool isAdd()
        {
            return this.variant == ((int)(0));
        }
        
        public virtual bool isSub()
        {
            return this.variant == ((int)(1));
        }
        
        public virtual bool isMul()
        {
            return this.variant == ((int)(2));
        }
        
        public virtual bool isDiv()
        {
            return this.variant == ((int)(3));
        }
        
        /// <summary>
        /// and is variant 4. In the schema registration above, its Variant.Arg carries the string
        /// 10, so the two numbering schemes must not be mixed when matching by number.
        /// </summary>
        public virtual bool isAnd()
        {
            return this.variant == ((int)(4));
        }
        
        public virtual bool isOr()
        {
            return this.variant == ((int)(5));
        }
        
        public virtual bool isNvl()
        {
            return this.variant == ((int)(6));
        }
        
        /// <summary>
        /// True only for variant 7, the one variant whose payload is a CmpExprKind. Test it before
        /// calling asCmp, whose ensure check requires it.
        /// </summary>
        public virtual bool isCmp()
        {
            return this.variant == ((int)(7));
        }
        
        /// <summary>
        /// Checks isCmp through ensure and then casts value. Without that check, a payload-free
        /// instance would give null from the cast, because value is null there. A dateDiff instance
        /// would fail the cast itself, because its value is a DatePart.
        /// </summary>
        public virtual genrap.fileformat.types.expr.CmpExprKind asCmp()
        {
            schema.runtime.err.SchemaException.ensure(this.isCmp());
            return ((genrap.fileformat.types.expr.CmpExprKind)(this.value));
        }
        
        public virtual bool isStrCat()
        {
            return this.variant == ((int)(8));
        }
        
        public virtual bool isStrPrefix()
        {
            return this.variant == ((int)(9));
        }
        
        public virtual bool isStrSuffix()
        {
            return this.variant == ((int)(10));
        }
        
        public virtual bool isStrPos()
        {
            return this.variant == ((int)(11));
        }
        
        /// <summary>
        /// True for variant 12. It pairs with asDateDiff, and the traverser, ToString and
        /// matchUnpack test it before reading the DatePart.
        /// </summary>
        public virtual bool isDateDiff()
        {
            return this.variant == ((int)(12));
        }
        
        /// <summary>
        /// Same check-then-cast shape as asCmp. A dateAdd instance also holds a DatePart, but its
        /// variant is 13, so the check here does not accept it: the two date variants cannot read
        /// each other's payload through these methods.
        /// </summary>
        public virtual genrap.fileformat.types.expr.DatePart asDateDiff()
        {
            schema.runtime.err.SchemaException.ensure(this.isDateDiff());
            return ((genrap.fileformat.types.expr.DatePart)(this.value));
        }
        
        public virtual bool isDateAdd()
        {
            return this.variant == ((int)(13));
        }
        
        /// <summary>
        /// Reads the DatePart of variant 13 after the ensure check on isDateAdd; a dateDiff
        /// instance is not accepted here, for the same reason as in asDateDiff.
        /// </summary>
        public virtual genrap.fileformat.types.expr.DatePart asDateAdd()
        {
            schema.runtime.err.SchemaException.ensure(this.isDateAdd());
            return ((genrap.fileformat.types.expr.DatePart)(this.value));
        }
        
        public virtual bool isPow()
        {
            return this.variant == ((int)(14));
        }
        
        public virtual bool isLog()
        {
            return this.variant == ((int)(15));
        }
        
        public virtual bool isRoot()
        {
            return this.variant == ((int)(16));
        }
        
        public virtual bool isMod()
        {
            return this.variant == ((int)(17));
        }
        
        /// <summary>
        /// divide is variant 18, while isDiv tests variant 3. The two methods never both return
        /// true for one instance.
        /// </summary>
        public virtual bool isDivide()
        {
            return this.variant == ((int)(18));
        }
        
        public virtual bool isMinimum()
        {
            return this.variant == ((int)(19));
        }
        
        public virtual bool isMaximum()
        {
            return this.variant == ((int)(20));
        }
        
        public virtual bool isExtract()
        {
            return this.variant == ((int)(21));
        }
        
        /// <summary>
        /// variant 22 is the last number tested in each dispatch chain. unknownVariant is an
        /// ordinary shared, payload-free instance like the others.
        /// </summary>
        public virtual bool isUnknownVariant()
        {
            return this.variant == ((int)(22));
        }
        
        /// <summary>
        /// Builder that generic schema code drives by variant name. The calls must come in this
        /// order: select a variant through VariantConstrImpl, which asUntyped wraps in an
        /// UntypedConstr; in the typed case, fill the returned nested builder; call done; then call
        /// dispose on this Constr. chosen records the selection and resultOrNull holds the finished
        /// value. Each step checks the state the previous step left.
        /// </summary>
        public  class Constr
        {
            
            /// <summary>
            /// Nested builders, one for each payload variant. Each stays null unless
            /// typedVariantConstr selected that variant, and done reads only the one that matches
            /// chosen.
            /// </summary>
            private genrap.fileformat.types.expr.CmpExprKind.Constr cmpConstr;
            
            private genrap.fileformat.types.expr.DatePart.Constr dateDiffConstr;
            
            private genrap.fileformat.types.expr.DatePart.Constr dateAddConstr;
            
            /// <summary>
            /// Selected variant number, or -1 while nothing is chosen. Both selection methods
            /// require -1, so a variant can be picked only once per builder. done throws while
            /// chosen is still -1, because no case matches it.
            /// </summary>
            private int chosen = ((int)(- ((int)(1))));
            
            /// <summary>
            /// Finished value, null until done succeeds. done requires it to be null and dispose
            /// requires it to be set, so done takes effect at most once per builder, and dispose
            /// works only after done.
            /// </summary>
            private genrap.fileformat.types.expr.BinaryExprKind resultOrNull;
            
            /// <summary>
            /// Starts with no variant chosen, no nested builders and no result. chosen already gets
            /// -1 from its initializer and the references are null by default, so these assignments
            /// repeat that starting state.
            /// </summary>
            public Constr()
            {
                this.cmpConstr = null;
                this.dateDiffConstr = null;
                this.dateAddConstr = null;
                this.chosen = ((int)(- ((int)(1))));
                this.resultOrNull = null;
            }
            
            /// <summary>
            /// Wraps a new VariantConstrImpl bound to this builder in an UntypedConstr. Each call
            /// creates a fresh wrapper, but every wrapper writes into this same builder's chosen,
            /// nested builder and result fields, so selecting through one of them blocks selection
            /// through the others.
            /// </summary>
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(((schema.runtime.accessors.constructors.VariantConstr)(new genrap.fileformat.types.expr.BinaryExprKind.Constr.VariantConstrImpl(this))));
            }
            
            /// <summary>
            /// Returns the value built by done. The ensure check on resultOrNull means it must come
            /// after done. Nothing is cleared, so calling it again returns the same instance.
            /// </summary>
            public virtual genrap.fileformat.types.expr.BinaryExprKind dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.resultOrNull != null);
                return this.resultOrNull;
            }
            
            /// <summary>
            /// Calls ObjectImpl.clone, discards its result, and returns the shallow copy made by
            /// object.MemberwiseClone; the method hides the protected inherited one. The copy gets
            /// its own chosen and resultOrNull values but points at the same nested builder
            /// objects, so filling a nested builder through one copy changes what the other copy's
            /// done will read.
            /// </summary>
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }
            
            /// <summary>
            /// Text conversion is left to ObjectImpl.jloToString; it does not list the chosen
            /// variant or the result.
            /// </summary>
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
            
            /// <summary>
            /// Adapter through which generic schema code selects a variant and finishes the build.
            /// Its only state is owner: every call reads or writes the owning Constr's fields, so
            /// several adapters over one Constr act as one.
            /// </summary>
            public  class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr
            {
                
                /// <summary>
                /// The builder this adapter writes to. It is assigned once, in the constructor,
                /// which rejects null.
                /// </summary>
                private readonly genrap.fileformat.types.expr.BinaryExprKind.Constr owner;
                
                /// <summary>
                /// Selects one of the three payload variants by name and returns the untyped
                /// builder for its payload, which the caller fills before calling done. Nothing may
                /// be chosen yet. For example, dateAdd sets chosen to 13 and stores a new DatePart
                /// builder in dateAddConstr, and done later disposes that builder to get the
                /// DatePart. Payload-free names such as add are rejected here and belong to
                /// untypedVariantConstr.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == ((int)(- ((int)(1)))));
                    // Names are compared with string Equals, which is case-sensitive and ordinal,
                    // so Cmp or CMP do not match. A null variantName throws NullReferenceException
                    // on this first comparison, before chosen is touched.
                    if (variantName.Equals("cmp"))
                    {
                        // chosen is set before the nested builder is created. From here on, a
                        // second selection on this builder fails the ensure check above, even if
                        // the caller never fills the payload builder.
                        this.owner.chosen = ((int)(7));
                        this.owner.cmpConstr = genrap.fileformat.types.expr.CmpExprKind.constructor();
                        return this.owner.cmpConstr.asUntyped();
                    }
        
                    else
                    {
                        if (variantName.Equals("dateDiff"))
                        {
                            this.owner.chosen = ((int)(12));
                            this.owner.dateDiffConstr = genrap.fileformat.types.expr.DatePart.constructor();
                            return this.owner.dateDiffConstr.asUntyped();
                        }
        
                        else
                        {
                            if (variantName.Equals("dateAdd"))
                            {
                                this.owner.chosen = ((int)(13));
                                this.owner.dateAddConstr = genrap.fileformat.types.expr.DatePart.constructor();
                                return this.owner.dateAddConstr.asUntyped();
                            }
        
                            else
                            {
                                // Any other name ends here, including all twenty payload-free
                                // names. chosen is left at -1, so a valid selection can still
                                // follow on the same builder.
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }
        
                }
                
                /// <summary>
                /// Selects a payload-free variant by name and sets chosen to the same number that
                /// variant's is method tests. For example, mod sets chosen to 17, and done then
                /// stores the shared instance from createMod. No payload builder is created. The
                /// names cmp, dateDiff and dateAdd are rejected here because they need
                /// typedVariantConstr.
                /// </summary>
                public virtual void untypedVariantConstr(string variantName)
                {
                    schema.runtime.err.SchemaException.ensure(this.owner.chosen == ((int)(- ((int)(1)))));
                    // The chain checks the names in variant order and stops at the first match, so
                    // later names cost more: unknownVariant matches on the twentieth comparison.
                    if (variantName.Equals("add"))
                    {
                        this.owner.chosen = ((int)(0));
                    }
        
                    else
                    {
                        if (variantName.Equals("sub"))
                        {
                            this.owner.chosen = ((int)(1));
                        }
        
                        else
                        {
                            if (variantName.Equals("mul"))
                            {
                                this.owner.chosen = ((int)(2));
                            }
        
                            else
                            {
                                if (variantName.Equals("div"))
                                {
                                    this.owner.chosen = ((int)(3));
                                }
        
                                else
                                {
                                    if (variantName.Equals("and"))
                                    {
                                        this.owner.chosen = ((int)(4));
                                    }
        
                                    else
                                    {
                                        if (variantName.Equals("or"))
                                        {
                                            this.owner.chosen = ((int)(5));
                                        }
        
                                        else
                                        {
                                            if (variantName.Equals("nvl"))
                                            {
                                                this.owner.chosen = ((int)(6));
                                            }
        
                                            else
                                            {
                                                // After nvl the chain moves straight to strCat,
                                                // number 8. Number 7 belongs to cmp, which has a
                                                // payload and is selected only through
                                                // typedVariantConstr.
                                                if (variantName.Equals("strCat"))
                                                {
                                                    this.owner.chosen = ((int)(8));
                                                }
        
                                                else
                                                {
                                                    if (variantName.Equals("strPrefix"))
                                                    {
                                                        this.owner.chosen = ((int)(9));
                                                    }
        
                                                    else
                                                    {
                                                        if (variantName.Equals("strSuffix"))
                                                        {
                                                            this.owner.chosen = ((int)(10));
                                                        }
        
                                                        else
                                                        {
                                                            if (variantName.Equals("strPos"))
                                                            {
                                                                this.owner.chosen = ((int)(11));
                                                            }
        
                                                            else
                                                            {
                                                                // pow gets 14. The numbers 12 and 13 are skipped
                                                                // because dateDiff and dateAdd are selected through
                                                                // typedVariantConstr.
                                                                if (variantName.Equals("pow"))
                                                                {
                                                                    this.owner.chosen = ((int)(14));
                                                                }
        
                                                                else
                                                                {
                                                                    if (variantName.Equals("log"))
                                                                    {
                                                                        this.owner.chosen = ((int)(15));
                                                                    }
        
                                                                    else
                                                                    {
                                                                        if (variantName.Equals("root"))
                                                                        {
                                                                            this.owner.chosen = ((int)(16));
                                                                        }
        
                                                                        else
                                                                        {
                                                                            if (variantName.Equals("mod"))
                                                                            {
                                                                                this.owner.chosen = ((int)(17));
                                                                            }
        
                                                                            else
                                                                            {
                                                                                if (variantName.Equals("divide"))
                                                                                {
                                                                                    this.owner.chosen = ((int)(18));
                                                                                }
        
                                                                                else
                                                                                {
                                                                                    if (variantName.Equals("minimum"))
                                                                                    {
                                                                                        this.owner.chosen = ((int)(19));
                                                                                    }
        
                                                                                    else
                                                                                    {
                                                                                        if (variantName.Equals("maximum"))
                                                                                        {
                                                                                            this.owner.chosen = ((int)(20));
                                                                                        }
        
                                                                                        else
                                                                                        {
                                                                                            if (variantName.Equals("extract"))
                                                                                            {
                                                                                                this.owner.chosen = ((int)(21));
                                                                                            }
        
                                                                                            else
                                                                                            {
                                                                                                if (variantName.Equals("unknownVariant"))
                                                                                                {
                                                                                                    this.owner.chosen = ((int)(22));
                                                                                                }
        
                                                                                                else
                                                                                                {
                                                                                                    // An unrecognized name throws and leaves chosen at
                                                                                                    // -1, as in typedVariantConstr.
                                                                                                    throw schema.runtime.err.SchemaException.err();
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
        
                }
                
                /// <summary>
                /// Turns the recorded choice into the final value and stores it in the owner's
                /// resultOrNull for dispose to return. The payload-free cases fetch the shared
                /// instance through the create methods. The three payload cases first dispose their
                /// nested builder, so that builder must be complete by the time this runs.
                /// </summary>
                public virtual void done()
                {
                    // A second call is refused once a result exists, so the value that dispose
                    // returns cannot be replaced.
                    schema.runtime.err.SchemaException.ensure(this.owner.resultOrNull == null);
                    // Dispatches on the number set by the selection methods. Each case returns
                    // right after storing its result. A chosen of -1, meaning no selection was
                    // made, matches no case and reaches the throw at the end.
                    switch (this.owner.chosen)
                    {
                        case 0:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createAdd()));
                            return;
                        case 1:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createSub()));
                            return;
                        case 2:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createMul()));
                            return;
                        case 3:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createDiv()));
                            return;
                        case 4:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createAnd()));
                            return;
                        case 5:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createOr()));
                            return;
                        case 6:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createNvl()));
                            return;
                        case 7:
        
                            // cmp: the nested CmpExprKind builder's dispose supplies the payload,
                            // and createCmp wraps it in a new variant-7 instance. The assignment
                            // happens only after that whole expression succeeds, so resultOrNull
                            // stays null if the nested dispose throws, and done can be called
                            // again.
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createCmp(((genrap.fileformat.types.expr.CmpExprKind)(((genrap.fileformat.types.expr.CmpExprKind.Constr)(this.owner.cmpConstr)).dispose())))));
                            return;
                        case 8:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createStrCat()));
                            return;
                        case 9:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createStrPrefix()));
                            return;
                        case 10:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createStrSuffix()));
                            return;
                        case 11:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createStrPos()));
                            return;
                        case 12:
        
                            // dateDiff reads dateDiffConstr, while the dateAdd case below reads
                            // dateAddConstr. Which one is set depends on the name
                            // typedVariantConstr received, and it matches chosen.
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createDateDiff(((genrap.fileformat.types.expr.DatePart)(((genrap.fileformat.types.expr.DatePart.Constr)(this.owner.dateDiffConstr)).dispose())))));
                            return;
                        case 13:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createDateAdd(((genrap.fileformat.types.expr.DatePart)(((genrap.fileformat.types.expr.DatePart.Constr)(this.owner.dateAddConstr)).dispose())))));
                            return;
                        case 14:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createPow()));
                            return;
                        case 15:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createLog()));
                            return;
                        case 16:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createRoot()));
                            return;
                        case 17:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createMod()));
                            return;
                        case 18:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createDivide()));
                            return;
                        case 19:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createMinimum()));
                            return;
                        case 20:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createMaximum()));
                            return;
                        case 21:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createExtract()));
                            return;
                        case 22:
        
                            this.owner.resultOrNull = ((genrap.fileformat.types.expr.BinaryExprKind)(genrap.fileformat.types.expr.BinaryExprKind.createUnknownVariant()));
                            return;
                    }
        
                    // Reached only when chosen matches no case. The selection methods set it only
                    // to numbers that have a case here, so this happens when done is called while
                    // chosen is still -1.
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Binds the adapter to its builder. The null test calls GetType on the null
                /// reference, which throws NullReferenceException, so construction fails before
                /// owner is set.
                /// </summary>
                public VariantConstrImpl(Constr a) : 
                        base()
                {
                    if (a == null)
                    {
                        a.GetType();
                    }
        
                    this.owner = a;
                }
                
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                    return base.MemberwiseClone();
                }
                
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
                }
            }

        }
        
        /// <summary>
        /// Read-side counterpart of VariantConstrImpl. Generic schema code uses it to ask an
        /// instance for its variant name and, for the payload variants, for a traverser over the
        /// payload. It keeps only the owner reference and calls the owner's is and as methods on
        /// each request.
        /// </summary>
        public  class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser
        {
            
            /// <summary>
            /// The instance being read. It is never null, because the constructor rejects null.
            /// </summary>
            private readonly genrap.fileformat.types.expr.BinaryExprKind owner;
            
            /// <summary>
            /// Returns a traverser over the payload for cmp, dateDiff and dateAdd, and null for
            /// each of the twenty payload-free variants, so a null result means the variant has no
            /// value, not an error. The checks run in variant order. Every number from 0 to 22 is
            /// matched, so no instance built by this class reaches the final throw.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
            {
                if (this.owner.isAdd())
                {
                    return null;
                }
        
                else
                {
                    if (this.owner.isSub())
                    {
                        return null;
                    }
        
                    else
                    {
                        if (this.owner.isMul())
                        {
                            return null;
                        }
        
                        else
                        {
                            if (this.owner.isDiv())
                            {
                                return null;
                            }
        
                            else
                            {
                                if (this.owner.isAnd())
                                {
                                    return null;
                                }
        
                                else
                                {
                                    if (this.owner.isOr())
                                    {
                                        return null;
                                    }
        
                                    else
                                    {
                                        if (this.owner.isNvl())
                                        {
                                            return null;
                                        }
        
                                        else
                                        {
                                            if (this.owner.isCmp())
                                            {
                                                // asCmp repeats the isCmp check just made and casts
                                                // the payload, then the CmpExprKind's own traverser
                                                // method supplies the result.
                                                return ((genrap.fileformat.types.expr.CmpExprKind)(this.owner.asCmp())).traverser();
                                            }
        
                                            else
                                            {
                                                if (this.owner.isStrCat())
                                                {
                                                    return null;
                                                }
        
                                                else
                                                {
                                                    if (this.owner.isStrPrefix())
                                                    {
                                                        return null;
                                                    }
        
                                                    else
                                                    {
                                                        if (this.owner.isStrSuffix())
                                                        {
                                                            return null;
                                                        }
        
                                                        else
                                                        {
                                                            if (this.owner.isStrPos())
                                                            {
                                                                return null;
                                                            }
        
                                                            else
                                                            {
                                                                if (this.owner.isDateDiff())
                                                                {
                                                                    // dateDiff and dateAdd both return their DatePart
                                                                    // payload's traverser. Only getVariantName tells a
                                                                    // caller which of the two variants it is reading.
                                                                    return ((genrap.fileformat.types.expr.DatePart)(this.owner.asDateDiff())).traverser();
                                                                }
        
                                                                else
                                                                {
                                                                    if (this.owner.isDateAdd())
                                                                    {
                                                                        return ((genrap.fileformat.types.expr.DatePart)(this.owner.asDateAdd())).traverser();
                                                                    }
        
                                                                    else
                                                                    {
                                                                        if (this.owner.isPow())
                                                                        {
                                                                            return null;
                                                                        }
        
                                                                        else
                                                                        {
                                                                            if (this.owner.isLog())
                                                                            {
                                                                                return null;
                                                                            }
        
                                                                            else
                                                                            {
                                                                                if (this.owner.isRoot())
                                                                                {
                                                                                    return null;
                                                                                }
        
                                                                                else
                                                                                {
                                                                                    if (this.owner.isMod())
                                                                                    {
                                                                                        return null;
                                                                                    }
        
                                                                                    else
                                                                                    {
                                                                                        if (this.owner.isDivide())
                                                                                        {
                                                                                            return null;
                                                                                        }
        
                                                                                        else
                                                                                        {
                                                                                            if (this.owner.isMinimum())
                                                                                            {
                                                                                                return null;
                                                                                            }
        
                                                                                            else
                                                                                            {
                                                                                                if (this.owner.isMaximum())
                                                                                                {
                                                                                                    return null;
                                                                                                }
        
                                                                                                else
                                                                                                {
                                                                                                    if (this.owner.isExtract())
                                                                                                    {
                                                                                                        return null;
                                                                                                    }
        
                                                                                                    else
                                                                                                    {
                                                                                                        if (this.owner.isUnknownVariant())
                                                                                                        {
                                                                                                            return null;
                                                                                                        }
        
                                                                                                        else
                                                                                                        {
                                                                                                            // Only an instance whose variant lies outside 0 to
                                                                                                            // 22 reaches here, and neither constructor is ever
                                                                                                            // called with such a number.
                                                                                                            throw schema.runtime.err.SchemaException.err();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
        
            }
            
            /// <summary>
            /// Returns the variant's schema name. These are the same strings used in the addImmOf
            /// registrations and accepted by Constr's selection methods, so a payload-free name
            /// read here, passed to untypedVariantConstr, builds back the same shared instance. For
            /// payload variants only the name comes from here; the payload comes from tryGetValue.
            /// </summary>
            public virtual string getVariantName()
            {
                if (this.owner.isAdd())
                {
                    return "add";
                }
        
                else
                {
                    if (this.owner.isSub())
                    {
                        return "sub";
                    }
        
                    else
                    {
                        if (this.owner.isMul())
                        {
                            return "mul";
                        }
        
                        else
                        {
                            if (this.owner.isDiv())
                            {
                                return "div";
                            }
        
                            else
                            {
                                if (this.owner.isAnd())
                                {
                                    return "and";
                                }
        
                                else
                                {
                                    if (this.owner.isOr())
                                    {
                                        return "or";
                                    }
        
                                    else
                                    {
                                        if (this.owner.isNvl())
                                        {
                                            return "nvl";
                                        }
        
                                        else
                                        {
                                            if (this.owner.isCmp())
                                            {
                                                // For cmp only the bare name is returned, unlike
                                                // ToString, which adds the payload text in
                                                // parentheses.
                                                return "cmp";
                                            }
        
                                            else
                                            {
                                                if (this.owner.isStrCat())
                                                {
                                                    return "strCat";
                                                }
        
                                                else
                                                {
                                                    if (this.owner.isStrPrefix())
                                                    {
                                                        return "strPrefix";
                                                    }
        
                                                    else
                                                    {
                                                        if (this.owner.isStrSuffix())
                                                        {
                                                            return "strSuffix";
                                                        }
        
                                                        else
                                                        {
                                                            if (this.owner.isStrPos())
                                                            {
                                                                return "strPos";
                                                            }
        
                                                            else
                                                            {
                                                                if (this.owner.isDateDiff())
                                                                {
                                                                    return "dateDiff";
                                                                }
        
                                                                else
                                                                {
                                                                    if (this.owner.isDateAdd())
                                                                    {
                                                                        return "dateAdd";
                                                                    }
        
                                                                    else
                                                                    {
                                                                        if (this.owner.isPow())
                                                                        {
                                                                            return "pow";
                                                                        }
        
                                                                        else
                                                                        {
                                                                            if (this.owner.isLog())
                                                                            {
                                                                                return "log";
                                                                            }
        
                                                                            else
                                                                            {
                                                                                if (this.owner.isRoot())
                                                                                {
                                                                                    return "root";
                                                                                }
        
                                                                                else
                                                                                {
                                                                                    if (this.owner.isMod())
                                                                                    {
                                                                                        return "mod";
                                                                                    }
        
                                                                                    else
                                                                                    {
                                                                                        if (this.owner.isDivide())
                                                                                        {
                                                                                            return "divide";
                                                                                        }
        
                                                                                        else
                                                                                        {
                                                                                            if (this.owner.isMinimum())
                                                                                            {
                                                                                                return "minimum";
                                                                                            }
        
                                                                                            else
                                                                                            {
                                                                                                if (this.owner.isMaximum())
                                                                                                {
                                                                                                    return "maximum";
                                                                                                }
        
                                                                                                else
                                                                                                {
                                                                                                    if (this.owner.isExtract())
                                                                                                    {
                                                                                                        return "extract";
                                                                                                    }
        
                                                                                                    else
                                                                                                    {
                                                                                                        if (this.owner.isUnknownVariant())
                                                                                                        {
                                                                                                            return "unknownVariant";
                                                                                                        }
        
                                                                                                        else
                                                                                                        {
                                                                                                            // As in tryGetValue, every number from 0 to 22 is
                                                                                                            // matched above, so instances created through this
                                                                                                            // class never reach this throw.
                                                                                                            throw schema.runtime.err.SchemaException.err();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
        
            }
            
            /// <summary>
            /// Same pattern as the builder's copy method: the result of ObjectImpl.clone is
            /// discarded and a shallow copy is returned, which shares the owner instance with the
            /// original traverser.
            /// </summary>
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
                return base.MemberwiseClone();
            }
            
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
            }
            
            /// <summary>
            /// Same null guard as VariantConstrImpl: GetType on a null argument throws before owner
            /// is assigned.
            /// </summary>
            public VariantTraverserImpl(BinaryExprKind a) : 
                    base()
            {
                if (a == null)
                {
                    a.GetType();
                }
        
                this.owner = a;
            }
        }
        
        /// <summary>
        /// Wraps a new VariantTraverserImpl over this instance in a SchemaTraverser. Each call
        /// allocates a new pair. For payload variants, the wrapper's tryGetValue calls traverser on
        /// the payload object.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(((schema.runtime.accessors.traversers.VariantTraverser)(new genrap.fileformat.types.expr.BinaryExprKind.VariantTraverserImpl(this))));
        }
        
        /// <summary>
        /// Returns a new builder with nothing chosen; see Constr for the order of calls needed to
        /// get a value out of it.
        /// </summary>
        public static genrap.fileformat.types.expr.BinaryExprKind.Constr constructor()
        {
            return new genrap.fileformat.types.expr.BinaryExprKind.Constr();
        }
        
        /// <summary>
        /// Tests the variants in the same order as the other dispatch methods. Every matched branch
        /// is empty. It throws through ocean.common.Err.errM, passing this instance, only when no
        /// is method matches. For variants 0 to 22, which are the only numbers the constructors
        /// receive, a call returns without any effect.
        /// </summary>
        public virtual void match()
        {
            if (this.isAdd())
            {
            }
        
            else
            {
                if (this.isSub())
                {
                }
        
                else
                {
                    if (this.isMul())
                    {
                    }
        
                    else
                    {
                        if (this.isDiv())
                        {
                        }
        
                        else
                        {
                            if (this.isAnd())
                            {
                            }
        
                            else
                            {
                                if (this.isOr())
                                {
                                }
        
                                else
                                {
                                    if (this.isNvl())
                                    {
                                    }
        
                                    else
                                    {
                                        if (this.isCmp())
                                        {
                                        }
        
                                        else
                                        {
                                            if (this.isStrCat())
                                            {
                                            }
        
                                            else
                                            {
                                                if (this.isStrPrefix())
                                                {
                                                }
        
                                                else
                                                {
                                                    if (this.isStrSuffix())
                                                    {
                                                    }
        
                                                    else
                                                    {
                                                        if (this.isStrPos())
                                                        {
                                                        }
        
                                                        else
                                                        {
                                                            if (this.isDateDiff())
                                                            {
                                                            }
        
                                                            else
                                                            {
                                                                if (this.isDateAdd())
                                                                {
                                                                }
        
                                                                else
                                                                {
                                                                    if (this.isPow())
                                                                    {
                                                                    }
        
                                                                    else
                                                                    {
                                                                        if (this.isLog())
                                                                        {
                                                                        }
        
                                                                        else
                                                                        {
                                                                            if (this.isRoot())
                                                                            {
                                                                            }
        
                                                                            else
                                                                            {
                                                                                if (this.isMod())
                                                                                {
                                                                                }
        
                                                                                else
                                                                                {
                                                                                    if (this.isDivide())
                                                                                    {
                                                                                    }
        
                                                                                    else
                                                                                    {
                                                                                        if (this.isMinimum())
                                                                                        {
                                                                                        }
        
                                                                                        else
                                                                                        {
                                                                                            if (this.isMaximum())
                                                                                            {
                                                                                            }
        
                                                                                            else
                                                                                            {
                                                                                                if (this.isExtract())
                                                                                                {
                                                                                                }
        
                                                                                                else
                                                                                                {
                                                                                                    if (this.isUnknownVariant())
                                                                                                    {
                                                                                                    }
        
                                                                                                    else
                                                                                                    {
                                                                                                        // errM receives this instance as an object; this is
                                                                                                        // reached only by a variant outside 0 to 22.
                                                                                                        throw ocean.common.Err.errM(((object)(this)));
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        
        }
        
        /// <summary>
        /// Like match, but for the three payload variants it also calls the matching as method.
        /// That call runs the variant check again and casts value, and its result is discarded, so
        /// for those variants the only effect of the call is the check and the cast.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isAdd())
            {
            }
        
            else
            {
                if (this.isSub())
                {
                }
        
                else
                {
                    if (this.isMul())
                    {
                    }
        
                    else
                    {
                        if (this.isDiv())
                        {
                        }
        
                        else
                        {
                            if (this.isAnd())
                            {
                            }
        
                            else
                            {
                                if (this.isOr())
                                {
                                }
        
                                else
                                {
                                    if (this.isNvl())
                                    {
                                    }
        
                                    else
                                    {
                                        if (this.isCmp())
                                        {
                                            // asCmp's ensure check cannot fail here, because isCmp
                                            // was just true. The cast succeeds because createCmp
                                            // accepts only a CmpExprKind.
                                            this.asCmp();
                                        }
        
                                        else
                                        {
                                            if (this.isStrCat())
                                            {
                                            }
        
                                            else
                                            {
                                                if (this.isStrPrefix())
                                                {
                                                }
        
                                                else
                                                {
                                                    if (this.isStrSuffix())
                                                    {
                                                    }
        
                                                    else
                                                    {
                                                        if (this.isStrPos())
                                                        {
                                                        }
        
                                                        else
                                                        {
                                                            if (this.isDateDiff())
                                                            {
                                                                // The DatePart returned by asDateDiff is dropped, as
                                                                // the CmpExprKind is in the cmp branch above.
                                                                this.asDateDiff();
                                                            }
        
                                                            else
                                                            {
                                                                if (this.isDateAdd())
                                                                {
                                                                    this.asDateAdd();
                                                                }
        
                                                                else
                                                                {
                                                                    if (this.isPow())
                                                                    {
                                                                    }
        
                                                                    else
                                                                    {
                                                                        if (this.isLog())
                                                                        {
                                                                        }
        
                                                                        else
                                                                        {
                                                                            if (this.isRoot())
                                                                            {
                                                                            }
        
                                                                            else
                                                                            {
                                                                                if (this.isMod())
                                                                                {
                                                                                }
        
                                                                                else
                                                                                {
                                                                                    if (this.isDivide())
                                                                                    {
                                                                                    }
        
                                                                                    else
                                                                                    {
                                                                                        if (this.isMinimum())
                                                                                        {
                                                                                        }
        
                                                                                        else
                                                                                        {
                                                                                            if (this.isMaximum())
                                                                                            {
                                                                                            }
        
                                                                                            else
                                                                                            {
                                                                                                if (this.isExtract())
                                                                                                {
                                                                                                }
        
                                                                                                else
                                                                                                {
                                                                                                    if (this.isUnknownVariant())
                                                                                                    {
                                                                                                    }
        
                                                                                                    else
                                                                                                    {
                                                                                                        throw ocean.common.Err.errM(((object)(this)));
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        
        }
        
        /// <summary>
        /// Returns the variant name. For payload variants it returns name(payload), where the
        /// payload text is what StringBuffer.append produces from the payload object. For example,
        /// a dateAdd whose DatePart prints as T gives dateAdd(T), while add gives just add.
        /// </summary>
        public override string ToString()
        {
            if (this.isAdd())
            {
                return "add";
            }
        
            else
            {
                if (this.isSub())
                {
                    return "sub";
                }
        
                else
                {
                    if (this.isMul())
                    {
                        return "mul";
                    }
        
                    else
                    {
                        if (this.isDiv())
                        {
                            return "div";
                        }
        
                        else
                        {
                            if (this.isAnd())
                            {
                                return "and";
                            }
        
                            else
                            {
                                if (this.isOr())
                                {
                                    return "or";
                                }
        
                                else
                                {
                                    if (this.isNvl())
                                    {
                                        return "nvl";
                                    }
        
                                    else
                                    {
                                        if (this.isCmp())
                                        {
                                            // StringBuffer.append(object) adds the payload's text
                                            // between the literal parts, and ToString on the
                                            // buffer produces the finished string. asCmp's check
                                            // passes because isCmp was just true.
                                            return new java.lang.StringBuffer().append("cmp(").append(((object)(this.asCmp()))).append(")").ToString();
                                        }
        
                                        else
                                        {
                                            if (this.isStrCat())
                                            {
                                                return "strCat";
                                            }
        
                                            else
                                            {
                                                if (this.isStrPrefix())
                                                {
                                                    return "strPrefix";
                                                }
        
                                                else
                                                {
                                                    if (this.isStrSuffix())
                                                    {
                                                        return "strSuffix";
                                                    }
        
                                                    else
                                                    {
                                                        if (this.isStrPos())
                                                        {
                                                            return "strPos";
                                                        }
        
                                                        else
                                                        {
                                                            if (this.isDateDiff())
                                                            {
                                                                // Same shape for dateDiff, which prints as
                                                                // dateDiff(...) around the DatePart's text; dateAdd
                                                                // below differs only in its prefix.
                                                                return new java.lang.StringBuffer().append("dateDiff(").append(((object)(this.asDateDiff()))).append(")").ToString();
                                                            }
        
                                                            else
                                                            {
                                                                if (this.isDateAdd())
                                                                {
                                                                    return new java.lang.StringBuffer().append("dateAdd(").append(((object)(this.asDateAdd()))).append(")").ToString();
                                                                }
        
                                                                else
                                                                {
                                                                    if (this.isPow())
                                                                    {
                                                                        return "pow";
                                                                    }
        
                                                                    else
                                                                    {
                                                                        if (this.isLog())
                                                                        {
                                                                            return "log";
                                                                        }
        
                                                                        else
                                                                        {
                                                                            if (this.isRoot())
                                                                            {
                                                                                return "root";
                                                                            }
        
                                                                            else
                                                                            {
                                                                                if (this.isMod())
                                                                                {
                                                                                    return "mod";
                                                                                }
        
                                                                                else
                                                                                {
                                                                                    if (this.isDivide())
                                                                                    {
                                                                                        return "divide";
                                                                                    }
        
                                                                                    else
                                                                                    {
                                                                                        if (this.isMinimum())
                                                                                        {
                                                                                            return "minimum";
                                                                                        }
        
                                                                                        else
                                                                                        {
                                                                                            if (this.isMaximum())
                                                                                            {
                                                                                                return "maximum";
                                                                                            }
        
                                                                                            else
                                                                                            {
                                                                                                if (this.isExtract())
                                                                                                {
                                                                                                    return "extract";
                                                                                                }
        
                                                                                                else
                                                                                                {
                                                                                                    if (this.isUnknownVariant())
                                                                                                    {
                                                                                                        return "unknownVariant";
                                                                                                    }
        
                                                                                                    else
                                                                                                    {
                                                                                                        // Reached only by a variant outside 0 to 22, which
                                                                                                        // no constructor call in this class produces.
                                                                                                        throw schema.runtime.err.SchemaException.err();
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Structural equality: two instances are eq when they have the same variant and either
        /// both payloads are null or this payload's Equals accepts the other. Payload-free variants
        /// therefore compare by variant alone. cmp instances built from two separate but equal
        /// CmpExprKind values are eq even though createCmp made two objects. A null argument gives
        /// false, never an exception.
        /// </summary>
        public virtual bool eq(genrap.fileformat.types.expr.BinaryExprKind obj)
        {
            if (obj == null)
            {
                return false;
            }
        
            else
            {
                // Reference shortcut. For two results of the same payload-free create method, this
                // test already succeeds.
                if (this == obj)
                {
                    return true;
                }
        
                else
                {
                    // Different variant numbers skip to the final false, so dateDiff and dateAdd
                    // over the same DatePart are never eq.
                    if (this.variant == obj.variant)
                    {
                        // Both payloads null is the payload-free case. One null and one set cannot
                        // occur between two instances of one variant built by the create methods,
                        // but that case would still give false.
                        if (this.value == null)
                        {
                            if (obj.value != null)
                            {
                                return false;
                            }
        
                        }
        
                        else
                        {
                            // The decision is made by this payload's Equals on the other payload,
                            // so the result follows the payload type's own equality. The null test
                            // comes first, so a missing payload on the other side gives false
                            // without calling Equals.
                            if ((obj.value == null) || (!(this.value.Equals(obj.value))))
                            {
                                return false;
                            }
        
                        }
        
                        return true;
                    }
        
                }
        
            }
        
            // Reached when the variants differ, because the branches above return only when the
            // variants match.
            return false;
        }
        
        /// <summary>
        /// Shallow copy, as in the nested classes. The copy shares the payload object and keeps the
        /// cached hash, so it is eq to the original and hashes the same. It is still a different
        /// object from the shared instance that the create methods return.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Overrides object equality with a type test followed by eq. The is test also covers null,
        /// because null is not a BinaryExprKind, so Equals(null) returns false.
        /// </summary>
        public override bool Equals(object obj) {
            if ((!(obj is genrap.fileformat.types.expr.BinaryExprKind)) || (!(this.eq(((genrap.fileformat.types.expr.BinaryExprKind)(obj))))))
            {
                return false;
            }
        
            return true;
        }
        
        /// <summary>
        /// Computes the hash once and caches it. The base is variant times (variant minus 79) plus
        /// 1601. The base is then XORed with the payload's hash, or with TYPE_HASH when there is no
        /// payload. For add, variant 0 gives 1601 XOR TYPE_HASH. For cmp, variant 7 gives 7 * -72 +
        /// 1601 = 1097 before the payload's hash is mixed in.
        /// </summary>
        public override int GetHashCode() {
            // 0 marks the hash as not computed. A computed result of 0 is stored as TYPE_HASH
            // below, so this test fails on every later call and the work is done once.
            if (this.hash == ((int)(0)))
            {
                // For variants 0 to 22 this base is never 0: variant squared minus 79 times
                // variant plus 1601 has no real root. Over that range it falls steadily from 1601
                // at variant 0, through 1523 at variant 1, to 22 * -57 + 1601 = 347 at variant 22.
                int result = ((int)((((((int)(this.variant))) * ((((int)(this.variant))) - ((int)(79)))) + ((int)(1601)))));
                if (this.value != null)
                {
                    int xorResult = result;
                    object x = this.value;
                    // A string payload would use StringImpl.hashCode, and any other payload uses
                    // ObjectImpl.hashCode. CmpExprKind and DatePart payloads take the second
                    // branch, so two eq payloads hash alike only when that hash agrees with their
                    // Equals.
                    result = ((int)(xorResult ^ (x is string ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(x))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x))));
                }
        
                else
                {
                    // Payload-free variants XOR the base with TYPE_HASH. Their bases are all
                    // different, since the base falls steadily over 0 to 22, so XOR with one
                    // shared constant keeps their hashes different too.
                    result = ((int)(result ^ ((int)(genrap.fileformat.types.expr.BinaryExprKind.TYPE_HASH))));
                }
        
                // A computed 0 is replaced by TYPE_HASH because 0 is the not-computed marker; a
                // stored zero would make every call compute the hash again.
                this.hash = ((int)(result != ((int)(0)) ? result : ((int)(genrap.fileformat.types.expr.BinaryExprKind.TYPE_HASH))));
            }
        
            return this.hash;
        }
    }
}
