// J# runtime replacement (stand-in for vjslib): java.net.URL, MalformedURLException, Socket and ServerSocket over System.Uri/System.Net.
using System;

namespace java.net
{
	public class MalformedURLException : java.io.IOException
	{
		public MalformedURLException() { }
		public MalformedURLException(string message) : base(message) { }
	}

	public sealed class URL
	{
		private readonly Uri uri;
		private readonly string form;

		public URL(string spec) : this(null, spec)
		{
		}

		public URL(URL context, string spec)
		{
			if (spec == null)
				throw new MalformedURLException("null");
			string s = spec.Trim();
			Uri u;
			if (hasProtocol(s))
			{
				// Any scheme that System.Uri accepts is taken, while Java throws
				// MalformedURLException for a protocol it has no handler for.
				if (!Uri.TryCreate(s, UriKind.Absolute, out u))
					throw new MalformedURLException(spec);
				uri = u;
				form = s;
				return;
			}
			if (context == null)
				throw new MalformedURLException("no protocol: " + spec);
			if (!Uri.TryCreate(context.uri, s, out u))
				throw new MalformedURLException(spec);
			uri = u;
			form = u.AbsoluteUri;
		}

		/// <summary>Java's test: the spec starts with "scheme:" (a letter, then letters, digits, '+', '-' or '.').</summary>
		private static bool hasProtocol(string s)
		{
			int colon = s.IndexOf(':');
			if (colon <= 0 || !char.IsLetter(s[0]) || s[0] > 'z')
				return false;
			for (int i = 1; i < colon; i++)
			{
				char c = s[i];
				if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '+' || c == '-' || c == '.'))
					return false;
			}
			return true;
		}

		public string getProtocol() { return uri.Scheme; }

		public string toExternalForm()
		{
			return form;
		}

		public java.io.InputStream openStream()
		{
			try
			{
				if (uri.IsFile)
					return new java.io.FileInputStream(uri.LocalPath);
				System.Net.WebResponse resp = System.Net.WebRequest.Create(uri).GetResponse();
				return new java.io.DotNetInputStream(resp.GetResponseStream());
			}
			catch (Exception e) when (java.io.IOHelper.isIO(e))
			{
				throw java.io.IOHelper.map(e);
			}
		}

		/// <summary>
		/// Equality follows System.Uri and resolves no host names, whereas Java's URL.equals may
		/// look up both hosts.
		/// </summary>
		public override bool Equals(object obj)
		{
			URL u = obj as URL;
			return u != null && uri.Equals(u.uri);
		}

		public override int GetHashCode()
		{
			return uri.GetHashCode();
		}

		public override string ToString()
		{
			return toExternalForm();
		}
	}

	public class Socket
	{
		private readonly System.Net.Sockets.TcpClient client;
		private java.io.InputStream input;
		private java.io.OutputStream output;

		public Socket(string host, int port)
		{
			try
			{
				client = new System.Net.Sockets.TcpClient(host, port);
			}
			catch (Exception e) when (java.io.IOHelper.isIO(e))
			{
				throw java.io.IOHelper.map(e);
			}
		}

		internal Socket(System.Net.Sockets.TcpClient client)
		{
			this.client = client;
		}

		public virtual java.io.InputStream getInputStream()
		{
			lock (this)
			{
				if (input == null)
					input = new java.io.DotNetInputStream(stream());
				return input;
			}
		}

		public virtual java.io.OutputStream getOutputStream()
		{
			lock (this)
			{
				if (output == null)
					output = new java.io.DotNetOutputStream(stream());
				return output;
			}
		}

		private System.IO.Stream stream()
		{
			try
			{
				return client.GetStream();
			}
			catch (Exception e) when (java.io.IOHelper.isIO(e) || e is InvalidOperationException)
			{
				throw new java.io.IOException("Socket is closed or not connected: " + e.Message);
			}
		}

		public virtual void close()
		{
			client.Close();
		}
	}

	public class ServerSocket
	{
		private readonly System.Net.Sockets.TcpListener listener;

		public ServerSocket(int port)
		{
			try
			{
				listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Any, port);
				listener.Start();
			}
			catch (Exception e) when (java.io.IOHelper.isIO(e))
			{
				throw java.io.IOHelper.map(e);
			}
		}

		public virtual Socket accept()
		{
			try
			{
				return new Socket(listener.AcceptTcpClient());
			}
			catch (Exception e) when (java.io.IOHelper.isIO(e) || e is InvalidOperationException)
			{
				throw new java.io.IOException("Socket closed: " + e.Message);
			}
		}

		public virtual void close()
		{
			listener.Stop();
		}
	}
}
