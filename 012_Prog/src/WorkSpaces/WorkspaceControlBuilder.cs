/*
 * Creates WinForms controls by reflection from a type name, and builds the constructor-argument
 * string for known control types. GetControl picks the assembly that holds the type and creates
 * the control with its parameterless constructor. When an argument string is given, it hands off
 * to GetControlWithArgs instead. Arguments are pipe-separated "value,TypeCode" pairs, which
 * BuildArgs parses and GetControlArgs produces. Creation failures are logged and return null
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using AppLogs;

namespace Prog.WorkSpaces
{
    // Create control from Type Name and Constructor arguments. 
    public class WorkspaceControlBuilder
    {
        public WorkspaceControlBuilder()
        {
        }

        public static Control GetControl(string type, string argsList = "")
        {
            // A null or empty argsList takes the parameterless path below. Any other value goes
            // through argument parsing.
            if (!string.IsNullOrEmpty(argsList))
            {
                return GetControlWithArgs(type, argsList);
            }

            Control control = null;
            try
            {
                // Four type names are looked up in the XBrowser or XQuery assemblies. Every other
                // type comes from the default assembly returned by PrfContainer.GetAssembly().
                if (type == "ScarletQuote.TopStocks" || type == "ScarletQuote.ScarletWatches")
                {
                    System.Reflection.Assembly assembly1 = PrfContainer.GetAssembly("XBrowser");
                    // The "as UserControl" cast yields null, not an exception, when the created
                    // object is not a UserControl.
                    control = assembly1.CreateInstance(PrfInit.BaseNamespace(assembly1) + "." + type) as UserControl;
                }
                else if (type == "ScarletQuote.UserWatch" || type == "ScarletQuote.Watch")
                {
                    System.Reflection.Assembly assembly1 = PrfContainer.GetAssembly("XQuery");
                    control = assembly1.CreateInstance(PrfInit.BaseNamespace(assembly1) + "." + type) as UserControl;

                }
                else
                {
                    System.Reflection.Assembly assembly = PrfContainer.GetAssembly();
                    string controlNamespace = PrfInit.BaseNamespace(assembly);
                    control = assembly.CreateInstance(controlNamespace + "." + type) as UserControl;
                }
            }
            catch (Exception ex)
            {
                // Any failure in lookup or construction is logged and reported to the caller as
                // null.
                control = null;
                Logs.Write(ex);
            }
            return control;
        }

        static Control GetControlWithArgs(string type, string argsList)
        {
            Control control = null;
            try
            {
                // Starts from the default assembly and namespace. The switch overrides them only
                // for the four names held in XBrowser and XQuery.
                System.Reflection.Assembly assembly = PrfContainer.GetAssembly();
                string controlNamespace = PrfInit.BaseNamespace(assembly);
                switch (type)
                {
                    case "ScarletQuote.TopStocks":
                    case "ScarletQuote.ScarletWatches": 
                        {
                            assembly = PrfContainer.GetAssembly("XBrowser");
                            controlNamespace = PrfInit.BaseNamespace(assembly);
                            break;
                        }
                    case "ScarletQuote.UserWatch":
                    case "ScarletQuote.Watch": 
                        {     
                            assembly = PrfContainer.GetAssembly("XQuery");
                            controlNamespace = PrfInit.BaseNamespace(assembly);
                            break;
                        }
                }

                // A malformed argument string throws here and lands in the catch below, so it also
                // returns null.
                object[] args = BuildArgs(argsList);

                // The true argument makes the type-name lookup case-insensitive. The constructor
                // is matched to the runtime types of args, so an Int32 argument selects a
                // constructor that takes an int.
                control = assembly.CreateInstance(
                    controlNamespace + "." + type,
                    true,
                    System.Reflection.BindingFlags.CreateInstance, null,
                    args,
                    null, null
                ) as Control;
                if (control != null)
                {
                    // Only this path sets Dock to Fill. Controls created without arguments keep
                    // their default docking.
                    control.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                control = null;
            }
            return (control);
        }

        // From list to objects.
        static object[] BuildArgs(string list)
        {
            // Example: "42,Int32|abc,String" gives two pairs and yields { 42 as int, "abc" }.
            // Empty segments, such as one left by a trailing pipe, are dropped.
            string[] values = list.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            object[] args = new object[values.Length];
            int i = 0;
            foreach (string arg in values)
            {
                string[] typeValueInfo = arg.Split(new char[] { ',' });

                // The second part must name a TypeCode member such as Int32, and the first part is
                // converted to that type. A segment without a comma throws
                // IndexOutOfRangeException.
                args[i] = Convert.ChangeType(typeValueInfo[0], (TypeCode)Enum.Parse(typeof(TypeCode), typeValueInfo[1]));
                i += 1;
            }
            return args;
        }

        /// <summary>
        /// Returns one "value,TypeCode" pair in the format BuildArgs parses. It compares exact
        /// runtime types, so subclasses of the listed controls fall through to the empty result.
        /// </summary>
        public static string GetControlArgs(Control control)
        {
            Type type = control.GetType();
            if (typeof(Prog.FrmAllMarket) == type)
            {
                var item = (Prog.FrmAllMarket)control;
                // A custom watch list is identified by WatchName, otherwise by typemid, and both
                // are passed as strings. TypeCode.String prints as "String".
                return item.isCustomWatchList ? item.WatchName + "," + TypeCode.String : item.typemid + "," + TypeCode.String;
            }

            if (typeof(Prog.FrmCTXMBP) == type)
            {
                var item = (Prog.FrmCTXMBP)control;
                // A token of 5 becomes "5,Int32".
                return item.token + "," + TypeCode.Int32;
            }
            if (typeof(Prog.FrmCTXTimeSales) == type)
            {
                var item = (Prog.FrmCTXTimeSales)control;
                return item.token + "," + TypeCode.Int32;
            }

            // An exception from the chart branch is logged under a label, and the remaining type
            // checks still run.
            try
            {
                if (typeof(Prog.FrmCTXChart) == type)
                {
                    var item = (Prog.FrmCTXChart)control;
                    return item.Token + "," + TypeCode.Int32;
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "FrmCTXChart Switch");
            }

            if (typeof(Prog.CtxDetailedView) == type)
            {
                var item = (Prog.CtxDetailedView)control;
                return item.Token + "," + TypeCode.Int32;
            }
            if (typeof(Prog.TSSummary) == type)
            {
                var item = (Prog.TSSummary)control;
                return item.token + "," + TypeCode.Int32;
            }
            if (typeof(Prog.RSI) == type)
            {
                var item = (Prog.RSI)control;
                return item.Token + "," + TypeCode.Int32;
            }
          
            if (typeof(Prog.FrmTSFilter) == type)
            {
                var item = (Prog.FrmTSFilter)control;
                return item.token + "," + TypeCode.Int32;
            }
            if (typeof(Prog.SymMovement) == type)
            {
                var item = (Prog.SymMovement)control;
                return item.Token + "," + TypeCode.Int32;
            }
          
            // Unmatched types give an empty string, which GetControl treats as no arguments.
            return "";
        }
    }
}
