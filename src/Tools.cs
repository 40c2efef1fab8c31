// Namespace imported by MainForm.cs; nothing from it is used.
namespace SolbeRex.Tools
{
}
