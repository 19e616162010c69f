using System.CodeDom.Compiler;
using System.Diagnostics;

namespace LorveNia.Properties {
    
    
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal sealed class Resources
    {
        internal Resources()
        {
        }
    }
}
