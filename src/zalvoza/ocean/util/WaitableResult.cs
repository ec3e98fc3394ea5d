/*
 * One-shot result slot backed by a one-item BoundedObjectPipe. setResult stores a single non-null
 * value of the declared type, getResult reads it from the pipe without taking the lock, and
 * interrupt closes the pipe.
 */
namespace zalvoza.ocean.util {

	using System;
	using zalvoza.ocean.common;
	using Monitor = global::ocean.common.Monitor;
	
	
	public class WaitableResult {
		private readonly Monitor @lock = new Monitor();
		private readonly BoundedObjectPipe pipe;
		private bool full = false;
		private readonly java.lang.Class type;

		public WaitableResult(java.lang.Class type) {
			pipe = new BoundedObjectPipe(1);
			this.type = type;
		}

		public virtual void  setResult(System.Object res) {
			lock (@lock) {
				global::ocean.common.Err.errN(res);
				// A second setResult fails this check, since full stays true.
				global::ocean.common.Err.ensure(full ^ true);
				global::ocean.common.Err.ensure(type.isInstance(res));
				
				full = true;
				pipe.write(res);
			}
		}

		public virtual System.Object getResult() {		      
			return pipe.read();
		}
				
		public virtual void  interrupt() {
			lock (@lock) {
			      pipe.close();
			}
		}
	}
}
