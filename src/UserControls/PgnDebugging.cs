// Namespace imported by TabPageServiceUda2.cs; nothing from it is used.
namespace SolbeRex.PgnDebugging
{
}
