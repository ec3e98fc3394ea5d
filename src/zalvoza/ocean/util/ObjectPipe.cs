/*
 * Unbounded FIFO of objects between writers and blocking readers. It can be closed: items still
 * queued are still read, after which waiting and later readers get null.
 */
namespace zalvoza.ocean.util {
	
	using System;
	using global::ocean.common;
	
	public class ObjectPipe {
		private Monitor @lock;
		/// <summary>
		/// Queued items minus blocked readers: two queued items give 2, one waiting reader on an
		/// empty queue gives -1.
		/// </summary>
		private int level;
		private global::ocean.common.LinkedList queue;
		private bool closed;
		
		public ObjectPipe() {
			@lock = new Monitor();
		    queue = new global::ocean.common.LinkedList();
		}

		/// <summary>
		/// Objects written after close are dropped. A writer pulses one waiter only when level
		/// shows that someone is waiting.
		/// </summary>
		public virtual void  write(System.Object o) {
			    Err.errB(o == null);
		        lock (@lock) { 
	                if (closed) return;
	                queue.add(o);
	                if (level < 0) {
	                	System.Threading.Monitor.Pulse(@lock);
	                }
	                level++;
			    }
		}

		public virtual System.Object tryRead() {
		        lock (@lock) {
		                if (level <= 0 && closed) {
		                        return null;
		                }
		                // Claims an item in advance; a negative level means this reader must wait
		                // while the pipe is open and empty.
		                level--;
		
		                if (level < 0) {
		                        @lock.waitFully();
		                }
		
		                // An empty queue after waking means close did the wakeup, so null is
		                // returned.
		                if (queue.size() == 0) {
		                        Err.ensure(closed);
		                        return null;
		                }
		
		                return queue.removeFirst();
		        }
		}

		public virtual System.Object first() {
		        lock (@lock) {
		                return queue.getFirst();
		        }
		}

		public virtual void  close() {
		        lock (@lock) {
		                closed = true;
		                System.Threading.Monitor.PulseAll(@lock);
		        }
		}
	}
}
