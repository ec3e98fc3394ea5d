// J# runtime replacement (stand-in for vjslib): the stream under java.lang.System.out/err. It writes to the
// console's current writer (Console.Out/Console.Error), so a host that redirects the console (the designer's
// log set-up) gets System.out and System.err too.
using System;
using System.Text;

namespace java.io
{
	internal sealed class ConsoleStream : System.IO.Stream
	{
		private readonly bool error;
		private readonly Decoder decoder = IOHelper.defaultEncoding().GetDecoder();

		internal ConsoleStream(bool error)
		{
			this.error = error;
		}

		private System.IO.TextWriter writer()
		{
			return error ? Console.Error : Console.Out;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			char[] chars = new char[decoder.GetCharCount(buffer, offset, count)];
			int n = decoder.GetChars(buffer, offset, count, chars, 0);
			writer().Write(chars, 0, n);
		}

		public override void Flush()
		{
			writer().Flush();
		}

		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, System.IO.SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
	}
}
