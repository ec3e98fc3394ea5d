/*
 * Converts file-format report document objects into their report-schema counterparts, from content
 * modifiers, links and selections down to expressions, style modifiers and parameter prompts.
 * Every method is static and no state is shared, so calls can come in any order. The tryMap
 * methods return null when a nested part is an unknown variant or cannot be mapped, and that null
 * travels upward so the enclosing object is dropped as well. The map methods build a result
 * without such a check, sometimes putting a placeholder where a variant is unknown. A variant that
 * is neither known nor marked unknown goes to Err.errM. Leaf values are converted by
 * MapperRSFromFFHelperOne, MapperRSQueryFromFF, MapperBaseFromFF, MapperOdlFromFF and
 * MapperErschemaFromFF.
 */
using genrap.reportschema.document;
using ocean.common;

namespace genrap.fileformat.mapper.helpers
{
	public class MapperRSFromFFHelperTwo {
		/// <summary>
		/// Message given to an error expression when an expression kind is an unknown variant or
		/// when its local kind cannot be mapped.
		/// </summary>
		private const string UNKNOWN_EXPRESSION = "Unknown Expression";

		/// <summary>
		/// Only the selection decides whether the modifier is dropped; the expression and the style
		/// modifier are mapped without a null check.
		/// </summary>
		public static RSContentModifier tryMap(genrap.fileformat.types.document.RSContentModifier r) {
			RSCondSel sel = tryMap(r.getSelection());
			return sel != null ? RSContentModifier.create(r.getTitle(), MapperRSFromFFHelperOne.map(r.getExpr()), sel, map(r.getModifier())) : null;
		}

		/// <summary>
		/// The destination is computed before the null checks, so its Err checks still run when the
		/// selection has already failed to map.
		/// </summary>
		public static RSContentLink tryMap(genrap.fileformat.types.document.RSContentLink link) {
			RSCondSel sel = tryMap(link.getSelection());
			RSContentLinkDest dest = tryMapLink(link.getDestRep(), link.getParams(), link.tryGetExternalLink());

			// If either the selection or the destination maps to null, the whole link is dropped.
			return sel != null && dest != null ? RSContentLink.create(link.getTitle(), sel, dest) : null;
		}

		/// <summary>
		/// The path chooses the destination kind. A non-empty repository path makes a repository
		/// link and requires that no external link is present. An empty path requires an external
		/// link and no parameters, and otherwise throws. The method returns null only when a
		/// repository parameter cannot be mapped.
		/// </summary>
		private static RSContentLinkDest tryMapLink(genrap.fileformat.types.document.ReposedReportPath path, genrap.fileformat.types.document.RSLinkParams @params, genrap.fileformat.types.document.ExprWithId externalLinkOrNull) {
			if (path.size() > 0) {
				Err.ensure(externalLinkOrNull == null);
				RSLinkParams parsRS = tryMap(@params);
				if (parsRS != null) {
					return RSContentLinkDest.mkRepository(map(path), parsRS);
				}

			} else {
				if (externalLinkOrNull != null) {
					// The path-size test repeats what this branch already implies; the parameter
					// test rejects an external link that also carries parameters.
					Err.ensure(path.size() == 0 && @params.size() == 0);
					return RSContentLinkDest.createExternal(map(externalLinkOrNull));
				}

				// An empty path without an external link fits neither destination kind.
				throw Err.err();
			}

			return null;
		}

		/// <summary>
		/// The result of each add is assigned back, so the loop builds a schema path with the same
		/// elements in the same order, starting from EMPTY.
		/// </summary>
		private static ReposedReportPath map(genrap.fileformat.types.document.ReposedReportPath destRep) {
			ReposedReportPath path = ReposedReportPath.EMPTY;
			for (int i = 0; i < destRep.size(); i++) {
				path = path.add(destRep.get(i));
			}
			return path;
		}

