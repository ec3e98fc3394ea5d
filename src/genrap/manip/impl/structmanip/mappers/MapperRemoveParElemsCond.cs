/*
 * Rewrites a conditional selection after the elements from..to (inclusive) are removed from the
 * paragraph at position pos, so that it points at content that still exists. tryMap sends normal
 * selections to mapNormal, which moves the begin pointer forward past the removed range with
 * mapBeginSelPtr and the end pointer backward with tryMapEndSelPtr. Grid, table and grid-cell
 * selections pass through unchanged. Pointers into other positions stay as they are, and pointers
 * behind the removed range shift down by the length of the range. A selection becomes null if its
 * end has no target, if its begin lands after its end, or if it collapses onto a paragraph end.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.structmanip.mappers
{
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using SelCompare = genrap.manip.impl.helpers.SelCompare;
	using SelHelper = genrap.manip.impl.helpers.SelHelper;
	using CondSelMapper = genrap.manip.impl.structmanip.intf.CondSelMapper;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using RSNormalCondSel = genrap.reportschema.document.RSNormalCondSel;
	using RSParElemKind = genrap.reportschema.document.RSParElemKind;
	using RSParElems = genrap.reportschema.document.RSParElems;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelParPtr = genrap.reportschema.document.RSSelParPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using RSSelTextPtr = genrap.reportschema.document.RSSelTextPtr;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperRemoveParElemsCond : CondSelMapper
	{
		/// <summary>
		/// pos is the content position of the edited paragraph, and from and to are the first and
		/// last removed element indexes. elems is indexed by the element indexes as they were
		/// before removal, which is why lookups into it use the old index.
		/// </summary>
		private readonly int pos;
		private readonly int from;
		private readonly int to;
		private readonly RSParElems elems;
		/// <summary>
		/// before and after are the content elements used as targets when the removed range touches
		/// the start or the end of the paragraph; either may be null.
		/// </summary>
		private readonly RSContentElem before;
		private readonly RSContentElem after;
		private readonly RSReportContPtr context;

		public MapperRemoveParElemsCond(RSReportContPtr context, int pos, int from, int to,
			RSParElems elems, RSContentElem before, RSContentElem after)
		{
			this.elems = elems;
			this.pos = pos;
			this.from = from;
			this.to = to;
			this.before = before;
			this.after = after;
			this.context = context;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperRemoveParElemsCond phis = this;
			RSCondSel a;
			if (selOrNull == null)
			{
				a = null;
			}
			else if (selOrNull.isNormal())
			{
				a = phis.mapNormal(selOrNull.asNormal());
			}
			else if (selOrNull.isGrid() || selOrNull.isTable() || selOrNull.isGridCells())
			{
				a = selOrNull;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return a;
		}
		private RSCondSel mapNormal(RSNormalCondSel sel)
		{
			MapperRemoveParElemsCond phis = this;
			RSSelPtr a = phis.mapBeginSelPtr(sel.getBegin());
			RSSelPtr b = phis.tryMapEndSelPtr(sel.getEnd());
			RSCondSel c;
			// A null end means the removed range began at element 0 with no preceding content
			// element, so the whole selection is dropped.
			if (b == null)
			{
				c = null;
			}
			else if (SelCompare.isLess(a, b) || a.eq(b))
			{
				// An empty selection that sits on the paragraph end marker is dropped as well.
				if (a.eq(b) && phis.isParEndSelected(a.getElemPtr()))
				{
					c = null;
				}
				else
				{
					c = RSCondSel.createNormal(sel.setBegin(a).setEnd(b));
				}
			}
			else
			{
				c = null;
			}
			return c;
		}
		private bool isParEndSelected(RSSelElemPtr ptr)
		{
			RSSelParPtr a;
			bool b;
			// Non-paragraph pointers never count as a paragraph end. Paragraph pointers count only
			// when they are on the end marker itself, and any other kind throws.
			if (ptr.isGridRow() || ptr.isPageBr() || ptr.isTableRow() || ptr.isChart())
			{
				b = false;
			}
			else if (ptr.isPar())
			{
				a = ptr.asPar();
				if (a.isParEnd())
				{
					b = true;
				}
				else if (a.isOtherElem())
				{
					b = false;
				}
				else if (a.isTextElem())
				{
					b = false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return b;
		}
		private RSSelPtr tryMapEndSelPtr(RSSelPtr end)
		{
			MapperRemoveParElemsCond phis = this;
			RSSelElemPtr a;
			RSSelParPtr b;
			int c;
			RSSelPtr d;
			RSSelPtr e;
			// Pointers outside the edited paragraph keep their position, because removing elements
			// inside a paragraph does not renumber content positions.
			if (end.getPos() < pos)
			{
				e = end;
			}
			else if (end.getPos() > pos)
			{
				e = end;
			}
			else
			{
				// Inside the edited paragraph the pointer must be a paragraph pointer. The end
				// marker itself needs no change.
				a = end.getElemPtr();
				if (!a.isPar())
				{
					throw ManipErrors.wrongData();
				}
				b = a.asPar();
				if (b.isParEnd())
				{
					e = end;
				}
				else
				{
					c = genrap.manip.impl.helpers.CaretHelper.getPtrPos(b);
					if (c < from)
					{
						e = end;
					}
					else if (c > to && b.isOtherElem())
					{
						e = end.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(c - to + from - 1)));
					}
					else if (c > to && b.isTextElem())
					{
						e = end.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(b.asTextElem().setParElemPos(c - to + from - 1))));
					}
					else
					{
						if (c > to)
						{
							if (b.isParEnd())
							{
								throw ManipErrors.internalError();
							}
							ManipErrors.inconsistentSchema();
						}
						// An end inside the removed range is pulled back to the last surviving
						// content. That is the end of element from - 1, or, when the range starts
						// at element 0, the end of the previous content element at pos - 1; with
						// no such element the result is null.
						if (from == 0)
						{
							if (before != null)
							{
								d = SelHelper.createPtrToEndOfContentElem(before, end.getPos() - 1);
								e = d;
							}
							else
							{
								e = null;
							}
						}
						else
						{
							e = phis.createSelPtrToEndOfElem(from - 1);
						}
					}
				}
			}
			return e;
		}
		private RSSelPtr mapBeginSelPtr(RSSelPtr begin)
		{
			MapperRemoveParElemsCond phis = this;
			RSSelElemPtr a;
			RSSelParPtr b;
			int c;
			RSSelPtr d;
			if (begin.getPos() < pos)
			{
				d = begin;
			}
			else if (begin.getPos() > pos)
			{
				d = begin;
			}
			else
			{
				a = begin.getElemPtr();
				if (!a.isPar())
				{
					throw ManipErrors.wrongData();
				}
				b = a.asPar();
				if (b.isParEnd())
				{
					d = begin;
				}
				else
				{
					c = genrap.manip.impl.helpers.CaretHelper.getPtrPos(b);
					// The begin pointer uses the same index shift as the end pointer, but a
					// pointer inside the range moves forward instead of back.
					if (c < from)
					{
						d = begin;
					}
					else if (c > to && b.isOtherElem())
					{
						d = begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(c - to + from - 1)));
					}
					else if (c > to && b.isTextElem())
					{
						d = begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(b.asTextElem().setParElemPos(c - to + from - 1))));
					}
					else
					{
						if (c > to)
						{
							if (b.isParEnd())
							{
								throw ManipErrors.internalError();
							}
							ManipErrors.inconsistentSchema();
						}
						// A begin inside the removed range is pushed forward to the start of
						// element to + 1 if one exists. Failing that, it goes to the start of the
						// following content element at pos + 1, and with no following element it
						// goes to the end marker of the edited paragraph.
						if (to == elems.size() - 1)
						{
							if (after != null)
							{
								d = SelHelper.createPtrToBeginOfContentElem(after, pos + 1);
							}
							else
							{
								d = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createParEnd()));
							}
						}
						else
						{
							d = phis.createSelPtrToBeginOfElem(to + 1);
						}
					}
				}
			}
			return d;
		}
		private RSSelPtr createSelPtrToBeginOfElem(int ix)
		{
			MapperRemoveParElemsCond phis = this;
			// The kind is read from the pre-removal list at the old index before mapIdx converts
			// the index. For example, with from=2 and to=4, old index 5 becomes 2; a text element
			// gets character offset 0.
			RSParElemKind a = elems.get(ix).getKind();
			ix = phis.mapIdx(ix);
			RSSelPtr b;
			if (a.isText())
			{
				b = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(RSSelTextPtr.create(ix, 0))));
			}
			else
			{
				b = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix)));
			}
			return b;
		}
		private RSSelPtr createSelPtrToEndOfElem(int ix)
		{
			MapperRemoveParElemsCond phis = this;
			RSParElemKind a = elems.get(ix).getKind();
			ix = phis.mapIdx(ix);
			RSSelPtr b;
			if (a.isText())
			{
				// For a text element the pointer targets the last character, at offset length
				// minus one.
				b = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(RSSelTextPtr.create(ix, StringImpl.length(a.asText()) - 1))));
			}
			else
			{
				b = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix)));
			}
			return b;
		}
		/// <summary>
		/// Converts an old element index to its index after removal. Callers pass only from - 1 or
		/// to + 1, so an index inside the removed range never reaches this method.
		/// </summary>
		private int mapIdx(int idx)
		{
			int a;
			if (idx < from)
			{
				a = idx;
			}
			else
			{
				a = idx - (to - from + 1);
			}
			return a;
		}
		//--------------------------------------------- clone & toString ------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
