using System;
using System.Reflection;

namespace DrataTec.Model
{
    /// <summary>
    /// Reaches the non-public types and members of an assembly that IFolderBrowserDialog needs
    /// for the native folder dialog. Type names are given below the assembly's namespace, with
    /// nested types after a dot ("FileDialogNative.IFileDialog").
    /// </summary>
    internal class FolderBrowserReflector
    {
        private const BindingFlags cFlags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly string Namespace;
        private readonly Assembly Assembly;

        /// <summary>
        /// Namespace names both the loaded assembly and the namespace its types stand in.
        /// </summary>
        public FolderBrowserReflector(string Namespace)
        {
            this.Namespace = Namespace;
            foreach (Assembly Loaded in AppDomain.CurrentDomain.GetAssemblies())
                if (Loaded.GetName().Name == Namespace)
                    Assembly = Loaded;
        }

        public Type GetTypo(string TypeName)
        {
            string[] Names = TypeName.Split('.');
            Type Type = Assembly.GetType(Namespace + "." + Names[0], true);
            for (int i = 1; i <= Names.Length - 1; i++)
                Type = Type.GetNestedType(Names[i], cFlags);
            return Type;
        }

        public object New(string TypeName, object[] Parameters)
        {
            Type Type = GetTypo(TypeName);
            foreach (ConstructorInfo Constructor in Type.GetConstructors(cFlags))
                if (Constructor.GetParameters().Length == Parameters.Length)
                    return Constructor.Invoke(Parameters);
            throw new MissingMethodException(Type.FullName, ".ctor");
        }

        public object Call(object Obj, string Func, object[] Parameters)
        {
            return CallAs(Obj.GetType(), Obj, Func, Parameters);
        }

        public object CallAs(Type Type, object Obj, string Func, object[] Parameters)
        {
            MethodInfo Method = Type.GetMethod(Func, cFlags);
            if (Method == null)
                throw new MissingMethodException(Type.FullName, Func);
            return Method.Invoke(Obj, Parameters);
        }

        /// <summary>
        /// For methods with out or ref parameters: Invoke writes their values back into
        /// Parameters, where the caller reads them.
        /// </summary>
        public object CallAs2(Type Type, object Obj, string Func, object[] Parameters)
        {
            return CallAs(Type, Obj, Func, Parameters);
        }

        public object GetEnum(string TypeName, string Name)
        {
            return GetTypo(TypeName).GetField(Name, cFlags).GetValue(null);
        }
    }
}