		/// <summary>
		/// All or nothing: with three parameters whose second has an unknown expression, the loop
		/// returns null at i = 1 and the third is never looked at.
		/// </summary>
		private static RSLinkParams tryMap(genrap.fileformat.types.document.RSLinkParams @params) {
			RSLinkParams parsRS = RSLinkParams.EMPTY;
			for (int i = 0; i < @params.size(); i++) {
				RSLinkParam pFF = tryMap(@params.get(i));
				if (pFF == null) {
					return null;
				}
				parsRS = parsRS.add(pFF);
			}

			return parsRS;
		}

		private static RSLinkParam tryMap(genrap.fileformat.types.document.RSLinkParam param) {
			RSLinkParamExpr exprRS = tryMap(param.getExpr());
			return exprRS != null ? RSLinkParam.create(param.getParamName(), param.getId(), exprRS) : null;
		}

		/// <summary>
		/// An identifier expression is mapped by the query mapper and can come back null. A value
		/// expression always maps. An unknown variant gives null, and any other variant throws.
		/// </summary>
		private static RSLinkParamExpr tryMap(genrap.fileformat.types.document.RSLinkParamExpr expr) {
			if (expr.isIdentExpr()) {
				genrap.odl.intf.types.query.IdentExpr identRS = MapperRSQueryFromFF.tryMap(expr.asIdentExpr());
				if (identRS != null) {
					return RSLinkParamExpr.createIdentExpr(identRS);
				}
			} else if (expr.isValueExpr()) {
				return RSLinkParamExpr.createValueExpr(map(expr.asValueExpr()));
			} else if (!expr.isUnknownVariant()) {
				throw Err.errM(expr);
			}

			return null;
		}

		/// <summary>
		/// Dispatches on the selection variant. Grid and iteration selections both become
		/// createGrid, while grid-cell selections keep createGridCells. Table selections map
		/// without a null check. Null comes back when the chosen inner mapping fails or the variant
		/// is unknown.
		/// </summary>
		private static RSCondSel tryMap(genrap.fileformat.types.document.RSCondSel r) {
			if (r.isNormal()) {
				RSNormalCondSel cond = tryMap(r.asNormal());
				if (cond != null) {
					return RSCondSel.createNormal(cond);
				}
			} else {
				if (r.isGrid()) {
					RSGridCondSel grid = tryMap(r.asGrid());
					if (grid != null) {
						return RSCondSel.createGrid(grid);
					}

				} else if (r.isGridCells()) {
					RSGridCondSel grid = tryMap(r.asGridCells());
					if (grid != null) {
						return RSCondSel.createGridCells(grid);
					}

				} else if (r.isTable()) {
					return RSCondSel.createTable(map(r.asTable()));
				} else if (r.isIter()) {
					// An iteration selection is turned into a grid selection, so the result cannot
					// be told apart from a grid selection made from column-0 pointers.
					RSGridCondSel grid = tryMap(r.asIter());
					if (grid != null) {
						return RSCondSel.createGrid(grid);
					}

				} else if (!r.isUnknownVariant()) {
					throw Err.errM(r);
				}

				return null;
			}

			return null;
		}

		private static RSNormalCondSel tryMap(genrap.fileformat.types.document.RSNormalCondSel r) {
			RSSelPtr begin = tryMap(r.getBegin());
			RSSelPtr end = tryMap(r.getEnd());
			return begin != null && end != null ? RSNormalCondSel.create(begin, end) : null;
		}

		private static RSGridCondSel tryMap(genrap.fileformat.types.document.RSGridCondSel r) {
			RSGridSelPtr begin = tryMap(r.getBegin());
			RSGridSelPtr end = tryMap(r.getEnd());
			return begin != null && end != null ? RSGridCondSel.create(r.getPos(), begin, end) : null;
		}

		/// <summary>
		/// Begin and end must either both carry an explicit column or both lack one, so that both
		/// pointers are resolved the same way in map(RSTableSelPtr).
		/// </summary>
		private static RSTableCondSel map(genrap.fileformat.types.document.RSTableCondSel r) {
			genrap.fileformat.types.document.RSTableSelPtr begin = r.getBegin();
			genrap.fileformat.types.document.RSTableSelPtr end = r.getEnd();
			Err.ensure(isNull(end.tryGetCol()) == isNull(begin.tryGetCol()));
			return RSTableCondSel.create(r.getPos(), map(begin), map(end));
		}

