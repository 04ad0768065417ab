using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

namespace Data
{
    internal sealed class GroupSitePartitionSite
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

        static GroupSitePartitionSite()
        {
            if (typeof(MulticastDelegate) != null)
            {
                moduleHandle = Assembly.GetExecutingAssembly().GetModules()[0].ModuleHandle;
            }
        }

        /// <summary>
        /// Resolves the type and constructor from metadata tokens in this assembly's first module,
        /// then fills the type's static non-public fields with delegates that call that
        /// constructor.
        /// </summary>
        public static void QuoteMenuItem(int captionDisposed, int line, int fontToken)
        {

            Type delDecType;
            ConstructorInfo delConstInfo;
            try
            {
                delDecType = Type.GetTypeFromHandle(moduleHandle.ResolveTypeHandle(captionDisposed));
                // 0x00ffffff marks that no declaring type token is given for resolving the
                // constructor.
                if (fontToken == 0x00ffffff)
                {
                    delConstInfo = (ConstructorInfo)(System.Reflection.MethodBase.GetMethodFromHandle(
                                moduleHandle.ResolveMethodHandle(line)));
                }
                else
                {
                    delConstInfo = (ConstructorInfo)(System.Reflection.MethodBase.GetMethodFromHandle(
                                moduleHandle.ResolveMethodHandle(line), moduleHandle.ResolveTypeHandle(fontToken)));
                }
            }
            catch (Exception)
            {
                // A failed token lookup propagates; later failures are swallowed per field.
                throw;
            }

            foreach (FieldInfo delField in delDecType.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.GetField))
            {
                try
                {
                    ParameterInfo[] ctorParams = delConstInfo.GetParameters();
                    int numOfParams = ctorParams.Length;
                    Type[] paramsTypes = new Type[numOfParams];
                    for (int i = 0; i < numOfParams; i++)
                    {
                        paramsTypes[i] = ctorParams[i].ParameterType;
                    }


                    // Owner type plus skipVisibility true let the emitted body call a non-public
                    // constructor.
                    DynamicMethod executeHandler = new DynamicMethod(string.Empty,
                                                                       delConstInfo.DeclaringType,
                                                                       paramsTypes,
                                                                       delDecType,
                                                                       true
                                                                       );

                    ILGenerator genIL = executeHandler.GetILGenerator();

                    if (numOfParams > 0)
                    {
                        genIL.Emit(OpCodes.Ldarg_0);
                    }

                    if (numOfParams > 1)
                    {
                        genIL.Emit(OpCodes.Ldarg_1);
                    }

                    if (numOfParams > 2)
                    {
                        genIL.Emit(OpCodes.Ldarg_2);
                    }

                    if (numOfParams > 3)
                    {
                        genIL.Emit(OpCodes.Ldarg_3);
                    }

                    if (numOfParams > 4)
                    {
                        // Arguments at index 4 and above have no short opcode, so each is loaded
                        // by index.
                        for (int i = 4; i < numOfParams; i++)
                        {
                            genIL.Emit(OpCodes.Ldarg_S, i);
                        }
                    }

                    genIL.Emit(OpCodes.Newobj, delConstInfo);
                    genIL.Emit(OpCodes.Ret);

                    var retDel = executeHandler.CreateDelegate(delDecType);
                    // A field whose type cannot hold this delegate makes SetValue throw; the empty
                    // catch lets the remaining fields still be assigned.
                    delField.SetValue(null, retDel);

                }
                catch (Exception)
                {
                }
            }
        }

    }
}
