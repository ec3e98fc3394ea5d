using System;
using com.ms.vjsharp.cor;
namespace oracle.jdbc.dbaccess
{
	/// <summary>
	/// Names the resource bundle used for driver messages.
	/// </summary>
	[JavaInterfaces("1;oracle/jdbc/dbaccess/Message;")]
	public class Message11 : Message
	{
		private static java.util.ResourceBundle bundle;
		private static readonly System.String messageFile;
		
		public Message11()
		{
		}
		
		static Message11()
		{
			messageFile = "oracle.jdbc.dbaccess.Messages";
		}
	}
}
