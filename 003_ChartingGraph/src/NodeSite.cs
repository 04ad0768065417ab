using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Charting.Graph
{
    internal sealed class NodeSite
    {
        private static readonly ModuleHandle moduleHandle;

        static NodeSite()
        {
            moduleHandle = typeof(NodeSite).Module.ModuleHandle;
        }

        /// <summary>
        /// This uses the same token scheme, but the stub runs constructor line on storage the
        /// caller already holds rather than allocating. Argument 0 is a by-ref to the declaring
        /// type, followed by the constructor's own parameters.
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
                    // The extra slot is the by-ref target, so count is at least 1 and Ldarg_0 is
                    // always emitted.
                    int count = parameters.Length + 1;
                    var argumentTypes = new Type[count];
                    argumentTypes[0] = constructorInfo.DeclaringType.MakeByRefType();
                    for (int j = 1; j < count; j++)
                    {
                        argumentTypes[j] = parameters[j - 1].ParameterType;
                    }
                    // A null return type makes the stub void, because the constructor only
                    // initializes the referenced location.
                    var dynamicMethod = new DynamicMethod(string.Empty, null, argumentTypes, type, true);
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
                    // Call, not Newobj: nothing is allocated, and the constructor runs on the
                    // address passed as argument 0.
                    generator.Emit(OpCodes.Call, constructorInfo);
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
