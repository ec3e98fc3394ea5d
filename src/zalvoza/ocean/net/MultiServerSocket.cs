/*
 * Merges several server sockets into one. Each source gets a SocketAccepter that calls accept on a
 * pooled thread and writes the result into a pipe that holds one socket, and accept reads from
 * that pipe in arrival order. An accepter whose socket is not yet read blocks in write until a
 * caller takes it. close shuts the pipe, closes any sockets left in it, then closes each source
 * and waits for its thread.
 */
using System;
using zalvoza.ocean.common;
using ocean.common;
using WaitableProc = zalvoza.ocean.common.WaitableProc;

namespace zalvoza.ocean.net
{
	public class MultiServerSocket: ScmServerSocket
	{
		private readonly SocketAccepter[] sa;		
		private readonly ReturnedObjectPipe buf;

		public MultiServerSocket(ScmServerSocket[] srv)
		{	
			// Capacity 1: at most one accepted socket waits in the queue, and the other accepters
			// block in write.
			buf = new ReturnedObjectPipe(this, 1);
	
			int srvLen = srv.Length;
			sa = new SocketAccepter[srvLen];

			for (int i = 0; i < srv.Length; i++)
			{
				sa[i] = new SocketAccepter(this, srv[i]);
			}
		}
		
	    public void close()  {
            // The pipe is closed before the accepters so an accepter whose write fails closes the
            // socket it holds instead of adding it to a queue nobody drains.
            LinkedList leftovers = buf.close();
            while (leftovers.size() > 0) {
                ((ScmSocket)leftovers.removeFirst()).close();
            }
		    
            for (int i = 0; i < sa.Length; i++)
            {
                sa[i].close();
            }
		}
		
	    public ScmSocket accept() {
			return (ScmSocket)buf.read();
		}

		/// <summary>
		/// Bounded blocking queue: readSem counts queued items and writeSem counts free slots,
		/// starting at max, so write waits when the queue is full and read waits when it is empty.
		/// </summary>
		public class ReturnedObjectPipe
		{
			private readonly ClosableSem readSem;
			private readonly ClosableSem writeSem;
			private readonly Monitor @lock = new Monitor();
			private readonly LinkedList queue = new LinkedList();

			public ReturnedObjectPipe(MultiServerSocket multiServerSocket, int max) {
				readSem = new ClosableSem();
				writeSem = new ClosableSem(max);
			}
	    
			public bool write(Object o) {
				// read returns null after a failed wait, so a queued null could not be told apart
				// from a closed pipe.
				Err.errB(o == null);

				if (!writeSem.waitSem()) { return false; }

				lock(@lock) {
					queue.add(o);
				}

			 	// Released after the item is in the queue, so a reader woken by readSem always
			 	// finds something to remove.
			 	readSem.release();
				return true;
			}

			public Object read() {
				if (!readSem.waitSem()) { return null; }

				Object ret;
				lock(@lock) {
				    ret = queue.removeFirst();
				}

				writeSem.release();
				return ret;
			}

			/// <summary>
			/// Returns the live queue, holding items that were written but never read.
			/// </summary>
			public LinkedList close() {
				readSem.close();
				writeSem.close();
				return queue;
			}

			public bool isAvail() {
				return readSem.getLevel() > 0;
			}
		}
		
		private class SocketAccepter {
	        private readonly MultiServerSocket enclosingInstance;
	        private readonly ScmServerSocket sock;
	        private readonly WaitableProc proc;

	        public SocketAccepter(MultiServerSocket enclosingInstance, ScmServerSocket sock) {
	            this.enclosingInstance = enclosingInstance;
	            this.sock = sock;
	            proc = ThreadPool.startWaitable(new AcceptRunner(this));
	        }

	        /// <summary>
	        /// Loops until accept yields null; a socket the closed pipe refuses is closed here
	        /// because no reader will ever receive it.
	        /// </summary>
	        private void threadProc() {
	            for (;;) {
	                ScmSocket s = sock.accept();
	                if (s != null) {
	                    if (!enclosingInstance.buf.write(s)) {
	                        s.close();
	                    }
	                } else {
	                    break;
	                }
	            }
	        }

	        // method sock.accept() will finish and returns with null value     
	        public void close() {       
	            sock.close();
	            // Blocks until threadProc has returned, so no accepter thread outlives close.
	            proc.waitFor();
	        }

	        private class AcceptRunner : java.lang.Runnable {
	            private readonly SocketAccepter accepter;

	            public AcceptRunner(SocketAccepter accepter) {
	                this.accepter = accepter;
	            }

	            public void run() { accepter.threadProc(); }
	        }
	    }
	}
}
