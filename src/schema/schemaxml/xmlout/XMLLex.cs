/*
 * Writes XML lexical pieces to a java.io.Writer: raw strings and characters, attributes, escaped
 * text and Base64 data from a stream. Each method turns a java.io.IOException from the writer into
 * an XmlIOException, so callers see one exception type. Text and attribute values are escaped
 * differently, and attribute values also encode tab, newline and carriage return.
 */
namespace schema.schemaxml.xmlout
{
	using System;
	using schema.schemaxml.common;
	using Encoder = schema.schemaxml.common.Base64.Encoder;
	
	public class XMLLex
	{
		private readonly java.io.Writer out_Renamed;
		
		public XMLLex(java.io.Writer out_Renamed)
		{
			this.out_Renamed = out_Renamed;
		}

		public virtual void  write(System.String raw)
		{
			try
			{
				out_Renamed.write(raw);
			}
			catch (java.io.IOException e)
			{
			java.io.IOException ee = e;
				throw new XmlIOException(ee);
			}
		}

		public virtual void  write(int rawC)
		{
			try
			{
				out_Renamed.write(rawC);
			}
			catch (java.io.IOException e)
			{
			java.io.IOException ee = e;
				throw new XmlIOException(ee);
			}
		}

		public virtual void  writeAttr(System.String name, System.String value)
		{
			try
			{
				// A null value writes nothing, not even the attribute name.
				if (value == null)
					return ;
				// 32 is the space before the name and 34 the closing double quote; the opening
				// quote comes from the string written after the name.
				out_Renamed.write(32);
				out_Renamed.write(name);
				out_Renamed.write("=\"");
				writeAttrValue(value);
				out_Renamed.write(34);
			}
			catch (java.io.IOException e)
			{
			java.io.IOException ee = e;
				throw new XmlIOException(ee);
			}
		}
		
    public virtual void  writeText(System.String str)
    {
      try
      {
        char[] arr = str.ToCharArray();
        for (int i = 0, size = arr.Length; i < size; i++)
        {
          char c = arr[i];
          
          // Only &, < and > are escaped in text; quotes stay literal because text is not
          // quote-delimited.
          switch (c)
          {
            case '&': 
              write("&amp;");
              break;
            
            case '<': 
              write("&lt;");
              break;
            
            case '>': 
              write("&gt;");
              break;
            
            default: 
              // Control characters 0 to 31 other than tab, newline and carriage return are
              // dropped, since XML 1.0 does not allow them; a character 7 in the input produces no
              // output.
              if ((c != '\t') && (c != '\n') && (c != '\r') && (c <= 31))
                break;
              write((int) c);
              break;
            }
        }
      }
      catch (java.io.IOException e)
      {
      java.io.IOException ee = e;
        throw new XmlIOException(ee);
      }
    }
		
    private void  writeAttrValue(System.String str)
    {
      try
      {
        char[] arr = str.ToCharArray();
        for (int i = 0, size = arr.Length; i < size; i++)
        {
          char c = arr[i];
          
          switch (c)
          {
            case '&': 
              write("&amp;");
              break;
            
            case '<': 
              write("&lt;");
              break;
            
            case '>': 
              write("&gt;");
              break;
            
            // Escaped because the value is delimited by double quotes.
            case '\"': 
              write("&quot;");
              break;
            
            // Tab, newline and carriage return are written as character references such as &#10;.
            // Written literally, attribute value normalization would turn them into spaces when
            // the XML is read.
            case '\t': 
            case '\n': 
            case '\r': 
              write("&#" + ((int) c) + ";");
              break;
            
            default: 
              // The remaining control characters 0 to 31 are dropped, as in writeText.
              if (c <= 31)
                break;
              write((int) c);
              break;
            }
        }
      }
      catch (java.io.IOException e)
      {
      java.io.IOException ee = e;
        throw new XmlIOException(ee);
      }
    }

    public virtual void  writeBase64(java.io.InputStream in_Renamed)
    {
      try
      {
        // The input stream is closed in finally whether the copy succeeds or fails, and an error
        // while closing is ignored so it cannot replace the copy's own exception.
        Encoder.copyToBase64(in_Renamed, out_Renamed);
      }
      catch (java.io.IOException e)
      {
        throw new XmlIOException(e);
      }
      finally
      {
        try
        {
          if (in_Renamed != null) in_Renamed.close();
        }
        catch (java.io.IOException e)
        {
        }
      }
    }

[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
  }
}
