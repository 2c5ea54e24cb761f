// A plain stand-in for Android's Android.Content, Android.Content.Res, Android.Graphics,
// Android.OS and Android.Runtime (Mono.Android): only the members the app calls, and the few that
// the example and the tests need to play the phone.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics.Drawables;

namespace Android.Content
{
    public abstract class Context
    {
        public const string LayoutInflaterService = "layout_inflater";
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public enum DialogButtonType
    {
        Positive = -1
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources, read from the Resources folder copied beside the program and named
    /// through the app's own Resource class (the one in the activity's namespace).
    /// </summary>
    public class Resources
    {
        readonly Type resourceClass;

        internal Resources(Type activityType)
        {
            resourceClass = activityType.Assembly.GetType(activityType.Namespace + ".Resource", true);
        }

        public Drawable GetDrawable(int id)
        {
            string name = NameOf("Drawable", id);
            if (!File.Exists(PathOf("drawable", name + ".png")))
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " (drawable/" + name + ".png) not found");
            }
            return new Drawable(name);
        }

        internal string NameOf(string kind, int id)
        {
            FieldInfo field = Fields(kind).FirstOrDefault(f => (int)f.GetRawConstantValue() == id);
            if (field == null)
            {
                throw new NotFoundException("Resource ID #0x" + id.ToString("x") + " is no " + kind);
            }
            return field.Name;
        }

        internal int IdOf(string kind, string name)
        {
            FieldInfo field = Fields(kind).FirstOrDefault(f => f.Name == name);
            if (field == null)
            {
                throw new NotFoundException("No " + kind + " resource named " + name);
            }
            return (int)field.GetRawConstantValue();
        }

        internal string StringNamed(string name)
        {
            XElement found = XDocument.Load(PathOf("values", "Strings.xml")).Root.Elements("string")
                .FirstOrDefault(e => (string)e.Attribute("name") == name);
            if (found == null)
            {
                throw new NotFoundException("No string resource named " + name);
            }
            return found.Value;
        }

        internal static string PathOf(string folder, string file)
        {
            return Path.Combine(AppContext.BaseDirectory, "Resources", folder, file);
        }

        FieldInfo[] Fields(string kind)
        {
            return resourceClass.GetNestedType(kind)?.GetFields() ?? new FieldInfo[0];
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Black
        {
            get { return new Color(unchecked((int)0xFF000000)); }
        }

        public static Color Transparent
        {
            get { return new Color(0); }
        }

        public int ToArgb()
        {
            return argb;
        }
    }

    public sealed class Typeface
    {
        public static readonly Typeface Default = new Typeface(false);
        public static readonly Typeface DefaultBold = new Typeface(true);

        Typeface(bool isBold)
        {
            IsBold = isBold;
        }

        public bool IsBold { get; }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
        internal Drawable(string resourceName)
        {
            ResourceName = resourceName;
        }

        /// <summary>
        /// The name of the drawable resource it was loaded from, for the example's screen.
        /// </summary>
        public string ResourceName { get; }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Android renumbers library resource ids here; the app's ids are final, so there is nothing to do.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}
