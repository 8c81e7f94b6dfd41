// Stand-in for LemmaSharp (LemmaGenerator), which no registry here serves. It reads no prebuilt
// data: the English lemma comes from suffix rules and a short table of irregular forms.
namespace LemmaSharp
{
    public enum LanguagePrebuilt
    {
        English
    }

    public interface ILemmatizer
    {
        string Lemmatize(string word);
    }

    public class LemmatizerPrebuiltCompact : ILemmatizer
    {
        public LemmatizerPrebuiltCompact(LanguagePrebuilt language)
        {
        }

        public string Lemmatize(string word)
        {
            return Stubs.English_Words.Lemma(word);
        }
    }
}
