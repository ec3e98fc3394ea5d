/*
 * Keeps six references fixed once the constructor runs and returns them unchanged through the
 * getters. The only way to change one, setODDLDataSource, builds a second instance, so callers
 * holding the first keep seeing the same references.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.logic.intf;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui.appLogic.models;

namespace genrap.ui.appLogic.api
{
	/// <summary>
	/// Immutable bundle of a report with its logic, schema, proxy, data source and query arguments;
	/// setters return a new instance.
	/// </summary>
	public class ReportAndLogic
	{
		private readonly LogicIntf logicFunc;

		private readonly ReportSchema report;

		private readonly ODDLSchema oddl;

		private readonly APIAppProxy appProxy;

		private readonly ODDLDataSource dataSource;

		private readonly RSQueryArgs args;

		/// <summary>
		/// None of the arguments is checked, so any of them may be null and the matching getter
		/// then returns null.
		/// </summary>
		public ReportAndLogic(LogicIntf logicFunc, ReportSchema report, ODDLSchema oddl, APIAppProxy appProxy, ODDLDataSource dataSource, RSQueryArgs args)
		{
			this.logicFunc = logicFunc;
			this.report = report;
			this.oddl = oddl;
			this.appProxy = appProxy;
			this.dataSource = dataSource;
			this.args = args;
		}

		public virtual LogicIntf getLogicFunc()
		{
			return this.logicFunc;
		}

		public virtual ReportSchema getReport()
		{
			return this.report;
		}

		public virtual ODDLSchema getODDL()
		{
			return this.oddl;
		}

		public virtual APIAppProxy getAppProxy()
		{
			return this.appProxy;
		}

		public virtual ODDLDataSource getDataSource()
		{
			return this.dataSource;
		}

		public virtual RSQueryArgs getQueryArgs()
		{
			// This may be a value carried over from an earlier instance by setODDLDataSource
			// rather than passed in directly.
			return this.args;
		}

		/// <summary>
		/// Copies every other field, so the original keeps its old data source.
		/// </summary>
		public virtual ReportAndLogic setODDLDataSource(ODDLDataSource dataSource)
		{
			// The arguments must stay in constructor parameter order. The new instance shares the
			// other five objects with this one instead of copying them.
			return new ReportAndLogic(this.logicFunc, this.report, this.oddl, this.appProxy, dataSource, this.args);
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			// The copy is shallow and points at the same six objects as this instance.
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
