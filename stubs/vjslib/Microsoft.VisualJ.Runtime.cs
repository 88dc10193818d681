// Replacement of the Visual J# runtime (vjslib): Microsoft.VisualJ.Runtime attributes.
using System;

namespace Microsoft.VisualJ.Runtime
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class UidGeneratorAttribute : Attribute
    {
        public UidGeneratorAttribute(int a, int b, int c) { }
    }
}
