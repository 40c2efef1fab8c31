// Namespace imported by DM1.cs and SignalNameToStr.cs; nothing from it is used.
namespace NoxBuster
{
}
