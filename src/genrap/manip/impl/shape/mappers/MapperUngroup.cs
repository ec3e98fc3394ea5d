/*
 * Rewrites carets and page-break pointers for the element at position pos of the context. ptr is a
 * pointer to an element nested below that element, and carets inside it are re-anchored in context
 * at pos. map(RSCaret) looks at the caret's edge in context. If that edge is at pos and the caret
 * lies inside ptr, the part of the caret path from ptr's element down is kept and placed at pos;
 * otherwise the caret goes before the element at pos. Break pointers go through MappingWalker,
 * which calls back into mapToplevel via the nested ToplevelMapper, so a break on pos becomes a
 * before-element break.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.shape.intf;
using genrap.manip.impl.helpers;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.shape.mappers
{
    [JavaInterfaces("1;genrap/manip/impl/shape/intf/AllMapper;")]
    public class MapperUngroup : AllMapper
    {
        private readonly RSReportContPtr context;
        private readonly int pos;
        private readonly RSContentElemPtr ptr;

        public MapperUngroup(RSReportContPtr context, int pos, RSContentElemPtr ptr)
        {
            this.context = context;
            this.pos = pos;
            this.ptr = ptr;
        }

        public virtual RSCaret map(RSCaret caret)
        {
            RSReportContPtr prefix = caret.getPrefix();
            RSContentEdge edge = ContextHelper.tryGetEdge(prefix, context);
            RSCaret result;
            RSContentPtr movedPrefix, insidePrefix;
            // Carets with no edge in context, or whose edge is at another position, are returned
            // unchanged.
            if (edge != null && edge.getPos() == pos)
            {
                if (MapperUngroup.isInside(prefix, ptr))
                {
                    // Suppose ptr's content path has two edges and ptr's position is 4. A caret
                    // path [a, b, c at 4, d] keeps [c, d], c's position is set to pos, and the
                    // result is appended to context.
                    insidePrefix = MapperUngroup.getInsidePrefix(prefix.getPtr(), ptr);
                    movedPrefix = insidePrefix.put(0, insidePrefix.get(0).setPos(pos));
                    result = caret.setPrefix(ContextHelper.concatEdges(context, movedPrefix));
                }
                else
                {
                    // A caret in the element at pos but outside ptr is placed before that element.
                    result = RSCaret.create(context, RSCaretPtr.mkInside(pos, RSCaretElemPtr.createBeforeElem()));
                }
            }
            else
            {
                result = caret;
            }
            return result;
        }

        /// <summary>
        /// Drops as many leading edges from prefix as ptr's content path has, leaving the path from
        /// ptr's element down. isInside has already checked that prefix is long enough.
        /// </summary>
        private static RSContentPtr getInsidePrefix(RSContentPtr prefix, RSContentElemPtr ptr)
        {
            int count, index;
            for (count = ptr.getContent().getPtr().size(), index = 0; index < count; index++)
            {
                prefix = prefix.remove(0);
            }
            return prefix;
        }

        /// <summary>
        /// True when the caret's context begins with ptr's content and the edge right after it is
        /// at ptr's position.
        /// </summary>
        private static bool isInside(RSReportContPtr prefix, RSContentElemPtr ptr)
        {
            int flag;
            if (!MapperUngroup.isInside(prefix, ptr.getContent()) || !MapperUngroup.isEdgePos(prefix.getPtr(), ptr.getContent().getPtr().size(), ptr.getPos()))
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            return flag != 0;
        }

        private static bool isEdgePos(RSContentPtr prefix, int n, int pos2)
        {
            int flag;
            // The index is checked first, so a prefix that ends exactly at the content path yields
            // false instead of reading past its end.
            if (n >= prefix.size() || prefix.get(n).getPos() != pos2)
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            return flag != 0;
        }

        /// <summary>
        /// True when the kinds match and every edge of repPtr's path matches prefix's edge at the
        /// same index under ContextComparator.isSame. A shorter prefix is never inside, and an
        /// empty repPtr path matches any prefix of the same kind.
        /// </summary>
        private static bool isInside(RSReportContPtr prefix, RSReportContPtr repPtr)
        {
            bool result;
            if (!prefix.getKind().eq(repPtr.getKind()))
            {
                result = false;
            }
            else
            {
                RSContentPtr prefixPtr = prefix.getPtr();
                RSContentPtr repContentPtr = repPtr.getPtr();
                if (prefixPtr.size() < repContentPtr.size())
                {
                    result = false;
                }
                else
                {
                    result = true;
                    int index;
                    for (index = 0; index < repContentPtr.size(); index++)
                    {
                        if (!ContextComparator.isSame(prefixPtr.get(index), repContentPtr.get(index)))
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
        {
            return MappingWalker.map(pBrOrNull, context, new MapperUngroup.ToplevelMapper(this));
        }

        /// <summary>
        /// A break inside the element at pos is replaced by a break before that element; breaks at
        /// other positions are kept.
        /// </summary>
        private RSLinePtr mapToplevel(RSLinePtr pbreak)
        {
            RSLinePtr result;
            if (pbreak.getPos() == pos)
            {
                result = RSLinePtr.create(pos, LineType.createBeforeElem());
            }
            else
            {
                result = pbreak;
            }
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

        /// <summary>
        /// Adapter routing breaks from MappingWalker at the end of the context path to the owner's
        /// mapToplevel.
        /// </summary>
        [JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;"), JavaFlags(32), InnerAttribute()]
        public class ToplevelMapper : PBreakToplevelMapper
        {
            [JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
            private MapperUngroup owner;

            public virtual RSLinePtr tryMap(RSLinePtr pbreak)
            {
                return owner.mapToplevel(pbreak);
            }

            public ToplevelMapper(MapperUngroup owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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
}
