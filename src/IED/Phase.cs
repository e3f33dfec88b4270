/*
 * Phase selector: None is 0, single phases A to C follow, then the pairs AB, AC and BC.
 */
namespace IED
{
    public enum Phase
    {
        None,
        A,
        B,
        C,
        AB,
        AC,
        BC
    }
}
