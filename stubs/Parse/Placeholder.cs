// Stand-in for the Parse SDK (Parse): src/ only writes `using Parse;`. A namespace with no type
// emits nothing into the assembly and that using would not compile, so it holds this empty class.
namespace Parse
{
    internal static class Placeholder
    {
    }
}
