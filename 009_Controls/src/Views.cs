/*
 * Opens a window that hosts a control created by reflection from a type name. Both Show overloads
 * build the full type name from the executing assembly's name, a fixed separator text and the type
 * argument. If the created object is a Control, they dock it to fill a new Views form and apply
 * the caption, optional bounds and theme colour. Only the first overload checks WorkSpace.Accepted
 * and stops if it returns true. The second passes constructor arguments. Releasing Escape closes
 * the window.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public class Views : WSForm
    {
        /// <summary>
        /// Windows message sent when a key is released.
        /// </summary>
        private const int WM_KEYUP = 0x101;

        public Views()
        {

        }

        public static void Show(string type, string caption, System.Drawing.Rectangle bounds, object args)
        {
            // When this returns true, no new window is created.
            if (WorkSpace.Accepted(ViewProvider.QuoteMenuItem(42022), args))
                return;
                
            
            Views host = null;
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string name = assembly.GetName().Name;
                // The result is null if the type is not found or is not a Control, and the method
                // returns without opening a window.
                Control c = assembly.CreateInstance(name + ViewProvider.QuoteMenuItem(6661) + type) as Control;
                if (c == null)
                    return;
                host = new Views();
                c.Dock = DockStyle.Fill;
                // Rectangle.Empty keeps the form's default bounds.
                if (bounds != System.Drawing.Rectangle.Empty)
                    host.Bounds = bounds;
                host.Controls.Add(c);
                host.Text = caption;
                host.Show();
                // The theme colour is applied after the form is shown.
                host.BackColor = Core.Table.Themes.Color1;

            }
            catch (Exception exception1)
            {
                Exception e = exception1;
                AppLogs.Logs.Write(e);
            }


        }

        public static void Show(string type, string caption)
        {
            // Forwards with empty bounds, so default placement is kept, and null args.
            Views.Show(type, caption, System.Drawing.Rectangle.Empty, null);
        }

        public static void Show(string type, object[] args, string caption, System.Drawing.Rectangle bounds)
        {

            Views host = null;
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string name = assembly.GetName().Name;
                // Passing true ignores case in the type name, and args choose the constructor that
                // receives them.
                Control c = assembly.CreateInstance(name + ViewProvider.QuoteMenuItem(6661) + type, true,
                    BindingFlags.CreateInstance, null, args, null, null) as Control;
                if (c == null)
                    return;
                host = new Views();
                c.Dock = DockStyle.Fill;
                if (bounds != System.Drawing.Rectangle.Empty)
                    host.Bounds = bounds;
                host.Controls.Add(c);
                host.Text = caption;
                host.Show();
                host.BackColor = Core.Table.Themes.Color1;
            }
            catch (Exception exception1)
            {
                Exception e = exception1;
                AppLogs.Logs.Write(e);
            }


        }

        protected override bool  ProcessKeyPreview(ref Message m)
        {
 	          if (m.Msg == WM_KEYUP)
            {
                // 27 is the Escape virtual-key code.
                if(m.WParam.ToInt32() == 27)
                {
                    this.Close();
                }                

            }
            // The base call still runs after Close, so normal key preview handling continues.
            return base.ProcessKeyPreview(ref m);
        }   

        public override bool Accept(object args)
        {
            // Returns true for any args.
            return true;
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets Name to the same QuoteMenuItem text that Show passes to WorkSpace.Accepted.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Views
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = ViewProvider.QuoteMenuItem(42022);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
