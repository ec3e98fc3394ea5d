/*
 * Turns one report paragraph node into an EVPar, doing the work once in the constructor so that
 * asPar returns the stored result. getElems walks the elements in order. For each one it narrows
 * the selection accessor to that position, formats the element and adds to a running paragraph
 * width. scaleToPar reads that width to decide how much space an image or barcode may take under
 * the paragraph indent, and it can set flags that insert line breaks around the element. Links
 * work on two levels: the nested tagger classes, driven by LinkTaggerUtil.addLinks, wrap element
 * ranges or character ranges of a text element in link start and end markers.
 */
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.geom.rdom.intf;
using genrap.geom.data.types;
using genrap.geom.data.formating;
using genrap.geom.common;
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.evdom.helpers;
using genrap.geom.converter.evdom.helpers.types;
using genrap.geom.converter.evdom.helpers.links;
using genrap.geom.converter.evdom.helpers.links.types;
using genrap.renderschema;
using ParNode = genrap.geom.rdom.intf.RDOM.ParNode;
using ParElemNode = genrap.geom.rdom.intf.RDOM.ParElemNode;
using EVContentElemNode = genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode;
using EVTableNode = genrap.geom.converter.evdom.intf.EVDOM.EVTableNode;
using Dim = genrap.geom.converter.evdom.helpers.types.Dim;

namespace genrap.geom.converter.evdom.impl {
/// <summary>
/// Content element that reports itself as a paragraph; asTable throws.
/// </summary>
public class EVParNodeImpl : EVContentElemNode {
	private readonly ParNode parNode;
	private readonly RSPar rsPar;
	private readonly TextMetrics tm;
	private readonly Dim contextDim;
	/// <summary>
	/// Running width in logical pixels of the elements emitted so far. addWidth adds to it and
	/// scaleToPar reads it.
	/// </summary>
	private long parWidth;
	/// <summary>
	/// Replaced by a copy trimmed to each element's position in getElems, so it cannot be readonly.
	/// </summary>
	private ParSelAccessor parSelAcc;
	private readonly ParLinkAccessor parLinkAccOrNull;
	/// <summary>
	/// When set, the whole element list sits inside one link to this target, and whole-element link
	/// ranges are not asked for.
	/// </summary>
	private readonly string parentLinkOrNull;
	/// <summary>
	/// Set by scaleToPar while an image or barcode is converted, and cleared by getSplitElems once
	/// the break has been emitted.
	/// </summary>
	private bool addBrBeforeImage;
	private bool addBrAfterImage;
	private readonly EVPar evPar;

	public EVParNodeImpl(ParNode parNode, TextMetrics tm, ParSelAccessor parSelAcc, Dim contextDim,
		ParLinkAccessor linkAccOrNull, string parentLinkOrNull) {

		this.parNode = parNode;
		this.rsPar = parNode.getRS();
		this.tm = tm;
		this.parSelAcc = parSelAcc;
		this.contextDim = contextDim;
		this.parWidth = 0;
		this.parLinkAccOrNull = linkAccOrNull;
		this.parentLinkOrNull = parentLinkOrNull;
		this.addBrBeforeImage = false;
		this.addBrAfterImage = false;
		// Must run last, because the conversion reads every field set above, including the zeroed
		// width and break flags.
		this.evPar = convertRSToEVPar();
	}

	public virtual bool isPar() {
		return true;
	}

	public virtual bool isTable() {
		return false;
	}

	public virtual bool isPageBr() {
		return false;
	}

	public virtual EVPar asPar() {
		return evPar;
	}

	public virtual EVTableNode asTable() {
		throw ocean.common.Err.err();
	}

	private EVPar convertRSToEVPar() {

			EVParElems elems = EVParElems.EMPTY;
			// Without a parent link, ranges come from the link accessor and the tagger fills
			// linked and unlinked element ranges. With a parent link, a single start and end pair
			// encloses all elements.
			if (parentLinkOrNull == null) {
				ElemsLinks linksRanges = getWholeLinkRanges(parNode.size());
				ParElemLinkTagger linkTagger = new ParElemLinkTagger(this, 
							parNode);
				LinkTaggerUtil.addLinks(linkTagger,linksRanges);
				elems = linkTagger.getResult();
			} else {
				elems = elems.add(EVParElem.create(rsPar.getFont(), EVParElemKind.createLinkStart(
					LinksHelper.getLink(parentLinkOrNull))));
				elems = elems.concat(getElems(0,parNode.size()-1));
				elems = elems.add(EVParElem.create(rsPar.getFont(), EVParElemKind.createLinkEnd()));
			}

			// Reads parSelAcc after getElems may have trimmed it to the last element position.
			RSFont font = parNode.modifyFont(tm, parNode.getRS().getFont(), 
				parSelAcc.getParEndModifiers(), parSelAcc.getSelValues());

			BackgroundStyle backgroundStyle = rsPar.getBackgroundStyle();

			EVPar result = EVPar.create(font, rsPar.getHTabPos(), rsPar.getMargin(),
				rsPar.getBorder(), rsPar.getAlign(), rsPar.getDirection(), rsPar.getLineSpacing(), rsPar.getIndent(),
				elems, rsPar.getAddBorderThickness(), backgroundStyle);

			return result;
	}

