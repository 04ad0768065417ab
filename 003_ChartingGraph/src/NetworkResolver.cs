using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Charting.Graph
{
    internal sealed class NetworkResolver
    {
        private static readonly ModuleHandle moduleHandle;

        static NetworkResolver()
        {
            moduleHandle = typeof(NetworkResolver).Module.ModuleHandle;
        }

        /// <summary>
        /// This uses the same token scheme as LineFactory.QuoteMenuItem, but line names a
        /// constructor. Each static non-public field gets a delegate that takes the constructor's
        /// arguments and returns a new instance.
        /// </summary>
        public static void QuoteMenuItem(int captionDisposed, int line, int fontToken)
        {
            Type type = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(captionDisposed));
            ConstructorInfo constructorInfo;
            if (fontToken == 16777215)
            {
                constructorInfo = (ConstructorInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(line));
            }
            else
            {
                constructorInfo = (ConstructorInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(line), moduleHandle.ResolveTypeHandle(fontToken));
            }

            FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
            foreach (FieldInfo fieldInfo in fields)
            {
                // Failures are swallowed per field, so an unbound field keeps its previous value.
                try
                {
                    ParameterInfo[] parameters = constructorInfo.GetParameters();
                    // There is no instance argument, so count equals the parameter count. A
                    // parameterless constructor emits no loads.
                    int count = parameters.Length;
                    var argumentTypes = new Type[count];
                    for (int j = 0; j < count; j++)
                    {
                        argumentTypes[j] = parameters[j].ParameterType;
                    }
                    // The return type is the constructed type, and the method is owned by type
                    // with visibility checks skipped.
                    var dynamicMethod = new DynamicMethod(string.Empty, constructorInfo.DeclaringType, argumentTypes, type, true);
                    ILGenerator generator = dynamicMethod.GetILGenerator();
                    if (count > 0)
                    {
                        generator.Emit(OpCodes.Ldarg_0);
                    }
                    if (count > 1)
                    {
                        generator.Emit(OpCodes.Ldarg_1);
                    }
                    if (count > 2)
                    {
                        generator.Emit(OpCodes.Ldarg_2);
                    }
                    if (count > 3)
                    {
                        generator.Emit(OpCodes.Ldarg_3);
                    }
                    if (count > 4)
                    {
                        for (int j = 4; j < count; j++)
                        {
                            generator.Emit(OpCodes.Ldarg_S, j);
                        }
                    }
                    // Newobj allocates the object and runs the constructor on it, and the new
                    // object is what the stub returns.
                    generator.Emit(OpCodes.Newobj, constructorInfo);
                    generator.Emit(OpCodes.Ret);
                    Delegate value = dynamicMethod.CreateDelegate(type);
                    fieldInfo.SetValue(null, value);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
