/*
 * Current-loop output ranges stored as ushort codes 0 to 10 in declared order, so Range5to0to5 is
 * 0 and Range4to20 is 10.
 */
namespace IED
{
    public enum SV120CurrentLoopMode : ushort
    {
        Range5to0to5,
        Range20to0to20,
        Range24to0to24,
        Range0to2to5,
        Range0to10to20,
        Range0to12to24,
        Range4to12to20,
        Range0to5,
        Range0to20,
        Range0to24,
        Range4to20
    }
}
