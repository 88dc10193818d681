// Replacement of the Visual J# runtime (vjslib): java.lang.reflect over System.Reflection.
namespace java.lang.reflect
{
    public sealed class Method
    {
        private readonly global::System.Reflection.MethodInfo method;
        internal Method(global::System.Reflection.MethodInfo method) { this.method = method; }
        public string getName() { return method.Name; }
        public java.lang.Class getReturnType() { return java.lang.Class.FromType(method.ReturnType); }
    }
}
