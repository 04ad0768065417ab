using System;

namespace Core
{
    /// <summary>
    /// any command a user action performs
    /// </summary>
    public abstract class Command
    {
        /// <summary>
        /// Event ids shared by the windows: theme change (the Themes id), symbol data update and
        /// watch list activation.
        /// </summary>
        public const string THEME_CHANGED = Table.Themes.ThemeChanged;
        public const string UPDATE_SYMBOL = "UpdateSym";
        public const string WL_ACTIVE = "WL_ACTIVE";
        public const string WL_INACTIVE = "WL_INACTIVE";
        /// <summary>
        /// Key under which Action is registered with EventManager; Init reads it, so it must be
        /// stable by then.
        /// </summary>
        public abstract string ID
        {
            get;           //key
        }
        /// <summary>
        /// does the actual work on parameters passed through obj
        /// obj types could vary at runtime depending on ID
        /// </summary>
        /// <param name="obj"></param>
        public abstract void Action(object obj);
        protected Command()
        {
        }
        /// <summary>
        /// initializes the class connecting it to evnet dispatcher
        /// </summary>
        public void Init()
        {
            // Calling Init twice subscribes Action twice, so one Invoke would run it twice.
            EventManager.Add(this.ID, new EventManager.CommandEventHandler(this.Action));
        }
    }
}
