/*
 * Animates a SimpleTrackable's progress on a pool thread. Until finish is called, progress follows
 * a curve that rises toward 1 with the given half-time. After that it is run up to 1.0 in ten
 * short steps, and the trackable is marked ready. The constructor starts the thread, so finish may
 * be called any time after construction.
 */
namespace zalvoza.ocean.util {

	using System;
	using zalvoza.ocean.common;
	using Monitor = global::ocean.common.Monitor;

	public class ProgressWizard {
		private static int UPDATE_INTERVAL = 100;
	
		private readonly SimpleTrackable trackable;
		private readonly ProgressWizard.Alpha alpha;
		
		private readonly Monitor @lock = new Monitor();
		private bool finished = false;
		private readonly long startTime;
		
		private class Alpha {
		        private readonly double halfTime;
		
		        public Alpha(double halfTime) {
		                this.halfTime = halfTime;
		        }

		        /// <summary>
		        /// Computes 1 - 2^(-t/halfTime): with halfTime 1000, t=1000 gives 0.5 and t=2000
		        /// gives 0.75, so the value never reaches 1.
		        /// </summary>
		        public virtual double get(long time) {
		                double d = time/(double)halfTime;
		                double alpha = (1.0 - java.lang.Math.pow(2.0, -d));
		                return alpha;
		        }
		}
		
		public ProgressWizard(SimpleTrackable trackable, long halfTime) { 
		        this.trackable = trackable;
		        alpha = new Alpha(halfTime);
		        startTime = java.lang.System.currentTimeMillis();
		        ThreadPool.start(new ProgressWizard.WizardRunner(this));
		}
		
		public virtual void  finish() {
		        lock (@lock) {
		                finished = true;
		                System.Threading.Monitor.Pulse(@lock);
		        }
		}
		
		private long getTime() {
		        return java.lang.System.currentTimeMillis() - startTime;
		}
		
		/// <summary>
		/// Splits the remaining gap into n equal steps, sleeping duration/n between them: from 0.6
		/// it sets 0.64, 0.68 and so on up to 1.0.
		/// </summary>
		private static void  finishCastingSpells(SimpleTrackable trackable, long duration) {
		        int n = 10;
		        long iDuration = duration/n;
		        double a = (double) trackable.getProgress();
		        for (int i = 1; i <= n; i++) {
		                trackable.setProgress(a + ((1.0 - (double) a)/n)*i);
		                ThreadPool.sleep(iDuration);
		        }
		}
		
		/// <summary>
		/// A quarter of the elapsed time, capped at 500 ms: 1200 ms elapsed gives 300, 4000 gives
		/// 500.
		/// </summary>
		private static long getFinishDuration(long realTime) {
		       long result = java.lang.Math.min(realTime/4, 500);
		       return result;
		}
		
		private void  wizardProc() {
		        lock (@lock) {
		                while (!finished) {
		                        trackable.setProgress(alpha.get(getTime()));
		                        // Wakes every UPDATE_INTERVAL ms to refresh the curve, or earlier
		                        // when finish pulses.
		                        @lock.waitFully(UPDATE_INTERVAL);
		                }
		        }
		        long finishDuration = getFinishDuration(getTime());
		        finishCastingSpells(trackable, finishDuration);
		        trackable.makeReady();
		}

		private class WizardRunner : java.lang.Runnable {
			private readonly ProgressWizard wizard;
			public virtual void run() {
				wizard.wizardProc();
			}

			public WizardRunner(ProgressWizard wizard) {
				this.wizard = wizard;
			}
		}
	}
}
