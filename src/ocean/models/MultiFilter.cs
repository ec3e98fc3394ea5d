using System;

using java.lang;
using ocean.common;

namespace ocean.models
  {

	/// <summary>
	/// Combines several inputs into one result.
	/// </summary>
	public interface MultiFilter
	{
		/// <summary>
		/// Applies this multifilter to datas represented by <seealso cref="Model"/>s. </summary>
		/// <param name="os"> models to filter </param>
	   Object filter(Object[] os);
	}
}
