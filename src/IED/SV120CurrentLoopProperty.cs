/*
 * Current-loop property codes stored as ushort, from 0 for P through 7 for Qc.
 */
namespace IED
{
    public enum SV120CurrentLoopProperty : ushort
    {
        P,
        Q,
        Pa,
        Pb,
        Pc,
        Qa,
        Qb,
        Qc
    }
}
