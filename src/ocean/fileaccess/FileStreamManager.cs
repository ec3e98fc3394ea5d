/*
 * Opens files for reading or writing and reports the outcome as an option value instead of
 * throwing. A successful open gives the stream case, and a java.io.IOException becomes the error
 * case carrying its message.
 */
using java.lang;
using System;
using System.Resources;
using ocean.common;
using ocean.fileaccess;
using ocean.models;
namespace ocean.fileaccess
{
	public partial class FileStreamManager
	{
		public static FileInStreamOption getFileInStreamOption(System.String filename)
		{
			// The string overloads only wrap the name in a java.io.File and delegate.
			return getFileInStreamOption(new java.io.File(filename));
		}

		public static FileInStreamOption getFileInStreamOption(java.io.File file)
		{
			java.io.FileInputStream input = null;
			try
			{
				input = new java.io.FileInputStream(file);
				return FileInStreamOption.createFileInputStream(input);
			}
			catch (java.io.IOException e)
			{
				System.String message = e.getMessage();
				// getMessage can return null, and the option constructor passes its value to
				// Err.errN, so null is turned into an empty message.
				message = message != null ? message : "";
				return FileInStreamOption.createError(message);
			}
		}

		public static FileOutStreamOption getFileOutStreamOption(System.String filename)
		{
			return getFileOutStreamOption(new java.io.File(filename));
		}

		/// <summary>
		/// Returns either an open stream or an error message, as getFileInStreamOption does.
		/// </summary>
		public static FileOutStreamOption getFileOutStreamOption(java.io.File file)
		{
			try
			{
				return FileOutStreamOption.createFileInputStream(new java.io.FileOutputStream(file));
			}
			catch (java.io.IOException e)
			{
				System.String message = e.getMessage();
				return FileOutStreamOption.createError(message != null ? message : "");
			}
		}
	} // FileStreamManager
} // ocean.fileaccess
