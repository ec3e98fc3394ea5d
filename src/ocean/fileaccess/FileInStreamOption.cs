/*
 * Holds either an open java.io.FileInputStream (variant 0) or an error message (variant 1), built
 * only through the two factory methods, with Err.errN given each value.
 */
using java.lang;
using System;
using System.Resources;
using ocean.common;
using ocean.fileaccess;
using ocean.models;
namespace ocean.fileaccess
{
	public class FileInStreamOption
	{
		private readonly int variant;
		private readonly System.Object value;

		private FileInStreamOption(int variant, System.Object value)
		{
			Err.errN(value);

			this.variant = variant;
			this.value = value;
		}

		public static FileInStreamOption createFileInputStream(java.io.FileInputStream value)
		{
			return new FileInStreamOption(0, value);
		}

		public static FileInStreamOption createError(System.String value)
		{
			return new FileInStreamOption(1, value);
		}

		public virtual bool isFileInputStream()
		{
			return (variant == 0 ? (1) : (0)) != 0;
		}

		public virtual java.io.FileInputStream asFileInputStream()
		{
			bool yes = true;
			// The xor with true gives Err.errB true exactly when this option is not the stream
			// variant, the case in which the cast below would not apply.
			Err.errB(isFileInputStream() ^ yes);

			return (java.io.FileInputStream) value;
		}

		public virtual bool isError()
		{
			return (variant == 1 ? (1) : (0)) != 0;
		}

		public virtual System.String asError()
		{
			bool yes = true;
			Err.errB(isError() ^ yes);

			return ((System.String) value);
		}

		public virtual void match()
		{
			// match only checks that variant is one of the two known cases; any other value goes
			// to Err.errM.
			if (isFileInputStream()) {
			}
			else if (isError())
			{
			}
			else
				throw Err.errM(this);
		}
	} // FileInStreamOption
} // ocean.fileaccess
