/*
 * Declares an empty public command class with no members or state.
 */
namespace Fensanix.Sbo.Logex.Supertouch
{
    public class SboCommands
    {
    }
}
