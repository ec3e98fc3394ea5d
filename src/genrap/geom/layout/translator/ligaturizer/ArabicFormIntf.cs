/*
 * Maps a character to medial, final, initial or isolated form as a nullable char; medial also has
 * an overload taking the preceding character.
 */
namespace genrap.geom.layout.translator.ligaturizer
{
    [com.ms.vjsharp.cor.JavaInterface]public interface ArabicFormIntf
	{
		char? tryGetMedial(char ch);
		char? tryGetMedial(char ch, char before);
		char? tryGetFinal(char ch);
		char? tryGetBegin(char ch);
		char? tryGetIsolated(char ch);
	}
}
