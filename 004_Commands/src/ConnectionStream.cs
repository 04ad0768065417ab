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
    /// Fills delegate-typed static fields with dynamic methods that call a constructor on an
    /// existing instance passed by reference, instead of allocating a new one.
    /// </summary>
    internal sealed class ConnectionStream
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

        static ConnectionStream()
        {
            if (typeof(MulticastDelegate) != null)
            {
                moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        public ConnectionStream()
        { }

        /// <summary>
        /// Takes the same three tokens as MenuToken.QuoteMenuItem, and 16777215 has the same
        /// meaning here.
        /// </summary>
        public static void QuoteMenuItem(int captionDisposed, int line, int fontToken)
        {
            Type targetType;
            ConstructorInfo method;
            // A token that fails to resolve is rethrown, and no field is assigned.
            try
            {
                ModuleHandle typeModule = moduleHandle;
                targetType = Type.GetTypeFromHandle(typeModule.ResolveTypeHandle(captionDisposed));
                if (fontToken == 16777215)
                {
                    ModuleHandle methodModule = moduleHandle;
                    method = (ConstructorInfo)MethodBase.GetMethodFromHandle(methodModule.ResolveMethodHandle(line));
                }
                else
                {
                    ModuleHandle genericModule = moduleHandle;
                    method = (ConstructorInfo)MethodBase.GetMethodFromHandle(genericModule.ResolveMethodHandle(line), genericModule.ResolveTypeHandle(fontToken));
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Each static non-public field gets its own delegate. A failure on one field is
            // swallowed and does not stop the loop.
            FieldInfo[] fields = targetType.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField);
            foreach (FieldInfo fieldInfo in fields)
            {
                try
                {
                    ParameterInfo[] parameters = method.GetParameters();
                    // One extra leading parameter holds the target instance, so a constructor with
                    // 2 parameters produces a delegate with 3.
                    int count = parameters.Length + 1;
                    Type[] parameterTypes = new Type[count];
                    // The instance is passed by reference so the constructor runs on the caller's
                    // storage. This matters for value types, which would otherwise be copied.
                    parameterTypes[0] = method.DeclaringType.MakeByRefType();
                    for (int i = 1; i < count; i++)
                    {
                        parameterTypes[i] = parameters[i - 1].ParameterType;
                    }
                    // A null return type makes the dynamic method void, because call on a
                    // constructor leaves nothing on the stack.
                    DynamicMethod dynamicMethod = new DynamicMethod(string.Empty, null, parameterTypes, targetType, true);
                    ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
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
                    // Arguments at index 4 and above use ldarg.s with a byte index, so the method
                    // is limited to 255 arguments including the instance.
                    if (count > 4)
                    {
                        for (int argIndex = 4; argIndex < count; argIndex++)
                        {
                            iLGenerator.Emit(OpCodes.Ldarg_S, (byte)argIndex);
                        }
                    }
                    // call is used instead of newobj so the constructor initializes the referenced
                    // instance rather than allocating a new object.
                    iLGenerator.Emit(OpCodes.Call, method);
                    iLGenerator.Emit(OpCodes.Ret);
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
    /// Menu command that opens its window after the entitlement check. obj is forwarded only if it
    /// is an IEventSource, otherwise null is passed.
    /// </summary>
    public class ToolsOppurtunityFinder : Core.Command
    {
        public ToolsOppurtunityFinder()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1365); }
        }

        public override void Action(object obj)
        {
            if (Core.FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(1400)))
            {
                Core.WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(1423), obj as Core.IEventSource, Core.WindowsBound.Get(SolutionStack.QuoteMenuItem(1423)));
            }
        }
    }

    /// <summary>
    /// Menu command that imports user settings from a file the user picks.
    /// </summary>
    public class FileImportUserData : Core.Command
    {
        public FileImportUserData()
        { }

        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1464); }
        }

        public override void Action(object obj)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = MemoryStack.QuoteMenuItem();
            PartitionManager.QuoteMenuItem(openFileDialog, SolutionStack.QuoteMenuItem(622));
            // Applies the value 1 to the dialog before it is shown.
            WindowLayout.QuoteMenuItem(openFileDialog, 1);
            // Settings are read only when the dialog returns OK. Cancelling does nothing.
            if (EditorLayout.QuoteMenuItem(openFileDialog) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Core.ExportImportUserSettings.ReadUserSettings(OptionsManager.QuoteMenuItem(openFileDialog));
                }
                catch (Exception exception)
                {
                    AppLogs.Logs.Write(exception);
                }
            }
        }
    }
}
