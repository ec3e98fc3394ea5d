/*
 * The output-side counterpart of FileInStreamOption: variant 0 holds a java.io.FileOutputStream,
 * variant 1 holds an error message, and Err.errN is given each value at construction.
 */
using java.lang;
using System;
using System.Resources;
using ocean.common;
using ocean.fileaccess;
using ocean.models;
namespace ocean.fileaccess
{
	public class FileOutStreamOption
	{
		private readonly int variant;
		private readonly System.Object value;

		private FileOutStreamOption(int variant, System.Object value)
		{
			Err.errN(value);

			this.variant = variant;
			this.value = value;
		}

		/// <summary>
		/// Wraps the output stream as variant 0, the case that isFileOutputStream reports.
		/// </summary>
		public static FileOutStreamOption createFileInputStream(java.io.FileOutputStream value){
			return new FileOutStreamOption(0, value);
		}

		public static FileOutStreamOption createError(System.String value)
		{
			return new FileOutStreamOption(1, value);
		}

		public virtual bool isFileOutputStream()
		{
			return (variant == 0 ? (1) : (0)) != 0;
		}

		public virtual java.io.FileOutputStream asFileOutputStream()
		{
			bool yes = true;
			// The xor with true gives Err.errB true exactly when this is not the stream variant.
			Err.errB(isFileOutputStream() ^ yes);

			return (java.io.FileOutputStream) value;
		}

		public virtual bool isError()
		{
			return (variant == 1 ? (1) : (0)) != 0;
		}

		public virtual System.String asError()
		{
			bool yes = true;
			// Likewise, Err.errB gets true exactly when this is not the error variant.
			Err.errB(isError() ^ yes);

			return ((System.String) value);
		}

		public virtual void match()
		{
			if (isFileOutputStream()) {
			}
			else if (isError())
			{
			}
			else
				throw Err.errM(this);
		}
	} 
} 
