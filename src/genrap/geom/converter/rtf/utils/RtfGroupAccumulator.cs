/*
 * Turns group elements into RTF output as a list of basic elements. Text and control words are
 * appended to one string buffer. Each image first flushes that buffer as a text element and is
 * then added as its own element, so the original order is kept. Nested groups write into the same
 * buffer between getChildAccumulator and done, and dispose adds any leftover text and returns the
 * list.
 */
using System;
using System.Text;
using genrap;
using genrap.geom.converter;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;
using genrap.renderschema;
using ocean;
using ocean.common;
namespace genrap.geom.converter.rtf.utils
{
	
	public class RtfGroupAccumulator
	{
		private StringBuilder mainGroup;
		private RtfElems rtfElems;

		public RtfGroupAccumulator()
		{
			mainGroup = new StringBuilder();
			rtfElems = RtfElems.EMPTY;
		}

		public virtual void add(RtfGroupElem elem)
		{
			if (elem.isText())
			{
				mainGroup.Append(RtfStringMaker.stringConverter(elem.asText()));
			}
			else if (elem.isControl())
			{
				string a = elem.asControl().getName();
				mainGroup.Append("\\");
				mainGroup.Append(a);
				// "*" gets no delimiter, so the next word follows it directly; any other name ends
				// in a space, so "b" gives "\b ".
				if (!(a.Equals("*")))
				{
					mainGroup.Append(" ");
				}
			}
			else if (elem.isControlWithParam())
			{
				mainGroup.Append("\\");
				mainGroup.Append(elem.asControlWithParam().getName());
				mainGroup.Append(elem.asControlWithParam().getParam());
				// For example, name "fs" with 24 gives "\fs24;" when a semicolon is requested, and
				// "\fs24 " otherwise.
				if (elem.asControlWithParam().getNeedSemicolon())
				{
					mainGroup.Append(";");
				}
				else
				{
					mainGroup.Append(" ");
				}
			}
			else if (elem.isPngVectorImage())
			{
				RtfBasicElem b = RtfBasicElem.createPngVectorImage(elem.asPngVectorImage());
				this.addImageElem(b);
			}
			else if (elem.isWmfVectorImage())
			{
				RtfBasicElem c = RtfBasicElem.createWmfVectorImage(elem.asWmfVectorImage());
				this.addImageElem(c);
			}
			else if (elem.isPngImage())
			{
				RtfBasicElem d = RtfBasicElem.createPngImage(elem.asPngImage());
				this.addImageElem(d);
			}
			else if (elem.isWmfImage())
			{
				RtfBasicElem e = RtfBasicElem.createWmfImage(elem.asWmfImage());
				this.addImageElem(e);
			}
			else
			{
				throw Err.errM(elem);
			}
		}

		private void addImageElem(RtfBasicElem imageElem)
		{
			this.flushBuffer();
			rtfElems = rtfElems.add(imageElem);
		}

		private void flushBuffer()
		{
			rtfElems = rtfElems.add(RtfBasicElem.createText(mainGroup.ToString()));
			mainGroup = new StringBuilder();
		}

		public virtual RtfGroupAccumulator getChildAccumulator()
		{
			// Returns this same instance, so the brace lands in the shared buffer and needs a
			// later done call to match it.
			mainGroup.Append("{");
			return this;
		}

		public virtual void done()
		{
			mainGroup.Append("}");
		}

		public virtual RtfElems dispose()
		{
			// Leftover text that is empty is dropped here, whereas flushBuffer adds a text element
			// even when the buffer is empty, for example when an image comes first.
			if (mainGroup.Length > 0)
			{
				rtfElems = rtfElems.add(RtfBasicElem.createText(mainGroup.ToString()));
			}
			return rtfElems;
		}
	}
}
