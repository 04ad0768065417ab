using System;
using System.Collections.Generic;

namespace Controls
{
    /// <summary>
    /// The user's keyboard shortcuts: each key combination has a fixed code, and
    /// ShortcutkeyDict maps the codes the user has assigned to the window each one opens.
    /// </summary>
    public static class ShortCutKeys
    {
        /// <summary>
        /// Code of each combination, as the key handler asks for it. A combination is written as
        /// its modifier and key joined by '+', e.g. "Ctrl+C".
        /// </summary>
        private static readonly Dictionary<string, int> codes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "Ctrl+C", 124 }, { "Ctrl+M", 125 }, { "Ctrl+F", 126 }, { "Ctrl+T", 127 }, { "Ctrl+D", 110 }, { "Ctrl+H", 112 },
            { "Ctrl+A", 134 }, { "Ctrl+R", 129 }, { "Ctrl+I", 130 }, { "Ctrl+O", 111 }, { "Ctrl+L", 152 }, { "Ctrl+Q", 105 },
            { "Ctrl+E", 109 }, { "Ctrl+V", 108 },
            { "Alt+Q", 131 }, { "Alt+Y", 132 }, { "Alt+E", 133 }, { "Alt+D", 135 }, { "Alt+G", 137 }, { "Alt+S", 138 },
            { "Alt+I", 139 }, { "Alt+M", 121 }, { "Alt+N", 122 }, { "Alt+R", 123 },
            { "Shift+I", 141 }, { "Shift+O", 142 }, { "Shift+H", 143 }, { "Shift+D", 144 }, { "Shift+Q", 146 }, { "Shift+S", 145 },
            { "Shift+T", 140 }, { "Shift+E", 149 }, { "Shift+A", 148 }, { "Shift+V", 151 }, { "Shift+R", 147 }, { "Shift+F", 154 }
        };

        private static Dictionary<int, string> shortcutkeyDict = new Dictionary<int, string>();

        /// <summary>
        /// Window opened by each assigned code. Callers clear the old map and then put a new one
        /// in its place.
        /// </summary>
        public static Dictionary<int, string> ShortcutkeyDict
        {
            get { return shortcutkeyDict; }
            set { shortcutkeyDict = value ?? new Dictionary<int, string>(); }
        }

        /// <summary>
        /// Code of a combination such as "Ctrl + C" (spaces and case do not matter; "Control" is
        /// taken for "Ctrl"); 0 when the text names no combination, which leaves it unassigned.
        /// </summary>
        public static int GetKeyCode(string keys)
        {
            if (string.IsNullOrEmpty(keys))
                return 0;
            string k = keys.Replace(" ", "");
            if (k.StartsWith("Control+", StringComparison.OrdinalIgnoreCase))
                k = "Ctrl+" + k.Substring("Control+".Length);
            int code;
            return codes.TryGetValue(k, out code) ? code : 0;
        }

        /// <summary>
        /// Window assigned to a code, or an empty string when none is.
        /// </summary>
        public static string KeyFeature(int code)
        {
            string feature;
            return shortcutkeyDict.TryGetValue(code, out feature) ? feature : "";
        }
    }
}
