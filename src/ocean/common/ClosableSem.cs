/*
 * Counting semaphore that can be closed: after close, each blocked waiter and every later waitSem
 * returns false, and release does nothing.
 */
namespace ocean.common {

	using System;
	public class ClosableSem {
		private Monitor @lock;
		/// <summary>
		/// Free permits when positive; when negative, its magnitude counts blocked waiters.
		/// Int32.MinValue marks the semaphore closed.
		/// </summary>
		private int c;
		
		public ClosableSem(int max) {
			@lock = new Monitor();
		        c = max;
		}

		public ClosableSem() : this(0) {
		}
		
		/// <summary>
		/// Takes a permit, blocking when none is free. Starting from 0, the first call moves c to
		/// -1 and waits for a release or close.
		/// </summary>
		public virtual bool waitSem() {
		        lock (@lock) {
		                if (c == System.Int32.MinValue) {
		                        return false;
		                }
		                c--;
		                if (c < 0) {
		                        @lock.waitFully();
		                        if (c == System.Int32.MinValue) {
		                                return false;
		                        }
		                }
		                return true;
		        }
		}
		
		/// <summary>
		/// Wakes one waiter if any is blocked, then returns the permit: -1 becomes 0 and the woken
		/// waiter returns true.
		/// </summary>
		public virtual void  release() {
		        lock (@lock) {
		                if (c == System.Int32.MinValue) {
		                        return;
		                }
		                if (c < 0) {
		                	System.Threading.Monitor.Pulse(@lock);
		                }
		                c++;
		        }
		}
		
		public virtual void  close() {
		        lock (@lock) {
		                c = System.Int32.MinValue;
		                System.Threading.Monitor.PulseAll(@lock);
		        }
		}
		
		public virtual int getLevel() {
		        lock (@lock) {
		                return c;
		        }
		}
	}
}
