using System;
using System.Reflection;
using System.Reflection.Emit;

namespace AlreRen.WpfControlLibrary
{
    public static class EventHandlerGenerator
    {
        /// <summary>
        /// Creates an event delegate for the specified event handler type (eventHandlerType)
        /// that executes claerly the methodToInvoke method with methodInvoker as an object
        /// to wrap 'this' in an instance method.
        /// </summary>
        /// <param name="eventHandlerType">type of the event handler to create</param>
        /// <param name="methodToInvoke">method that the event handler will call</param>
        /// <param name="methodInvoker">object that this handler will call</param>
        /// <returns>the event handler delegate</returns>
        public static Delegate CreateDelegate(Type eventHandlerType, MethodInfo methodToInvoke, object methodInvoker)
        {
            MethodInfo invoke = eventHandlerType.GetMethod("Invoke");

            // Only void delegates are supported, because the generated body returns nothing.
            if (invoke.ReturnParameter.ParameterType != typeof(void))
            {
                throw new System.ApplicationException("Delegate has a return type. This only supprts event handlers that are void");
            }

            ParameterInfo[] paramInfo = invoke.GetParameters();

            // For EventHandler(object, EventArgs) this gives {invokerType, object, EventArgs},
            // which has length 3.
            Type[] typeArgs = new Type[paramInfo.Length + 1];
            typeArgs[0] = methodInvoker.GetType(); // Type of the object that is to invoke

            for (int i = 0; i < paramInfo.Length; i++)
            {
                typeArgs[i+1] = paramInfo[i].ParameterType;
            }

            // A null return type makes the method void. The owner type decides which members the
            // method body may access.
            DynamicMethod handler = new DynamicMethod(string.Empty, null, typeArgs, typeof(EventHandlerGenerator));

            ILGenerator generator = handler.GetILGenerator();

            LocalBuilder arrayBuilder = generator.DeclareLocal(typeof(object[]));
            // The array has one slot more than the handler has parameters. Slot 0 is not written
            // here. Arguments 1..n go into slots 1..n, so for EventHandler, slot 1 holds the
            // sender and slot 2 holds the event args.
            generator.Emit(OpCodes.Ldc_I4, paramInfo.Length + 1);
            generator.Emit(OpCodes.Newarr, typeof(object));
            generator.Emit(OpCodes.Stloc, arrayBuilder);

            for (int i = 1; i < paramInfo.Length + 1; i++)
            {
                generator.Emit(OpCodes.Ldloc, arrayBuilder);
                generator.Emit(OpCodes.Ldc_I4, i);
                generator.Emit(OpCodes.Ldarg, i);
                if (paramInfo[i - 1].ParameterType.IsValueType)
                    generator.Emit(OpCodes.Box, paramInfo[i - 1].ParameterType);
                generator.Emit(OpCodes.Stelem_Ref);
            }

            generator.Emit(OpCodes.Ldloc, arrayBuilder);
            // The stack holds the array and then the invoker, and methodToInvoke receives them as
            // its two arguments in that order.
            generator.Emit(OpCodes.Ldarg_0);
            generator.EmitCall(OpCodes.Call, methodToInvoke, null);
            // Discards the value returned by methodToInvoke, so that method must return a value.
            generator.Emit(OpCodes.Pop);
            generator.Emit(OpCodes.Ret);

            return handler.CreateDelegate(eventHandlerType, methodInvoker);
        }
    }
}
