// The model type of a dictionary entry.
using ocean.models;

namespace genrap.ui.lang
{
	/// <summary>
	/// A dictionary entry as returned by Dictionary.get: a model whose value is the translated
	/// label text.
	/// </summary>
	public interface DictVal : Model
	{
	}
}
