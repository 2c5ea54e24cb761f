/*
 * Drives the app's activity the way a user would. The constructor creates MainActivity through
 * Instrumentation so that its OnCreate runs. Run turns text commands into taps, typing and dialog
 * buttons. Screen renders the activity's view tree, and any open dialog, as one text line per
 * view. Tap and Write both map between view names and ids through the constant fields of
 * Resource.Id, so a view is named by the constant its layout id produced. The dialog commands act
 * on the activity's OpenDialog and throw when none is showing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace SnookerScoreBoard.Example
{
    /// <summary>
    /// The phone for the Android stand-in: it starts MainActivity as Android does, passes on taps
    /// and typing, and writes out what is on the screen.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// Read once and used in both directions: name to id in Tap, and id back to name in Write.
        /// </summary>
        static readonly FieldInfo[] Ids = typeof(Resource.Id).GetFields();

        readonly MainActivity activity = new MainActivity();

        public Phone()
        {
            new Instrumentation().CallActivityOnCreate(activity, null);
        }

        /// <summary>
        /// Runs each command: "tap ID", "type TEXT", "ok" or "back".
        /// </summary>
        public void Run(params string[] commands)
        {
            foreach (string command in commands)
            {
                // Splitting at the first space only keeps the rest as one argument, so "type Ann
                // Lee" types "Ann Lee"; a bare "ok" gets an empty argument.
                string[] words = command.Trim().Split(' ', 2);
                string argument = words.Length > 1 ? words[1] : "";
                switch (words[0])
                {
                    case "tap": Tap(argument); break;
                    // The edit field's text is replaced, not appended to.
                    case "type": Edit().Text = argument; break;
                    case "ok": OpenDialog().GetButton((int)DialogButtonType.Positive).PerformClick(); break;
                    case "back": OpenDialog().Dismiss(); break;
                    default: throw new ArgumentException("unknown command: " + command);
                }
            }
        }

        void Tap(string name)
        {
            FieldInfo field = Ids.FirstOrDefault(f => f.Name == name) ?? throw new ArgumentException("no view id " + name);
            int id = (int)field.GetRawConstantValue();
            // The open dialog is searched first, and the activity's content is the fallback, so
            // views behind a dialog can still be tapped.
            View view = activity.OpenDialog?.FindViewById(id) ?? activity.FindViewById<View>(id);
            // Invisible and Gone views both refuse a tap, as they would on a screen.
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                throw new ArgumentException(name + " is not on the screen");
            }
            // The result is ignored, so tapping a view with no click handler silently does
            // nothing.
            view.PerformClick();
        }

        AlertDialog OpenDialog()
        {
            return activity.OpenDialog ?? throw new InvalidOperationException("no dialog is open");
        }

        EditText Edit()
        {
            return OpenDialog().FindViewById(Resource.Id.playerNameEdit) as EditText ?? throw new InvalidOperationException("the dialog has no edit field");
        }

        public string Screen()
        {
            StringBuilder screen = new StringBuilder("== screen ==\n");
            Write(activity.ContentView, screen);
            AlertDialog dialog = activity.OpenDialog;
            if (dialog != null)
            {
                screen.Append("== dialog: " + dialog.Title + " ==\n");
                Write(dialog.View, screen);
                // The positive button is written separately because the dialog's view tree does
                // not contain it.
                Write(dialog.GetButton((int)DialogButtonType.Positive), screen);
            }
            return screen.ToString();
        }

        static void Write(View view, StringBuilder screen)
        {
            if (view == null)
            {
                return;
            }
            TextView textView = view as TextView;
            string text = textView?.Text ?? "";
            // A view is printed only when it has an id or some text, so unnamed layouts add no
            // line, but their children are still walked below.
            if (view.Id != View.NoId || text != "")
            {
                // Views with text but no id, or with an id that no Resource.Id constant holds,
                // print as "-".
                string name = Ids.FirstOrDefault(f => (int)f.GetRawConstantValue() == view.Id)?.Name ?? "-";
                // TrimEnd makes a view with empty text print as "name:" with no trailing space,
                // which the tests match exactly.
                screen.Append((name + ": " + text).TrimEnd());
                if (textView != null && textView.Typeface.IsBold)
                {
                    screen.Append(" [bold]");
                }
                if (view.Visibility != ViewStates.Visible)
                {
                    screen.Append(" [hidden]");
                }
                if (view.Background != null)
                {
                    screen.Append(" [background=" + view.Background.ResourceName + "]");
                }
                screen.Append('\n');
            }
            // List items come right after the list's own line, indented, and before any child
            // views.
            IListAdapter items = (view as ListView)?.Adapter;
            for (int i = 0; items != null && i < items.Count; i++)
            {
                screen.Append("  - " + items.GetItem(i) + "\n");
            }
            ViewGroup group = view as ViewGroup;
            for (int i = 0; group != null && i < group.ChildCount; i++)
            {
                Write(group.GetChildAt(i), screen);
            }
        }
    }
}
