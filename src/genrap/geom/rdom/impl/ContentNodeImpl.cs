/*
 * Presents one report content block as a node tree: it holds the schema content, its pointer in
 * the report, the data context used for values, and the enclosing element node, which is null at
 * the top level. Child element nodes are built on demand by getElem rather than stored, so each
 * call returns a new ContentElemNodeImpl. Value lookups such as background colour, condition text
 * and grid cell values are passed straight to the DataContext.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.geom.common;
using genrap.geom.data.types;
using genrap.geom.data;
using genrap.geom.data.formating;
using genrap.reportschema.selAndPtrs;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema.@base;
namespace genrap.geom.rdom.impl{
	[JavaInterfaces("1;genrap/geom/rdom/intf/RDOM+ContentNode;")]
	public class ContentNodeImpl : RDOM.ContentNode{
		
		private readonly RSReportContPtr ptr;
		private readonly RSContent rs;
		private readonly DataContext data;
		private readonly RDOM.ContentElemNode parentOrNull;
		/// <summary>
		/// One shared paragraph with default font, margin, border, alignment, spacing and no
		/// elements, used as the payload of every empty placeholder node.
		/// </summary>
		private static readonly RSContentElem EMPTY_CONTENT_ELEM = getEmptyContentElem();

		public ContentNodeImpl(RDOM.ContentElemNode parentOrNull, RSReportContPtr ptr, RSContent rs, DataContext data) {
			this.ptr = ptr;
			this.rs = rs;
			this.data = data;
			this.parentOrNull = parentOrNull;
		}

		public virtual RSContent getRS() {
			return this.rs;
		}

		public virtual int size() {
			return this.rs.getElems().size();
		}

		/// <summary>
		/// An index equal to size() is the position just past the last element and yields the empty
		/// placeholder instead of a real element; with three elements, indexes 0 to 2 wrap real
		/// elements and 3 gives the placeholder.
		/// </summary>
		public virtual RDOM.ContentElemNode getElem(int ix) {
			RDOM.ContentElemNode contentElemNodeImpl;
			if (ix != this.rs.getElems().size()) {
				contentElemNodeImpl = new ContentElemNodeImpl(ix, this, this.rs.getElems().get(ix), this.data, false);
			} else {
				contentElemNodeImpl = this.getEmptyContentNode();
			}
			return contentElemNodeImpl;
		}


		public virtual RSReportContPtr getPtr() {
			return this.ptr;
		}
		
		/// <summary>
		/// The edge is the last step of the content pointer; a pointer with no steps has no edge,
		/// so null is returned.
		/// </summary>
		public virtual RSContentEdge tryGetEdge() {
			RSContentPtr value = this.ptr.getPtr();
			return ((value.size() == 0) ? null : value.get(value.size() - 1));
		}
		
		/// <summary>
		/// The placeholder sits at index size() and passes true as the last argument, which is
		/// false for real elements built in getElem.
		/// </summary>
		public virtual RDOM.ContentElemNode getEmptyContentNode() {
			return new ContentElemNodeImpl(this.size(), this, EMPTY_CONTENT_ELEM, this.data, true);
		}

		private static RSContentElem getEmptyContentElem() {
		   return RSContentElem.createPar(RSPar.create(DefaultsGeom.getDefaultRSFont(), new RSHTabPosArray(), DefaultsGeom.getDefaultMargin(), DefaultsGeom.getDefaultParBorder(), DefaultsGeom.getDefaultTextAlign(), DefaultsGeom.getDefaultTextDirection(), DefaultsGeom.getDefaultLineSpacing(), DefaultsGeom.getDefaultTextIndent(), new RSParElems(), DefaultsGeom.getDefaultAddBorderThickness(), DefaultsGeom.getDeafultBackgroundStyle()));
		}
		
		public virtual Color tryGetBgColor(ContentSelAccessor sel) {
			RSContentModifierArray modifiers = sel.getParentModifiers();
			return this.data.tryFormatBgColor(modifiers, sel.getSelValues());
		}

		/// <summary>
		/// The expression is formatted as plain text with no break symbol, so the returned string
		/// is the bare value the DataContext produces.
		/// </summary>
		public virtual string getConditionValue(Expr expr) {
		   FormatExpr formatExpr      =  FormatExpr.create(expr, Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone())));
		   return this.data.getValue(formatExpr);
		}

		public virtual RDOM.ContentElemNode tryGetParent() {
			return this.parentOrNull;
		}
		
		public virtual ExprValues getGridCellsExprValues(RSContentModifierArray modifiers) {
			return this.data.getGridCellExprValues(modifiers);
		}
		
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
