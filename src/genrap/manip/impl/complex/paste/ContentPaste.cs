/*
 * Pastes clipboard content into a report at a text caret, in a grid, or at a table crossing or
 * vertical line. paste first updates the report's parameters from the remapper, then dispatches on
 * the place kind. Grid and table places are handed to GridPaste and TablePaste, a chart place
 * gives an empty result, and an empty clipboard gives a paste result with an empty shape. The
 * caret path inserts the elements itself through a ContentManip and computes where the caret
 * should end up.
 */
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.clipboard;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.manip.impl.data;
using genrap.odl.intf.types.erschema;

namespace genrap.manip.impl.complex.paste
{
	public class	   //: 68
		ContentPaste	 //: 68,68,17
	{
		public static NewManipResult paste(									 //: 92
			ERSchema schema, ContentClipboardExt clipboard,					 //: 92,93,3
			SelectedRemapperArray remapper, ReportSchema report,					 //: 93
			RSPlace place,												 //: 94
			bool doRemap												 //: 95
			)
		{															 //: 95
			// Parameters are updated before the empty-clipboard check, so even an empty paste
			// returns a report with updated parameters.
			report = ContentRefUpdater.updateReportParams(								 //: 96
				report, remapper											 //: 96
				);															 //: 96
			NewManipResult result;											 //: 97
			if (clipboard.getContent().getElems().size() == 0)		 //: 97
			{															 //: 97
				result = PasteResult.build(										 //: 98
					report, ManipShape.EMPTY, place								 //: 98
					);															 //: 98
			}															//: 98
			else if (place.isCaret())									 //: 99
			{															 //: 99
				result = ContentPaste.pasteContentInCaret(						 //: 100
					schema, clipboard, remapper,							 //: 101,101,3
					report, place.asCaret(), doRemap						 //: 102
					);														 //: 102
			}															//: 102
			else if (place.isGridPlace())								 //: 103
			{															 //: 103
				result = ContentPaste.pasteContentInGrid(						 //: 104
					schema, clipboard, remapper,							 //: 105,105,3
					report, place.asGridPlace(), doRemap					 //: 106
					);														 //: 106
			}															//: 106
			else if (place.isTableCross())								 //: 107
			{															 //: 107
				result = ContentPaste.pasteContentInTableCross(					 //: 108
					schema, clipboard, remapper,							 //: 109,109,3
					report, place.asTableCross(), doRemap					 //: 110
					);														 //: 110
			}															//: 110
			else if (place.isTableVLine())								 //: 111
			{															 //: 111
				result = ContentPaste.pasteContentInTableVLine(					 //: 112
					schema, clipboard, remapper,							 //: 113,113,3
					report, place.asTableVLine(), doRemap					 //: 114
					);														 //: 114
			}															//: 114
			else if (place.isChart())									 //: 115
			{															 //: 115
				// Pasting onto a chart leaves the content as it is.
				result = ResultHelper.createEmpty(								 //: 116
					report													 //: 116
					);														 //: 116
			}															//: 116

			else														 //: 117
			{															 //: 117
				// Any place kind not handled above means the schema is inconsistent.
				throw ManipErrors.inconsistentSchema();					 //: 118
			}														 //: 119
			return result;											 //: 120
		}															 //: 120
																	 //: 120
		private static NewManipResult pasteContentInTableVLine(						 //: 122
			ERSchema schema, ContentClipboardExt clipboard,	 //: 122
			SelectedRemapperArray remapper, ReportSchema report,			 //: 122
			RSTablePlace place,										 //: 123
			bool doRemap											 //: 124
			)													 //: 125
		{															 //:125
			// Table vertical-line pastes are forwarded to TablePaste with every argument
			// unchanged.
			NewManipResult result =							 //:126
				TablePaste.pasteContentInTableVLine(				 //:126
					schema, clipboard, remapper,            //:127
					report, place, doRemap						 //:128
					);												 //:128
			return result;											 //:129
		}															 //:129
																	 //:129
		private static NewManipResult pasteContentInTableCross(						 //:131
			ERSchema schema, ContentClipboardExt clipboard,	 //:131
			SelectedRemapperArray remapper, ReportSchema report,			 //:131
			RSTablePlace place,										 //:132
			bool doRemap											 //:133
			)													 //:134
		{															 //:134
			// Table-crossing pastes are forwarded to TablePaste with every argument unchanged.
			NewManipResult result =							 //:135
				TablePaste.pasteContentInTableCross(				 //:135
					schema, clipboard, remapper,            //:136
					report, place, doRemap						 //:137
					);												 //:137
			return result;											 //:138
		}															 //:138

		private static NewManipResult pasteContentInGrid(							 //:140
			ERSchema schema, ContentClipboardExt clipboard,	 //:140
			SelectedRemapperArray remapper, ReportSchema report, RSGridPlace place,	 //:141,141-142,11
			bool doRemap											 //:142
			)													 //:143
		{															 //:143
			// Grid pastes are handled entirely by GridPaste.
			NewManipResult result =							 //:144
				GridPaste.pasteContent(										 //:144
					schema, clipboard, remapper,            //:145
					report, place, doRemap						 //:146
					);												 //:146
			return result;											 //:147
		}															 //:147
																	 //:147

		private static NewManipResult pasteContentInCaret( //:152
			ERSchema schema, ContentClipboardExt clipboard, SelectedRemapperArray remapper, //:152,153,61
			ReportSchema report, RSCaret caret,										 //:153
			bool doRemap																 //:154
			)																			 //:155
		{																	 //:155
			// Inserts the clipboard elements at the caret and returns the report with the caret at
			// the end of the last inserted element. The target content is read from the report
			// before the clipboard's properties are applied.
			RSContent target = ReportManip.getContent(								 //:157
				report, caret.getPrefix()												 //:157
				);																		 //:157

			RSContent content = clipboard.getContent();								 //:160

			// Page properties from the clipboard are applied only to an otherwise empty report.
			report = ContentPaste.pastePropertiesIntoRS(clipboard, report);			 //:162

			// Tables in the pasted content are normalized for the kind of content the caret is in.
			content = TableNormalizer.normalize(										 //:164
				content, caret.getPrefix().getKind()										 //:164
				);																	 //:164

			ContentManip contentManip = new ContentManip(							 //:166
				target, caret.getPrefix()												 //:166
				);																		 //:166

			// Remapping runs after normalization and before insertion, so the mapped elements are
			// the ones inserted.
			if (doRemap)											//:167
			{																	 //:167
				content = DataMapper.mapClipboardContent(							 //:168
					schema, content, remapper,									 //:169,169,29
					report, caret.getPrefix(), true								 //:170
					);															 //:170
			}																	//:170

			// The split at the caret suffix gives the index where pasted elements start, and
			// whether an element was cut.
			SplitInfo split = contentManip.splitContent(							 //:173
				caret.getSufix(), false, true								 //:173
				);																	 //:174

			RSContentElems elems = content.getElems();								 //:175

			bool mainContent = caret.getPrefix().getKind().isMainContent();			 //:176

			int droppedPBrs = 0;													 //:178
			int canceledJoin = 0;													 //:179

			for (int ix = 0; ix < elems.size(); ix++)								 //:181
			{																	 //:181
				RSContentElem elem = elems.get(ix);									 //:182
				// Page breaks are kept only in main content; elsewhere each one is skipped and
				// later positions move down by one. Example: split index 2 and clipboard
				// [paragraph, page break, paragraph] outside main content put the first paragraph
				// at 2, drop the break, and put the second paragraph at 2 + 2 - 1 = 3.
				if (elem.isPageBr() && !mainContent)							 //:183
				{																 //:183
					droppedPBrs++;												 //:184
				}																//:184
				else															 //:185
				{																 //:185
					contentManip.insertContentElem(elem,							 //:186,186,42
						split.getIx() + ix - droppedPBrs						 //:187
						);														 //:187
				}																 //:187
			}																	 //:187
					 //устанавливаем мэппинг вирт-фактических условий в контексте предка

			contentManip.mapPasteCondSels(content, split.getIx());					 //:191

			// checkAndJoinPar is tried only after a cut, at the element just before the insertion
			// point. A true result counts as 1 and is taken off the caret index.
			if (split.getCut())													 //:193
			{																	 //:193
				canceledJoin = contentManip.checkAndJoinPar(						 //:195
					split.getIx() - 1, false								 //:195
					) ? 1 : 0;														 //:196
			}																	//:196

			// The caret goes to the end of the last inserted element. Example: split index 2, 3
			// clipboard elements, 1 dropped page break and no join gives 2 + 3 - 1 - 0 - 1 = 3.
			RSCaretPtr caretPtr =									 //:198
				CaretHelper.createSuffixAtEndOfContentElem(								 //:198
					contentManip.getResult(),											 //:199
					split.getIx() + elems.size() - 1 - canceledJoin - droppedPBrs	 //:200
					);																	 //:200

			// The new content is written back at the caret prefix, and the caret keeps its prefix
			// with the suffix replaced.
			NewManipResult result =									 //:202
				ResultHelper.createWithCaret(											 //:202
					ReportManip.changeRSContent(										 //:203,204,12
						report, caret.getPrefix(),								 //:204
						contentManip.getResult()									 //:204
						),															 //:204
					contentManip.getShape(), caret.setSufix(caretPtr)			 //:205
					);																	 //:205

			return result;															 //:206
		}																	 //:206
																			 //:206

		private static ReportSchema pastePropertiesIntoRS( //:213
			ContentClipboardExt clipboard, ReportSchema report //:213
			)															 //:213
		{																 //:214
			// Copies the default horizontal tab size, headers, margin and page size only when the
			// clipboard carries properties and the report is empty. Otherwise the report is
			// returned as it was.
			ReportProperties properties = clipboard.tryGetProperties();			 //:215
			if (properties != null &&			 //:216
				ContentPaste.checkEmptyReport(report))						 //:216
			{															 //:216
				report = report.setDefHTabSize(properties.getDefHTabSize());		 //:217
				report = report.setHeaders(properties.getHeaders());				 //:218
				report = report.setMargin(properties.getMargin());					 //:219
				report = report.setPageSize(properties.getPageSize());				 //:220
			}															 //:220
			return report;												 //:221
		}																 //:221
																			 //:221
		private static bool checkEmptyReport(									 //:223
			ReportSchema report										 //:223
			)															 //:223
		{															 //:223
			// A report counts as empty when its main content and its normal header and footer have
			// no elements and it has neither a first nor a last header.
			RSReportHeaders headers = report.getHeaders();						 //:224
			return report.getContent().getElems().size() == 0
				&& headers.getNormal().getFooter().getElems().size() == 0
				&& headers.getNormal().getHeader().getElems().size() == 0
				&& headers.tryGetFirst() == null
				&& headers.tryGetLast() == null;								 //:224
		}															 //:227
	}																//:228
}																	//:229
