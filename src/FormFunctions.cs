/*
 * Makes list-box and colour changes from any thread. Each public method wraps its change in a
 * lambda and hands it to OnFormThread, which runs it on the thread that owns the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalleDor {
    /// <summary>
    /// Control updates that may be called from another thread: each runs on the form's thread.
    /// </summary>
    public static class FormFunctions {
        /// <summary>
        /// Invoke blocks until the change has run, so the control is updated when the caller
        /// continues. On the form's own thread, the change runs directly.
        /// </summary>
        private static void OnFormThread(Form f, Action change) {
            if (f.InvokeRequired) {
                f.Invoke(change);
            } else {
                change();
            }
        }

        public static void SetAddTextListboxItem(Form f, ListBox l, string text) {
            OnFormThread(f, () => l.Items.Add(text));
        }

        public static void SetClearAllListboxTextItems(Form f, ListBox l) {
            OnFormThread(f, () => l.Items.Clear());
        }

        /// <summary>
        /// RemoveAt throws for an index outside the current items, and Invoke passes that exception
        /// back to the caller.
        /// </summary>
        public static void SetRemoveTextListBoxItem(Form f, ListBox l, int index) {
            OnFormThread(f, () => l.Items.RemoveAt(index));
        }

        public static void SetNewControlColor(Form f, Control c, Color foreColor, Color backColor) {
            OnFormThread(f, () => {
                c.ForeColor = foreColor;
                c.BackColor = backColor;
            });
        }
    }
}
