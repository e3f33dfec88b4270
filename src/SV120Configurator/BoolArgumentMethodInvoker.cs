/*
 * Delegate type for invoking a method that takes one bool argument.
 */
namespace SV120Configurator
{
    internal delegate void BoolArgumentMethodInvoker(bool value);
}
