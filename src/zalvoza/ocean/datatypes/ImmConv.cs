/*
 * Declares conversion of an object into its ImmObj form.
 */
using java.io;
using java.lang;
using java.util;

namespace zalvoza.ocean.datatypes
{
	public interface ImmConv
	{
     	
     	
		ImmObj toImm();
	}
}
