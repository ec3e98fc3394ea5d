/*
 * Turns an XmlReader's node stream into XMLToken values: start tags with attributes, end tags,
 * character runs and a final EOF. An empty element such as <a/> yields a start tag followed by a
 * synthesized end tag. next merges adjacent character packets into one token and holds back the
 * first other packet for the following call; peek returns the latest token. Comments, CDATA and
 * other node types are skipped.
 */
using System;
using System.Xml;
using java.util;
using schema.schemaxml.xmlscan.intf;
using schema.schemaxml.xmlscan.types;
using schema.runtime.err;

namespace schema.schemaxml.xmlscan.impl
{
	public class DotNetXmlScan : XMLScan
	{
		private readonly XmlReader xml;

		private XMLToken last;//last token in stream

		private XMLToken endTagToken;//treść '/>' to koniec taga '<tag/>' + nagłówek taga '<tag'

		private XMLToken nextToken;//czasami trzeba odpakować dwa tokeny w czasie czytania z XmlReader-a

		private bool eof;//czy minęliśmy eof

		public DotNetXmlScan(XmlReader xml) {
			this.xml=xml;
		}

		public virtual void close() {
			xml.Close();
		}


		public virtual XMLToken next() {
			if(nextToken!=null) {
				XMLToken result=nextToken;
				nextToken=null;
				last=result;
				return result;
			}
			else {
				XMLToken token=nextPacket();
				// Because skipped nodes never end a run, a<!--c-->b comes out as the single chars
				// token ab.
				if(!token.isChars()) {
					return last=token;
				}
				else {
					java.lang.StringBuffer buf=new java.lang.StringBuffer();

					buf.append(token.getChars());
					while((token=nextPacket()).isChars()) {
						buf.append(token.getChars());
					}
					nextToken=token;

					return last=XMLToken.createChars(buf.ToString());
				}
			}
		}

		public virtual XMLToken peek(){
			return last;
		}

		/// <summary>
		/// The pending end tag of an empty element is returned before anything else is read. Once
		/// the reader is exhausted eof stays set, so each later call returns a new EOF token
		/// without touching the reader.
		/// </summary>
		public virtual XMLToken nextPacket(){
			if(endTagToken != null) {
				XMLToken result=endTagToken;
				endTagToken=null;
				return last=result;
			}
			else if(eof) {
				return last=XMLToken.createEOF();
			}
			else {
				XMLToken res=readToken();
				if(res!=null){
					return last=res;
				}
				else{
					eof=true;
					return last=XMLToken.createEOF();
				}
			}
		}

		private XMLToken readToken() {
			while(xml.Read()){
				if(xml.NodeType.Equals(XmlNodeType.EndElement)) {
					return XMLToken.createEndTag(xml.Name);
				} else if (xml.NodeType.Equals(XmlNodeType.Element)) {
					return readStartTag();
				} else if (xml.NodeType.Equals(XmlNodeType.Text) ||
					xml.NodeType.Equals(XmlNodeType.Whitespace) ||
					xml.NodeType.Equals(XmlNodeType.SignificantWhitespace))
				{
					return XMLToken.createChars(xml.Value);
				}
			}
			return null;//koniec strumienia pakietów
		}

		private XMLToken readStartTag(){
			ArrayList attrs=new ArrayList();
			String name=xml.Name;
			// IsEmptyElement is checked before moving onto the attributes, while the reader still
			// sits on the element node.
			if(xml.IsEmptyElement)
				endTagToken=XMLToken.createEndTag(name);

			// Leaves the reader on the last attribute; the next Read continues with the node after
			// the element's start tag.
			while(xml.MoveToNextAttribute ()){
				attrs.add(XMLAttr.create(xml.Name, xml.Value));
			}
			return XMLToken.createStartTag(name,(XMLAttr[])attrs.toArray(new XMLAttr[attrs.size()]));
		}




	}
}
