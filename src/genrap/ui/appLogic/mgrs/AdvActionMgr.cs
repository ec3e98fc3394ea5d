/*
 * Turns a set of grid actions into ready-made Proc objects, each of which forwards to one
 * logic-layer call. The constructor builds seven nested Proc classes, each holding a
 * back-reference to this manager, and exposes them through public readonly fields. When a caller
 * runs one, its run() calls a private do-method here. Six of those pass a newly built AdvExprKind
 * (sum, average, min, max, count or exists) to the shared logicMM's replaceGridWithExpr; the
 * expand action calls expandAggregation with no argument. The only state they share is logicMM,
 * captured once at construction and read on every action.
 */
namespace genrap.ui.appLogic.mgrs
{
	using System;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	
	public class AdvActionMgr
	{
		
		/// <summary>
		/// Sole target of every action; it is stored without a check, so a null here would surface
		/// only when a proc's run() reaches it, not at construction.
		/// </summary>
		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
		
		/// <summary>
		/// Each of these fields is assigned exactly once in the constructor and wraps this
		/// instance; callers hold them and call run() to trigger the matching grid change.
		/// </summary>
		public readonly ocean.common.Proc replaceGridWithSumActionProc;
		public readonly ocean.common.Proc replaceGridWithAvgActionProc;
		public readonly ocean.common.Proc replaceGridWithMinActionProc;
		public readonly ocean.common.Proc replaceGridWithMaxActionProc;
		public readonly ocean.common.Proc replaceGridWithCountActionProc;
		public readonly ocean.common.Proc replaceGridWithExistsActionProc;
		public readonly ocean.common.Proc expandAggregationProc;
		
		/// <summary>
		/// Stores logicMM first, then creates one proc per action, passing this so each proc can
		/// reach the private do-methods; the procs only read logicMM when run, so the order of
		/// these assignments does not change behaviour.
		/// </summary>
		public AdvActionMgr(genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM)
		{
			this.logicMM = logicMM;
			replaceGridWithSumActionProc = new AdvActionMgr.SumActionProc(this);
			replaceGridWithAvgActionProc = new AdvActionMgr.AvgActionProc(this);
			replaceGridWithMinActionProc = new AdvActionMgr.MinActionProc(this);
			replaceGridWithMaxActionProc = new AdvActionMgr.MaxActionProc(this);
			replaceGridWithExistsActionProc = new AdvActionMgr.ExistsActionProc(this);
			replaceGridWithCountActionProc = new AdvActionMgr.CountActionProc(this);
			expandAggregationProc = new AdvActionMgr.ExpandAggregationActionProc(this);
		}
		
		/// <summary>
		/// Reached only through SumActionProc.run(); a fresh sum kind is created on each call
		/// rather than reused, and the grid replacement itself is done by logicMM.
		/// </summary>
		private void  doReplaceGridWithSum()
		{
			logicMM.replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind.createSum());
		}
		
		private void  doReplaceGridWithMin()
		{
			logicMM.replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind.createMin());
		}
		
		private void  doReplaceGridWithMax()
		{
			logicMM.replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind.createMax());
		}
		
		private void  doReplaceGridWithAvg()
		{
			logicMM.replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind.createAvg());
		}
		
		private void  doReplaceGridWithCount()
		{
			logicMM.replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind.createCount());
		}
		
		private void  doReplaceGridWithExists()
		{
			logicMM.replaceGridWithExpr(genrap.logic.intf.types.AdvExprKind.createExists());
		}
		
		/// <summary>
		/// Unlike the six replace actions, this passes no expression kind and leaves the whole
		/// change to logicMM.expandAggregation().
		/// </summary>
		private void  doExpandAggregation()
		{
			logicMM.expandAggregation();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual new System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
		}
		
		/// <summary>
		/// Adapter exposing doReplaceGridWithSum as a Proc; being nested lets it call the owner's
		/// private method. The other six procs below repeat this shape with a different target.
		/// </summary>
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/Proc;")]
		[InnerAttribute]
		public class SumActionProc:ocean.common.Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doReplaceGridWithSum();
			}
			public SumActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				// The owner is stored before this test; when owner is null the test hands it to
				// ObjectImpl.getClass, and otherwise the constructor does nothing more.
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// Same shape as SumActionProc; run() replaces the grid with an average expression.
		/// </summary>
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/Proc;")]
		[InnerAttribute]
		public class AvgActionProc:ocean.common.Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doReplaceGridWithAvg();
			}
			public AvgActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// Same shape as SumActionProc; run() replaces the grid with a min expression.
		/// </summary>
		[JavaInterfaces("1;ocean/common/Proc;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class MinActionProc:ocean.common.Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doReplaceGridWithMin();
			}
			public MinActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// Same shape as SumActionProc; run() replaces the grid with a max expression.
		/// </summary>
		[JavaInterfaces("1;ocean/common/Proc;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class MaxActionProc:ocean.common.Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doReplaceGridWithMax();
			}
			public MaxActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// Differs from the numeric aggregate procs only in the factory its target uses; how an
		/// exists expression is applied is left to logicMM.
		/// </summary>
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/common/Proc;")]
		public class ExistsActionProc:ocean.common.Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doReplaceGridWithExists();
			}
			public ExistsActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// Same shape as SumActionProc; run() replaces the grid with a count expression.
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;ocean/common/Proc;")]
		public class CountActionProc:ocean.common.Proc
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doReplaceGridWithCount();
			}
			public CountActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// The one proc whose target builds no expression kind; run() forwards to
		/// doExpandAggregation, which calls logicMM.expandAggregation().
		/// </summary>
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;ocean/common/Proc;")]
		public class ExpandAggregationActionProc:ocean.common.Proc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private AdvActionMgr owner;
			public virtual void  run()
			{
				owner.doExpandAggregation();
			}
			/// <summary>
			/// Same store-then-null-test pattern as the other proc constructors.
			/// </summary>
			public ExpandAggregationActionProc(AdvActionMgr owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((System.Object) owner);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual new System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((System.Object) this);
			}
		}
	}
}
