/*
 * Holds fifteen boolean switches as one immutable value and gives that value value semantics.
 * Instances come only from the static create factory or from the set methods, and each of those
 * builds a fresh object through the private constructor instead of changing the receiver. Equality
 * compares all fifteen flags one by one through the getters, and ToString writes them in
 * declaration order. GetHashCode folds the flags into one number the first time it is asked and
 * then keeps it in the only mutable field. The flag fields never change after construction, so the
 * cached hash stays valid for the object's whole life.
 */
namespace genrap.logic.intf.appliers
{
	using System;
	using System.Text;
	
	/// <summary>
	/// Every instance is fixed at construction. The only ways to get a different combination of
	/// flags are create and the set methods, which return new objects.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DocumentActionsEnabled:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode. It is also the value stored when the folded hash comes out as
		/// zero, so a computed hash is never zero.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(1618932127));
		/// <summary>
		/// Cached hash, where zero means not yet computed. It is not readonly because GetHashCode
		/// fills it in after construction, and it is the only field that changes over an object's
		/// life.
		/// </summary>
		private int hash;
		/// <summary>
		/// The fifteen flags are readonly and set only in the constructor. Their declaration order
		/// is the parameter order of the constructor, create and every set method, and also the
		/// order in which eq, ToString and GetHashCode visit them.
		/// </summary>
		private readonly bool isNotAppletMode;
		private readonly bool saveGrsAs;
		private readonly bool closeGrs;
		private readonly bool associateReportWithUfn;
		private readonly bool saveUfn;
		private readonly bool generateXls;
		private readonly bool xlsPreview;
		private readonly bool selectDataSource;
		private readonly bool selectDataLimit;
		private readonly bool goOffline;
		private readonly bool promptAllParams;
		private readonly bool refreshData;
		private readonly bool addUserQuery;
		private readonly bool showMetadataEditor;
		private readonly bool metaDataRetrieve;
		
		/// <summary>
		/// Private, so callers must go through create or a set method. It assigns each argument to
		/// the field of the same name without any checks.
		/// </summary>
		private DocumentActionsEnabled(bool isNotAppletMode, bool saveGrsAs, bool closeGrs, bool associateReportWithUfn, bool saveUfn, bool generateXls, bool xlsPreview, bool selectDataSource, bool selectDataLimit, bool goOffline, bool promptAllParams, bool refreshData, bool addUserQuery, bool showMetadataEditor, bool metaDataRetrieve)
		{
			// Starts with an empty cache, so an object built by a set method never inherits the
			// hash of the object it was derived from.
			hash = 0;
			this.isNotAppletMode = isNotAppletMode;
			this.saveGrsAs = saveGrsAs;
			this.closeGrs = closeGrs;
			this.associateReportWithUfn = associateReportWithUfn;
			this.saveUfn = saveUfn;
			this.generateXls = generateXls;
			this.xlsPreview = xlsPreview;
			this.selectDataSource = selectDataSource;
			this.selectDataLimit = selectDataLimit;
			this.goOffline = goOffline;
			this.promptAllParams = promptAllParams;
			this.refreshData = refreshData;
			this.addUserQuery = addUserQuery;
			this.showMetadataEditor = showMetadataEditor;
			this.metaDataRetrieve = metaDataRetrieve;
		}
		
		/// <summary>
		/// Public way to build a value. The arguments are positional booleans in field order, so
		/// swapping two of them still compiles and yields a different value. For example,
		/// create(true, false, ..., false) gives an object whose getIsNotAppletMode returns true
		/// and whose other getters all return false.
		/// </summary>
		public static DocumentActionsEnabled create(bool isNotAppletMode, bool saveGrsAs, bool closeGrs, bool associateReportWithUfn, bool saveUfn, bool generateXls, bool xlsPreview, bool selectDataSource, bool selectDataLimit, bool goOffline, bool promptAllParams, bool refreshData, bool addUserQuery, bool showMetadataEditor, bool metaDataRetrieve)
		{
			// There is one ensure call per flag, and each passes the constant true, so no
			// parameter value is tested before construction.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			// The new object's hash is computed only when GetHashCode is first called on it.
			return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}
		