	/// <summary>
	/// The range is inclusive. getElems(0, size-1) covers every element, and an empty paragraph
	/// gives 0 to -1, which yields an empty result.
	/// </summary>
	private EVParElems getElems(int fromIx, int toIx) {
			EVParElems result = EVParElems.EMPTY;
			for (int i = fromIx; i <= toIx; i++) {
				// Each element is formatted with the selection state for its own position.
				parSelAcc = parSelAcc.trimToPos(i);
				ParElemNode parElemNode = parNode.getElem(i);
				EVParElems splitElems = getSplitElems(parElemNode);
				for (int j = 0; j < splitElems.size(); j++) {
					result = result.add(splitElems.get(j));
				}
			}
			return result;
	}

	private EVParElems getSplitElems(ParElemNode parElemNode) {
			EVParElems result = EVParElems.EMPTY;
			RSParElemKind kind = parElemNode.getRS().getKind();
			// A text element can expand into several EV elements, made of formatted pieces and
			// link markers, and each one is counted into the width.
			if (kind.isText()) {
				EVParElems formattedElems = getFormattedTextElems(parElemNode);
				for (int i = 0; i < formattedElems.size(); i++) {
					addWidth(formattedElems.get(i));
					result = result.add(formattedElems.get(i));
				}
			} else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp()
				|| kind.isImage() || kind.isAnchor() || kind.isBarcode()) {
				// Formatting comes first because it runs scaleToPar, which may set the break flags
				// checked next.
				EVParElem formattedElem = tryGetFormattedOtherElem(parElemNode);
				if (addBrBeforeImage) {
					result = result.add(EVParElem.create(parElemNode.getRS().getFont(),
						EVParElemKind.createBr()));
					addBrBeforeImage = false;
				}
				// A hidden element yields null and adds neither content nor width, but a pending
				// break is still emitted.
				if (formattedElem != null) {
					addWidth(formattedElem);
					result = result.add(formattedElem);
				}
				if (addBrAfterImage) {
					result = result.add(EVParElem.create(parElemNode.getRS().getFont(),
						EVParElemKind.createBr()));
					addBrAfterImage = false;
				}
			} else {
				throw ocean.common.Err.errM(kind);
			}
			return result;
	}

		private EVParElems getFormattedTextElems(ParElemNode parElemNode) {
			FormattedParElems sourceElems = parElemNode.getFormatedText(tm, parSelAcc, 0);
			// Link splits are measured in characters of the source text, using the element's
			// position and its parent's element count.
			ElemsLinks linkRanges = textLinkSplits((asText(parElemNode)).Length, 
				parElemNode.getParPos(), parElemNode.getParent().size());
			return addTextLinks(sourceElems, linkRanges, parElemNode);
		}

		private EVParElem tryGetFormattedOtherElem(ParElemNode parElemNode) {
			FormattedParElem formattedElem = parElemNode.getFormatedOther(tm, parSelAcc.getCurrentParElemModifiers(), parSelAcc.getSelValues());
			EVParElem elem;
			if (!formattedElem.getIsHidden()) {
				elem = convertRSToEVFormattedElem(formattedElem.getElem(), parElemNode);
			} else {
				elem = null;
			}
			return elem;
		}