		private static bool isNull(java.lang.Integer colOrNull) {
			return colOrNull == null;
		}

		/// <summary>
		/// An iteration selection has no column, so each row is placed at column 0. For example,
		/// begin header and end footer become grid pointers (0, header) and (0, footer).
		/// </summary>
		private static RSGridCondSel tryMap(genrap.fileformat.types.document.RSIterCondSel r) {
			RSIterRow begin = tryMap(r.getBegin());
			RSIterRow end = tryMap(r.getEnd());
			return begin != null && end != null ? RSGridCondSel.create(r.getPos(), RSGridSelPtr.create(0, begin), RSGridSelPtr.create(0, end)) : null;
		}

		private static RSSelPtr tryMap(genrap.fileformat.types.document.RSSelPtr r) {
			RSSelElemPtr elem = tryMap(r.getElemPtr());
			return elem != null ? RSSelPtr.create(r.getPos(), elem) : null;
		}

		/// <summary>
		/// Table rows, page breaks and charts always map. Paragraph, grid-row and iteration
		/// pointers can yield null. Both grid-row and iteration pointers become createGridRow.
		/// </summary>
		private static RSSelElemPtr tryMap(genrap.fileformat.types.document.RSSelElemPtr r) {
			if (r.isPar()) {
				RSSelParPtr par = tryMap(r.asPar());
				if (par != null) {
					return RSSelElemPtr.createPar(par);
				}
			} else if (r.isTableRow()) {
				return RSSelElemPtr.createTableRow(r.asTableRow());
			} else if (r.isGridRow()) {
				RSIterRow grid = tryMap(r.asGridRow());
				if (grid != null) {
					return RSSelElemPtr.createGridRow(grid);
				}
			} else if (r.isIter()) {
				RSIterRow grid = tryMap(r.asIter());
				if (grid != null) {
					return RSSelElemPtr.createGridRow(grid);
				}
			} else if (r.isPageBr()) {
				return RSSelElemPtr.createPageBr();
			} else if (r.isChart()) {
				return RSSelElemPtr.createChart();
			} else if (!r.isUnknownVariant()) {
				throw Err.errM(r);
			}

			return null;
		}

