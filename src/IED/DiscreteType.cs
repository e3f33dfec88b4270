/*
 * Kinds of discrete signal, None, TU or TS, valued 0 to 2.
 */
namespace IED
{
    public enum DiscreteType
    {
        None,
        TU,
        TS
    }
}
