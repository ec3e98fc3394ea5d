using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.net;
using java.util;

namespace oracle.gss.util
{
	
	[JavaFlags(0)]
	internal class NLSMessage
	{
		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		
		/// <summary>
		/// The message bundle name is fixed once per process; the bundle itself is never loaded
		/// anywhere in this class.
		/// </summary>
		static NLSMessage()
		{
			{
				oracle.gss.util.NLSMessage.messageFile = "oracle.gss.util.message.ORAMessages";
			}
		}
		
		public NLSMessage()
		{
		}
		
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// The text for key from the message bundle (loaded once by class name), with args
		/// appended after a space when given. Without the bundle (it is not in the repository)
		/// the key stands in for the text.
		/// </summary>
		public static System.String msg(System.String key, System.Object args)
		{
			if (bundle == null)
			{
				try
				{
					bundle = (ResourceBundle) java.lang.Class.forName(messageFile).newInstance();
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
				catch (MissingResourceException)
				{
					text = null;
				}
			}
			if (text == null)
			{
				text = key;
			}
			return (args == null) ? text : text + " " + args;
		}
		
		private static ResourceBundle bundle;
		
		private static readonly System.String messageFile;
	}
}