		private EVParElem convertRSToEVFormattedElem(RSParElem elem, ParElemNode parElemNode) {
			RSParElemKind kind = elem.getKind();
			EVParElemKind evParElemKind;
			if (kind.isText()) {
				evParElemKind = EVParElemKind.createText(kind.asText());
			} else if (kind.isExpr()) {
				evParElemKind = getExprElem(parElemNode, kind.asExpr().getExpr().getExpr());
			} else if (kind.isBr()) {
				evParElemKind = EVParElemKind.createBr();
			} else if (kind.isHTab()) {
				evParElemKind = EVParElemKind.createHTab();
			} else if (kind.isNbsp()) {
				evParElemKind = EVParElemKind.createNbsp();
			} else if (kind.isImage()) {
				RSImage rsImage = kind.asImage();
				// The image's own width in pixels is checked against the context left after the
				// paragraph margin.
				Dim scaledContextDim = scaleToPar(LengthHelper.createPx(rsImage.getWidth()),
							ContextDim.getContextDim(contextDim, rsPar.getMargin()));
				evParElemKind = EVParElemKind.createImage(prepareRSImage(rsImage, scaledContextDim));
			} else if (kind.isAnchor()) {
				evParElemKind = EVParElemKind.createAnchor(kind.asAnchor());
			} else if (kind.isBarcode()) {
				evParElemKind = getBarcodeElem(parElemNode, kind.asBarcode());
			} else {
				throw ocean.common.Err.errM(kind);
			}
			return EVParElem.create(elem.getFont(), evParElemKind);
		}

		private EVParElemKind getExprElem(ParElemNode parElemNode, ExprKind exprKind) {
			EVParElemKind result;
			string varText = parElemNode.tryGetVarText();
			ocean.common.Err.errN(varText);
			result = convertExprToText(exprKind, varText);
			return result;
		}

		private EVParElemKind convertExprToText(ExprKind exprKind, string varText) {
			EVParElemKind result;
			// Global and error expressions keep their evaluated text.
			if (exprKind.isGlobal() || exprKind.isError()) {
				result = EVParElemKind.createText(varText);
			} else if (exprKind.isLocal()) {
				result = getLocalExpr(exprKind.asLocal(), varText);
			} else {
				throw ocean.common.Err.errM(exprKind);
			}
			return result;
		}

		private EVParElemKind getLocalExpr(NewLocalExpr localExpr, string varText) {
			EVParElemKind result;
			// Page number and page count stay as local expression markers instead of text, and
			// addWidth counts no width for them. The row-based and other listed local values use
			// the evaluated text.
			if (localExpr.isPageNr()) {
				result = EVParElemKind.createLocalExpr(EVLocalExpr.createPageNr());
			} else if (localExpr.isPagesCount()) {
				result = EVParElemKind.createLocalExpr(EVLocalExpr.createPagesCount());
			} else if (localExpr.isRowNr() || localExpr.isRowsCount() || localExpr.isWordy() || localExpr.isEvenRow() || localExpr.isOddRow() || localExpr.isFolioSum()) {
				result = EVParElemKind.createText(varText);
			} else {
				throw ocean.common.Err.errM(localExpr);
			}
			return result;
		}

		private EVParElems addTextLinks(FormattedParElems elems, ElemsLinks links, ParElemNode parElemNode) {
			TextLinkTagger linkTagger = new TextLinkTagger(this, 
							elems, parElemNode);
			LinkTaggerUtil.addLinks(linkTagger,links);
			return linkTagger.getResult();
		}

		private ElemsLinks getWholeLinkRanges(int numElems) {
			ElemsLinks result;
			ParLinkAccessor linkAcc = parLinkAccOrNull;
			if (linkAcc == null) {
				result = ElemsLinks.EMPTY;
			} else {
				result = linkAcc.wholeLinkRanges(numElems);
			}
			return result;
		}

		private ElemsLinks textLinkSplits(int textLen, int parElemPos, int elemsNum) {
			ElemsLinks result;
			ParLinkAccessor linkAcc = parLinkAccOrNull;
			if (linkAcc == null) {
				result = ElemsLinks.EMPTY;
			} else {
				result = linkAcc.textLinkSplits(textLen, parElemPos, elemsNum);
			}
			return result;
		}

		/// <summary>
		/// Clamps one side of the displayed size and scales the other proportionally. Width is
		/// clamped when the context is narrower than it is tall, otherwise height is. For example,
		/// an 800 by 400 image in a 600 wide, 900 tall context becomes 600 by 300. The original
		/// width, height and data are carried over unchanged.
		/// </summary>
		private RSImage prepareRSImage(RSImage rsImage, Dim curContextDim) {
			int height = (int)LengthHelper.calcPx(rsImage.getVerticalSize());
			int width = (int)LengthHelper.calcPx(rsImage.getHorizontalSize());
			// Context sizes are in logical pixels, so they are converted to the pixel unit of the
			// image sizes before comparison.
			int contextDimW = (int)LengthHelper.calcPx(LengthHelper.createLogPx(curContextDim.getW()));
			int contextDimH = (int)LengthHelper.calcPx(LengthHelper.createLogPx(curContextDim.getH()));
			if (curContextDim.getW() < curContextDim.getH()) {
				if (width > contextDimW) {
					// Multiplying by 1.0 makes the ratio floating point before it is truncated
					// back to int.
					height = (int)((height*1.0*contextDimW)/width);
					width = contextDimW;
				}
			} else {
				if (height > contextDimH) {
					width = (int)((width*1.0*contextDimH)/height);
					height = contextDimH;
				}
			}
			Length newWidth = LengthHelper.createPx(width);
			Length newHeigth = LengthHelper.createPx(height);
			RSImage result = RSImage.create(rsImage.getWidth(), rsImage.getHeigth(),
				newWidth, newHeigth, rsImage.getData());
			return result;
		}

