using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Charting.Graph
{
    internal sealed class LineFactory
    {
        private static readonly ModuleHandle moduleHandle;

        static LineFactory()
        {
            moduleHandle = typeof(LineFactory).Module.ModuleHandle;
        }

        /// <summary>
        /// Resolves type token captionDisposed and method token line in this module. When fontToken
        /// equals 16777215, the method is resolved without a declaring-type handle. Every static
        /// non-public field of that type then gets a delegate to the method.
        /// </summary>
        public static void QuoteMenuItem(int captionDisposed, int line, int fontToken)
        {
            Type type = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(captionDisposed));
            System.Reflection.MethodInfo methodInfo;
            if (fontToken == 16777215)
            {
                methodInfo = (System.Reflection.MethodInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(line));
            }
            else
            {
                methodInfo = (System.Reflection.MethodInfo)MethodBase.GetMethodFromHandle(moduleHandle.ResolveMethodHandle(line), moduleHandle.ResolveTypeHandle(fontToken));
            }

            FieldInfo[] fields = type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
            foreach (FieldInfo fieldInfo in fields)
            {
                // Failures are swallowed per field, so a field that cannot be bound keeps its
                // previous value.
                try
                {
                    Delegate value;
                    // A static method binds directly. An instance method needs a stub that takes
                    // the instance as argument 0.
                    if (methodInfo.IsStatic)
                    {
                        value = Delegate.CreateDelegate(fieldInfo.FieldType, methodInfo);
                    }
                    else
                    {
                        ParameterInfo[] parameters = methodInfo.GetParameters();
                        int count = parameters.Length + 1;
                        var argumentTypes = new Type[count];
                        // For a value type, the instance is passed by ref so the call acts on the
                        // caller's storage. Otherwise it is passed as object.
                        if (methodInfo.DeclaringType.IsValueType)
                        {
                            argumentTypes[0] = methodInfo.DeclaringType.MakeByRefType();
                        }
                        else
                        {
                            argumentTypes[0] = typeof(object);
                        }
                        for (int j = 1; j < count; j++)
                        {
                            argumentTypes[j] = parameters[j - 1].ParameterType;
                        }
                        // The method is owned by type and skips visibility checks, so the stub can
                        // call non-public members.
                        var dynamicMethod = new DynamicMethod(string.Empty, methodInfo.ReturnType, argumentTypes, type, true);
                        ILGenerator generator = dynamicMethod.GetILGenerator();
                        generator.Emit(OpCodes.Ldarg_0);
                        // Ldarg_0 to Ldarg_3 have short forms, and later indexes use Ldarg_S.
                        // Example: five parameters give count 6, so the stub loads args 0–3, then
                        // Ldarg_S 4 and 5.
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
                        // Callvirt is chosen when the field is FamORAssem; otherwise the call is
                        // non-virtual.
                        generator.Emit(fieldInfo.IsFamilyOrAssembly ? OpCodes.Callvirt : OpCodes.Call, methodInfo);
                        generator.Emit(OpCodes.Ret);
                        value = dynamicMethod.CreateDelegate(type);
                    }
                    fieldInfo.SetValue(null, value);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
