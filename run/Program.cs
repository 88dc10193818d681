// The start: `dotnet run --project run -- NAME args...` calls the main(String[]) of the class NAME
// in the rate engine; NAME TestClass runs the example client, new TestClass().doTest(true).
using System;
using System.Linq;
using System.Reflection;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: dotnet run --project run -- NAME args...");
    return 1;
}
if (args[0] == "TestClass")
{
    new TestClass().doTest(true);
    return 0;
}
MethodInfo main = typeof(TestClass).Assembly.GetTypes()
    .Where(t => t.Name == args[0] || t.FullName == args[0])
    .Select(t => t.GetMethod("main", BindingFlags.Public | BindingFlags.Static, new[] { typeof(string[]) }))
    .FirstOrDefault(m => m != null);
if (main == null)
{
    Console.Error.WriteLine("no class " + args[0] + " with a main(String[])");
    return 1;
}
main.Invoke(null, new object[] { args.Skip(1).ToArray() });
return 0;