		private EVParElemKind getBarcodeElem(ParElemNode parElemNode, RSBarcode barcode) {
			EVParElemKind result;
			DataStringWithSizeErrInfo varData = parElemNode.tryGetVarDataString();
			ocean.common.Err.errN(varData);
			Dim scaledContextDim = scaleToPar(barcode.getWidth(),
				ContextDim.getContextDim(contextDim, rsPar.getMargin()));
			// The barcode is built from the variable data string as a vector image sized within
			// the scaled context.
			ImageDesc imageDesc = RSToEVBarcodeConverter.convertRSToEVBarcode(barcode, varData.getDs(), parElemNode.getParPos(), tm, scaledContextDim);
			result = EVParElemKind.createVectorImage(imageDesc);
			return result;
		}

		/// <summary>
		/// Returns the context an image or barcode may use, given the paragraph indent and the
		/// width already placed. With no indent the context is unchanged, and unknown indent kinds
		/// throw.
		/// </summary>
		private Dim scaleToPar(Length elemWidth, Dim curContextDim) {
			RSTextIndent parIdent = rsPar.getIndent();
			long elemWidthInLogPx = LengthHelper.calcLogPx(elemWidth);
			long curContextW = curContextDim.getW();
			long curContextH = curContextDim.getH();
			Dim scaledContextDim = curContextDim;
			if (parIdent.isNone())
			{
			} else if (parIdent.isHanging()) {
				long firstLineIndent = LengthHelper.calcLogPx(parIdent.asHanging());
				// Example: a 1000 wide context with a 200 hanging indent gives otherLinesIndent
				// 800. A 900 wide element at running width 0 fits 1000 but not 800, so a break
				// follows it. At running width 300, 300+900 exceeds 1000, so the break goes before
				// it and its context narrows to 800.
				long otherLinesIndent = curContextW-firstLineIndent;
				// The element is wider than the whole context while the line already holds
				// content, so a break goes first and the context narrows.
				if ((elemWidthInLogPx > curContextW) && ((parWidth > 0L))) {
					addBrBeforeImage = true;
					scaledContextDim = Dim.create(otherLinesIndent, curContextH);
				} else {
					if ((elemWidthInLogPx <= curContextW) && (elemWidthInLogPx > otherLinesIndent)) {
						if (parWidth+elemWidthInLogPx > curContextW) {
							addBrBeforeImage = true;
							scaledContextDim = Dim.create(otherLinesIndent, curContextH);
						} else {
							addBrAfterImage = true;
						}	
					}
				}
			} else if (parIdent.isFirstLine()) {
				long otherLinesIndent = curContextW-LengthHelper.calcLogPx(parIdent.asFirstLine());
				// A first-line indent narrows the context only while nothing has been placed yet.
				if ((elemWidthInLogPx > otherLinesIndent) && ((parWidth <= 0L))) {
					scaledContextDim = Dim.create(otherLinesIndent, curContextH);
				} else {
					scaledContextDim = curContextDim;
				}
			} else {
				throw ocean.common.Err.errM(parIdent);
			}
			return scaledContextDim;
		}

		/// <summary>
		/// Anchors, link markers and local expressions add no width, and unknown kinds throw.
		/// </summary>
		private void addWidth(EVParElem elem) {
			EVParElemKind kind = elem.getKind();
			if (kind.isText()) {
				parWidth += tm.getTextWidth(kind.asText(), elem.getFont());
			} else if (kind.isLocalExpr()) {
			} else if (kind.isBr()) {
				// A break counts as a whole context width, so any later element sees a positive
				// running width.
				parWidth += contextDim.getW();
			} else if (kind.isHTab()) {
				parWidth += tm.getTextWidth("\t", elem.getFont());
			} else if (kind.isNbsp()) {
				parWidth += tm.getTextWidth(" ", elem.getFont());
			} else if (kind.isImage()) {
				parWidth += kind.asImage().getWidth();
			} else if (kind.isVectorImage()) {
				parWidth += kind.asVectorImage().getWidth();
			} else if (kind.isAnchor()) {
			} else if (kind.isLinkStart()) {
			} else if (kind.isLinkEnd()) {
			} else {
				throw ocean.common.Err.errM(kind);
			}
		}

