using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DordaTro.SqlPythia
{
    /// <summary>
    /// A late-bound automation object (for example "ADOX.Catalog" or "JRO.JetEngine") created from
    /// its ProgID; where the runtime has no COM registry (Mono), the class of that name in the
    /// assembly named after its first part ("ADOX", "JRO") stands in.
    /// </summary>
    internal sealed class ComWrapper : IDisposable
    {
        private object instance;

        public ComWrapper(string progId)
        {
            Type type;
            try
            {
                type = Type.GetTypeFromProgID(progId, true);
            }
            catch (NotImplementedException)
            {
                type = Type.GetType(progId + ", " + progId.Split('.')[0], true);
            }
            instance = Activator.CreateInstance(type);
        }

        public object CallMethod(string name, object[] args)
        {
            return instance.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, instance, args);
        }

        public void Dispose()
        {
            if (instance != null && Marshal.IsComObject(instance))
                Marshal.ReleaseComObject(instance);
            instance = null;
        }
    }
}
