/*
 * Turns a clipboard entity, attribute or function reference into report content and pastes it at a
 * place in the report. paste picks one of three routes. A registered function with a simple return
 * type becomes a single expression paragraph. Any other function, and every entity or attribute,
 * becomes either plain paragraphs bound to a named parameter (one per field) or a grid that
 * iterates rows; the remapper's action decides which, by whether it follows a single-row
 * relationship path. Generated identifiers are checked against an expression dictionary extracted
 * from the report and registered as they are made, so they stay distinct. The built clipboard
 * content, plus a remapper rekeyed to the bound parameter where one applies, is then handed to
 * ContentPaste or CutParPaste.
 */
namespace genrap.manip.impl.complex.paste
{
	public class EntityPaste
	{
		/// <summary>
		/// Zero-width, transparent solid line used for every border line in generated grids and
		/// headers, so new grids show no visible borders.
		/// </summary>
		private static readonly genrap.reportschema.@base.RSBorderLine EMPTY_BORDER = genrap.reportschema.@base.RSBorderLine.create(genrap.reportschema.@base.LineStyle.createSolid(), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Color.createTransparent());
		/// <summary>
		/// Always-true boolean constant used as the filter of the for-expression that createForExpr
		/// builds for aggregations, so no linked row is excluded.
		/// </summary>
		private static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_FILTER = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create(genrap.odl.intf.support.TypeConsts.BOOLEAN_TRUE, genrap.odl.intf.types.datatypes.DataType.createBoolean()));
		/// <summary>
		/// Grid layout defaults: zero indent in pixels and zero margins in points on all four
		/// sides, returned by createDefaultGridIndent and createDefaultGridMargin.
		/// </summary>
		private static readonly genrap.reportschema.@base.Length DEFAULT_GRID_INDENT = genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PX);
		private static readonly genrap.reportschema.document.RSMargin DEFAULT_GRID_MARGINS = genrap.reportschema.document.RSMargin.create(genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT));
		private const bool DEFAULT_AVOID_BREAKING_ROWS = false;
		private const bool DEFAULT_ADD_BORDER_THICK = false;
		/// <summary>
		/// Transparent solid fill shared by the generated cells, paragraphs and grids, returned by
		/// createDefaultBackgroundStyle.
		/// </summary>
		private static readonly genrap.reportschema.document.BackgroundStyle DEFAULT_BACKGROUND_STYLE = genrap.reportschema.document.BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent());
		/// <summary>
		/// Chooses the paste route from the reference kind and, except for simple-valued functions,
		/// from the remapper. Entity and attribute pastes need exactly one remapper entry. Other
		/// functions accept any count, but only a single entry can select the plain path. Failures
		/// surface as exceptions from ManipErrors rather than as a result.
		/// </summary>
		public static genrap.manip.impl.types.NewManipResult paste(genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.clipboard.EntityPart @ref, genrap.reportschema.SelectedRemapperArray remapper, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSPlace place)
		{
			genrap.odl.intf.types.query.ExprDict exprs;
			bool simplePath;
			genrap.reportschema.SelectedRemapper fstRemapper;
			genrap.reportschema.SelectedRemapperArray prependRem;
			genrap.reportschema.RemapperAction act;
			genrap.reportschema.clipboard.FunctionClipboardExt fun;
			string paramName;
			genrap.odl.intf.types.erschema.Entity ent;
			genrap.odl.intf.types.query.ExprDict exprs0;
			genrap.manip.impl.types.EntityContentRes cRes;
			genrap.odl.intf.types.expr.ValueExprs fArgs;
			genrap.reportschema.clipboard.EntityTail tail;
			string tailEntName;
			genrap.reportschema.SelectedRemapper rem;
			genrap.reportschema.RemapperAction action;
			genrap.manip.impl.types.EntityContentRes res;
			genrap.odl.intf.types.query.ExprDict exprs1;
			genrap.manip.impl.types.NewManipResult result;
			// A function with a simple return type becomes a single expression paragraph. Table,
			// unknown and unregistered functions go down the entity path below.
			if (isNormalFun(schema, @ref))
			{
				// The report's existing named expressions, which IdentGenerator uses to keep the
				// new identifier distinct.
				exprs0 = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
				result = pasteNormalFunction(schema, style, asFun(@ref), report, exprs0, place)
				;
			}
			else
			{
				// Reaching here means the reference is an entity, an attribute, or a function that
				// is unregistered or has a table or unknown return type, because isNormalFun
				// already threw for any other kind.
				if (isFun(@ref))
				{
					simplePath = false;
					fstRemapper = null;
					prependRem = genrap.reportschema.SelectedRemapperArray.EMPTY;
					// With zero or several remappers, fstRemapper stays null and simplePath stays
					// false, so the content is an iterating grid and no remapper is passed on.
					if (remapper.size() == 1)
					{
						fstRemapper = remapper.@get(0);
						act = fstRemapper.getAction();
						simplePath = isSinglePath(act, schema.getRels());
					}
					fun = asFun(@ref);
					// The function name serves as the entity name that is looked up and as the
					// name handed to the content builders.
					paramName = fun.getRef().getFn();
					ent = schema.getEntities().tryGet(paramName);
					// A function whose name is not an entity in the schema produces an empty
					// result instead of content.
					if (ent == null)
					{
						result = genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
					}
					else
					{
						exprs1 = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
						if (simplePath)
						{
							cRes = createPlainContent(@ref, style, paramName, exprs1, schema, report);
						}
						else
						{
							fArgs = fun.tryGetArgs();
							if (fArgs == null)
							{
								// A function that is not simple-valued must carry arguments to
								// build the iterating domain.
								throw genrap.manip.impl.err.ManipErrors.internalError();
							}
							// Here the grid's rows come from calling the function with its own
							// arguments.
							cRes = createIterContent(@ref, style, paramName, exprs1, fArgs, schema);
						}
						if (fstRemapper != null)
						{
							if (simplePath)
							{
								// The remapper is re-keyed to the parameter name that the
								// generated content binds. It is prepended only on the plain path;
								// the iterating grid gets no remapper.
								fstRemapper = correctRemapperKey(fstRemapper, cRes.getParamName())
								;
								prependRem = prependRem.@add(fstRemapper)
								;
							}
						}
						result = ContentPaste.paste(schema, cRes.getClip(), prependRem, report, place, true);
					}
				}
				else
				{
					// Entity and attribute references carry their own tail. Its entity name is
					// what free expressions in the fields are remapped against.
					tail = getTail(@ref);
					tailEntName = tail.getTailType().getEntityName()
					;
					// An entity or attribute paste needs exactly one remapper, because its action
					// decides between plain and iterating content.
					if (remapper.size() != 1)
					{
						throw genrap.manip.impl.err.ManipErrors.wrongData();
					}
					rem = remapper.@get(0);
					action = rem.getAction();
					exprs = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
					if (isSinglePath(action, schema.getRels()))
					{
						res = createPlainContent(@ref, style, tailEntName, exprs, schema, report);
					}
					else
					{
						// Passing null arguments makes createIterContent iterate over the
						// parameter itself rather than over a function call.
						res = createIterContent(@ref, style, tailEntName, exprs, null, schema);
					}
					// The key is rewritten so the remapper targets the parameter that the content
					// references.
					rem = correctRemapperKey(rem, res.getParamName())
					;
					// Cut-paragraph content, which is plain content without labels, goes through
					// CutParPaste. Everything else goes through ContentPaste.
					if (res.getClip().getCutPar()
					)
					{
						result = CutParPaste.paste(schema, res.getClip(), genrap.reportschema.SelectedRemapperArray.EMPTY.@add(rem), report, place);
					}
					else
					{
						result = ContentPaste.paste(schema, res.getClip(), genrap.reportschema.SelectedRemapperArray.EMPTY.@add(rem), report, place, true)
						;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Classifies a reference as a function (true) or as an entity or attribute (false). Any
		/// other kind is an inconsistent schema.
		/// </summary>
		private static bool isFun(genrap.reportschema.clipboard.EntityPart @ref)
		{
			bool val;
			if ((@ref.isEntity()
			) || @ref.isAttr())
			{
				val = false;
			}
			else
			{
				if (@ref.isFun())
				{
					val = true;
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Builds content holding one paragraph whose single element evaluates the function call,
		/// then pastes it at place. The function's arguments must be present, or an internal error
		/// is raised. Only one identifier is generated here, so it is not added to exprs.
		/// </summary>
		private static genrap.manip.impl.types.NewManipResult pasteNormalFunction(genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.clipboard.FunctionClipboardExt ext, genrap.reportschema.document.ReportSchema report, genrap.odl.intf.types.query.ExprDict exprs, genrap.reportschema.selAndPtrs.RSPlace place)
		{
			string fn;
			genrap.reportschema.document.RSContent content;
			string param;
			genrap.odl.intf.types.expr.ValueExprs expr_s;
			genrap.reportschema.clipboard.ContentClipboardExt newClip;
			genrap.manip.impl.types.NewManipResult val;
			fn = ext.getRef().getFn();
			content = createEmptyContent();
			// The identifier is derived from the function name and is kept unique against the
			// expressions already in the report.
			param = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(fn, exprs);
			expr_s = ext.tryGetArgs();
			if (expr_s == null)
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			content = genrap.manip.impl.structmanip.ReportManip.addContentElem(content, genrap.reportschema.document.RSContentElem.createPar(addElemToPar(createEmptyPar(style), style, createParamExprForFunction(param, ext.getRef(), expr_s)))
			);
			// Both tail maps are empty because the expression calls the function directly and
			// binds no entity parameter. For the same reason, ContentPaste is called with no
			// remappers.
			newClip = genrap.reportschema.clipboard.ContentClipboardExt.create(genrap.reportschema.clipboard.ClipboardDataContext.create(genrap.reportschema.clipboard.EntityTails.EMPTY, genrap.reportschema.clipboard.ValueTails.EMPTY), content, null, true, null);
			// The last argument is false here, while the entity and non-simple function paths pass
			// true.
			val = ContentPaste.paste(schema, newClip, genrap.reportschema.SelectedRemapperArray.EMPTY, report, place, false);
			return val;
		}
		
		/// <summary>
		/// Wraps the call as a user-function multi-expression over args, inside a global expression
		/// named id with plain formatting and no break symbol.
		/// </summary>
		private static genrap.reportschema.document.RSParElemKind createParamExprForFunction(string id, genrap.odl.intf.types.expr.FunctionRef @ref, genrap.odl.intf.types.expr.ValueExprs args)
		{
			genrap.reportschema.document.RSParElemKind val;
			val = genrap.reportschema.document.RSParElemKind.createExpr(genrap.reportschema.document.FormatExpr.create(genrap.reportschema.document.Expr.create(id, genrap.reportschema.document.ExprKind.createGlobal(genrap.odl.intf.types.query.RSQueryVarRef.create(genrap.odl.intf.types.expr.ValueExpr.mkMultiExpr(args, genrap.odl.intf.types.expr.MultiExprKind.createUserFunc(@ref))))), genrap.reportschema.document.Formatting.create(genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createNone()))))
			;
			return val;
		}
		
		/// <summary>
		/// Narrows the reference to its function form. Unlike isFun, an entity or attribute here is
		/// an internal error, because paste calls this only after isNormalFun or isFun has
		/// confirmed a function.
		/// </summary>
		private static genrap.reportschema.clipboard.FunctionClipboardExt asFun(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.reportschema.clipboard.FunctionClipboardExt val;
			if ((@ref.isEntity()
			) || @ref.isAttr())
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			else
			{
				if (@ref.isFun())
				{
					val = @ref.asFun()
					;
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Returns true only for a registered function whose return type is simple. Any return type
		/// that is not simple, table or unknown is treated as an inconsistent schema.
		/// </summary>
		private static bool isNormalFun(genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.odl.intf.types.erschema.Function func;
			genrap.odl.intf.types.erschema.ReturnType tag;
			bool val;
			if ((@ref.isEntity()
			) || @ref.isAttr())
			{
				val = false;
			}
			else
			{
				if (@ref.isFun())
				{
					// Looks the function up by name. An unregistered function is not normal, so it
					// falls through to the entity-style path in paste.
					func = schema.getFunctions().tryGet(@ref.asFun().getRef().getFn()
					);
					if (func == null)
					{
						val = false;
					}
					else
					{
						tag = func.getReturnType()
						;
						if (tag.isSimple()
						)
						{
							val = true;
						}
						else
						{
							// An unknown return type is handled like a table, so it goes down the
							// iterating or plain path instead of the single-value path.
							if (tag.isTable() || tag.isUnknown())
							{
								val = false;
							}
							else
							{
								throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
							}
						}
					}
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Returns the tail that describes what the pasted reference points at. Entity and
		/// attribute references store one, and functions get one built here.
		/// </summary>
		private static genrap.reportschema.clipboard.EntityTail getTail(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.odl.intf.types.expr.EntityRef ref0;
			genrap.reportschema.clipboard.EntityTail val;
			if (@ref.isEntity()
			)
			{
				val = @ref.asEntity().getTail();
			}
			else
			{
				if (@ref.isAttr())
				{
					val = @ref.asAttr().getTail();
				}
				else
				{
					if (@ref.isFun())
					{
						// A function reference is wrapped as a single-quantity tail, with the
						// function name standing in as the entity name.
						ref0 = genrap.odl.intf.types.expr.EntityRef.create(@ref.asFun().getRef().getFn()
						);
						val = genrap.reportschema.clipboard.EntityTail.create(genrap.reportschema.clipboard.TailKind.createFunction(), genrap.reportschema.clipboard.TailIdent.createNone(), ref0, genrap.odl.intf.types.expr.LinkPath.EMPTY, genrap.odl.intf.types.expr.LinkPath.EMPTY, genrap.reportschema.clipboard.Qty.createOne(), true, ref0.getEntityName());
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return val;
		}
		
		/// <summary>
		/// Lists the fields to show, one paragraph or grid column each. Entities and functions must
		/// carry a field list, or an internal error is raised.
		/// </summary>
		private static genrap.reportschema.clipboard.SelectedEntityFieldArray getFields(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.reportschema.clipboard.SelectedEntityFieldArray fields;
			genrap.reportschema.clipboard.SelectedEntityField attr;
			genrap.reportschema.clipboard.SelectedEntityFieldArray tmpA;
			genrap.reportschema.clipboard.SelectedEntityFieldArray val;
			if (@ref.isEntity()
			)
			{
				fields = @ref.asEntity().tryGetFileds();
				if (fields == null)
				{
					throw genrap.manip.impl.err.ManipErrors.internalError();
				}
				val = fields;
			}
			else
			{
				if (@ref.isAttr())
				{
					attr = @ref.asAttr().getAttribute()
					;
					// A single attribute becomes a one-field list with an empty simple link path,
					// so it is read directly from the parameter.
					val = genrap.reportschema.clipboard.SelectedEntityFieldArray.EMPTY.@add(genrap.reportschema.clipboard.SelectedEntityField.create(attr.getAttrOrExpr(), genrap.odl.intf.types.query.ScalarLinkPath.createSimple(genrap.odl.intf.types.expr.LinkPath.EMPTY), attr.getName(), attr.getFormat()))
					;
				}
				else
				{
					if (@ref.isFun())
					{
						tmpA = @ref.asFun().tryGetFileds();
						if (tmpA == null)
						{
							throw genrap.manip.impl.err.ManipErrors.internalError();
						}
						val = tmpA;
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return val;
		}
		
		/// <summary>
		/// Labels are added only when more than one field is shown. A single attribute never gets a
		/// label.
		/// </summary>
		private static bool needLabels(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.reportschema.clipboard.SelectedEntityFieldArray a;
			bool val;
			if (@ref.isEntity()
			)
			{
				val = needLabels(@ref.asEntity());
			}
			else
			{
				if (@ref.isAttr())
				{
					val = false;
				}
				else
				{
					if (@ref.isFun())
					{
						a = @ref.asFun().tryGetFileds();
						if (a == null)
						{
							throw genrap.manip.impl.err.ManipErrors.internalError();
						}
						val = (a.size() > 1 ? true : false);
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			return val;
		}
		
		/// <summary>
		/// Entity variant with the same rule: labels only for more than one field. A missing field
		/// list is an internal error.
		/// </summary>
		private static bool needLabels(genrap.reportschema.clipboard.EntityClipboardExt clip)
		{
			genrap.reportschema.clipboard.SelectedEntityFieldArray a;
			bool val;
			a = clip.tryGetFileds()
			;
			if (a == null)
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			if (a.size()
			> 1)
			{
				val = true;
			}
			else
			{
				val = false;
			}
			return val;
		}
		
		/// <summary>
		/// Returns the remapper with its key replaced by a reference to parameter paramName, and
		/// callers keep the returned value. For example, content bound to a parameter named Order
		/// gives a key pointing at param Order.
		/// </summary>
		private static genrap.reportschema.SelectedRemapper correctRemapperKey(genrap.reportschema.SelectedRemapper r, string paramName)
		{
			return r.setKey(genrap.reportschema.RemapperKey.createEnvRef(genrap.odl.intf.types.expr.EnvRef.createParam(paramName)));
		}
		
		/// <summary>
		/// Builds content made of one grid, with one column per field, each holding a header label
		/// and a detail expression evaluated per row. The rows come from a for-entity over idxDom
		/// with a constant-true filter and no sort order, named by an identifier derived from
		/// ufName. The clip is never marked as a cut paragraph, and the result carries param so the
		/// caller can rekey its remapper. For example, two fields give two columns, two header
		/// cells, and border lists of two and three lines.
		/// </summary>
		private static genrap.manip.impl.types.EntityContentRes createIterContent(genrap.reportschema.clipboard.EntityPart @ref, genrap.manip.intf.types.NewElemStyle style, string entName, genrap.odl.intf.types.query.ExprDict exprs, genrap.odl.intf.types.expr.ValueExprs fArgsOrNull, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.reportschema.clipboard.SelectedEntityFieldArray fields;
			genrap.reportschema.clipboard.EntityTail tail;
			string param;
			string ufName;
			int sz;
			genrap.odl.intf.types.expr.ValueExpr tRue;
			string ident;
			genrap.odl.intf.types.expr.DomainExpr idxDom;
			genrap.reportschema.document.RSGrid grid;
			int fieldIdx;
			genrap.reportschema.clipboard.SelectedEntityField sef;
			string sLabel;
			genrap.reportschema.document.ExprFormat format;
			genrap.reportschema.clipboard.EntityTails sdtEntities;
			genrap.reportschema.clipboard.ContentClipboardExt clip;
			genrap.manip.impl.types.EntityContentRes val;
			fields = getFields(@ref)
			;
			tail = getTail(@ref)
			;
			param = getParamName(@ref)
			;
			ufName = getUfParamName(@ref)
			;
			sz = fields.size()
			;
			// Constant-true filter, so every row of the domain is iterated.
			tRue = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()))
			;
			// The iterator's identifier is seeded from ufName, so a tail with an explicit name
			// lends that name to the grid's iterator.
			ident = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(ufName, exprs);
			// The iterator identifier is registered before the field identifiers are generated, so
			// no field can take the iterator's name.
			exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(ident, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
			// With no function arguments, rows come from following the parameter with an empty
			// link path. With arguments, they come from calling the function with those arguments.
			if (fArgsOrNull == null)
			{
				idxDom = mkDomain(genrap.odl.intf.types.expr.EnvRef.createParam(param), genrap.odl.intf.types.expr.LinkPath.EMPTY);
			}
			else
			{
				idxDom = genrap.odl.intf.types.expr.DomainExpr.mkUserFunct(getFuncRef(@ref), fArgsOrNull);
			}
			// Header, column, border and page-header lists are all sized from the field count,
			// because the loop below indexes them by field position 0..sz-1.
			grid = genrap.reportschema.document.RSGrid.create(genrap.reportschema.document.IterRef.create(ident, genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(genrap.odl.intf.types.expr.ForExpr.createForEntity(genrap.odl.intf.types.expr.ForEntity.create(idxDom, tRue)), genrap.odl.intf.types.query.SortOrder.EMPTY))), genrap.reportschema.document.RSHAlign.createLeft(), createDefaultGridIndent(), createDefaultGridMargin(), createDefaultAvoidBreaking(), createDefaultGridBorder(sz), createDefaultGridColumns(sz), createDefaultGridHeader(sz), createDefaultGridHeader(sz), createDefaultGridPageHeader(sz), createDefaultGridPageHeader(sz), createDefaultAddBorderThickness(), createDefaultBackgroundStyle())
			;
			for (fieldIdx = 0; fieldIdx < fields.size()
			; fieldIdx++)
			{
				sef = fields.@get(fieldIdx);
				// The field name serves both as the header text and as the seed for the field's
				// identifier.
				sLabel = sef.getName()
				;
				format = sef.getFormat()
				;
				grid = updateGridHeader(grid, style, fieldIdx, sLabel);
				// Each field identifier is generated against the dictionary that already holds the
				// iterator and the earlier fields, so every expression in the grid has a distinct
				// name.
				ident = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(sLabel, exprs);
				exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(ident, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
				grid = updateGridDetail(grid, style, fieldIdx, sef.getAttrOrExpr(), sef.getLinkPath()
				, ident, format, er, entName);
			}
			// The clip records param's tail, and param is the parameter the caller's remapper is
			// rekeyed to.
			sdtEntities = genrap.reportschema.clipboard.EntityTails.EMPTY;
			sdtEntities = sdtEntities.put(param, tail);
			// Cut-paragraph flag is false, so in the entity branch of paste this content always
			// goes through ContentPaste. The clip is named ufName.
			clip = genrap.reportschema.clipboard.ContentClipboardExt.create(genrap.reportschema.clipboard.ClipboardDataContext.create(sdtEntities, genrap.reportschema.clipboard.ValueTails.EMPTY), genrap.manip.impl.helpers.ContentHelper.createWith(genrap.reportschema.document.RSContentElem.createGrid(grid)), null, false, ufName);
			val = genrap.manip.impl.types.EntityContentRes.create(clip, param);
			return val;
		}
		
		/// <summary>
		/// Only function references carry a function reference. Reaching here with an entity or
		/// attribute is an internal error.
		/// </summary>
		private static genrap.odl.intf.types.expr.FunctionRef getFuncRef(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.odl.intf.types.expr.FunctionRef val;
			if (@ref.isFun())
			{
				val = @ref.asFun().getRef();
			}
			else
			{
				if ((@ref.isEntity()
				) || @ref.isAttr())
				{
					throw genrap.manip.impl.err.ManipErrors.internalError();
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Name of the parameter the content binds: the tail's entity name for entities and
		/// attributes, and the function name for functions. createIterContent uses it as the tail
		/// key and as the start of its link domain.
		/// </summary>
		private static string getParamName(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.reportschema.clipboard.EntityTail tail;
			string val;
			if ((@ref.isEntity()
			) || @ref.isAttr())
			{
				tail = getTail(@ref)
				;
				val = tail.getTailType().getEntityName();
			}
			else
			{
				if (@ref.isFun())
				{
					val = @ref.asFun().getRef().getFn();
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Uses the tail's explicit name when there is one, and otherwise the entity name.
		/// Functions always use the function name.
		/// </summary>
		private static string getUfParamName(genrap.reportschema.clipboard.EntityPart @ref)
		{
			genrap.reportschema.clipboard.EntityTail tail;
			string v0;
			string val;
			if ((@ref.isEntity()
			) || @ref.isAttr())
			{
				tail = getTail(@ref)
				;
				v0 = tail.tryGetUfname()
				;
				if (v0 == null)
				{
					val = tail.getTailType().getEntityName();
				}
				else
				{
					val = v0;
				}
			}
			else
			{
				if (@ref.isFun())
				{
					val = @ref.asFun().getRef().getFn();
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Wraps a link expression from ref along path as a domain. createIterContent uses it with
		/// an empty path to iterate from the parameter directly.
		/// </summary>
		private static genrap.odl.intf.types.expr.DomainExpr mkDomain(genrap.odl.intf.types.expr.EnvRef @ref, genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.odl.intf.types.expr.DomainExpr val = genrap.odl.intf.types.expr.DomainExpr.createLink(genrap.odl.intf.types.expr.LinkExpr.create(@ref, path))
			;
			return val;
		}
		
		/// <summary>
		/// Always yields null for both page-header slots of a new grid, and max is not used.
		/// </summary>
		public static genrap.reportschema.document.RSGridPageHeader createDefaultGridPageHeader(int max)
		{
			genrap.reportschema.document.RSGridPageHeader val;
			val = null;
			return val;
		}
		
		/// <summary>
		/// Appends one paragraph to the detail cell of column i and returns the rebuilt grid. i
		/// must be less than the column count.
		/// </summary>
		public static genrap.reportschema.document.RSGrid updateGridDetail(genrap.reportschema.document.RSGrid grid, genrap.manip.intf.types.NewElemStyle style, int i, genrap.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath linkPath, string id, genrap.reportschema.document.ExprFormat exprFormat, genrap.odl.intf.types.erschema.ERSchema er, string entName)
		{
			genrap.reportschema.document.RSGridColumns cols;
			genrap.reportschema.document.RSGridColumn col;
			genrap.reportschema.document.RSCell cell;
			genrap.reportschema.document.RSContent mCont;
			genrap.reportschema.document.RSContentElems contElems;
			genrap.reportschema.document.RSGrid val;
			// Each level is replaced from the inside out (content, cell, column, column list), and
			// every setter result is reassigned. Only the returned grid is sure to carry the new
			// paragraph, and repeated calls for the same i append further paragraphs.
			cols = grid.getColumns()
			;
			col = cols.@get(i);
			cell = col.getDetail()
			;
			mCont = cell.getContent()
			;
			contElems = mCont.getElems()
			;
			contElems = contElems.@add(genrap.reportschema.document.RSContentElem.createPar(createParWithElem(style, createExprForField(attrOrExpr, linkPath, id, exprFormat, er, entName))));
			mCont = mCont.setElems(contElems)
			;
			cell = cell.setContent(mCont)
			;
			col = col.setDetail(cell)
			;
			cols = cols.put(i, col)
			;
			val = grid.setColumns(cols)
			;
			return val;
		}
		
		/// <summary>
		/// Builds a detail-cell element: a global expression named id whose value is the field read
		/// through the grid's current row, formatted with exprFormat.
		/// </summary>
		private static genrap.reportschema.document.RSParElemKind createExprForField(genrap.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath scalarLinkPath, string id, genrap.reportschema.document.ExprFormat exprFormat, genrap.odl.intf.types.erschema.ERSchema er, string entName)
		{
			genrap.odl.intf.types.expr.ValueExpr mExpr;
			genrap.reportschema.document.RSParElemKind val;
			// Detail cells bind to local 0,0, which is the grid's row iterator, and not to a named
			// parameter.
			mExpr = createAttrExpr(attrOrExpr, scalarLinkPath, genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), er, entName);
			val = genrap.reportschema.document.RSParElemKind.createExpr(genrap.reportschema.document.FormatExpr.create(genrap.reportschema.document.Expr.create(id, genrap.reportschema.document.ExprKind.createGlobal(genrap.odl.intf.types.query.RSQueryVarRef.create(mExpr))), genrap.reportschema.document.Formatting.create(exprFormat)))
			;
			return val;
		}
		
		/// <summary>
		/// Turns a field's attribute or expression, together with its scalar link path, into a
		/// value expression read from ref.
		/// </summary>
		private static genrap.odl.intf.types.expr.ValueExpr createAttrExpr(genrap.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.query.ScalarLinkPath scalarLinkPath, genrap.odl.intf.types.expr.EnvRef @ref, genrap.odl.intf.types.erschema.ERSchema er, string entName)
		{
			genrap.odl.intf.types.query.AggrLinkPath aggrLin;
			genrap.odl.intf.types.expr.ForExpr forEx;
			genrap.odl.intf.types.expr.ValueExpr attrExpr;
			genrap.odl.intf.types.expr.LinkPath lin;
			genrap.odl.intf.types.expr.ValueExpr attrExpr0;
			// For an aggregated path, the inner expression is built with an empty path on local
			// 0,0, meaning the row being aggregated. The outer iteration follows the link from the
			// given reference.
			if (scalarLinkPath.isAggr())
			{
				aggrLin = scalarLinkPath.asAggr()
				;
				forEx = createForExpr(aggrLin.getLinkPath()
				, @ref);
				// LinkPath.EMPTY has static type LinkPath, so this call binds to the LinkPath
				// overload below and does not recurse into this method.
				attrExpr = createAttrExpr(attrOrExpr, genrap.odl.intf.types.expr.LinkPath.EMPTY, genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), er, entName);
				attrExpr0 = genrap.odl.intf.types.expr.ValueExpr.mkAggregationWithRef(genrap.odl.intf.types.expr.ForExprVal.createForExpr(forEx), attrExpr, aggrLin.getAggrKind()
				);
			}
			else
			{
				// A simple path is read straight from ref along that path. Any scalar path that is
				// neither aggregated nor simple is an inconsistent schema.
				if (scalarLinkPath.isSimple())
				{
					lin = scalarLinkPath.asSimple()
					;
					attrExpr0 = createAttrExpr(attrOrExpr, lin, @ref, er, entName);
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return attrExpr0;
		}
		
		/// <summary>
		/// Iterates the entities linked from envRef along linkPath and keeps each one through
		/// TRUE_FILTER. It serves as the source of an aggregation.
		/// </summary>
		private static genrap.odl.intf.types.expr.ForExpr createForExpr(genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.EnvRef envRef)
		{
			genrap.odl.intf.types.expr.ForExpr val = genrap.odl.intf.types.expr.ForExpr.mkForEntity(genrap.odl.intf.types.expr.DomainExpr.mkLink(envRef, linkPath), TRUE_FILTER)
			;
			return val;
		}
		
		/// <summary>
		/// Query environment with an empty stack and no parameters or value parameters. remapExpr
		/// maps expressions against it.
		/// </summary>
		public static genrap.odl.intf.types.query.QueryEnv createEmptyDataEnv()
		{
			genrap.odl.intf.types.query.QueryEnv val;
			val = genrap.odl.intf.types.query.QueryEnv.create(genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.RSQueryParams.EMPTY, genrap.odl.intf.types.query.RSQueryValueParams.EMPTY);
			return val;
		}
		
		/// <summary>
		/// Rewrites expr through DataMapper under an empty environment, using one remapper that
		/// links local 0,0 to entityRef from envRef along path. Free expressions in fields
		/// therefore resolve against whichever binding the caller chose: the grid row in detail
		/// cells, or a named parameter in plain content.
		/// </summary>
		public static genrap.odl.intf.types.expr.ValueExpr remapExpr(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.odl.intf.types.query.QueryEnv dataEnv;
			genrap.reportschema.SelectedRemapperArray remArr;
			genrap.odl.intf.types.expr.ValueExpr val;
			dataEnv = createEmptyDataEnv();
			remArr = createExprRemapperArray(entityRef, envRef, path);
			expr = genrap.manip.impl.data.DataMapper.mapValueExpr(er, dataEnv, expr, remArr);
			val = expr;
			return val;
		}
		
		/// <summary>
		/// Builds the single remapper used by remapExpr. The environment identifier of its link-to
		/// action is left unknown.
		/// </summary>
		private static genrap.reportschema.SelectedRemapperArray createExprRemapperArray(genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path)
		{
			genrap.reportschema.RemapperAction act;
			genrap.odl.intf.types.expr.EnvRef ref0;
			genrap.reportschema.SelectedRemapper remap;
			genrap.reportschema.SelectedRemapperArray val;
			// One remapper sends local 0,0 to the given entity via path. This is the reference
			// createAttrExpr uses inside aggregations.
			act = genrap.reportschema.RemapperAction.mkLinkTo(entityRef, envRef, path, genrap.odl.intf.types.query.EnvIdent.createUnknown())
			;
			ref0 = genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0);
			remap = genrap.reportschema.SelectedRemapper.create(genrap.reportschema.RemapperKey.createEnvRef(ref0), act);
			val = new genrap.reportschema.SelectedRemapperArray().@add(remap)
			;
			return val;
		}
		
		/// <summary>
		/// Attribute fields become an attribute read on envRef along linkPath. Expression fields
		/// are remapped instead, and anything else is an inconsistent schema.
		/// </summary>
		private static genrap.odl.intf.types.expr.ValueExpr createAttrExpr(genrap.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, genrap.odl.intf.types.expr.LinkPath linkPath, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.erschema.ERSchema er, string entName)
		{
			genrap.odl.intf.types.expr.ValueExpr expr;
			genrap.odl.intf.types.expr.ValueExpr val;
			if (attrOrExpr.isAttr())
			{
				val = genrap.odl.intf.types.expr.ValueExpr.createAttribute(genrap.odl.intf.types.expr.AttrValueExpr.create(envRef, attrOrExpr.asAttr(), linkPath))
				;
			}
			else
			{
				if (attrOrExpr.isExpr())
				{
					expr = attrOrExpr.asExpr()
					;
					// A free expression is remapped so that references to entName resolve through
					// envRef along linkPath.
					expr = remapExpr(er, expr, genrap.odl.intf.types.expr.EntityRef.create(entName), envRef, linkPath)
					;
					val = expr;
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			return val;
		}
		
		/// <summary>
		/// Plain-content counterpart of createExprForField: the field is read from the named
		/// parameter param instead of the grid row, using the field's own format and link path.
		/// </summary>
		private static genrap.reportschema.document.RSParElemKind createParamExprForField(string param, genrap.reportschema.clipboard.SelectedEntityField sef, string id, genrap.odl.intf.types.erschema.ERSchema er, string entName)
		{
			genrap.reportschema.document.ExprFormat format;
			genrap.odl.intf.types.expr.ValueExpr mExpr;
			genrap.reportschema.document.RSParElemKind val;
			format = sef.getFormat()
			;
			mExpr = createAttrExpr(sef.getAttrOrExpr()
			, sef.getLinkPath()
			, genrap.odl.intf.types.expr.EnvRef.createParam(param), er, entName);
			val = genrap.reportschema.document.RSParElemKind.createExpr(genrap.reportschema.document.FormatExpr.create(genrap.reportschema.document.Expr.create(id, genrap.reportschema.document.ExprKind.createGlobal(genrap.odl.intf.types.query.RSQueryVarRef.create(mExpr))), genrap.reportschema.document.Formatting.create(format)))
			;
			return val;
		}
		
		/// <summary>
		/// Only the header returned by tryGetNormalHeader is changed. The grid must have that
		/// header, because updateHeader reads its cells without a null check.
		/// </summary>
		public static genrap.reportschema.document.RSGrid updateGridHeader(genrap.reportschema.document.RSGrid grid, genrap.manip.intf.types.NewElemStyle style, int i, string field)
		{
			grid = grid.setNormalHeader(updateHeader(style, i, field, grid.tryGetNormalHeader()))
			;
			return grid;
		}
		
		/// <summary>
		/// Appends a text paragraph to header cell i. The header must already exist with at least
		/// i+1 cells.
		/// </summary>
		private static genrap.reportschema.document.RSGridHeader updateHeader(genrap.manip.intf.types.NewElemStyle style, int i, string field, genrap.reportschema.document.RSGridHeader head)
		{
			genrap.reportschema.document.RSCells cells;
			genrap.reportschema.document.RSCell cell;
			genrap.reportschema.document.RSContent mCont;
			genrap.reportschema.document.RSContentElems contElems;
			genrap.reportschema.document.RSGridHeader val;
			cells = head.getCells()
			;
			cell = cells.@get(i);
			mCont = cell.getContent()
			;
			contElems = mCont.getElems()
			;
			contElems = contElems.@add(genrap.reportschema.document.RSContentElem.createPar(createParWithElem(style, genrap.reportschema.document.RSParElemKind.createText(field))));
			mCont = mCont.setElems(contElems)
			;
			cell = cell.setContent(mCont)
			;
			// As in updateGridDetail, the cell is put back at i and the rebuilt header is
			// returned, so the caller must store the result.
			cells = cells.put(i, cell)
			;
			head = head.setCells(cells)
			;
			val = head;
			return val;
		}
		
		/// <summary>
		/// Shortcut for a fresh styled paragraph holding exactly one element.
		/// </summary>
		private static genrap.reportschema.document.RSPar createParWithElem(genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.document.RSParElemKind kind)
		{
			return addElemToPar(createEmptyPar(style), style, kind);
		}
		
		/// <summary>
		/// Appends one element after any existing ones, using style's font for that element.
		/// </summary>
		private static genrap.reportschema.document.RSPar addElemToPar(genrap.reportschema.document.RSPar par, genrap.manip.intf.types.NewElemStyle style, genrap.reportschema.document.RSParElemKind kind)
		{
			genrap.reportschema.document.RSPar val = par.setElems(par.getElems().@add(genrap.reportschema.document.RSParElem.create(style.getFont(), kind)))
			;
			return val;
		}
		
		/// <summary>
		/// Paragraph whose layout (font, margins, border, alignment, direction, spacing, indent and
		/// border thickness) comes from style, with no tab positions, no elements and the shared
		/// transparent background.
		/// </summary>
		private static genrap.reportschema.document.RSPar createEmptyPar(genrap.manip.intf.types.NewElemStyle style)
		{
			genrap.reportschema.document.RSPar val;
			val = genrap.reportschema.document.RSPar.create(style.getFont(), genrap.reportschema.document.RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), genrap.reportschema.document.RSParElems.EMPTY, style.getAddBorderThickness(), createDefaultBackgroundStyle());
			return val;
		}
		
		/// <summary>
		/// Builds one empty top-aligned cell and one empty border line per field.
		/// </summary>
		public static genrap.reportschema.document.RSGridHeader createDefaultGridHeader(int max)
		{
			genrap.reportschema.document.RSCells emptyCells;
			genrap.reportschema.document.RSBorderLines brLines;
			int iTmp_3;
			genrap.reportschema.document.RSGridHeader val;
			emptyCells = genrap.reportschema.document.RSCells.EMPTY;
			brLines = genrap.reportschema.document.RSBorderLines.EMPTY;
			for (iTmp_3 = 0; iTmp_3 < max; iTmp_3++)
			{
				emptyCells = emptyCells.@add(createEmptyCell());
				brLines = brLines.@add(createEmptyBorderLine());
			}
			// The header's second border list has max+1 lines, which is one per column edge. For
			// example, 3 fields give 4 lines.
			val = genrap.reportschema.document.RSGridHeader.create(emptyCells, brLines, brLines.@add(createEmptyBorderLine()));
			return val;
		}
		
		/// <summary>
		/// Top-aligned cell with empty content and a transparent background. Its second setting is
		/// left null.
		/// </summary>
		private static genrap.reportschema.document.RSCell createEmptyCell()
		{
			genrap.reportschema.document.RSCell val = genrap.reportschema.document.RSCell.create(genrap.reportschema.document.RSVAlign.createTop(), null, createEmptyContent(), createDefaultBackgroundStyle())
			;
			return val;
		}
		
		/// <summary>
		/// Fresh empty content from ContentHelper, the starting point for cells and for the content
		/// built in pasteNormalFunction and createPlainContent.
		/// </summary>
		private static genrap.reportschema.document.RSContent createEmptyContent()
		{
			genrap.reportschema.document.RSContent val = genrap.manip.impl.helpers.ContentHelper.createEmpty()
			;
			return val;
		}
		
		/// <summary>
		/// One column per field, each with an empty detail cell that updateGridDetail later fills.
		/// The column's first setting is null.
		/// </summary>
		public static genrap.reportschema.document.RSGridColumns createDefaultGridColumns(int max)
		{
			genrap.reportschema.document.RSGridColumns emptyColumns;
			int iTmp_4;
			genrap.reportschema.document.RSGridColumns val;
			emptyColumns = genrap.reportschema.document.RSGridColumns.EMPTY;
			for (iTmp_4 = 0; iTmp_4 < max; iTmp_4++)
			{
				emptyColumns = emptyColumns.@add(genrap.reportschema.document.RSGridColumn.create(null, createEmptyCell()));
			}
			val = emptyColumns;
			return val;
		}
		
		/// <summary>
		/// The first three border lists are the same list of max lines.
		/// </summary>
		public static genrap.reportschema.document.RSGridBorder createDefaultGridBorder(int max)
		{
			genrap.reportschema.document.RSBorderLines emptyBorder;
			int iTmp_5;
			genrap.reportschema.document.RSGridBorder val;
			emptyBorder = genrap.reportschema.document.RSBorderLines.EMPTY;
			for (iTmp_5 = 0; iTmp_5 < max; iTmp_5++)
			{
				emptyBorder = emptyBorder.@add(createEmptyBorderLine());
			}
			// The last border list has one more line than there are columns, for the same reason
			// as the header borders.
			val = genrap.reportschema.document.RSGridBorder.create(emptyBorder, emptyBorder, emptyBorder, emptyBorder.@add(createEmptyBorderLine()));
			return val;
		}
		
		/// <summary>
		/// Returns the one shared instance rather than building a new style on each call.
		/// </summary>
		public static genrap.reportschema.document.BackgroundStyle createDefaultBackgroundStyle()
		{
			return DEFAULT_BACKGROUND_STYLE;
		}
		
		private static genrap.reportschema.@base.RSBorderLine createEmptyBorderLine()
		{
			genrap.reportschema.@base.RSBorderLine val = EMPTY_BORDER;
			return val;
		}
		
		public static genrap.reportschema.@base.Length createDefaultGridIndent()
		{
			genrap.reportschema.@base.Length val = DEFAULT_GRID_INDENT;
			return val;
		}
		
		public static genrap.reportschema.document.RSMargin createDefaultGridMargin()
		{
			return DEFAULT_GRID_MARGINS;
		}
		
		/// <summary>
		/// Returns false, so new grids do not ask to avoid breaking rows.
		/// </summary>
		public static bool createDefaultAvoidBreaking()
		{
			return false;
		}
		
		public static bool createDefaultAddBorderThickness()
		{
			return false;
		}
		
		/// <summary>
		/// Builds one paragraph per field, each evaluating the field through the parameter named
		/// after the tail's entity, optionally preceded by a "name: " label. The result names that
		/// parameter so the caller can rekey its remapper to it. Example: fields Id and Total give
		/// two labelled paragraphs, "Id: " and "Total: ", with cut flag false and clip name Id. A
		/// single field Id gives one bare expression paragraph with cut flag true.
		/// </summary>
		private static genrap.manip.impl.types.EntityContentRes createPlainContent(genrap.reportschema.clipboard.EntityPart @ref, genrap.manip.intf.types.NewElemStyle style, string entName, genrap.odl.intf.types.query.ExprDict exprs, genrap.odl.intf.types.erschema.ERSchema schema, genrap.reportschema.document.ReportSchema report)
		{
			// Constant true, used only to invert withLabels for the cut-paragraph flag.
			bool flip = true;
			genrap.reportschema.clipboard.SelectedEntityFieldArray fields;
			genrap.reportschema.clipboard.EntityTail tail;
			bool withLabels;
			string entName0;
			genrap.reportschema.document.RSContent content;
			string name = null;
			int i;
			genrap.reportschema.clipboard.SelectedEntityField sef;
			string param;
			genrap.reportschema.document.RSContentElem conElem;
			genrap.reportschema.clipboard.EntityTails sdtEntities;
			genrap.reportschema.clipboard.ContentClipboardExt clip;
			genrap.manip.impl.types.EntityContentRes val;
			fields = getFields(@ref)
			;
			tail = getTail(@ref)
			;
			withLabels = needLabels(@ref);
			// Parameter name that the expressions read from and key of the tail map. entName is
			// used only to remap free expressions.
			entName0 = tail.getTailType().getEntityName()
			;
			content = createEmptyContent();
			for (i = 0; i < fields.size()
			; i++)
			{
				sef = fields.@get(i);
				// The first field's name is kept as the clip name. On an empty field list it stays
				// null and the content has no paragraphs.
				if (i == 0)
				{
					name = sef.getName()
					;
				}
				// Each field gets its own identifier, and it is registered in exprs right away.
				// Without that, two fields with the same name would get the same identifier.
				param = genrap.manip.impl.common.helpers.IdentGenerator.getIdent(sef.getName()
				, exprs);
				exprs = exprs.put(genrap.odl.intf.types.query.NamedExpr.create(param, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
				if (withLabels)
				{
					// The label text and the value share one paragraph: the text element comes
					// first, then the expression.
					conElem = genrap.reportschema.document.RSContentElem.createPar(addElemToPar(createParWithElem(style, genrap.reportschema.document.RSParElemKind.createText(new java.lang.StringBuffer().append(sef.getName()
					).append(": ")
					.ToString()
					)), style, createParamExprForField(entName0, sef, param, schema, entName)))
					;
				}
				else
				{
					conElem = genrap.reportschema.document.RSContentElem.createPar(addElemToPar(createEmptyPar(style), style, createParamExprForField(entName0, sef, param, schema, entName)))
					;
				}
				content = genrap.manip.impl.structmanip.ReportManip.addContentElem(content, conElem)
				;
			}
			// Records the tail under entName0, the same name the expressions use as their
			// parameter.
			sdtEntities = genrap.reportschema.clipboard.EntityTails.EMPTY.put(entName0, tail);
			// The cut-paragraph flag is withLabels XOR true, so it is set only when no label text
			// was emitted: one field, or an attribute paste.
			clip = genrap.reportschema.clipboard.ContentClipboardExt.create(genrap.reportschema.clipboard.ClipboardDataContext.create(sdtEntities, genrap.reportschema.clipboard.ValueTails.EMPTY), content, null, withLabels ^ flip, name);
			val = genrap.manip.impl.types.EntityContentRes.create(clip, entName0)
			;
			return val;
		}
		
		/// <summary>
		/// An add-param or link-to action counts as single when its relationship path leads to one
		/// row. Domain, group and function actions always iterate, and an optional parameter is
		/// rejected as wrong data.
		/// </summary>
		private static bool isSinglePath(genrap.reportschema.RemapperAction act, genrap.odl.intf.types.erschema.RelationshipDefs defs)
		{
			bool val;
			if (act.isAddParam()
			)
			{
				val = genrap.odl.helpers.RelLinkHelper.isSinglePath(defs, act.asAddParam().getPath()
				);
			}
			else
			{
				if (act.isLinkTo())
				{
					val = genrap.odl.helpers.RelLinkHelper.isSinglePath(defs, act.asLinkTo().getLinkPath()
					);
				}
				else
				{
					if (act.isDomainAll() || act.isIterGroup() || act.isFunction())
					{
						val = false;
					}
					else
					{
						if (act.isAddOptParam())
						{
							throw genrap.manip.impl.err.ManipErrors.wrongData();
						}
						else
						{
							throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			return val;
		}
	}
}
