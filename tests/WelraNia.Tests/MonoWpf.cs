using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Xunit;

// UdpCommunication's callbacks and the device lists are static: test classes must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelraNia.Tests
{
    /// <summary>
    /// Mono has no WPF (PresentationFramework, PresentationCore). The app's non-UI classes still
    /// name a few WPF types as a base class or field type, and Mono cannot load such a class at
    /// all. Install supplies empty shells of those types when Mono asks for the missing assemblies,
    /// so the classes load; no WPF code runs in the tests. On Windows the real assemblies load and
    /// the handler is never asked.
    /// </summary>
    internal static class MonoWpf
    {
        /// <summary>
        /// Assembly name -> types: "class Name", or "enum Name : underlying = member names in
        /// order from 0".
        /// </summary>
        private static readonly Dictionary<string, string[]> Shells = new Dictionary<string, string[]>
        {
            {
                "PresentationFramework", new[]
                {
                    "class System.Windows.Application : ResourceAssembly",
                    "class System.Windows.Window",
                    "class System.Windows.StartupEventArgs",
                    "class System.Windows.ExitEventArgs",
                    "class System.Windows.Controls.Page",
                    "enum System.Windows.MessageBoxResult : int = None,OK,Cancel,_3,_4,_5,Yes,No",
                    "enum System.Windows.MessageBoxButton : int = OK,OKCancel,_2,YesNoCancel,YesNo",
                }
            },
            {
                "PresentationCore", new[]
                {
                    "enum System.Windows.Visibility : byte = Visible,Hidden,Collapsed",
                }
            },
        };

        private static readonly Dictionary<string, System.Reflection.Assembly> Built = new Dictionary<string, System.Reflection.Assembly>();

        internal static void Install()
        {
            lock (Built)
            {
                if (Built.Count > 0)
                    return;
                Built[string.Empty] = null;
                AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                {
                    string name = new AssemblyName(e.Name).Name;
                    lock (Built)
                    {
                        if (Built.TryGetValue(name, out System.Reflection.Assembly done))
                            return done;
                        if (!Shells.TryGetValue(name, out string[] types))
                            return null;
                        return Built[name] = Build(name, types);
                    }
                };
            }
        }

        /// <summary>
        /// Static Application.ResourceAssembly (the installer reads it): the assembly of the code that
        /// asks, which in a real run is the app's own.
        /// </summary>
        private static void DefineResourceAssembly(TypeBuilder type)
        {
            MethodBuilder get = type.DefineMethod("get_ResourceAssembly", MethodAttributes.Public | MethodAttributes.Static | MethodAttributes.SpecialName | MethodAttributes.HideBySig, typeof(System.Reflection.Assembly), Type.EmptyTypes);
            get.SetImplementationFlags(MethodImplAttributes.NoInlining);
            ILGenerator il = get.GetILGenerator();
            il.Emit(OpCodes.Call, typeof(System.Reflection.Assembly).GetMethod(nameof(System.Reflection.Assembly.GetCallingAssembly)));
            il.Emit(OpCodes.Ret);
            type.DefineProperty("ResourceAssembly", PropertyAttributes.None, typeof(System.Reflection.Assembly), Type.EmptyTypes).SetGetMethod(get);
        }

        private static System.Reflection.Assembly Build(string name, string[] types)
        {
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Run);
            ModuleBuilder module = assembly.DefineDynamicModule(name);
            foreach (string type in types)
            {
                string[] parts = type.Split(' ');
                if (parts[0] == "class")
                {
                    TypeBuilder builder = module.DefineType(parts[1], TypeAttributes.Public | TypeAttributes.Class);
                    builder.DefineDefaultConstructor(MethodAttributes.Public);
                    if (parts.Length > 3 && parts[3] == "ResourceAssembly")
                        DefineResourceAssembly(builder);
                    builder.CreateType();
                    continue;
                }
                Type underlying = parts[3] == "byte" ? typeof(byte) : typeof(int);
                EnumBuilder e = module.DefineEnum(parts[1], TypeAttributes.Public, underlying);
                string[] members = parts[5].Split(',');
                for (int n = 0; n < members.Length; n++)
                    e.DefineLiteral(members[n], underlying == typeof(byte) ? (object)(byte)n : n);
                e.CreateType();
            }
            return assembly;
        }
    }
}
