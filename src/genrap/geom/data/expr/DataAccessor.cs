/*
 * Answers data lookups for one report region, using a data mode that is fixed when the accessor is
 * built. The mode has a kind, normal view or print, and a body: formulas shown, error in data,
 * empty data, more data, or a real record. getString and getChartString turn a reference into
 * display text with a kind marker. getArray turns a reference into an Array, and the Array's get
 * hands out one child DataAccessor per row, so nested regions are served by walking down this same
 * pair of types. A placeholder body passes itself on to every array and row below it, and the view
 * kind and data dictionary are passed unchanged down the whole tree.
 */
using System;

namespace genrap.geom.data.expr {
    /// <summary>
    /// Serves field values and record arrays according to the data mode. The mode can be real data,
    /// formulas shown, a data error, no data, or data cut off by limits.
    /// </summary>
    public class DataAccessor {
        /// <summary>
        /// Unused placeholder.
        /// </summary>
        private const string NULL = "";
        
        /// <summary>
        /// Text shown in place of a value when the body is more-data. The nested Array has its own
        /// integer constant with the same name, which is a state code and not this text.
        /// </summary>
        private const string MORE_DATA = "{...}";
        
        /// <summary>
        /// The single piece of state. It is set once in the constructor, and every public method
        /// reads it on each call.
        /// </summary>
        public readonly genrap.geom.intf.types.DataMode dm;
        
        private DataAccessor(genrap.geom.intf.types.DataMode dm) {
            this.dm = dm;
        }

        /// <summary>
        /// The only public way to build an accessor from outside. Deeper accessors are made by
        /// Array.get through the private factories below.
        /// </summary>
        public static DataAccessor create(genrap.geom.intf.types.DataMode dm) {
            return new DataAccessor(dm);
        }

        /// <summary>
        /// Used by Array.get for each real row. The kind and dictionary are passed through
        /// unchanged, so a print accessor stays a print accessor at every depth.
        /// </summary>
        private static DataAccessor mkRec(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd, genrap.odl.intf.types.datatypes.TreeData rec, genrap.odl.intf.types.datatypes.TreeDataLimits limits) {
            // A record is wrapped together with the limits of its own children, so nested arrays
            // further down still know whether they were cut off.
            return new DataAccessor(genrap.geom.intf.types.DataMode.create(dmk, genrap.geom.intf.types.DataModeBody.createData(genrap.odl.intf.types.datatypes.LimitedTreeData.create(rec, limits)), sdd));
        }

        /// <summary>
        /// This factory and the three after it build the placeholder accessors that a placeholder
        /// Array hands out for every row. Each keeps the caller's kind and dictionary.
        /// </summary>
        private static DataAccessor mkErrorInData(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
            return new DataAccessor(genrap.geom.intf.types.DataMode.create(dmk, genrap.geom.intf.types.DataModeBody.createErrorInData(), sdd));
        }

        private static DataAccessor mkEmptyData(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
            return new DataAccessor(genrap.geom.intf.types.DataMode.create(dmk, genrap.geom.intf.types.DataModeBody.createEmptyData(), sdd));
        }

        /// <summary>
        /// The expression text comes from the Array that was built in show-formulas state, so it
        /// stays the same at every nesting level.
        /// </summary>
        private static DataAccessor mkShowFormulas(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd, genrap.reportschema.ExprsText exprsText) {
            return new DataAccessor(genrap.geom.intf.types.DataMode.create(dmk, genrap.geom.intf.types.DataModeBody.createShowFormulas(exprsText), sdd));
        }

        private static DataAccessor mkMoreData(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
            return new DataAccessor(genrap.geom.intf.types.DataMode.create(dmk, genrap.geom.intf.types.DataModeBody.createMoreData(), sdd));
        }

