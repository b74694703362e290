namespace TalreRix
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.Remoting.Activation;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Runtime.Remoting.Services;

    /// <summary>
    /// Without COM, `new XClass()` of a coclass cannot reach CoCreateInstance. A coclass carrying this
    /// attribute is made by the COM server registered for its ProgId where there is one, else by the
    /// class of the program (or of an assembly beside it) whose [ProgId] fits (a RealProxy stands for
    /// the object it proxies), and each call is handed to that object. With no ProgId the object is a
    /// plain record: it keeps what is set on it and gives it back.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandInCoClassAttribute : ProxyAttribute
    {
        private readonly string progId;

        public StandInCoClassAttribute(string progId = null) { this.progId = progId; }

        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            object target = null;
            if (progId != null)
            {
                // Where COM is, the registered server is the object; elsewhere the managed class.
                Type impl = null;
                try { impl = Type.GetTypeFromProgID(progId); } catch (Exception) { }
                impl = impl ?? FindProgId(progId);
                if (impl == null)
                    throw new COMException("Class not registered: " + progId, unchecked((int)0x80040154));
                target = Activator.CreateInstance(impl);
                if (target is RealProxy proxy)
                    target = proxy.GetTransparentProxy();
            }
            return (MarshalByRefObject)new Forwarder(serverType, target).GetTransparentProxy();
        }

        private static Type FindProgId(string progId)
        {
            Func<Assembly, Type> find = a =>
            {
                try
                {
                    foreach (Type t in a.GetTypes())
                        foreach (ProgIdAttribute p in t.GetCustomAttributes(typeof(ProgIdAttribute), false))
                            if (string.Equals(p.Value, progId, StringComparison.OrdinalIgnoreCase)) return t;
                }
                catch (ReflectionTypeLoadException) { }
                return null;
            };
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (find(a) is Type t) return t;
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try { if (find(Assembly.LoadFrom(file)) is Type t) return t; }
                catch (BadImageFormatException) { }
            }
            return null;
        }

        private sealed class Forwarder : RealProxy
        {
            private readonly object target;
            private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            public Forwarder(Type serverType, object target) : base(serverType) { this.target = target; }

            public override IMessage Invoke(IMessage msg)
            {
                if (msg is IConstructionCallMessage ctor)
                    return EnterpriseServicesHelper.CreateConstructionReturnMessage(ctor, (MarshalByRefObject)GetTransparentProxy());
                var call = (IMethodCallMessage)msg;
                object[] args = call.Args;
                try
                {
                    object ret = null;
                    if (target == null)
                    {
                        if (call.MethodName.StartsWith("set_")) values[call.MethodName.Substring(4)] = args[args.Length - 1];
                        else if (call.MethodName.StartsWith("get_")) values.TryGetValue(call.MethodName.Substring(4), out ret);
                        Type type = ((MethodInfo)call.MethodBase).ReturnType;
                        if (ret == null && type.IsValueType && type != typeof(void))
                            ret = Activator.CreateInstance(type);
                    }
                    else
                    {
                        // a method of the coclass is called as the interface method it implements
                        MethodInfo m = (MethodInfo)call.MethodBase;
                        if (!m.DeclaringType.IsInterface)
                            foreach (Type i in m.DeclaringType.GetInterfaces())
                            {
                                InterfaceMapping map = m.DeclaringType.GetInterfaceMap(i);
                                int k = Array.IndexOf(map.TargetMethods, m);
                                if (k >= 0 && i.IsInstanceOfType(target)) { m = map.InterfaceMethods[k]; break; }
                            }
                        if (!m.DeclaringType.IsInstanceOfType(target))
                            m = target.GetType().GetMethod(call.MethodName, (Type[])call.MethodSignature);
                        ret = m.Invoke(target, args);
                    }
                    return new ReturnMessage(ret, args, args.Length, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException e)
                {
                    return new ReturnMessage(e.InnerException, call);
                }
            }
        }
    }
}
