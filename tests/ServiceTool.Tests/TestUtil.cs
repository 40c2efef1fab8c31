using System.Reflection;
using Xunit;

// WinForms under Mono is not safe with controls made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolbeRex.Tests
{
    static class TestUtil
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }
    }
}
