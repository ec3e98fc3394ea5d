/*
 * Declares access to an underlying Model and to a second object through getMM.
 */
using System;

using java.lang;
using ocean.common;

namespace ocean.models
  {

	public interface ModelProxy
	{
			   Model     getModel();
			   Object    getMM();
	}
}