		/// <summary>
		/// The getters return the stored fields directly. eq, the eq helpers and ToString read the
		/// flags through these getters, while GetHashCode reads the fields themselves.
		/// </summary>
		public virtual bool getIsNotAppletMode()
		{
			return isNotAppletMode;
		}
		
		public virtual bool getSaveGrsAs()
		{
			return saveGrsAs;
		}
		
		public virtual bool getCloseGrs()
		{
			return closeGrs;
		}
		
		public virtual bool getAssociateReportWithUfn()
		{
			return associateReportWithUfn;
		}
		
		public virtual bool getSaveUfn()
		{
			return saveUfn;
		}
		
		public virtual bool getGenerateXls()
		{
			return generateXls;
		}
		
		public virtual bool getXlsPreview()
		{
			return xlsPreview;
		}
		
		public virtual bool getSelectDataSource()
		{
			return selectDataSource;
		}
		
		public virtual bool getSelectDataLimit()
		{
			return selectDataLimit;
		}
		
		public virtual bool getGoOffline()
		{
			return goOffline;
		}
		
		public virtual bool getPromptAllParams()
		{
			return promptAllParams;
		}
		
		public virtual bool getRefreshData()
		{
			return refreshData;
		}

		public virtual bool getAddUserQuery()
		{
			return addUserQuery;
		}

		public virtual bool getShowMetadataEditor()
		{
			return showMetadataEditor;
		}

		public virtual bool getMetaDataRetrieve()
		{
			return metaDataRetrieve;
		}
		
