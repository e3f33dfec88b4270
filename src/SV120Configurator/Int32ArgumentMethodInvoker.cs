/*
 * Delegate type for invoking a method that takes one int argument.
 */
namespace SV120Configurator
{
    internal delegate void Int32ArgumentMethodInvoker(int value);
}
