/*
 * Contract for objects that serialize one protocol request into a byte array.
 */
namespace IED.Protocols
{
    public interface IRequestBuilder
    {
        byte[] GetBytes();
    }
}
