/*
 * Lists the two selectable languages, numbered from 1, so a zero value matches neither member.
 */
namespace Pelremex.Entities.Basic.Enums
{
    public enum Language
    {
        Español = 1,
        English = 2
    }
}
