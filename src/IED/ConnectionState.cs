/*
 * Three connection stages, numbered 0 to 2 in declared order, from unavailable to connected.
 */
namespace IED
{
    public enum ConnectionState
    {
        NotAvailable,
        Connecting,
        Connected
    }
}
