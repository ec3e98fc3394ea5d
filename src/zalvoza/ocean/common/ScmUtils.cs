// zalvoza.ocean.common.ScmUtils: small helpers for comparing, printing, copying and closing.
using System;
using java.io;

namespace zalvoza.ocean.common
{
	public class ScmUtils
	{
		private ScmUtils()
		{
		}

		/// <summary>
		/// -1, 0 or 1 as a is below, equal to or above b.
		/// </summary>
		public static int cmp(long a, long b)
		{
			return a < b ? -1 : (a == b ? 0 : 1);
		}

		/// <summary>
		/// The elements' texts in brackets, comma separated: [a, b]. A null array gives "null".
		/// </summary>
		public static string arrayToStr(object[] arr)
		{
			if (arr == null)
			{
				return "null";
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder("[");
			for (int i = 0; i < arr.Length; i++)
			{
				if (i != 0)
				{
					sb.Append(", ");
				}
				sb.Append(arr[i] == null ? "null" : arr[i].ToString());
			}
			sb.Append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Copies everything from input to output in chunks of bufSize bytes, until input ends.
		/// Neither stream is closed.
		/// </summary>
		public static void copy(InputStream input, OutputStream output, int bufSize)
		{
			sbyte[] buf = new sbyte[bufSize];
			while (true)
			{
				int n = input.read(buf, 0, bufSize);
				if (n < 0)
				{
					break;
				}
				output.write(buf, 0, n);
			}
			output.flush();
		}

		/// <summary>
		/// Closes the socket; a failure while closing is only logged.
		/// </summary>
		public static void closeSock(java.net.Socket socket)
		{
			try
			{
				socket.close();
			}
			catch (IOException e)
			{
				global::ocean.common.Err.info(e, "closing socket");
			}
		}
	}
}
