/*
 * Races connections over two socket factories, giving the first a head start. connect starts the
 * first attempt, waits up to timeout milliseconds (default 1000), then starts the second and waits
 * until an attempt succeeds or both have finished. Each attempt runs as a ConnectTask on the
 * thread pool, does the Greetings handshake and offers a good socket through setRet, where the
 * first wins. ret and cnt are shared with the tasks and guarded by lock, which each task notifies
 * when it ends.
 */
using System;
using zalvoza.ocean.common;
using ocean.common;

namespace zalvoza.ocean.net
{
	public class SmartSocketChooser
	{
		private const int DEFAULT_TIMEOUT = 1000;

		private readonly Monitor @lock = new Monitor();
		private SmartSocketChoice ret = null;

		private readonly ScmSocketFactory ssf1, ssf2;
		private readonly String protocol1, protocol2;
		private readonly int timeout;
		private readonly Greetings greetings;

		public SmartSocketChooser (ScmSocketFactory ssf1, String protocol1,
			ScmSocketFactory ssf2, String protocol2,
			int timeout, Greetings greetings) {
			this.ssf1 = ssf1;
			this.ssf2 = ssf2;
			this.protocol1 = protocol1;
			this.protocol2 = protocol2;
			this.timeout = timeout;
			this.greetings = greetings;
		}	

		public SmartSocketChooser(ScmSocketFactory ssf1, String protocol1,
			ScmSocketFactory ssf2, String protocol2, Greetings greetings) : 
			this(ssf1, protocol1, ssf2, protocol2, DEFAULT_TIMEOUT, greetings) { }

		public sealed class SmartSocketChoice {
			public readonly ScmSocket socket;
			public readonly String protocol;

		    public SmartSocketChoice(ScmSocket s, String protocol) {
		        socket = s;
		        this.protocol = protocol;
		    }
		}

		/// <summary>
		/// Number of attempts that have finished, whether they succeeded or failed.
		/// </summary>
		private int cnt = 0;

		public SmartSocketChoice connect()
		{
			lock(@lock) {
				// Once a socket is chosen, every later call returns that same choice without
				// connecting again.
				if (ret != null) {
					return ret;
				}

				cnt = 0;
				this.startConnect(ssf1, protocol1);
	         
				// A notify from the first task, for example when it fails quickly, can end this
				// wait early, so ret is checked either way.
				@lock.waitFully(timeout);
				if (ret != null) {
					return ret;
				}

				this.startConnect(ssf2, protocol2);

				// Failures also notify, so the loop waits until both attempts have reported; if
				// both fail, connect returns null.
				while (cnt < 2) {
					@lock.waitFully();
					if (ret != null) {
						return ret;
					}
				}
				return null;
			}
		}

	    private void startConnect(ScmSocketFactory ssf, String protocol) {
	        ThreadPool.start(new ConnectTask(this, ssf, protocol));
	    }

	    private void setRet(ScmSocket s, String protocol) {
			lock(@lock) {
				// A slower attempt that also completes the handshake closes its socket, so only
				// the chosen one stays open.
				if (ret != null) {
					java.lang.System.err.println("socket already choosen, closing socket " + s);
					s.close();
				} else {
				    ret = new SmartSocketChoice(s, protocol);
				}
			}
		}

		private class ConnectTask : java.lang.Runnable
		{
			private readonly SmartSocketChooser chooser;
			private readonly ScmSocketFactory ssf;
			private readonly String protocol;

			public ConnectTask(SmartSocketChooser chooser, ScmSocketFactory ssf, String protocol) {
				this.chooser = chooser;
				this.ssf = ssf;
				this.protocol = protocol;
			}

			public void run() {
				java.lang.System.err.println("Trying to connect by " + ssf + " protocol=" + protocol);

				try
				{
					ScmSocket s = ssf.connect();
					// A null socket counts as a failed attempt; the finally block still records
					// it.
					if (s == null) { return; }
					if (Greetings.greet(s, chooser.greetings)) {
						chooser.setRet(s, protocol);
					} else {
						s.close();
					}
				}
				catch (OceanException e)
				{
				    Err.info(e, "exception while trying to connect by " + ssf);
				}
                finally
				{
					// Counted in finally so connect's loop ends even when an attempt fails, throws
					// or returns early.
					lock(chooser.@lock) {
						chooser.cnt++;
						com.ms.vjsharp.lang.ObjectImpl.notifyAll(chooser.@lock);
					}
				}
			}
		}
	}
}