		/// <summary>
		/// Unlike several other dispatchers here, this one tests for the unknown variant explicitly
		/// before falling through to the throw.
		/// </summary>
		private static RSSelParPtr tryMap(genrap.fileformat.types.document.RSSelParPtr r) {
			if (r.isParEnd()) {
				return RSSelParPtr.createParEnd();
			} else if (r.isTextElem()) {
				return RSSelParPtr.createTextElem(map(r.asTextElem()));
			} else if (r.isOtherElem()) {
				return RSSelParPtr.createOtherElem(r.asOtherElem());
			} else if (r.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(r);
		}

		private static RSSelTextPtr map(genrap.fileformat.types.document.RSSelTextPtr r) {
			return RSSelTextPtr.create(r.getParElemPos(), r.getCharPos());
		}

		/// <summary>
		/// Handles five known row kinds, returns null for the unknown variant and throws for
		/// anything else.
		/// </summary>
		private static RSIterRow tryMap(genrap.fileformat.types.document.RSIterRow r) {
			if (r.isHeader())
				return RSIterRow.createHeader();
			else if (r.isPageHeader())
				return RSIterRow.createPageHeader();
			else if (r.isDetail())
				return RSIterRow.createDetail();
			else if (r.isPageFooter())
				return RSIterRow.createPageFooter();
			else if (r.isFooter())
				return RSIterRow.createFooter();
			else if (r.isUnknownVariant())
				return null;

			throw Err.errM(r);
		}

		private static RSGridSelPtr tryMap(genrap.fileformat.types.document.RSGridSelPtr r) {
			RSIterRow row = tryMap(r.getRow());
			return row != null ? RSGridSelPtr.create(r.getCol(), row) : null;
		}

		/// <summary>
		/// When no explicit column is set, the pointer is built from its deprecated row and column
		/// fields.
		/// </summary>
		private static RSTableSelPtr map(genrap.fileformat.types.document.RSTableSelPtr r) {
			java.lang.Integer col = r.tryGetCol();
			if (col == null) {
				return RSTableSelPtr.create(r.getDeprecatedRow(), r.getDeprecatedCol());
			}

			// Once a column is present, the row must be present too; Err.errN checks it before it
			// is unboxed. For example, column 2 and row 5 give create(5, 2), with the row first.
			java.lang.Integer row = r.tryGetRow();
			Err.errN(row);
			return RSTableSelPtr.create(row.intValue(), col.intValue());
		}

		/// <summary>
		/// The font part is mapped without a null check. Alignment and margin go through the
		/// helper's tryMap, and the hidden flag is passed through as is.
		/// </summary>
		public static RSStyleModifier map(genrap.fileformat.types.document.RSStyleModifier r) {
			return RSStyleModifier.create(map(r.getFontStyle()), MapperRSFromFFHelperOne.tryMap(r.tryGetAlign()), MapperRSFromFFHelperOne.tryMap(r.tryGetMargin()), r.tryGetIsHidden());
		}

		private static RSFontModifier map(genrap.fileformat.types.document.RSFontModifier r) {
			return RSFontModifier.create(r.tryGetFontName(), MapperBaseFromFF.tryMap(r.tryGetFontSize()), MapperBaseFromFF.tryMap(r.tryGetDensity()), MapperBaseFromFF.tryMap(r.tryGetColor()), MapperBaseFromFF.tryMap(r.tryGetBgColor()), r.tryGetBold(), r.tryGetItalic(), MapperBaseFromFF.tryMap(r.tryGetStrike()), MapperBaseFromFF.tryMap(r.tryGetSubSup()), MapperBaseFromFF.tryMap(r.tryGetUnderline()), MapperBaseFromFF.tryMap(r.tryGetShade()));
		}

		/// <summary>
		/// None and unknown variants both give a zero group with an empty separator. The older
		/// Group variant keeps its value and gets a single-space separator. NewGroup carries its
		/// own separator.
		/// </summary>
		public static GroupFormat map(genrap.fileformat.types.document.GroupFormat g) {
			if (g.isNone())
				return GroupFormat.create(0, "");
			else if (g.isGroup())
				return GroupFormat.create(g.asGroup(), " ");
			else if (g.isUnknownVariant())
				return GroupFormat.create(0, "");
			else if (g.isNewGroup()) {
				return GroupFormat.create(g.asNewGroup().getGroup(), g.asNewGroup().getGroupSep());
			}

			throw Err.errM(g);
		}

		public static FormatExpr map(genrap.fileformat.types.document.FormatExpr f) {
			return FormatExpr.create(MapperRSFromFFHelperOne.map(f.getExpr()), MapperRSFromFFHelperOne.map(f.getFormatting()));
		}

		/// <summary>
		/// A missing format text becomes an empty string through getNotNull; the value, texts and
		/// language are mapped by the helper.
		/// </summary>
		private static Wordy map(genrap.fileformat.types.document.Wordy w) {
			return Wordy.create(MapperRSFromFFHelperOne.map(w.getValue()), MapperRSFromFFHelperOne.map(w.getMajorText()), MapperRSFromFFHelperOne.map(w.getMinorText()), getNotNull(w.tryGetFormatText()), MapperRSFromFFHelperOne.map(w.tryGetTextLang()));
		}

		private static string getNotNull(string strOrNull) {
			return strOrNull != null ? strOrNull : "";
		}

		/// <summary>
		/// Returns null for the unknown variant, or for a folio sum whose kind cannot be mapped.
		/// The other seven kinds map directly, with Wordy converted through map(Wordy).
		/// </summary>
		private static NewLocalExpr tryMap(genrap.fileformat.types.document.NewLocalExprKind n) {
			if (n.isFolioSum()) {
				NewFolioSum folioSumRS = tryMap(n.asFolioSum());
				if (folioSumRS != null) {
					return NewLocalExpr.createFolioSum(folioSumRS);
				}
			} else {
				if (n.isPageNr()) {
					return NewLocalExpr.createPageNr();
				} else if (n.isPagesCount()) {
					return NewLocalExpr.createPagesCount();
				} else if (n.isRowNr()) {
					return NewLocalExpr.createRowNr();
				} else if (n.isRowsCount()) {
					return NewLocalExpr.createRowsCount();
				} else if (n.isWordy()) {
					return NewLocalExpr.createWordy(map(n.asWordy()));
				} else if (n.isEvenRow()) {
					return NewLocalExpr.createEvenRow();
				} else if (n.isOddRow()) {
					return NewLocalExpr.createOddRow();
				} else if (!n.isUnknownVariant()) {
					throw Err.errM(n);
				}

				return null;
			}

			return null;
		}

		/// <summary>
		/// Never returns null. A local expression whose kind cannot be mapped and an unknown
		/// variant both fall through to an error kind carrying UNKNOWN_EXPRESSION. Real error kinds
		/// keep their own message.
		/// </summary>
		public static ExprKind map(genrap.fileformat.types.document.ExprKind e) {
			if (e.isGlobal())
				return ExprKind.createGlobal(MapperRSQueryFromFF.map(e.asGlobal()));
			else if (e.isLocal()) {
				NewLocalExpr newLocalExpr = tryMap(e.asLocal().getKind());
				if (newLocalExpr != null) {
					return ExprKind.createLocal(newLocalExpr);
				}
			} else {
				if (e.isError()) {
					return ExprKind.createError(e.asError());
				}

				if (!e.isUnknownVariant()) {
					throw Err.errM(e);
				}
			}

			return ExprKind.createError(UNKNOWN_EXPRESSION);
		}

		public static Expr map(genrap.fileformat.types.document.ExprWithId e) {
			return Expr.create(e.getId(), map(e.getExpr()));
		}

		/// <summary>
		/// The folio sum is dropped when its kind cannot be mapped; the expression is mapped only
		/// after that check passes.
		/// </summary>
		private static NewFolioSum tryMap(genrap.fileformat.types.document.NewFolioSum n) {
			FolioSumKind kindRS = MapperRSFromFFHelperOne.tryMap(n.getKind());
			return kindRS != null ? NewFolioSum.create(MapperRSQueryFromFF.map(n.getExpr()), kindRS) : null;
		}

		/// <summary>
		/// A null height stays null and is not replaced by a default.
		/// </summary>
		public static RSRowHeight tryMap(genrap.fileformat.types.document.RSRowHeight rOrNull) {
			return rOrNull == null ? null : RSRowHeight.create(MapperBaseFromFF.map(rOrNull.getHeight()));
		}

		/// <summary>
		/// A null prompt set gives null rather than an empty set. Otherwise each non-null prompt is
		/// mapped together with the display expression of the entity parameter of the same name.
		/// Prompts that fail to map are skipped, so one bad prompt does not void the set, unlike
		/// link parameters.
		/// </summary>
		public static ParameterPrompts tryMap(genrap.fileformat.types.document.ParameterPrompts promptsOrNull, genrap.fileformat.types.document.RSEntityParams entityParams) {
			genrap.fileformat.types.document.ParameterPrompts promptsFF = promptsOrNull;

			if (promptsFF == null) {
				return null;
			} else {
				ParameterPrompts promptsRS = ParameterPrompts.EMPTY;

				foreach (genrap.fileformat.types.document.ParamPrompt promptFF in promptsFF.getAll()) {
					if (promptFF != null) {
						ParamPrompt promptRSOrNull = tryMap(promptFF, tryGetDisplExpression(entityParams, promptFF.getName()));
						if (promptRSOrNull != null) {
							promptsRS = promptsRS.put(promptRSOrNull);
						}
					}
				}

				return promptsRS;
			}
		}

		/// <summary>
		/// Returns null when no entity parameter has that name, or when that parameter has no
		/// display expression.
		/// </summary>
		private static genrap.odl.intf.types.expr.ValueExpr tryGetDisplExpression(genrap.fileformat.types.document.RSEntityParams entityParams, string name) {
			genrap.fileformat.types.document.RSEntityParam entityParam = entityParams.tryGet(name);
			if (entityParam == null) {
				return null;
			} else {
				genrap.fileformat.types.expr.ValueExpr valueFFOrNull = entityParam.tryGetDisplayExpr();
				return valueFFOrNull == null ? null : MapperRSQueryFromFF.map(valueFFOrNull);
			}
		}

		/// <summary>
		/// The display condition, read-only condition and type must all map; a null from any of
		/// them drops the prompt, and the caller then skips it.
		/// </summary>
		private static ParamPrompt tryMap(genrap.fileformat.types.document.ParamPrompt prompt, genrap.odl.intf.types.expr.ValueExpr displExprOrNull) {
			ParamPromptCondition displayConditionRS = tryMap(prompt.getDisplayCondition());
			ParamPromptCondition readOnlyRS = tryMap(prompt.getReadOnly());
			ParamPromptType paramTypeRS = tryMap(prompt.getParamType(), displExprOrNull);
			return displayConditionRS != null && readOnlyRS != null && paramTypeRS != null ? ParamPrompt.create(prompt.getName(), prompt.getRequired(), prompt.tryGetDescription(), prompt.tryGetLabel(), displayConditionRS, readOnlyRS, paramTypeRS) : null;
		}

		/// <summary>
		/// Entity prompts never give null here. If mapping the prompt's own display expression
		/// yields null, the entity parameter's expression is used instead. A single-value prompt
		/// needs a mappable default, and a value-list prompt needs all three of its parts to map.
		/// </summary>
		private static ParamPromptType tryMap(genrap.fileformat.types.document.ParamPromptType paramType, genrap.odl.intf.types.expr.ValueExpr displExprOrNull) {
			if (paramType.isEntity()) {
				genrap.fileformat.types.document.EntityParamPrompt entity = paramType.asEntity();
				genrap.odl.intf.types.expr.ValueExpr displayExprRS = MapperRSQueryFromFF.tryMap(entity.tryGetDisplayExpr());
				if (displayExprRS == null) {
					displayExprRS = displExprOrNull;
				}

				return ParamPromptType.mkEntity(MapperErschemaFromFF.map(entity.getType()), MapperRSQueryFromFF.tryMap(entity.tryGetDisplayValueFilter()), displayExprRS);
			} else if (paramType.isSingleValue()) {
				genrap.fileformat.types.document.SingleValueParamPrompt singleValue = paramType.asSingleValue();
				SingleValueParamDefault defaultValueRS = tryMap(singleValue.getDefaultValue());
				return defaultValueRS == null ? null : ParamPromptType.mkSingleValue(MapperOdlFromFF.map(singleValue.getType()), tryMap(singleValue.tryGetFromList()), defaultValueRS);
			} else if (paramType.isValueList()) {
				genrap.fileformat.types.document.ListValueParamPrompt list = paramType.asValueList();
				ListValueParamInKind inputKindRS = tryMap(list.getInputKind());
				ListValueParamDefault defaultValueRS = tryMap(list.getDefaultValue());
				NewListValueDefault defaultValueForNewFieldRS = tryMap(list.getDefaultValueForNewField());

				return inputKindRS != null && defaultValueRS != null && defaultValueForNewFieldRS != null ? ParamPromptType.mkValueList(MapperOdlFromFF.map(list.getType()), inputKindRS, defaultValueRS, defaultValueForNewFieldRS) : null;
			} else if (paramType.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(paramType);
		}

		/// <summary>
		/// Expression, literal value and not-set each map directly; the unknown variant gives null
		/// and anything else throws.
		/// </summary>
		private static NewListValueDefault tryMap(genrap.fileformat.types.document.NewListValueDefault defaultValueForNewField) {
			if (defaultValueForNewField.isExpr()) {
				return NewListValueDefault.createExpr(MapperRSQueryFromFF.map(defaultValueForNewField.asExpr()));
			} else if (defaultValueForNewField.isVal()) {
				return NewListValueDefault.createVal(defaultValueForNewField.asVal());
			} else if (defaultValueForNewField.isNotSet()) {
				return NewListValueDefault.createNotSet();
			} else if (defaultValueForNewField.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(defaultValueForNewField);
		}

		/// <summary>
		/// A literal default is dropped when its value list is null or is an unknown variant.
		/// </summary>
		private static ListValueParamDefault tryMap(genrap.fileformat.types.document.ListValueParamDefault defaultValue) {
			if (defaultValue.isVal()) {
				ValueFromList val = tryMap(defaultValue.asVal());
				return val == null ? null : ListValueParamDefault.createVal(val);
			} else if (defaultValue.isNone()) {
				return ListValueParamDefault.createNone();
			} else if (defaultValue.isNotSet()) {
				return ListValueParamDefault.createNotSet();
			} else if (defaultValue.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(defaultValue);
		}

		/// <summary>
		/// A null input and an unknown variant both give null; static lists are copied and dynamic
		/// lists are mapped through the query mapper.
		/// </summary>
		private static ValueFromList tryMap(genrap.fileformat.types.document.ValueFromList listOrNull) {
			genrap.fileformat.types.document.ValueFromList listFF = listOrNull;

			if (listFF == null) {
				return null;
			} else if (listFF.isStatic()) {
				return ValueFromList.createStatic(map(listFF.asStatic()));
			} else if (listFF.isDynamic()) {
				return ValueFromList.createDynamic(map(listFF.asDynamic()));
			} else if (listFF.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(listFF);
		}

		private static DynamicValueList map(genrap.fileformat.types.document.DynamicValueList list) {
			return DynamicValueList.create(MapperRSQueryFromFF.map(list.getForExpr()), MapperRSQueryFromFF.map(list.getColumn()));
		}

		/// <summary>
		/// Copies each entry in order onto EMPTY, keeping the result of each add.
		/// </summary>
		private static StaticValueList map(genrap.fileformat.types.document.StaticValueList list) {
			StaticValueList listRS = StaticValueList.EMPTY;
			for (int i = 0; i < list.size(); i++) {
				listRS = listRS.add(list.get(i));
			}

			return listRS;
		}

		/// <summary>
		/// Editable is the only known input kind; any other variant that is not unknown throws.
		/// </summary>
		private static ListValueParamInKind tryMap(genrap.fileformat.types.document.ListValueParamInKind inputKind) {
			if (inputKind.isEditable()) {
				return ListValueParamInKind.createEditable();
			} else if (inputKind.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(inputKind);
		}

		/// <summary>
		/// Same scheme as the new-field default, plus an explicit None case.
		/// </summary>
		private static SingleValueParamDefault tryMap(genrap.fileformat.types.document.SingleValueParamDefault defaultValue) {
			if (defaultValue.isExpr()) {
				return SingleValueParamDefault.createExpr(MapperRSQueryFromFF.map(defaultValue.asExpr()));
			} else if (defaultValue.isVal()) {
				return SingleValueParamDefault.createVal(defaultValue.asVal());
			} else if (defaultValue.isNone()) {
				return SingleValueParamDefault.createNone();
			} else if (defaultValue.isNotSet()) {
				return SingleValueParamDefault.createNotSet();
			} else if (defaultValue.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(defaultValue);
		}

		/// <summary>
		/// Never and always map directly, and a when-true condition maps its expression; the
		/// unknown variant gives null and anything else throws.
		/// </summary>
		private static ParamPromptCondition tryMap(genrap.fileformat.types.document.ParamPromptCondition displayCondition) {
			if (displayCondition.isNever()) {
				return ParamPromptCondition.createNever();
			} else if (displayCondition.isAllways()) {
				return ParamPromptCondition.createAllways();
			} else if (displayCondition.isWhenTrue()) {
				return ParamPromptCondition.createWhenTrue(MapperRSQueryFromFF.map(displayCondition.asWhenTrue()));
			} else if (displayCondition.isUnknownVariant()) {
				return null;
			}

			throw Err.errM(displayCondition);
		}
	}
}
