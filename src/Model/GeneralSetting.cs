/*
 * Declares GeneralSetting as a public class with no members of its own.
 */
namespace Model
{
    public class GeneralSetting
    {
    }
}
