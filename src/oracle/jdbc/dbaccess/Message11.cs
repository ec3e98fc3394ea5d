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
		
		/// <summary>
		/// The text for key from the message bundle (loaded once by class name); obj, when given,
		/// is appended after a space. Without the bundle (not in the repository) the key stands in
		/// for the text, as DBError does when no message class is loaded.
		/// </summary>
		public virtual System.String msg(System.String key, object obj)
		{
			if (bundle == null)
			{
				try
				{
					bundle = (java.util.ResourceBundle)java.lang.Class.forName(messageFile).newInstance();
				}
				catch (System.Exception)
				{
					bundle = null;
				}
			}
			System.String text = null;
			if (bundle != null)
			{
				try
				{
					text = bundle.getString(key);
				}
				catch (java.util.MissingResourceException)
				{
					text = null;
				}
			}
			if (text == null)
			{
				text = key + ": (no message for error)";
			}
			return (obj == null) ? text : text + " " + obj;
		}
		
		static Message11()
		{
			messageFile = "oracle.jdbc.dbaccess.Messages";
		}
	}
}