		/// <summary>
		/// Only text elements have text; every other kind throws.
		/// </summary>
		private string asText(ParElemNode parElemNode) {
			RSParElemKind kind = parElemNode.getRS().getKind();
			string result;
			if (kind.isText()) {
				result = kind.asText();
			} else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp()
				|| kind.isImage() || kind.isAnchor() || kind.isBarcode()) {
				throw ocean.common.Err.errM(kind);
			} else {
				throw ocean.common.Err.errM(kind);
			}
			return result;
		}



/// <summary>
/// Tagger over element indices, used for links that cover whole paragraph elements.
/// </summary>
private class ParElemLinkTagger: LinkTaggerUtil.LinkTagger {
			private readonly ParNode parNode;
			private EVParNodeImpl parentRef;
	private EVParElems evElems;

	public ParElemLinkTagger(EVParNodeImpl parentRef, ParNode parNode) {
				this.parentRef = parentRef;
		this.evElems = EVParElems.EMPTY;
				this.parNode = parNode;
	}

	public virtual void addUnlinked(int fromIx, int toIx) {
		this.evElems = this.evElems.concat(this.parentRef.getElems(fromIx, toIx));
	}

	public virtual void addLink(int fromIx, int toIx, LinkData link) {
		// The link target is looked up from the paragraph's grandparent node.
		this.evElems = this.evElems.add(EVParElem.create(parNode.getRS().getFont(),
			EVParElemKind.createLinkStart(LinksHelper.getLink(LinksHelper.tryGetLink(
			parNode.getParent().getParent(), link)))));
		this.evElems = this.evElems.concat(this.parentRef.getElems(fromIx, toIx));
		this.evElems = this.evElems.add(EVParElem.create(parNode.getRS().getFont(),
			EVParElemKind.createLinkEnd()));
	}

	/// <summary>
	/// Tagged ranges span the paragraph's element count.
	/// </summary>
	public virtual int elemsNum() {
		int result = parNode.size();
		return result;
	}

	public virtual EVParElems getResult() {
		return evElems;
	}
}

/// <summary>
/// Tagger over character indices inside one text element. Each range is cut out of the formatted
/// pieces and then converted.
/// </summary>
private class TextLinkTagger: LinkTaggerUtil.LinkTagger {
			private readonly FormattedParElems elems;
	private readonly int textLength;
			private EVParNodeImpl parentRef;
	private EVParElems evElems;
			private readonly ParElemNode node;

	public TextLinkTagger(EVParNodeImpl parentRef, FormattedParElems elems, ParElemNode node) {
				this.parentRef = parentRef;
		this.evElems = EVParElems.EMPTY;
				this.elems = elems;
		this.textLength = parentRef.asText(node).Length;
				this.node = node;
	}

	public virtual void addUnlinked(int fromCharIx, int toCharIx) {
		RSParElems elems = LinksHelper.extractElems(this.elems, fromCharIx, toCharIx);
		for (int k = 0; k < elems.size(); k++) {
			this.evElems = this.evElems.add(this.parentRef.convertRSToEVFormattedElem(elems.get(k), this.node));
		}
	}

	public virtual void addLink(int fromCharIx, int toCharIx, LinkData linkData) {
		RSParElems elems = LinksHelper.extractElems(this.elems, fromCharIx, toCharIx);
		// The link target is looked up three levels above the element node.
		this.evElems = this.evElems.add(EVParElem.create(node.getRS().getFont(), EVParElemKind.createLinkStart(LinksHelper.getLink(LinksHelper.tryGetLink(node.getParent().getParent().getParent(),linkData)))));
		for (int k = 0; k < elems.size(); k++) {
			this.evElems = this.evElems.add(this.parentRef.convertRSToEVFormattedElem(elems.get(k), this.node));
		}
		this.evElems = this.evElems.add(EVParElem.create(node.getRS().getFont(), EVParElemKind.createLinkEnd()));
	}

	/// <summary>
	/// Ranges span the text length in characters.
	/// </summary>
	public virtual int elemsNum() {
		int result = textLength;
		return result;
	}

	public virtual EVParElems getResult() {
		return evElems;
	}
}

}
}
