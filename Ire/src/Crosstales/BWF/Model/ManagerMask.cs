/*
 * Combinable bit flags, where All is its own bit and not the other bits combined.
 */
namespace Crosstales.BWF.Model
{
    [System.Flags]
    public enum ManagerMask : int
    {
        None = 0,
        All = 1,
        BadWord = 2,
        Domain = 4,
        Capitalization = 8,
        Punctuation = 16,
    }
}
