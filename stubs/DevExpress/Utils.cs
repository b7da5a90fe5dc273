// Stands in for DevExpress.Utils (DevExpress WinForms suite): booleans, tool tips, appearances, image collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None }

    public enum HorzAlignment { Default, Near }

    public enum Trimming { Default, EllipsisPath }

    /// <summary>A key combination of an editor button (the designer files give none; the stand-in's buttons take no shortcut).</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public Trimming Trimming { get; set; }
    }

    /// <summary>The font and text options a grid column applies when the matching Options.UseXxx flag is set.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        public Font Font { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>One line of a SuperToolTip.</summary>
    public abstract class BaseToolTipItem
    {
        internal abstract string GetText();
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }

        internal override string GetText()
        {
            return AllowHtmlText == DefaultBoolean.True ? Html.ToPlainText(Text) : (Text ?? string.Empty);
        }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        internal override string GetText() { return "----------"; }
    }

    public class ToolTipItemCollection : DXCollection<BaseToolTipItem>
    {
        public ToolTipTitleItem AddTitle(string text)
        {
            ToolTipTitleItem item = new ToolTipTitleItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipItem Add(string text)
        {
            ToolTipItem item = new ToolTipItem { Text = text };
            Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            ToolTipSeparatorItem item = new ToolTipSeparatorItem();
            Add(item);
            return item;
        }
    }

    /// <summary>A tool tip of several lines; shown as the plain text of its lines.</summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection items = new ToolTipItemCollection();

        public ToolTipItemCollection Items { get { return items; } }

        public override string ToString()
        {
            return string.Join(Environment.NewLine, items.Select(i => i.GetText()).Where(t => !string.IsNullOrEmpty(t)));
        }
    }

    /// <summary>Turns the small HTML subset DevExpress allows into plain text.</summary>
    internal static class Html
    {
        public static string ToPlainText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text ?? string.Empty;
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<\s*br\s*/?\s*>", Environment.NewLine, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<[^>]*>", string.Empty);
            return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }
    }

    /// <summary>The serialized images of an ImageCollection (stored in .resx files).</summary>
    [Serializable]
    public class ImageCollectionStreamer : ISerializable
    {
        private readonly List<Image> images = new List<Image>();

        public ImageCollectionStreamer() { }

        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context)
        {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++)
            {
                byte[] data = (byte[])info.GetValue("Image" + i, typeof(byte[]));
                images.Add(Image.FromStream(new MemoryStream(data)));
            }
        }

        internal IList<Image> Images { get { return images; } }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Count", images.Count);
            for (int i = 0; i < images.Count; i++)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    images[i].Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    info.AddValue("Image" + i, ms.ToArray());
                }
            }
        }
    }

    /// <summary>A list of images addressed by index, like an ImageList without a size limit.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> images = new List<Image>();

        public ImageCollection(IContainer container) { container.Add(this); }

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                ImageCollectionStreamer s = new ImageCollectionStreamer();
                foreach (Image i in images) s.Images.Add(i);
                return s;
            }
            set
            {
                images.Clear();
                if (value != null) images.AddRange(value.Images);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Collection base with the AddRange the designer files call.</summary>
    public class DXCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        internal event EventHandler CollectionChanged;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }

        protected virtual void OnChanged()
        {
            EventHandler h = CollectionChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; kept as its SVG text. The stand-in draws no SVG (the buttons fall back to their bitmaps).</summary>
    [Serializable]
    public class SvgImage : ISerializable
    {
        protected SvgImage(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationEntry e in info)
                if (e.Value is string) Content = (string)e.Value;
        }

        public string Content { get; private set; }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Content", Content);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>What a control's MenuManager is: the bar manager or ribbon that owns the menus.</summary>
    public interface IDXMenuManager
    {
    }
}
