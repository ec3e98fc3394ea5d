namespace genrap.geom.layout.translator.ligaturizer
{
    /// <summary>
    /// Maps an Arabic letter to its contextual form. A null result means the letter has no such
    /// form.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterface]public interface ArabicFormIntf
	{
		java.lang.Character tryGetMedial(char ch);
		/// <summary>
		/// Overload that picks the medial form from the letter that comes before.
		/// </summary>
		java.lang.Character tryGetMedial(char ch, char before);
		java.lang.Character tryGetFinal(char ch);
		java.lang.Character tryGetBegin(char ch);
		java.lang.Character tryGetIsolated(char ch);
	}
}
