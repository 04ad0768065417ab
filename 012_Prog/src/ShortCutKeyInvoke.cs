/*
 * Turns keyboard shortcuts into opened workspace windows. The static constructor registers two
 * handlers with EventManager, one for KeyEventArgs and one for PreviewKeyDownEventArgs. Both run
 * the same fixed chain of modifier-plus-key tests, which either opens the search panel directly or
 * asks ShortCutKeys.KeyFeature for a feature name and hands it to InvokeWindow. InvokeWindow turns
 * that name into a case number through the lazily built featureIndex and, in most cases after a
 * FeatureMaster check, creates the matching window. LoadKeys separately rebuilds
 * ShortCutKeys.ShortcutkeyDict from a stored list of 25 separated key names, first resetting the
 * stored list when it is missing or has the wrong count.
 */
using System;
using System.Collections.Generic;
using Core;
using Charting.ChartData;
using DradeVel;
using Data;
using System.Windows.Forms;
using Charting.Graph;
using WelroZo;
using AppLogs;
using Controls;

namespace Prog
{
    /// <summary>
    /// Has only static members and keeps no instance state; all its state is this class's
    /// featureIndex plus what it reads and writes on ShortCutKeys, LoginManager and AppFrame.
    /// </summary>
    public class ShortCutKeyInvoke
    {
        /// <summary>
        /// Maps a feature name to a case number of the switch in InvokeWindow. It stays null until
        /// the first InvokeWindow call with a non-null name, which fills it with 25 entries and
        /// never rebuilds it.
        /// </summary>
        private static Dictionary<string, int> featureIndex;

        /// <summary>
        /// Runs once, before the first use of any static member of the class, so the two key
        /// handlers are registered no later than the first LoadKeys call.
        /// </summary>
        static ShortCutKeyInvoke()
        {
            // Each handler is registered under its own name from StringTable, and EventManager
            // passes it a plain object, so each handler casts for itself.
            EventManager.Add(StringTable.Get(66207), new EventManager.CommandEventHandler(form_KeyUp));
            EventManager.Add(StringTable.Get(66230), new EventManager.CommandEventHandler(form_KeyPreview)); 
        }

        /// <summary>
        /// Reads the stored shortcut list, pairs each position with the window name at the same
        /// position in the local window array, and swaps the result into
        /// ShortCutKeys.ShortcutkeyDict. Any exception is logged and swallowed, so callers never
        /// see a failure and the dictionary keeps its old contents.
        /// </summary>
        public static void LoadKeys()
        {
            try
            {
                // Store.Get may return null; the null-coalescing on the next line keeps the split
                // from throwing before the count check.
                string keys = Store.Get(StringTable.Get(65443));
                // This split is used only for the count check; the list is split again after a
                // possible reset, so the parts used below always come from the value that survives
                // the check.
                string[] keySplit = (keys ?? string.Empty).Split(new string[] { StringTable.Get(15834) }, StringSplitOptions.None);

                // The list must split into exactly 25 parts to match the 25 window names. For
                // example, a value with 24 separators gives 25 parts and is kept, while one with
                // 23 separators gives 24 parts and triggers a reset.
                if (string.IsNullOrEmpty(keys) || keySplit.Length != 25)
                {
                    // Writes the default list back into the store and reads it again, so the reset
                    // value also persists for later loads.
                    Store.Insert(StringTable.Get(65443), StringTable.Get(65466));
                    keys = Store.Get(StringTable.Get(65443));
                }

                // Built as a new dictionary and assigned only at the end, so a failure part way
                // through leaves the live ShortcutkeyDict untouched.
                Dictionary<int, string> dict = new Dictionary<int, string>();
                // Position matters: key part i is bound to window[i], so reordering this array
                // rebinds every shortcut. It holds 25 names in an order that differs from the one
                // featureIndex uses.
                string[] window = {StringTable.Get(65962),StringTable.Get(8658),StringTable.Get(65981),StringTable.Get(42692),StringTable.Get(39868), 
                                 StringTable.Get(65356),StringTable.Get(50729),StringTable.Get(58972),StringTable.Get(12910),StringTable.Get(8401), 
                                 StringTable.Get(66012),StringTable.Get(22946),StringTable.Get(49211),StringTable.Get(46755),StringTable.Get(18626),
                                 StringTable.Get(8326),StringTable.Get(8557),StringTable.Get(19361),StringTable.Get(66039),StringTable.Get(8496),
                                 StringTable.Get(8303),StringTable.Get(66066),StringTable.Get(66095),StringTable.Get(8469),StringTable.Get(56361)};

                // StringSplitOptions.None keeps empty parts, so an empty position still counts as
                // one of the 25 and just resolves to no key.
                string[] key = keys.Split(new string[] { StringTable.Get(15834) }, StringSplitOptions.None);

                // Loops over the parts of the stored list, not over window, so a list with more
                // than 25 parts would index past window; the resulting exception lands in the
                // catch below.
                for (int i = 0; i < key.Length; i++)
                {
                    // Each part is trimmed first, so spaces around the separators in the stored
                    // list do not change which key it names.
                    int keycode = ShortCutKeys.GetKeyCode(key[i].Trim());

                    // A key code of 0 means the part names no usable key; that window simply gets
                    // no shortcut instead of failing the load.
                    if (keycode != 0)
                    {
                        // Dictionary.Add throws on a repeated key code, so two positions naming
                        // the same key abort the whole load through the catch, keeping the old
                        // bindings.
                        dict.Add(keycode, window[i].Trim());
                    }
                }

                // Empties the old dictionary object before replacing the reference, so code still
                // holding the old instance sees no bindings rather than stale ones.
                ShortCutKeys.ShortcutkeyDict.Clear();
                ShortCutKeys.ShortcutkeyDict = dict;
            }
            catch (Exception e)
            {
                // Swallows the error after logging, so a failed load leaves ShortcutkeyDict as it
                // was before the call.
                Logs.Write(e);
            }
        }

