/*
 * Delegate type for invoking a method that takes one string argument.
 */
namespace SV120Configurator
{
    internal delegate void StringArgumentMethodInvoker(string value);
}
