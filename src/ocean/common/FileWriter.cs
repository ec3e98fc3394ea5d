using java.io;

namespace ocean.common
{
	public class FileWriter
	{
		/// <summary>
		/// Wraps the given file output stream in a character writer with a fixed encoding.
		/// </summary>
		public static OutputStreamWriter createUTF8Writer(java.io.FileOutputStream fs){
			OutputStreamWriter os=new OutputStreamWriter(fs,"Cp65001");//dla utf8
			return os;
		}



	}

}
