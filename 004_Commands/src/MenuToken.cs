using System;
using System.Resources;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Runtime;
using System.Diagnostics.Contracts;

namespace Commands
{
    /// <summary>
    /// Fills delegate-typed static fields with dynamic methods that construct objects through a
    /// constructor resolved from metadata tokens in this module.
    /// </summary>
    internal sealed class MenuToken
    {
        private static readonly int captionDisposed;
        private static readonly int line;
        private static readonly int fontToken;
        private static readonly int fontInstance;
        private static readonly int propStoreAvailable;
        private static readonly int childValues;
        private static readonly int versionHeader;
        private static readonly int currentNames;
        private static readonly int currentLock;
        private static readonly int nameInitialized;
        private static readonly int parentUri;
        private static readonly int addressList;
        private static readonly int addressHeader;
        private static readonly int namePosition;
        private static readonly ModuleHandle moduleHandle;

        /// <summary>
        /// Caches the handle of the first module of the executing assembly, so every token passed
        /// to QuoteMenuItem must belong to that module.
        /// </summary>
        static MenuToken()
        {
            if (typeof(MulticastDelegate) != null)
            {
                moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        public MenuToken()
        { }

        /// <summary>
        /// captionDisposed is a type token for a delegate type, and line is a constructor token.
        /// fontToken is either 16777215 or a type token that supplies the generic context.
        /// </summary>
        public static void QuoteMenuItem(int captionDisposed, int line, int fontToken)
        {
            Type targetType;
            ConstructorInfo constructor;
            // If either token fails to resolve, the exception is rethrown to the caller and no
            // field is assigned.
            try
            {
                ModuleHandle typeModule = moduleHandle;
                targetType = Type.GetTypeFromHandle(typeModule.ResolveTypeHandle(captionDisposed));
                // When fontToken is 16777215, the constructor is resolved on its own. Any other
                // value is also resolved as a type token and passed as the declaring type, which a
                // constructor on a generic type needs.
                if (fontToken == 16777215)
                {
                    ModuleHandle methodModule = moduleHandle;
                    constructor = (ConstructorInfo)MethodBase.GetMethodFromHandle(methodModule.ResolveMethodHandle(line));
                }
                else
                {
                    ModuleHandle genericModule = moduleHandle;
                    // The cast throws InvalidCastException if the token resolves to a method that
                    // is not a constructor.
                    constructor = (ConstructorInfo)MethodBase.GetMethodFromHandle(genericModule.ResolveMethodHandle(line), genericModule.ResolveTypeHandle(fontToken));
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Every static non-public field of the delegate type gets its own delegate. With no
            // such fields, nothing happens.
            FieldInfo[] fields = targetType.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
            foreach (FieldInfo fieldInfo in fields)
            {
                // A failure here skips only this field. The remaining fields are still processed,
                // and the failed field keeps its current value.
                try
                {
                    ParameterInfo[] parameters = constructor.GetParameters();
                    int count = parameters.Length;
                    Type[] parameterTypes = new Type[count];
                    for (int i = 0; i < count; i++)
                    {
                        parameterTypes[i] = parameters[i].ParameterType;
                    }
                    // Owning the method by targetType with skip-visibility set lets the body call
                    // a constructor that would otherwise be inaccessible. The delegate signature
                    // must match these parameter types, or CreateDelegate throws.
                    DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, constructor.DeclaringType, parameterTypes, targetType, true);
                    ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
                    // Arguments are pushed in order so that newobj receives them as the
                    // constructor's parameters. The first four use the short opcodes.
                    if (count > 0)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_0);
                    }
                    if (count > 1)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_1);
                    }
                    if (count > 2)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_2);
                    }
                    if (count > 3)
                    {
                        iLGenerator.Emit(OpCodes.Ldarg_3);
                    }
                    if (count > 4)
                    {
                        // The index is cast to byte, so it stays correct only up to 255
                        // parameters.
                        for (int argIndex = 4; argIndex < count; argIndex++)
                        {
                            iLGenerator.Emit(OpCodes.Ldarg_S, (byte)argIndex);
                        }
                    }
                    iLGenerator.Emit(OpCodes.Newobj, constructor);
                    iLGenerator.Emit(OpCodes.Ret);
                    // targetType must be a delegate type whose Invoke signature equals the dynamic
                    // method's, or this throws and the field is skipped.
                    Delegate value = dynamicMethod.CreateDelegate(targetType);
                    fieldInfo.SetValue(null, value);
                }
                catch (Exception) { }
            }
        }
    }
}

namespace Commands.Menus
{
    /// <summary>
    /// Menu command that opens its window only after the feature-entitlement check passes.
    /// </summary>
    public class ToolsSRSLevels : Core.Command
    {
        public ToolsSRSLevels()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1298); }
        }

        public override void Action(object obj)
        {
            // The entitlement key differs from the window key, so the two strings cannot be
            // merged.
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1321)))
            {
                // obj is passed unchanged as the event source, and the saved window bounds are
                // looked up under the same key as the window.
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(1340), obj, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(1340)));
            }
        }
    }
}
