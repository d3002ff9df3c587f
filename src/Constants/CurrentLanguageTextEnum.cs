/*
 * Names three languages; as declared, Turkish is 0, English 1, Arabic 2.
 */
namespace Constants
{
    public enum CurrentLanguageTextEnum
    {
        Turkish,
        English,
        Arabic
    }
}
