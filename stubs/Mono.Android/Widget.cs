// A plain stand-in for Android's Android.Views and Android.Widget (Mono.Android): only the members
// the app calls, and the few that the example and the tests need to play the phone.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View
    {
        public const int NoId = -1;

        public int Id { get; set; } = NoId;
        public ViewStates Visibility { get; set; }
        public Drawable Background { get; private set; }
        public event EventHandler Click;

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        /// <summary>
        /// Plain colours are not drawn here: the view is left with no drawable behind it.
        /// </summary>
        public void SetBackgroundColor(Color color)
        {
            Background = null;
        }

        public void SetBackgroundDrawable(Drawable drawable)
        {
            Background = drawable;
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return children[index];
        }

        public void AddView(View child)
        {
            children.Add(child);
        }

        public override View FindViewById(int id)
        {
            View found = base.FindViewById(id);
            for (int i = 0; found == null && i < children.Count; i++)
            {
                found = children[i].FindViewById(id);
            }
            return found;
        }
    }

    /// <summary>
    /// Builds views from the app's layout files: each element's class, android:id (through the
    /// app's Resource.Id), android:text (literal or @string/NAME) and android:visibility. Other
    /// attributes are for a real device.
    /// </summary>
    public class LayoutInflater
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Resources resources;

        internal LayoutInflater(Resources resources)
        {
            this.resources = resources;
        }

        public View Inflate(int resource, ViewGroup root)
        {
            string name = resources.NameOf("Layout", resource);
            View view = Create(XDocument.Load(Resources.PathOf("layout", name + ".axml")).Root);
            root?.AddView(view);
            return root ?? view;
        }

        View Create(XElement element)
        {
            View view;
            switch (element.Name.LocalName)
            {
                case "LinearLayout": view = new LinearLayout(); break;
                case "TextView": view = new TextView(); break;
                case "Button": view = new Button(); break;
                case "EditText": view = new EditText(); break;
                case "ListView": view = new ListView(); break;
                // Android reports an unknown element with an InflateException, not
                // InvalidOperationException.
                default: throw new InvalidOperationException("Error inflating class " + element.Name.LocalName);
            }

            string id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                view.Id = resources.IdOf("Id", id.Substring(id.IndexOf('/') + 1));
            }
            string text = (string)element.Attribute(AndroidNs + "text");
            if (text != null && view is TextView textView)
            {
                textView.Text = text.StartsWith("@string/") ? resources.StringNamed(text.Substring(8)) : text;
            }
            switch ((string)element.Attribute(AndroidNs + "visibility"))
            {
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "gone": view.Visibility = ViewStates.Gone; break;
            }

            if (view is ViewGroup group)
            {
                foreach (XElement child in element.Elements())
                {
                    group.AddView(Create(child));
                }
            }
            return view;
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public string Text { get; set; } = "";
        public Typeface Typeface { get; set; } = Typeface.Default;
        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color.ToArgb();
        }
    }

    public class Button : TextView
    {
    }

    public class EditText : TextView
    {
    }

    public class LinearLayout : Android.Views.ViewGroup
    {
    }

    public class ListView : Android.Views.ViewGroup
    {
        public IListAdapter Adapter { get; set; }
    }

    public interface IListAdapter
    {
        int Count { get; }
        object GetItem(int position);
    }

    /// <summary>
    /// Shows the items of the list it is given, as that list stands when it is read.
    /// </summary>
    public class ArrayAdapter<T> : IListAdapter
    {
        readonly IList<T> objects;

        /// <summary>
        /// The context and layout id are ignored here; Android's ArrayAdapter inflates each row
        /// from that layout.
        /// </summary>
        public ArrayAdapter(Android.Content.Context context, int textViewResourceId, IList<T> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public object GetItem(int position)
        {
            return objects[position];
        }
    }
}

namespace Android
{
    /// <summary>
    /// Android's own resources that the app names.
    /// </summary>
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}
