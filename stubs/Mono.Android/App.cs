// A plain stand-in for Android's Android.App (Mono.Android), so that the app's activity runs where
// no Android host for C# is served. Only the members the app calls, and the few that the example
// and the tests need to play the phone.
using System;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Context
    {
        LayoutInflater layoutInflater;
        Resources resources;

        /// <summary>
        /// The view that SetContentView put on the screen (the phone's window, for the example).
        /// </summary>
        public View ContentView { get; private set; }

        /// <summary>
        /// The dialog showing over the activity, or null.
        /// </summary>
        public AlertDialog OpenDialog { get; internal set; }

        public LayoutInflater LayoutInflater
        {
            get { return layoutInflater ?? (layoutInflater = new LayoutInflater(Resources)); }
        }

        public Resources Resources
        {
            get { return resources ?? (resources = new Resources(GetType())); }
        }

        protected internal virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public void SetContentView(int layoutResID)
        {
            ContentView = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)ContentView?.FindViewById(id);
        }

        public object GetSystemService(string name)
        {
            return name == LayoutInflaterService ? LayoutInflater : null;
        }

        /// <summary>
        /// There is one thread here, so the action runs at once.
        /// </summary>
        public void RunOnUiThread(Action action)
        {
            action();
        }
    }

    /// <summary>
    /// Starts an activity the way Android does: the system makes the instance, then calls OnCreate.
    /// </summary>
    public class Instrumentation
    {
        public void CallActivityOnCreate(Activity activity, Bundle icicle)
        {
            activity.OnCreate(icicle);
        }
    }

    public class AlertDialog
    {
        readonly Activity owner;
        readonly Button positiveButton;

        AlertDialog(Activity owner, string title, View view, Button positiveButton)
        {
            this.owner = owner;
            Title = title;
            View = view;
            this.positiveButton = positiveButton;
        }

        public string Title { get; }

        /// <summary>
        /// The view set on the dialog by the builder.
        /// </summary>
        public View View { get; }

        public View FindViewById(int id)
        {
            return View?.FindViewById(id);
        }

        public Button GetButton(int whichButton)
        {
            return whichButton == (int)DialogButtonType.Positive ? positiveButton : null;
        }

        public void Show()
        {
            owner.OpenDialog = this;
        }

        public void Dismiss()
        {
            if (owner.OpenDialog == this)
            {
                owner.OpenDialog = null;
            }
        }

        public class Builder
        {
            readonly Activity owner;
            string title;
            View view;
            string positiveText;
            EventHandler<DialogClickEventArgs> positiveHandler;

            public Builder(Context context)
            {
                owner = (Activity)context;
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetView(View view)
            {
                this.view = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                positiveText = text;
                positiveHandler = handler;
                return this;
            }

            public AlertDialog Create()
            {
                Button button = positiveText == null ? null : new Button { Text = positiveText };
                AlertDialog dialog = new AlertDialog(owner, title, view, button);
                EventHandler<DialogClickEventArgs> handler = positiveHandler;
                if (button != null)
                {
                    // As on Android, the handler gets the dialog as sender, then the dialog closes.
                    button.Click += (s, e) =>
                    {
                        handler?.Invoke(dialog, new DialogClickEventArgs());
                        dialog.Dismiss();
                    };
                }
                return dialog;
            }

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
