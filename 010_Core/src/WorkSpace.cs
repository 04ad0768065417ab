/*
 * Tracks the open workspace windows in a shared static list, most recently added first, and holds
 * the manager object whose Create overloads build windows. The base Create and Load do nothing,
 * and Save returns an empty string. Accepted lets an open window of the requested type take a
 * request instead of a new window opening. Add and Remove keep the list and its count in step
 * under a lock, and RemoveAll closes every listed form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Core
{
    public class WorkSpace
    {
        /// <summary>
        /// Index 0 is the form most recently added or re-added, and Remove activates from the
        /// front.
        /// </summary>
        protected static readonly List<WSForm> wsforms = new List<WSForm>();
        /// <summary>
        /// Kept apart from wsforms.Count; Accepted and Remove walk only the first nforms entries,
        /// and RemoveAll closes only those.
        /// </summary>
        protected static int nforms = 0;
        protected static WorkSpace manager = null;
        protected static string wsName = "";
        public static bool isdidukn = true;
        private static readonly object Locker = new object();

        public WorkSpace()
        {
        }

        /// <summary>
        /// Resets the count to zero without clearing the list.
        /// </summary>
        public static void SetWorkSpaceManager(WorkSpace mgr)
        {
            manager = mgr;
            nforms = 0;
        }

        public static WorkSpace Manager
        {
            get
            {
                return manager;
            }
        }

        /// <summary>
        /// Returns true when a form whose runtime full type name equals typeName accepts the
        /// source; that form is restored if minimized and brought forward. False tells the caller
        /// to create a new window.
        /// </summary>
        public static bool Accepted(string typeName, IEventSource eventSrc)
        {
            for (int i = 0; i < nforms; ++i)
            {
                string temp = wsforms[i].GetType().FullName;
                if (temp == typeName)
                {
                    if (wsforms[i].Accept(eventSrc))
                    {
                        if (wsforms[i].WindowState == FormWindowState.Minimized)
                            wsforms[i].WindowState = FormWindowState.Normal;
                        wsforms[i].Activate();
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool Accepted(string typeName, object args)
        {
            for (int i = 0; i < nforms; ++i)
            {
                string temp = wsforms[i].GetType().FullName;
                if (temp == typeName)
                {
                    if (wsforms[i].Accept(args))
                    {
                        if (wsforms[i].WindowState == FormWindowState.Minimized)
                            wsforms[i].WindowState = FormWindowState.Normal;
                        wsforms[i].Activate();
                        return true;
                    }
                }
            }
            return false;
        }

        public static void Add(WSForm form)
        {
            int index;

            lock (Locker)
            {
                index = wsforms.IndexOf(form);
                // A form already at index 0 needs no change. A form further down moves to the
                // front with the count unchanged, and a new form is inserted at the front and
                // counted.
                if (index > 0)
                {
                    // move form to first element position
                    wsforms.RemoveAt(index);
                    wsforms.Insert(0, form);
                }
                else if (index < 0)
                {
                    wsforms.Insert(0, form);
                    ++nforms;
                }
            }
        }

        public static void Remove(WSForm form)
        {
            int index;
            lock (Locker)
            {
                index = wsforms.IndexOf(form);
                if (index >= 0)
                {
                    WSForm temp = wsforms[index];
                    wsforms.RemoveAt(index);
                    --nforms;
                    // Activate next form
                    for (int i = 0; i < nforms; ++i)
                    {
                        if (!wsforms[i].IsParentForm)
                        {
                            wsforms[i].Activate();
                            break;
                        }
                    }
                }
            }
        }

        public static void RemoveAll()
        {
            // Errors are swallowed so each form gets its turn; the FeatureMaster script data and
            // counters are reset along the way.
            for (int i = 0; i < nforms; ++i)
            {
                try
                {
                    wsforms[i].Close();
                    FeatureMaster.TsScripsData.Clear();
                    FeatureMaster.TSales = 0;
                    FeatureMaster.TSFilter = 0;
                    FeatureMaster.TSSummary = 0;
                    FeatureMaster.SymbolMovement = 0;
                }
                catch
                {
                    // Ignore
                }
            }
            // The count and the list are reset together after the loop.
            nforms = 0;
            wsforms.Clear();
        }

        /// <summary>
        /// The open-window list as an object, for callers that hand it a finished window.
        /// </summary>
        public static readonly WindowList Instance = new WindowList();

        public sealed class WindowList
        {
            /// <summary>
            /// Registers the window with the workspace and shows it in the main frame.
            /// </summary>
            public void Add(WSForm form)
            {
                // The form is registered first, so it is already listed, and Accepted can find it,
                // when Done runs.
                WorkSpace.Add(form);
                form.Done();
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when no form is open.
        /// </summary>
        public static List<WSForm> Wsforms()
        {
            if (wsforms.Count <= 0)
                return null;
            return wsforms;
        }
        
        /// <summary>
        /// These Create overloads are hooks for the manager installed with SetWorkSpaceManager; on
        /// a plain WorkSpace they do nothing.
        /// </summary>
        public virtual void Create(string typeName, IEventSource eventSrc)
        { }

        public virtual void Create(string typeName, object args, System.Drawing.Rectangle bounds)
        { }

        public virtual void Create(string assemblyName, string typeName, IEventSource eventSrc, System.Drawing.Rectangle bounds)
        { }
        public virtual void Create(string assemblyName, string typeName, object tag, System.Drawing.Rectangle bounds)
        { }

        public virtual void Create(string assemblyName, string typeName, object tag, System.Drawing.Size size)
        { }

        public virtual void Load(string sectionString)
        { }

        public virtual string Save()
        {
            return "";
        }
    }   
}
