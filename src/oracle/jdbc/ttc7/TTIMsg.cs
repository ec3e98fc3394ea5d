/*
 * Base for protocol messages: holds the marshaling engine and a one-byte message code, which
 * marshalTTCcode writes; send does nothing here.
 */
using java.lang;
namespace oracle.jdbc.ttc7
{
	public class TTIMsg : TTCcodes
	{
		public MAREngine meg;
		
		protected internal sbyte ttcCode;
		
		public TTIMsg()
		{
		}
		
		public TTIMsg(sbyte msg)
		{
			ttcCode = msg;
		}
		
		protected internal virtual void  setMarshalingEngine(MAREngine meg)
		{
			this.meg = meg;
		}
		
		// ***********************************************************
		protected internal virtual void  marshalTTCcode()
		{
			// Needs setMarshalingEngine called first, since meg is otherwise null.
			meg.marshalUB1((short) ttcCode);
		}
		
		protected internal virtual void  send()
		{
		}
	}
}
