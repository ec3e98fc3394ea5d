/*
 * Implements Runnable by looping: it asks the proxy for the next page of the document, appends
 * each page to a new accumulation state and passes each state to the setter callback. The loop
 * stops when the state or result is finished, or after close sets the stop flag under the shared
 * monitor.
 */
namespace genrap.ui.appLogic.mgrs
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/lang/Runnable;")]
	public class PrintPreviewProc : java.lang.Runnable
	{
		private readonly ocean.common.Monitor @lock;
		private readonly genrap.logic.intf.PagesGeneratorProxy pgProxy;
		private genrap.logic.intf.types.PagesAccumulationState accuState;
		private bool stopped;
		private ocean.common.ArgProc setter;
		public PrintPreviewProc(genrap.logic.intf.types.PagesAccumulationState accuState, genrap.logic.intf.PagesGeneratorProxy proxy, ocean.common.ArgProc setter)
		{
			this.@lock = new ocean.common.Monitor();
			lock (this.@lock)
			{
				this.accuState = accuState;
				this.pgProxy = proxy;
				this.stopped = false;
				this.setter = setter;
			}
		}
		public virtual void run()
		{
			while (true)
			{
				// A state that is already finished ends the loop at once, without calling the
				// setter.
				if (this.accuState.getFinished())
				{
					break;
				}
				genrap.logic.intf.types.PageablePrintingResult res = this.pgProxy.getPageOrNone(this.accuState.getDoc());
				if (res.isFinished())
				{
					// The finished state is still published through the setter before the loop
					// exits.
					this.accuState = this.accuState.setFinished(true);
					setter.run(this.accuState);
					break;
				}
				if (res.isIntermediateResult())
				{
					genrap.logic.intf.types.PageableIntermediatePrintingResult resultIR = res.asIntermediateResult();
					genrap.renderschema.PrintDocPages nextPages = this.accuState.getAccumulation().getPages().add(resultIR.getPage());
					this.accuState = this.accuState.setAccumulation(genrap.logic.intf.types.PagesAccumulation.create(nextPages));
					this.accuState = this.accuState.setDoc(resultIR.getDoc());
					setter.run(this.accuState);
					// The stop flag is checked only after a page is published, so close takes
					// effect at the next page boundary.
					lock (this.@lock)
					{
						if (this.stopped)
						{
							break;
						}
					}
				}
				else
				{
					throw ocean.common.Err.errM(res);
				}
			}
		}
		public virtual void close()
		{
			lock (this.@lock)
			{
				this.stopped = true;
			}
		}
	}
}