        /// <summary>
        /// A null result means "no string here", and both string getters then show the no-data
        /// text. A missing reference, an array and an ident all give null. A field that holds null
        /// gives an empty string marked as info instead, so it never shows the no-data text. An
        /// error field gives the dictionary's error text marked as an error.
        /// </summary>
        private static genrap.geom.data.types.DataString tryAsString(genrap.odl.intf.types.datatypes.FieldData objOrNull, genrap.reportschema.SimpleDataDict sdd) {
            genrap.geom.data.types.DataString result;
            if (objOrNull != null) {
                if (objOrNull.isScalar()) {
                    result = genrap.geom.data.types.DataString.create(objOrNull.asScalar(), genrap.geom.data.types.DataStringKind.createNormal());
                }
                else if (objOrNull.isArr() || objOrNull.isIdent()) {
                    result = null;
                }
                else if (objOrNull.isNull()) {
                    result = genrap.geom.data.types.DataString.create("", genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
                }
                else if (objOrNull.isError()) {
                    result = genrap.geom.data.types.DataString.create(sdd.getError(), genrap.geom.data.types.DataStringKind.createErr());
                }
                else {
                    // Any field kind that none of the checks above matches fails here.
                    throw ocean.common.Err.errM((object)objOrNull);
                }
            }
            else {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Only an array field gives a result. Null and error fields also give null, and getArray
        /// then uses isError to tell an error from a reference that is simply missing.
        /// </summary>
        private static genrap.odl.intf.types.datatypes.ArrData tryAsArray(genrap.odl.intf.types.datatypes.FieldData objOrNull) {
            genrap.odl.intf.types.datatypes.ArrData result;
            if (objOrNull == null) {
                result = null;
            }
            else if (objOrNull.isScalar()) {
                result = null;
            }
            else if (objOrNull.isIdent()) {
                result = null;
            }
            else if (objOrNull.isArr()) {
                result = objOrNull.asArr();
            }
            else if (objOrNull.isNull() || objOrNull.isError()) {
                result = null;
            }
            else {
                throw ocean.common.Err.errM((object)objOrNull);
            }
            return result;
        }

        private DataAccessor.Array mkArray(genrap.odl.intf.types.datatypes.ArrData arr, genrap.odl.intf.types.datatypes.ArrDataLimits arrLimits, genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
            return DataAccessor.Array.mkArray(arr, arrLimits, dmk, sdd, genrap.reportschema.ExprsText.EMPTY);
        }

        /// <summary>
        /// Placeholder bodies map straight to a placeholder Array of the same state, and the
        /// reference is ignored. Only a data body resolves the reference.
        /// </summary>
        public virtual DataAccessor.Array getArray(string @ref) {
            DataAccessor self = this;
            genrap.geom.intf.types.DataMode mode = dm;
            genrap.geom.intf.types.DataModeKind kind = mode.getKind();
            genrap.geom.intf.types.DataModeBody body = mode.getMode();
            genrap.reportschema.SimpleDataDict sdd = mode.getSdd();
            genrap.odl.intf.types.datatypes.FieldData field;
            genrap.odl.intf.types.datatypes.ArrData arr;
            genrap.odl.intf.types.datatypes.ArrDataLimits limits;
            DataAccessor.Array array;
            if (body.isShowFormulas()) {
                array = DataAccessor.Array.mkShowFormulasArray(mode.getKind(), sdd, body.asShowFormulas());
            }
            else if (body.isErrorInData()) {
                array = DataAccessor.Array.mkErrorInDataArray(mode.getKind(), sdd);
            }
            else if (body.isEmptyData()) {
                array = DataAccessor.Array.mkEmptyDataArray(mode.getKind(), sdd);
            }
            else if (body.isMoreData()) {
                array = DataAccessor.Array.mkMoreDataArray(mode.getKind(), sdd);
            }
            else if (body.isData()) {
                field = self.tryResolveRef(body.asData().getData(), @ref);
                arr = tryAsArray(field);
                // Limits are looked up with the same reference key as the data, in the limits that
                // belong to the current record.
                limits = self.getArrLimits(body.asData(), @ref);
                // A real array keeps its limits, so size() adds a trailing row when those limits
                // say the data was cut off.
                if (arr != null) {
                    array = self.mkArray(arr, limits, mode.getKind(), sdd);
                }
                else if (kind.isNormal()) {
                    if (self.isError(field)) {
                        array = DataAccessor.Array.mkErrorInDataArray(kind, sdd);
                    }
                    else if (limits.getMoreData()) {
                        array = self.mkArray(genrap.odl.intf.types.datatypes.ArrData.EMPTY, limits, kind, sdd);
                    }
                    else {
                        // Absent, not an error, and not cut off: an empty-data array. It has one
                        // row in normal view and zero rows in print.
                        array = DataAccessor.Array.mkEmptyDataArray(kind, sdd);
                    }
                }
                else if (kind.isForPrinting()) {
                    // In print, a missing or error array becomes an empty real array with no
                    // more-data flag. size() then returns 0, so nothing is printed for it.
                    array = self.mkArray(genrap.odl.intf.types.datatypes.ArrData.EMPTY, genrap.odl.intf.types.datatypes.ArrDataLimits.create(false, genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY), kind, sdd);
                }
                else {
                    throw ocean.common.Err.errM((object)kind);
                }
            }
            else {
                // A body that matches none of the five known kinds fails here.
                throw ocean.common.Err.err();
            }
            
            return array;
        }

        /// <summary>
        /// Only an error field gives true. Null, meaning the reference was missing, gives false, so
        /// getArray goes on to check the limits.
        /// </summary>
        private bool isError(genrap.odl.intf.types.datatypes.FieldData fdOrNull) {
            bool result;
            if (fdOrNull == null) {
                result = false;
            }
            else if (fdOrNull.isScalar() || fdOrNull.isIdent() || fdOrNull.isArr() || fdOrNull.isNull()) {
                result = false;
            }
            else if (fdOrNull.isError()) {
                result = true;
            }
            else {
                throw ocean.common.Err.errM((object)fdOrNull);
            }
            return result;
        }

        /// <summary>
        /// A reference with no limits entry counts as complete, with no more-data flag and no child
        /// limits.
        /// </summary>
        private genrap.odl.intf.types.datatypes.ArrDataLimits getArrLimits(genrap.odl.intf.types.datatypes.LimitedTreeData data, string @ref) {
            // tryGet gives null when the reference has no limits entry, and the default below is
            // then used.
            genrap.odl.intf.types.datatypes.ArrDataLimits limits = data.getLimits().tryGet(@ref);
            if (limits == null) {
                limits = genrap.odl.intf.types.datatypes.ArrDataLimits.create(false, genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
            }
            return limits;
        }

        /// <summary>
        /// Never returns null. Formulas show as "{ref}". A missing reference, or one that is not
        /// scalar, shows the no-data text.
        /// </summary>
        public virtual genrap.geom.data.types.DataString getString(string @ref) {
            DataAccessor self = this;
            genrap.geom.intf.types.DataMode mode = dm;
            genrap.geom.intf.types.DataModeBody body = mode.getMode();
            genrap.geom.intf.types.DataModeKind kind = mode.getKind();
            genrap.reportschema.SimpleDataDict sdd = mode.getSdd();
            genrap.geom.data.types.DataString str;
            genrap.geom.data.types.DataString result;
            if (body.isShowFormulas()) {
                result = genrap.geom.data.types.DataString.create(new java.lang.StringBuffer().append("{").append(@ref).append("}").ToString(), genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
            }
            else if (body.isErrorInData()) {
                result = genrap.geom.data.types.DataString.create(sdd.getError(), genrap.geom.data.types.DataStringKind.createErr());
            }
            else if (body.isEmptyData()) {
                result = genrap.geom.data.types.DataString.create(self.getNoDataString(kind, sdd), genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
            }
            else if (body.isMoreData()) {
                // The Moredata info kind lets callers tell cut-off text apart from ordinary info
                // text.
                result = genrap.geom.data.types.DataString.create(MORE_DATA, genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createMoredata()));
            }
            else if (body.isData()) {
                // Resolves the reference in the current record only. Any null from tryAsString,
                // such as a missing reference or an array, falls through to the no-data text of
                // the current view kind.
                str = tryAsString(self.tryResolveRef(body.asData().getData(), @ref), sdd);
                if (str != null) {
                    result = str;
                }
                else {
                    result = genrap.geom.data.types.DataString.create(self.getNoDataString(kind, sdd), genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
                }
            }
            else {
                throw ocean.common.Err.err();
            }
            
            return result;
        }

        /// <summary>
        /// In print output a single space is used instead of the dictionary's no-data text, so no
        /// placeholder wording appears on paper.
        /// </summary>
        private string getNoDataString(genrap.geom.intf.types.DataModeKind kind, genrap.reportschema.SimpleDataDict sdd) {
            string result;
            // Same kind check as in isForPrinting: any kind other than normal or print throws.
            if (kind.isNormal()) {
                result = sdd.getNoData();
            }
            else if (kind.isForPrinting()) {
                result = " ";
            }
            else {
                throw ocean.common.Err.errM((object)kind);
            }
            return result;
        }

        private genrap.odl.intf.types.datatypes.FieldData tryResolveRef(genrap.odl.intf.types.datatypes.TreeData data, string @ref) {
            return data.tryGet(@ref);
        }

        public virtual genrap.reportschema.SimpleDataDict getSdd() {
            return dm.getSdd();
        }

        /// <summary>
        /// Same as getString, except that formula display and cut-off data both return the caller's
        /// dummy value, so a chart always gets a usable string.
        /// </summary>
        public virtual genrap.geom.data.types.DataString getChartString(string @ref, string dummy) {
            // Errors and missing data are handled as in getString. Empty data is tested before
            // error in data here, but the branches exclude each other, so the order does not
            // change the result.
            DataAccessor self = this;
            genrap.geom.intf.types.DataMode mode = dm;
            genrap.geom.intf.types.DataModeBody body = mode.getMode();
            genrap.geom.intf.types.DataModeKind kind = mode.getKind();
            genrap.reportschema.SimpleDataDict sdd = mode.getSdd();
            genrap.geom.data.types.DataString str;
            genrap.geom.data.types.DataString result;
            if (body.isShowFormulas()) {
                result = genrap.geom.data.types.DataString.create(dummy, genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
            }
            else if (body.isEmptyData()) {
                result = genrap.geom.data.types.DataString.create(self.getNoDataString(kind, sdd), genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
            }
            else if (body.isErrorInData()) {
                result = genrap.geom.data.types.DataString.create(sdd.getError(), genrap.geom.data.types.DataStringKind.createErr());
            }
            else if (body.isMoreData()) {
                // The text is the dummy, but the kind stays Moredata, so the chart can still tell
                // that the data was cut off.
                result = genrap.geom.data.types.DataString.create(dummy, genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createMoredata()));
            }
            else if (body.isData()) {
                str = tryAsString(self.tryResolveRef(body.asData().getData(), @ref), sdd);
                if (str != null) {
                    result = str;
                }
                else {
                    result = genrap.geom.data.types.DataString.create(self.getNoDataString(kind, sdd), genrap.geom.data.types.DataStringKind.createInfo(genrap.geom.data.types.Info.createOther()));
                }
            }
            else {
                throw ocean.common.Err.err();
            }
            
            return result;
        }

        /// <summary>
        /// Reads the kind alone and ignores the body. A kind that is neither normal nor print
        /// throws.
        /// </summary>
        public virtual bool isForPrinting() {
            genrap.geom.intf.types.DataMode mode = dm;
            genrap.geom.intf.types.DataModeKind kind = mode.getKind();
            bool result;
            if (kind.isNormal()) {
                result = false;
            }
            else if (kind.isForPrinting()) {
                result = true;
            }
            else {
                throw ocean.common.Err.errM((object)kind);
            }
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        
        /// <summary>
        /// Holds either a real array of records or a placeholder state that stands for one. One
        /// object covers both cases, so callers only ever use size() and get().
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Array {
            /// <summary>
            /// State codes for this Array, private to it. Only the first constructor sets ARRAY,
            /// and each placeholder factory passes one of the other four codes.
            /// </summary>
            private const int ERROR_IN_DATA = 1;
            
            private const int SHOW_FORMULAS = 2;
            
            private const int ARRAY = 3;
            
            private const int MORE_DATA = 4;
            
            private const int EMPTY_DATA = 5;
            
            /// <summary>
            /// ArrData.EMPTY for every placeholder state, so arr.size() is 0 there.
            /// </summary>
            private readonly genrap.odl.intf.types.datatypes.ArrData arr;
            
            /// <summary>
            /// Placeholders get a limits value with no more-data flag and no child limits.
            /// </summary>
            private readonly genrap.odl.intf.types.datatypes.ArrDataLimits arrLimits;
            
            private readonly int state;
            
            private readonly genrap.geom.intf.types.DataModeKind dmk;
            
            private readonly genrap.reportschema.SimpleDataDict sdd;
            
            /// <summary>
            /// Used only in the show-formulas state. Every other factory passes ExprsText.EMPTY.
            /// </summary>
            private readonly genrap.reportschema.ExprsText exprsText;
            
            /// <summary>
            /// Constructor for real data. The state is always ARRAY.
            /// </summary>
            private Array(genrap.odl.intf.types.datatypes.ArrData arr, genrap.odl.intf.types.datatypes.ArrDataLimits arrLimits, genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd, genrap.reportschema.ExprsText exprsText) {
                this.arr = arr;
                this.arrLimits = arrLimits;
                this.dmk = dmk;
                this.sdd = sdd;
                state = ARRAY;
                this.exprsText = exprsText;
            }

            public static DataAccessor.Array mkEmptyDataArray(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
                return new DataAccessor.Array(EMPTY_DATA, dmk, sdd, genrap.reportschema.ExprsText.EMPTY);
            }

            public static DataAccessor.Array mkMoreDataArray(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
                return new DataAccessor.Array(MORE_DATA, dmk, sdd, genrap.reportschema.ExprsText.EMPTY);
            }

            /// <summary>
            /// Constructor for placeholder states. It fills in an empty array and empty limits so
            /// the fields are never null.
            /// </summary>
            private Array(int state, genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd, genrap.reportschema.ExprsText exprsText) {
                arr = genrap.odl.intf.types.datatypes.ArrData.EMPTY;
                arrLimits = genrap.odl.intf.types.datatypes.ArrDataLimits.create(false, genrap.odl.intf.types.datatypes.TreeDataLimits.EMPTY);
                this.state = state;
                this.dmk = dmk;
                this.sdd = sdd;
                this.exprsText = exprsText;
            }
            
            public static DataAccessor.Array mkArray(genrap.odl.intf.types.datatypes.ArrData arr, genrap.odl.intf.types.datatypes.ArrDataLimits arrLimits, genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd, genrap.reportschema.ExprsText exprsText) {
                return new DataAccessor.Array(arr, arrLimits, dmk, sdd, exprsText);
            }
            
            public static DataAccessor.Array mkErrorInDataArray(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd) {
                return new DataAccessor.Array(ERROR_IN_DATA, dmk, sdd, genrap.reportschema.ExprsText.EMPTY);
            }
            
            public static DataAccessor.Array mkShowFormulasArray(genrap.geom.intf.types.DataModeKind dmk, genrap.reportschema.SimpleDataDict sdd, genrap.reportschema.ExprsText exprsText) {
                return new DataAccessor.Array(SHOW_FORMULAS, dmk, sdd, exprsText);
            }

            /// <summary>
            /// Placeholder states count as one row in normal view and zero rows in print output. A
            /// real array gets one extra trailing row when its data was cut off.
            /// </summary>
            public virtual int size() {
                genrap.geom.intf.types.DataModeKind kind;
                int count;
                // Show-formulas and more-data states count one row in both view kinds, so the
                // formula or the cut-off marker is drawn even in print.
                if (state == SHOW_FORMULAS || state == MORE_DATA) {
                    count = 1;
                }
                else if (state == ERROR_IN_DATA || state == EMPTY_DATA || state == ARRAY && arr.size() == 0) {
                    kind = dmk;
                    if (kind.isNormal()) {
                        count = 1;
                    }
                    else if (kind.isForPrinting()) {
                        count = 0;
                    }
                    else {
                        throw ocean.common.Err.errM((object)kind);
                    }
                }
                else if (arrLimits.getMoreData()) {
                    count = arr.size() + 1;
                }
                else {
                    count = arr.size();
                }
                return count;
            }
            
            /// <summary>
            /// Placeholder states ignore ix, and every index gives an accessor of the same
            /// placeholder state.
            /// </summary>
            public virtual DataAccessor @get(int ix) {
                DataAccessor accessor;
                if (state == ERROR_IN_DATA) {
                    accessor = DataAccessor.mkErrorInData(dmk, sdd);
                }
                else if (state == EMPTY_DATA) {
                    accessor = DataAccessor.mkEmptyData(dmk, sdd);
                }
                else if (state == SHOW_FORMULAS) {
                    accessor = DataAccessor.mkShowFormulas(dmk, sdd, exprsText);
                }
                else if (state == MORE_DATA) {
                    accessor = DataAccessor.mkMoreData(dmk, sdd);
                }
                else if (state == ARRAY) {
                    // The index of the extra trailing row is arr.size(), and it yields a more-data
                    // accessor, not a record.
                    if (arrLimits.getMoreData() && ix >= arr.size()) {
                        accessor = DataAccessor.mkMoreData(dmk, sdd);
                    }
                    else {
                        // The limits of the array's children become the limits of each child
                        // accessor, so getArray one level down finds the cut-off flags for that
                        // record's own arrays.
                        accessor = DataAccessor.mkRec(dmk, sdd, @get(arr, ix), arrLimits.getChildren());
                    }
                }
                else {
                    throw ocean.common.Err.err();
                }
                return accessor;
            }
            
            /// <summary>
            /// An index out of range gives an empty record and never throws. This covers the single
            /// placeholder row that normal view shows for an empty array.
            /// </summary>
            private static genrap.odl.intf.types.datatypes.TreeData @get(genrap.odl.intf.types.datatypes.ArrData arr, int ix) {
                genrap.odl.intf.types.datatypes.TreeData rec;
                // A negative index is treated like one past the end. Either gives TreeData.EMPTY,
                // so every lookup in that record finds nothing.
                if (ix < 0 || ix >= arr.size()) {
                    rec = genrap.odl.intf.types.datatypes.TreeData.EMPTY;
                }
                else {
                    rec = arr.@get(ix);
                }
                return rec;
            }
            
            /// <summary>
            /// The value returned is the shallow copy from the .NET base MemberwiseClone. The
            /// result of ObjectImpl.clone is not kept.
            /// </summary>
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
