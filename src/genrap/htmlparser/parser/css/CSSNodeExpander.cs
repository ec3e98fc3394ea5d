/*
 * Applies CSS to a parsed node tree: a document style sheet is extracted once, then the tree is
 * rebuilt recursively so that every tag not named STYLE gets one computed style and loses its
 * STYLE attributes, while STYLE tags are dropped. Each tag is matched against the rules with its
 * route of input indexes and the original input tree, so selectors see the document as it was
 * parsed rather than the partly rebuilt one.
 */
using System;
using genrap.htmlparser.parser.css.intf;
using genrap.htmlparser.resourcereader;
using genrap.htmlparser.parser.css.types;
using genrap.convertschema;
using genrap.htmlparser.parser.css.intf.types;
using genrap.htmlparser.parser.css.helpers;
using genrap.htmlparser.parser.css.stylesheet;

namespace genrap.htmlparser.parser.css
{
	using Err = ocean.common.Err;
	public class CSSNodeExpander
	{
		private CSSParser cssParser;
		public CSSNodeExpander(CSSParser cssParser)
		{
			this.cssParser = cssParser;
		}
		
		public virtual NodeArray expand(NodeArray @in, ResourceReader resReader)
		{
			genrap.htmlparser.parser.css.CSSNodeExpander self = this;
			DocStyleSheetExtractor docSSsExtractor = new genrap.htmlparser.parser.css.stylesheet.DocStyleSheetExtractor(cssParser, resReader);
			SimpleStyleSheet docSimpleStyleSheet = docSSsExtractor.extract(@in);
			// The input is passed twice, once as the level to process and once as the full tree
			// for selector matching, starting from an empty route.
			NodeArray @out = self.processNodeArray(@in, @in, NodeRoute.EMPTY, docSimpleStyleSheet);
			return @out;
		}
		
		private NodeArray processNodeArray(NodeArray @in, NodeArray fullTree, NodeRoute nodeRoute, SimpleStyleSheet docSimpleStyleSheet)
		{
			genrap.htmlparser.parser.css.CSSNodeExpander self = this;
			NodeArray @out = NodeArray.EMPTY;
			for (int index = 0; index < @in.size(); index++)
			{
				Node n = @in.get(index);
				if (n.isTag())
				{
					Tag tag = n.asTag();
					System.String tagName = tag.getName();
					// STYLE tags, in any letter case, are left out of the output together with
					// their children.
					if (!(System.String.Compare(tagName, "STYLE", System.StringComparison.OrdinalIgnoreCase) == 0))
					{
						// The route takes the index in the input array, not the output, so skipped
						// STYLE tags still count and routes stay valid for fullTree; in [STYLE,
						// DIV] the DIV gets index 1 although it is first in the output.
						tag = self.processNonStyleTag(tag, fullTree, nodeRoute.add(index), docSimpleStyleSheet);
						@out = @out.add(genrap.convertschema.Node.createTag(tag));
					}
				}
				else if (n.isText())
				{
					@out = @out.add(n);
				}
				else if (n.isRemark())
				{
					@out = @out.add(n);
				}
				else
				{
					// Any node that is not a tag, text or remark throws the result of Err.errM.
					throw Err.errM(n);
				}
			}
			return @out;
		}
		
		private Tag processNonStyleTag(Tag tag, NodeArray fullTree, NodeRoute nodeRoute, SimpleStyleSheet docSimpleStyleSheet)
		{
			genrap.htmlparser.parser.css.CSSNodeExpander self = this;
			Attrs normalAttrs = Attrs.EMPTY;
			StyleDeclaration styleAttrDeclarationOrNull = null;
			for (int index = 0; index < tag.getAttrs().size(); index++)
			{
				Attr attr = tag.getAttrs().get(index);
				System.String attrName = attr.getName();
				if (System.String.Compare(attrName, "STYLE", System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					// With several STYLE attributes only the last one's parse is kept; a null
					// result is skipped by the cascade's null check.
					styleAttrDeclarationOrNull = cssParser.tryParseStyleDeclaration(attr.getValue());
				}
				else
				{
					normalAttrs = normalAttrs.add(attr);
				}
			}
			StyleDeclaration tagStyle = self.styleCascade(tag, fullTree, nodeRoute, docSimpleStyleSheet, styleAttrDeclarationOrNull);
			tag = tag.setStyle(tagStyle);
			tag = tag.setAttrs(normalAttrs);
			// Children get the tag's route, which already ends with the tag's own index;
			// processNodeArray appends each child's index to it.
			NodeArray children = self.processNodeArray(tag.getChildren(), fullTree, nodeRoute, docSimpleStyleSheet);
			tag = tag.setChildren(children);
			return tag;
		}
		
		private StyleDeclaration styleCascade(Tag tag, NodeArray fullTree, NodeRoute nodeRoute, SimpleStyleSheet docSimpleStyleSheet, StyleDeclaration styleAttrDeclarationOrNull)
		{
			ExtendedStyleDeclaration mergedStyle = ExtendedStyleDeclaration.EMPTY;
			// Rules are applied in style sheet order, and for a rule with several selectors the
			// declaration is merged once for each selector that matches, each time with that
			// selector's specificity.
			for (int index = 0; index < docSimpleStyleSheet.size(); index++)
			{
				SimpleRule sRule = docSimpleStyleSheet.get(index);
				if (sRule.isSimpleStyleRule())
				{
					SimpleStyleRule ssr = sRule.asSimpleStyleRule();
					Selectors selectors = ssr.getSelectors();
					StyleDeclaration declaration = ssr.getDeclaration();
					for (int index2 = 0; index2 < selectors.size(); index2++)
					{
						Selector selector = selectors.get(index2);
						if (genrap.htmlparser.parser.css.helpers.SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute))
						{
							int specificity = genrap.htmlparser.parser.css.helpers.SelectorHelper.computeSpecificity(selector);
							mergedStyle = ExtendedStyleDeclarationHelper.mergeStyleDeclaration(mergedStyle, declaration, specificity);
						}
					}
				}
				else
				{
					throw Err.errM(sRule);
				}
			}
			if (!(styleAttrDeclarationOrNull == null))
			{
				// The style attribute is merged after all rules, with a fixed specificity of 100.
				mergedStyle = ExtendedStyleDeclarationHelper.mergeStyleDeclaration(mergedStyle, styleAttrDeclarationOrNull, 100);
			}
			return genrap.htmlparser.parser.css.helpers.ExtendedStyleDeclarationHelper.convertToStyleDeclaration(mergedStyle);
		}
	}
}
