/*
 * Creates and updates the state/content pair for an anchor destination; the default starts with an
 * empty label.
 */
using System;
using genrap.rtfimporter.utils;
using genrap.rtfimporter.types;
using genrap.convertschema.rtf;
using ocean.common;

namespace genrap.rtfimporter.impl
{
	public class AnchorDestinationProcessor
	{
		public static AnchorComplex createDefaultComplex()
	{
		AnchorComplex anchor;
		anchor = AnchorComplex.create(AnchorState.create(), AnchorContent.create(""));
		
		return anchor;
		}
		
		public static AnchorComplex dumpText(AnchorComplex complex, String text)
	{
		AnchorComplex res;
		
		// Only the new text is passed to setAnchorLabel, not the existing label combined with it.
		res = 
			complex.setContent(
			   complex.getContent().setAnchorLabel(text)
		  	   );
		return res;
		}
	}
}
