// Optimises the paragraphs of one content inside an area: in each paragraph, neighbouring text
// elements with the same font are merged, while the caret and the content's conditional
// selections are moved along.
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip
{
	public class FullContentOptimizer
	{
		private RSContent content;
		private RSCaret caretOrNull;
		private readonly RSReportContPtr context;
		private readonly RSSel area;
		private ManipShape shape;

		public FullContentOptimizer(RSContent content, RSCaret caretOrNull, RSReportContPtr context, RSSel area)
		{
			this.content = content;
			this.caretOrNull = caretOrNull;
			this.context = context;
			this.area = area;
			this.shape = ManipShape.EMPTY;
		}

		/// <summary>
		/// A normal selection limits the work to the elements from its begin to its end; any
		/// other area means the whole content.
		/// </summary>
		public virtual void improve()
		{
			int size = content.getElems().size();
			int from = 0;
			int to = size - 1;
			if (area != null && area.isNormal())
			{
				from = System.Math.Max(0, area.asNormal().getBegin().getPos());
				to = System.Math.Min(size - 1, area.asNormal().getEnd().getPos());
			}
			ContentManip cm = new ContentManip(content, context);
			for (int pos = from; pos <= to; pos++)
			{
				if (!cm.getResult().getElems().get(pos).isPar())
				{
					continue;
				}
				ParManip pm = cm.getParManip(pos);
				ParOptimizer opt = pm.getOptimizer(caretOrNull, null);
				opt.improve();
				caretOrNull = opt.getCaret();
				pm.updateOptimizer(opt);
				cm.updatePar(pm);
			}
			content = cm.getResult();
			shape = shape.concat(cm.getShape());
		}

		public virtual RSContent getContent()
		{
			return content;
		}

		/// <summary>
		/// The caret given at creation, moved along with the merges (null if none was given).
		/// </summary>
		public virtual RSCaret getCaret()
		{
			return caretOrNull;
		}

		public virtual ManipShape getShape()
		{
			return shape;
		}
	}
}