        /// <summary>
        /// EventManager callback for key-up events; anything that is not a KeyEventArgs is ignored.
        /// </summary>
        private static void form_KeyUp(object obj)
        {
            KeyEventArgs e = obj as KeyEventArgs;
            if (e == null)
                return;
            ProcessKeyEvent(e);
        }

        /// <summary>
        /// EventManager callback for preview key-down events; anything that is not a
        /// PreviewKeyDownEventArgs is ignored.
        /// </summary>
        private static void form_KeyPreview(object obj)
        {
            PreviewKeyDownEventArgs e = obj as PreviewKeyDownEventArgs;
            if (e == null)
                return;
            ProcessPreviewKeyEvent(e);
        }

        /// <summary>
        /// Maps the pressed key to a feature name and opens it. Only the first matching branch
        /// runs, and InvokeWindow is reached for every path except the blocked function keys, which
        /// return early.
        /// </summary>
        private static void ProcessKeyEvent(KeyEventArgs e)
        {
            // Stays at this initial value when no branch matches or when a branch does its own
            // work, such as Ctrl+S or the Alt+F6 message; InvokeWindow still runs with it and its
            // lookup decides the outcome.
            string Feature = "";

            // This guard reads the modifier flags from the event itself, while the branches below
            // read Control.ModifierKeys, the keyboard state at the moment the handler runs.
            if (!LoginManager.IsOMSValid)
            {
                if (!e.Control)
                {
                    if (!e.Alt)
                    {
                        if (!e.Shift)
                        {
                            // Only unmodified F1, F2, F3, F7 and F8 are blocked; the same keys
                            // with any modifier pass on to the chain below, where no branch
                            // matches them.
                            if (e.KeyCode == System.Windows.Forms.Keys.F1 || e.KeyCode == System.Windows.Forms.Keys.F2 || e.KeyCode == System.Windows.Forms.Keys.F3
                              || e.KeyCode == System.Windows.Forms.Keys.F7 || e.KeyCode == System.Windows.Forms.Keys.F8)
                            {
                                // The returned DialogResult is not used; the box only informs, and
                                // the return that follows stops the key from opening anything.
                                DialogResult result = ConfirmBox.Show(StringTable.Get(66130), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);

                                return;
                            }
                        }
                    }
                }
            }

            // Comparing ModifierKeys with == needs Ctrl alone: Ctrl+Shift+S gives Control|Shift
            // and matches no branch in the chain.
            if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                // Takes the control at index 2 of the control panel by position, so changing the
                // order of ControlPanel's children changes what this shortcut shows.
                Control control = AppFrame.ControlPanel.Controls[2];
                AppFrame.IsCtrlPnlRRSearchPanel = true;
                control.Visible = true;
                AppFrame.PanelDisplay();
                // Feature is not set here, so the InvokeWindow call at the end of the method opens
                // no window for Ctrl+S through the featureIndex lookup.
                SearchPanelUC.Instance.SetFocus(true);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.C))
            {
                // The numbers passed to KeyFeature are fixed per key combination; KeyFeature turns
                // each into the feature name that InvokeWindow looks up. For example, Ctrl+C
                // passes 124.
                Feature = ShortCutKeys.KeyFeature(124);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.M))
            {
                Feature = ShortCutKeys.KeyFeature(125);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.F))
            {
                Feature = ShortCutKeys.KeyFeature(126);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.T))
            {
                Feature = ShortCutKeys.KeyFeature(127);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.D))
            {
                Feature = ShortCutKeys.KeyFeature(110);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.H))
            {
                Feature = ShortCutKeys.KeyFeature(112);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.A))
            {
                // Ctrl+A does not reach any select-all handling here; it is turned into a feature
                // name like the other Ctrl letters.
                Feature = ShortCutKeys.KeyFeature(134);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                Feature = ShortCutKeys.KeyFeature(129);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.I))
            {
                Feature = ShortCutKeys.KeyFeature(130);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.O))
            {
                Feature = ShortCutKeys.KeyFeature(111);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.L))
            {
                Feature = ShortCutKeys.KeyFeature(152);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.Q))
            {
                Feature = ShortCutKeys.KeyFeature(105);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.E))
            {
                Feature = ShortCutKeys.KeyFeature(109);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.V))
            {
                Feature = ShortCutKeys.KeyFeature(108);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.Q))
            {
                // Alt branches follow the same pattern with their own numbers; for example, Alt+Q
                // passes 131 to KeyFeature and the resulting name goes to InvokeWindow.
                Feature = ShortCutKeys.KeyFeature(131);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.Y))
            {
                Feature = ShortCutKeys.KeyFeature(132);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.E))
            {
                Feature = ShortCutKeys.KeyFeature(133);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.D))
            {
                Feature = ShortCutKeys.KeyFeature(135);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.G))
            {
                Feature = ShortCutKeys.KeyFeature(137);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                Feature = ShortCutKeys.KeyFeature(138);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.I))
            {
                Feature = ShortCutKeys.KeyFeature(139);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.M))
            {
                Feature = ShortCutKeys.KeyFeature(121);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.N))
            {
                Feature = ShortCutKeys.KeyFeature(122);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                Feature = ShortCutKeys.KeyFeature(123);
            }
            else if (!LoginManager.IsOMSValid && (Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.F6))
            {
                DialogResult result = ConfirmBox.Show(StringTable.Get(66130), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.I))
            {
                // Shift branches need Shift alone; Shift+Ctrl+I, for example, gives a combined
                // ModifierKeys value and matches none of them.
                Feature = ShortCutKeys.KeyFeature(141);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.O))
            {
                Feature = ShortCutKeys.KeyFeature(142);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.H))
            {
                Feature = ShortCutKeys.KeyFeature(143);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.D))
            {
                Feature = ShortCutKeys.KeyFeature(144);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.Q))
            {
                Feature = ShortCutKeys.KeyFeature(146);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                Feature = ShortCutKeys.KeyFeature(145);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.T))
            {
                Feature = ShortCutKeys.KeyFeature(140);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.E))
            {
                Feature = ShortCutKeys.KeyFeature(149);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.A))
            {
                Feature = ShortCutKeys.KeyFeature(148);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.V))
            {
                Feature = ShortCutKeys.KeyFeature(151);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                Feature = ShortCutKeys.KeyFeature(147);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.F))
            {
                // Shift+F is the last branch; any combination not listed above leaves Feature
                // unchanged.
                Feature = ShortCutKeys.KeyFeature(154);
            }

            // Reached after every branch, including Ctrl+S and Alt+F6, so InvokeWindow must cope
            // with names that have no window.
            InvokeWindow(Feature);
        }

        /// <summary>
        /// Holds the same key table as ProcessKeyEvent for preview key-down events; a change to one
        /// chain needs the same change in the other so both events keep behaving alike.
        /// </summary>
        private static void ProcessPreviewKeyEvent(PreviewKeyDownEventArgs e)
        {
            string Feature = "";

            // Same gate as in the key-up path: unmodified F1, F2, F3, F7 and F8 are refused while
            // IsOMSValid is false.
            if (!LoginManager.IsOMSValid)
            {
                if (!e.Control)
                {
                    if (!e.Alt)
                    {
                        if (!e.Shift)
                        {
                            if (e.KeyCode == System.Windows.Forms.Keys.F1 || e.KeyCode == System.Windows.Forms.Keys.F2 || e.KeyCode == System.Windows.Forms.Keys.F3
                              || e.KeyCode == System.Windows.Forms.Keys.F7 || e.KeyCode == System.Windows.Forms.Keys.F8)
                            {
                                DialogResult result = ConfirmBox.Show(StringTable.Get(66130), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);
                                return;
                            }
                        }
                    }
                }
            }

            // As in the key-up path, the modifier test uses the global Control.ModifierKeys and
            // not the flags carried by e.
            if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                Control control = AppFrame.ControlPanel.Controls[2];
                AppFrame.IsCtrlPnlRRSearchPanel = true;
                control.Visible = true;
                AppFrame.PanelDisplay();
                // Ctrl+S does its work directly and leaves Feature unchanged before the shared
                // InvokeWindow call.
                SearchPanelUC.Instance.SetFocus(true);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.C))
            {
                Feature = ShortCutKeys.KeyFeature(124);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.M))
            {
                Feature = ShortCutKeys.KeyFeature(125);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.F))
            {
                Feature = ShortCutKeys.KeyFeature(126);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.T))
            {
                Feature = ShortCutKeys.KeyFeature(127);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.D))
            {
                Feature = ShortCutKeys.KeyFeature(110);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.H))
            {
                Feature = ShortCutKeys.KeyFeature(112);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.A))
            {
                Feature = ShortCutKeys.KeyFeature(134);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                Feature = ShortCutKeys.KeyFeature(129);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.I))
            {
                Feature = ShortCutKeys.KeyFeature(130);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.O))
            {
                Feature = ShortCutKeys.KeyFeature(111);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.L))
            {
                Feature = ShortCutKeys.KeyFeature(152);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.Q))
            {
                Feature = ShortCutKeys.KeyFeature(105);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.E))
            {
                Feature = ShortCutKeys.KeyFeature(109);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Control) && (e.KeyCode == System.Windows.Forms.Keys.V))
            {
                Feature = ShortCutKeys.KeyFeature(108);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.Q))
            {
                Feature = ShortCutKeys.KeyFeature(131);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.Y))
            {
                Feature = ShortCutKeys.KeyFeature(132);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.E))
            {
                Feature = ShortCutKeys.KeyFeature(133);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.D))
            {
                Feature = ShortCutKeys.KeyFeature(135);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.G))
            {
                Feature = ShortCutKeys.KeyFeature(137);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                Feature = ShortCutKeys.KeyFeature(138);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.I))
            {
                Feature = ShortCutKeys.KeyFeature(139);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.M))
            {
                Feature = ShortCutKeys.KeyFeature(121);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.N))
            {
                Feature = ShortCutKeys.KeyFeature(122);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                Feature = ShortCutKeys.KeyFeature(123);
            }
            else if (!LoginManager.IsOMSValid && (Control.ModifierKeys == System.Windows.Forms.Keys.Alt) && (e.KeyCode == System.Windows.Forms.Keys.F6))
            {
                // The result is discarded; showing the box is the whole effect for Alt+F6 while
                // IsOMSValid is false.
                DialogResult result = ConfirmBox.Show(StringTable.Get(66130), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.I))
            {
                Feature = ShortCutKeys.KeyFeature(141);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.O))
            {
                Feature = ShortCutKeys.KeyFeature(142);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.H))
            {
                Feature = ShortCutKeys.KeyFeature(143);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.D))
            {
                Feature = ShortCutKeys.KeyFeature(144);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.Q))
            {
                Feature = ShortCutKeys.KeyFeature(146);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.S))
            {
                Feature = ShortCutKeys.KeyFeature(145);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.T))
            {
                Feature = ShortCutKeys.KeyFeature(140);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.E))
            {
                Feature = ShortCutKeys.KeyFeature(149);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.A))
            {
                Feature = ShortCutKeys.KeyFeature(148);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.V))
            {
                Feature = ShortCutKeys.KeyFeature(151);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.R))
            {
                Feature = ShortCutKeys.KeyFeature(147);
            }
            else if ((Control.ModifierKeys == System.Windows.Forms.Keys.Shift) && (e.KeyCode == System.Windows.Forms.Keys.F))
            {
                Feature = ShortCutKeys.KeyFeature(154);
            }

            // Every path that did not return early ends here with either a looked-up name or the
            // initial value.
            InvokeWindow(Feature);
        }

        /// <summary>
        /// Opens the window that belongs to a feature name. A null name or one missing from
        /// featureIndex does nothing, and most cases first check FeatureMaster so that an
        /// unpermitted feature opens nothing.
        /// </summary>
        private static void InvokeWindow(string feature)
        {
            // KeyFeature may return null, so null names are dropped before the dictionary lookup,
            // where a null key would throw.
            if (feature != null)
            {
                int index;
                // Built on first use rather than in the static constructor. The 25 names must be
                // distinct, or Add throws here on every call because featureIndex stays null.
                if (featureIndex == null)
                {
                    // Capacity 25 matches the number of entries added below, so the dictionary
                    // does not resize while it is filled.
                    Dictionary<string, int> dict = new Dictionary<string, int>(25);
                    // The numbers assigned here are the switch case labels below; changing a
                    // number means moving the matching case as well.
                    dict.Add(StringTable.Get(19361), 0);
                    dict.Add(StringTable.Get(65962), 1);
                    dict.Add(StringTable.Get(65981), 2);
                    dict.Add(StringTable.Get(42692), 3);
                    dict.Add(StringTable.Get(39868), 4);
                    dict.Add(StringTable.Get(65356), 5);
                    dict.Add(StringTable.Get(50729), 6);
                    dict.Add(StringTable.Get(58972), 7);
                    dict.Add(StringTable.Get(12910), 8);
                    dict.Add(StringTable.Get(8401), 9);
                    dict.Add(StringTable.Get(66066), 10);
                    dict.Add(StringTable.Get(66012), 11);
                    dict.Add(StringTable.Get(18626), 12);
                    dict.Add(StringTable.Get(66095), 13);
                    dict.Add(StringTable.Get(8326), 14);
                    dict.Add(StringTable.Get(8557), 15);
                    dict.Add(StringTable.Get(8303), 16);
                    dict.Add(StringTable.Get(22946), 17);
                    dict.Add(StringTable.Get(8496), 18);
                    dict.Add(StringTable.Get(66039), 19);
                    dict.Add(StringTable.Get(8658), 20);
                    dict.Add(StringTable.Get(49211), 21);
                    dict.Add(StringTable.Get(46755), 22);
                    dict.Add(StringTable.Get(8469), 23);
                    dict.Add(StringTable.Get(56361), 24);
                    featureIndex = dict;
                }

                // TryGetValue returning false, for a name not among the 25, ends the method
                // without opening anything.
                if (featureIndex.TryGetValue(feature, out index))
                {
                    switch (index)
                    {
                        // Only numbers outside 0 to 24 reach this case, and none can come from the
                        // current featureIndex.
                        default:
                            return;
                        case 0:
                            // AcceptedSilent gates the window; when it returns false the case does
                            // nothing and the key press is dropped.
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1864)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(19361), null, WindowsBound.Get(StringTable.Get(19361)));
                            }
                            break;
                        case 1:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1481)))
                            {
                                // Raises an event instead of creating a window, passing a
                                // ChartSelection built from the last selected token.
                                EventManager.Invoke(StringTable.Get(1481), new ChartSelection(LoginManager.LastTokenSelected));
                            }
                            break;
                        case 2:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(8588)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(65981), null, WindowsBound.Get(StringTable.Get(65981)));
                            }
                            break;
                        case 3:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1421)))
                            {
                                // Cases 3 to 6 pass LoginManager.LastTokenSelected as the window
                                // argument, so the new window opens on whatever token was selected
                                // last; most other cases pass null.
                                WorkSpace.Manager.Create(StringTable.Get(42692), LoginManager.LastTokenSelected, WindowsBound.Get(StringTable.Get(42692)));
                            }
                            break;
                        case 4:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1438)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(39868), LoginManager.LastTokenSelected, WindowsBound.Get(StringTable.Get(39868)));
                            }
                            break;
                        case 5:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1455)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(65356), LoginManager.LastTokenSelected, WindowsBound.Get(StringTable.Get(65356)));
                            }
                            break;
                        case 6:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1526)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(50729), LoginManager.LastTokenSelected, WindowsBound.Get(StringTable.Get(50729)));
                            }
                            break;
                        case 7:
                            {
                                // Cases 7, 8, 9, 12, 14, 15 and 24 have no FeatureMaster check and
                                // open for every user who reaches them.
                                WorkSpace.Manager.Create(StringTable.Get(58972), null, WindowsBound.Get(StringTable.Get(58972)));
                            }
                            break;
                        case 8:
                            {
                                WorkSpace.Manager.Create(StringTable.Get(12910), null, WindowsBound.Get(StringTable.Get(12910)));
                            }
                            break;
                        case 9:
                            {
                                // The cast of null to IEventSource selects the four-argument
                                // Create overload, which takes a separate type name and window
                                // name; without the cast the call could be ambiguous.
                                WorkSpace.Manager.Create(StringTable.Get(8384), StringTable.Get(8401), (IEventSource)null, WindowsBound.Get(StringTable.Get(8401)));
                            }
                            break;
                        case 10:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(59825)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(66066), null, WindowsBound.Get(StringTable.Get(66066)));
                            }
                            break;
                        case 11:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(66169)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8384), StringTable.Get(66012), (IEventSource)null, WindowsBound.Get(StringTable.Get(66012)));
                            }
                            break;
                        case 12:
                            {
                                // The window name and bounds key here differ from the name that
                                // led to case 12 in featureIndex, so renaming one does not rename
                                // the other.
                                WorkSpace.Manager.Create(StringTable.Get(45698), StringTable.Get(66188), (IEventSource)null, WindowsBound.Get(StringTable.Get(66188)));
                            }
                            break;
                        case 13:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1774)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(66095), null, WindowsBound.Get(StringTable.Get(66095)));
                            }
                            break;
                        case 14:
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8326), null, WindowsBound.Get(StringTable.Get(8326)));
                            }
                            break;
                        case 15:
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8557), null, WindowsBound.Get(StringTable.Get(8557)));
                            }
                            break;
                        case 16:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(2088)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8303), null, WindowsBound.Get(StringTable.Get(8303)));
                            }
                            break;
                        case 17:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(22418)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(22946), null, WindowsBound.Get(StringTable.Get(22946)));
                            }
                            break;
                        case 18:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(7817)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8384), StringTable.Get(8496), (IEventSource)null, WindowsBound.Get(StringTable.Get(8496)));
                            }
                            break;
                        case 19:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(59902)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8384), StringTable.Get(66039), (IEventSource)null, WindowsBound.Get(StringTable.Get(66039)));
                            }
                            break;
                        case 20:
                            // Uses the same permission name as case 2, so one permission controls
                            // both windows.
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(8588)))
                            {
                                // The type passed to Create and the key passed to WindowsBound
                                // differ, so the bounds are stored under the feature name and not
                                // under the type name.
                                WorkSpace.Manager.Create(StringTable.Get(8615), LoginManager.LastTokenSelected, WindowsBound.Get(StringTable.Get(8658)));
                            }
                            break;
                        case 21:
                            // Uses Accepted instead of AcceptedSilent, unlike every other guarded
                            // case in this switch.
                            if (FeatureMaster.Accepted(StringTable.Get(49206)))
                            {
                                // Passes a three-string array: the selected token as text, a fixed
                                // StringTable value and the token's ticker from Symbols; the
                                // bounds come from a key that differs from the window name.
                                WorkSpace.Manager.Create(StringTable.Get(49211), new string[] { LoginManager.LastTokenSelected.ToString(), StringTable.Get(8585), Symbols.Symbols.Ticker(LoginManager.LastTokenSelected) }, WindowsBound.Get(StringTable.Get(49230)));
                            }
                            break;
                        case 22:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(7060)))
                            {
                                // Same shape as case 21 with a different fixed middle string and
                                // bounds key, but checked with AcceptedSilent.
                                WorkSpace.Manager.Create(StringTable.Get(46755), new string[] { LoginManager.LastTokenSelected.ToString(), StringTable.Get(28694), Symbols.Symbols.Ticker(LoginManager.LastTokenSelected) }, WindowsBound.Get(StringTable.Get(3568)));
                            }
                            break;
                        case 23:
                            if (FeatureMaster.AcceptedSilent(StringTable.Get(1634)))
                            {
                                WorkSpace.Manager.Create(StringTable.Get(8469), null, WindowsBound.Get(StringTable.Get(8469)));
                            }
                            break;
                        case 24:
                            {
                                // Creates a new FrmNewFlash on every press and shows it
                                // modelessly, so repeated presses open several forms instead of
                                // reusing one.
                                FrmNewFlash newFlash = new FrmNewFlash();
                                newFlash.Show();
                            }
                            break;
                    }
                }
            }
        }
    }
}
