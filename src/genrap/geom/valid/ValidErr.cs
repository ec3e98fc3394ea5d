/*
 * Turns a failed condition into a thrown GeomErr error. The message is prefixed "invalid input" or
 * "invalid internal", chosen by the flag fixed at construction.
 */
using genrap.geom.common;
namespace genrap.geom.valid
{
	public class ValidErr
	{
		private readonly bool onInput;
		
		public ValidErr(bool onInput)
		{
			this.onInput = onInput;
		}
		
		public virtual void  err(string msg)
		{
			handle(msg);
		}
		
		public virtual void  ensure(bool cond, string msg)
		{
			if (!cond)
			{
				throw handle("ensure failed: " + msg);
			}
		}
		
		private java.lang.Error handle(string msg)
		{
			if (onInput)
			{
				throw GeomErr.err("invalid input: " + msg);
			}
			else
			{
				throw GeomErr.err("invalid internal: " + msg);
			}
		}
	}
}