		/// <summary>
		/// Each set method returns a new instance with one flag replaced and the other fourteen
		/// copied from this object. The receiver is left unchanged, so the returned object must be
		/// used. A chain such as x.setGoOffline(true).setRefreshData(false) creates one
		/// intermediate object per step.
		/// </summary>
		public virtual DocumentActionsEnabled setIsNotAppletMode(bool isNotAppletMode)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    // The parameter shadows the field of the same name, so isNotAppletMode here is the new
		    // value while every other argument reads this object's fields. The same pattern holds
		    // in each set method below.
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setSaveGrsAs(bool saveGrsAs)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setCloseGrs(bool closeGrs)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setAssociateReportWithUfn(bool associateReportWithUfn)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setSaveUfn(bool saveUfn)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setGenerateXls(bool generateXls)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setXlsPreview(bool xlsPreview)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setSelectDataSource(bool selectDataSource)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setSelectDataLimit(bool selectDataLimit)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setGoOffline(bool goOffline)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setPromptAllParams(bool promptAllParams)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setRefreshData(bool refreshData)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setAddUserQuery(bool addUserQuery)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setShowMetadataEditor(bool showMetadataEditor)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}

		public virtual DocumentActionsEnabled setMetaDataRetrieve(bool metaDataRetrieve)
		{
		    schema.runtime.err.SchemaException.ensure(true);
		    return new DocumentActionsEnabled(isNotAppletMode, saveGrsAs, closeGrs, associateReportWithUfn, saveUfn, generateXls, xlsPreview, selectDataSource, selectDataLimit, goOffline, promptAllParams, refreshData, addUserQuery, showMetadataEditor, metaDataRetrieve);
		}
		
		/// <summary>
		/// Accepts any object. Anything that is not a DocumentActionsEnabled, including null,
		/// compares unequal, and otherwise the comparison is handed to eq. Equal objects get equal
		/// hash codes because both methods depend only on the fifteen flags.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is DocumentActionsEnabled) && eq((DocumentActionsEnabled) obj);
		}

		/// <summary>
		/// Typed comparison that callers can use without a cast.
		/// </summary>
		public virtual bool eq(DocumentActionsEnabled obj)
		{
			// Equals never reaches this guard with null, since its is test already fails, but
			// direct callers of eq can.
			if (obj == null)
			{
				return false;
			}
			// Reference shortcut: an object is equal to itself without any flag being checked.
			if (this == obj)
			{
				return true;
			}
			// Compares the flags in field order and stops at the first mismatch because &&
			// short-circuits. Two objects are equal exactly when all fifteen flags match.
			return eqIsNotAppletMode(this, obj) && eqSaveGrsAs(this, obj) && eqCloseGrs(this, obj) && eqAssociateReportWithUfn(this, obj) && eqSaveUfn(this, obj) && eqGenerateXls(this, obj) && eqXlsPreview(this, obj) && eqSelectDataSource(this, obj) && eqSelectDataLimit(this, obj) && eqGoOffline(this, obj) && eqPromptAllParams(this, obj) && eqRefreshData(this, obj) && eqAddUserQuery(this, obj) && eqShowMetadataEditor(this, obj) && eqMetaDataRetrieve(this, obj);
		}
		
		/// <summary>
		/// Each eq helper compares one flag of two objects through their getters. eq has already
		/// ruled out null before any helper runs.
		/// </summary>
		private static bool eqIsNotAppletMode(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getIsNotAppletMode() == o2.getIsNotAppletMode();
		}
		
		private static bool eqSaveGrsAs(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getSaveGrsAs() == o2.getSaveGrsAs();
		}
		
		private static bool eqCloseGrs(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getCloseGrs() == o2.getCloseGrs();
		}
		
		private static bool eqAssociateReportWithUfn(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getAssociateReportWithUfn() == o2.getAssociateReportWithUfn();
		}
		
		private static bool eqSaveUfn(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getSaveUfn() == o2.getSaveUfn();
		}
		
		private static bool eqGenerateXls(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getGenerateXls() == o2.getGenerateXls();
		}
		
		private static bool eqXlsPreview(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getXlsPreview() == o2.getXlsPreview();
		}
		
		private static bool eqSelectDataSource(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getSelectDataSource() == o2.getSelectDataSource();
		}
		
		private static bool eqSelectDataLimit(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getSelectDataLimit() == o2.getSelectDataLimit();
		}
		
		private static bool eqGoOffline(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getGoOffline() == o2.getGoOffline();
		}
		
		private static bool eqPromptAllParams(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getPromptAllParams() == o2.getPromptAllParams();
		}
		
		private static bool eqRefreshData(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getRefreshData() == o2.getRefreshData();
		}

		private static bool eqAddUserQuery(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getAddUserQuery() == o2.getAddUserQuery();
		}

		private static bool eqShowMetadataEditor(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getShowMetadataEditor() == o2.getShowMetadataEditor();
		}

		private static bool eqMetaDataRetrieve(DocumentActionsEnabled o1, DocumentActionsEnabled o2)
		{
			return o1.getMetaDataRetrieve() == o2.getMetaDataRetrieve();
		}

		/// <summary>
		/// Writes the flags as a brace-wrapped, comma-separated list of name=value pairs in field
		/// order, such as {isNotAppletMode=true, saveGrsAs=false, ..., metaDataRetrieve=false}.
		/// Each value is the literal word true or false.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The names are fixed string literals, so renaming a field does not change this output
			// unless the literal is edited too.
			sb.Append("{" + "isNotAppletMode" + "=");
			sb.Append(getIsNotAppletMode() ? "true" : "false");
			sb.Append(", ");
			sb.Append("saveGrsAs" + "=");
			sb.Append(getSaveGrsAs() ? "true" : "false");
			sb.Append(", ");
			sb.Append("closeGrs" + "=");
			sb.Append(getCloseGrs() ? "true" : "false");
			sb.Append(", ");
			sb.Append("associateReportWithUfn" + "=");
			sb.Append(getAssociateReportWithUfn() ? "true" : "false");
			sb.Append(", ");
			sb.Append("saveUfn" + "=");
			sb.Append(getSaveUfn() ? "true" : "false");
			sb.Append(", ");
			sb.Append("generateXls" + "=");
			sb.Append(getGenerateXls() ? "true" : "false");
			sb.Append(", ");
			sb.Append("xlsPreview" + "=");
			sb.Append(getXlsPreview() ? "true" : "false");
			sb.Append(", ");
			sb.Append("selectDataSource" + "=");
			sb.Append(getSelectDataSource() ? "true" : "false");
			sb.Append(", ");
			sb.Append("selectDataLimit" + "=");
			sb.Append(getSelectDataLimit() ? "true" : "false");
			sb.Append(", ");
			sb.Append("goOffline" + "=");
			sb.Append(getGoOffline() ? "true" : "false");
			sb.Append(", ");
			sb.Append("promptAllParams" + "=");
			sb.Append(getPromptAllParams() ? "true" : "false");
			sb.Append(", ");
			sb.Append("refreshData" + "=");
			sb.Append(getRefreshData() ? "true" : "false");
			sb.Append(", ");
			sb.Append("addUserQuery" + "=");
			sb.Append(getAddUserQuery() ? "true" : "false");
			sb.Append(", ");
			sb.Append("showMetadataEditor" + "=");
			sb.Append(getShowMetadataEditor() ? "true" : "false");
			sb.Append(", ");
			sb.Append("metaDataRetrieve" + "=");
			sb.Append(getMetaDataRetrieve() ? "true" : "false");
			// Each ", " is appended only between pairs, so the last value is followed directly by
			// the closing brace with no trailing separator.
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Folds all fifteen flags into one int by XOR, starting from TYPE_HASH, and caches the
		/// result in hash so later calls return it at once.
		/// </summary>
		public override int GetHashCode()
		{
			// Zero marks an empty cache. Concurrent first calls may each compute the value, but
			// the inputs are readonly, so each stores the same number.
			if (hash == 0)
			{
				// h starts at the seed rather than zero, so the result depends on TYPE_HASH as
				// well as on the flags.
				int h = TYPE_HASH;
				// Each flag contributes one of two constants that are bitwise complements of each
				// other, c for true and -c-1 for false. Changing a single flag therefore inverts
				// every bit of h. XOR is order-independent, so reordering these lines leaves the
				// result unchanged.
				h ^= isNotAppletMode?unchecked((int)(221690870)):unchecked((int)(-221690871));
				h ^= saveGrsAs?unchecked((int)(925640813)):unchecked((int)(-925640814));
				h ^= closeGrs?unchecked((int)(-406581984)):unchecked((int)(406581983));
				h ^= associateReportWithUfn?unchecked((int)(136587349)):unchecked((int)(-136587350));
				h ^= saveUfn?unchecked((int)(-530866704)):unchecked((int)(530866703));
				h ^= generateXls?unchecked((int)(383081210)):unchecked((int)(-383081211));
				h ^= xlsPreview?unchecked((int)(-1931632615)):unchecked((int)(1931632614));
				h ^= selectDataSource?unchecked((int)(1431783377)):unchecked((int)(-1431783378));
				h ^= selectDataLimit?unchecked((int)(-1345938107)):unchecked((int)(1345938106));
				h ^= goOffline?unchecked((int)(-426035061)):unchecked((int)(426035060));
				h ^= promptAllParams?unchecked((int)(-1442698701)):unchecked((int)(1442698700));
				h ^= refreshData?unchecked((int)(-1891427883)):unchecked((int)(1891427882));
				h ^= addUserQuery?unchecked((int)(1755692396)):unchecked((int)(-1755692397));
				h ^= showMetadataEditor?unchecked((int)(998581033)):unchecked((int)(-998581034));
				h ^= metaDataRetrieve?unchecked((int)(1933359611)):unchecked((int)(-1933359612));
				// If the XOR gives 0, TYPE_HASH is stored instead. Otherwise a zero result would
				// look like an empty cache and be recomputed on every call.
				hash = (h != 0 ? h : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Hides Object.MemberwiseClone with a public virtual method. The first attribute declares
		/// CloneNotSupportedException as an exception it may throw.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public new virtual System.Object MemberwiseClone()
		{
			// Runs ObjectImpl.clone on this object first, so any exception it raises stops the
			// copy below from being made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Makes a shallow copy of every field, the cached hash included. The copy has the same
			// flags, so a copied hash is still correct for it.
			return base.MemberwiseClone();
		}
	}
}
