// Stand-in for DevExpress Utils / LookAndFeel / Data: appearance objects, image collections, tool tips,
// the markup string painter, localizer base and the plain enums used by the project and the other stand-ins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        LookAndFeelStyle style = LookAndFeelStyle.Skin;
        bool useDefault = true;
        public event EventHandler StyleChanged;
        public LookAndFeelStyle Style { get { return style; } set { style = value; Fire(); } }
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { useDefault = value; Fire(); } }
        /// <summary>
        /// Setting SkinName in this stub only stores the name and raises no StyleChanged, unlike
        /// DevExpress, where a change of skin raises StyleChanged.
        /// </summary>
        public string SkinName { get; set; }
        void Fire() { if (StyleChanged != null) StyleChanged(this, EventArgs.Empty); }
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        internal AppearanceObject Owner;
        HorzAlignment h; VertAlignment v; WordWrap w;
        public HorzAlignment HAlignment { get { return h; } set { h = value; Touch(); } }
        public VertAlignment VAlignment { get { return v; } set { v = value; Touch(); } }
        public WordWrap WordWrap { get { return w; } set { w = value; Touch(); } }
        void Touch() { if (Owner != null) { Owner.Options.UseTextOptions = true; Owner.OnChanged(); } }

        public ContentAlignment ToContentAlignment()
        {
            switch (h)
            {
                case HorzAlignment.Center: return v == VertAlignment.Top ? ContentAlignment.TopCenter : ContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return v == VertAlignment.Top ? ContentAlignment.TopRight : ContentAlignment.MiddleRight;
                default: return v == VertAlignment.Top ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
            }
        }

        public HorizontalAlignment ToHorizontalAlignment()
        {
            return h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }

    public class AppearanceObject
    {
        Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
        Font font;
        LinearGradientMode gradientMode = LinearGradientMode.Horizontal;
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();

        public AppearanceObject() { textOptions.Owner = this; }

        public event EventHandler Changed;
        internal protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public Color BackColor { get { return backColor; } set { backColor = value; options.UseBackColor = true; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; options.UseForeColor = true; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; options.UseBorderColor = true; OnChanged(); } }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; options.UseFont = value != null; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            backColor = source.backColor; backColor2 = source.backColor2; foreColor = source.foreColor;
            borderColor = source.borderColor; font = source.font; gradientMode = source.gradientMode;
            options.UseBackColor = source.options.UseBackColor; options.UseBorderColor = source.options.UseBorderColor;
            options.UseFont = source.options.UseFont; options.UseForeColor = source.options.UseForeColor;
            options.UseTextOptions = source.options.UseTextOptions;
            textOptions.HAlignment = source.textOptions.HAlignment; textOptions.VAlignment = source.textOptions.VAlignment;
            textOptions.WordWrap = source.textOptions.WordWrap;
            options.UseTextOptions = source.options.UseTextOptions;
            OnChanged();
        }

        // Fills a rectangle with BackColor (and the gradient to BackColor2 when set).
        public void FillBackground(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0 || backColor.IsEmpty) return;
            if (backColor2.IsEmpty) { using (var b = new SolidBrush(backColor)) g.FillRectangle(b, r); return; }
            using (var b = new LinearGradientBrush(r, backColor, backColor2, gradientMode)) g.FillRectangle(b, r);
        }

        // Copies the used colours and font to a WinForms control.
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            // A text box takes no transparent back colour; it keeps its own.
            if (options.UseBackColor && !backColor.IsEmpty && !(backColor.A < 255 && c is TextBoxBase)) c.BackColor = backColor;
            if (options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (options.UseFont && font != null) c.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        string formatString = string.Empty;
        public string FormatString { get { return formatString; } set { formatString = value ?? string.Empty; } }
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (FormatType == FormatType.None || string.IsNullOrEmpty(formatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            string fmt = formatString.Contains("{") ? formatString : "{0:" + formatString + "}";
            try
            {
                if (FormatType == FormatType.Numeric && !(value is IFormattable)) value = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                if (FormatType == FormatType.DateTime && !(value is DateTime)) value = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                return string.Format(CultureInfo.CurrentCulture, fmt, value);
            }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
            catch (InvalidCastException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        public static readonly KeyShortcut Empty = new KeyShortcut();
    }

    // Serialized image list: Int32 count, then per image Int32 length + PNG bytes (see ToBytes).
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        readonly List<Image> images = new List<Image>();
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(byte[] data)
        {
            if (data == null || data.Length < 4) return;
            using (var r = new BinaryReader(new MemoryStream(data)))
            {
                int count = r.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int len = r.ReadInt32();
                    var bytes = r.ReadBytes(len);
                    using (var ms = new MemoryStream(bytes))
                    using (var img = Image.FromStream(ms))
                        images.Add(new Bitmap(img));
                }
            }
        }
        public IList<Image> Images { get { return images; } }

        public static byte[] ToBytes(IEnumerable<Image> source)
        {
            var list = new List<Image>(source);
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write(list.Count);
                foreach (var img in list)
                {
                    using (var one = new MemoryStream())
                    {
                        img.Save(one, ImageFormat.Png);
                        w.Write((int)one.Length);
                        w.Write(one.ToArray());
                    }
                }
                w.Flush();
                return ms.ToArray();
            }
        }
    }

    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var bytes = value as byte[];
            return bytes != null ? new ImageCollectionStreamer(bytes) : base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(byte[]) || base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var s = value as ImageCollectionStreamer;
            if (s != null && destinationType == typeof(byte[])) return ImageCollectionStreamer.ToBytes(s.Images);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class ImageCollectionImages : IEnumerable<Image>
    {
        readonly List<Image> list = new List<Image>();
        readonly List<string> keys = new List<string>();
        internal ImageCollection Owner;
        public int Count { get { return list.Count; } }
        public Image this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }
        public Image this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : list[i]; } }
        public List<string> Keys { get { return keys; } }
        public int Add(Image image) { return Add(image, string.Empty); }
        public int Add(Image image, string key) { list.Add(image); keys.Add(key ?? string.Empty); Owner?.OnChanged(); return list.Count - 1; }
        public void Insert(int index, Image image, string key)
        {
            if (index < 0 || index > list.Count) index = list.Count;
            list.Insert(index, image); keys.Insert(index, key ?? string.Empty); Owner?.OnChanged();
        }
        public void SetKeyName(int index, string name) { if (index >= 0 && index < keys.Count) keys[index] = name ?? string.Empty; }
        public int IndexOf(string key) { return keys.IndexOf(key); }
        public void Clear() { list.Clear(); keys.Clear(); Owner?.OnChanged(); }
        public IEnumerator<Image> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageCollectionImages images = new ImageCollectionImages();
        Size imageSize = new Size(16, 16);
        public ImageCollection() { images.Owner = this; }
        public ImageCollection(IContainer container) : this() { if (container != null) container.Add(this); }

        public event EventHandler Changed;
        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public ImageCollectionImages Images { get { return images; } }
        public Size ImageSize { get { return imageSize; } set { imageSize = value; OnChanged(); } }
        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); foreach (var i in images) s.Images.Add(i); return s; }
            set { images.Clear(); if (value != null) foreach (var i in value.Images) images.Add(i); }
        }
        public void InsertImage(Image image, string name, Type resourceType, int index) { images.Insert(index, image, name); }
        public void AddImage(Image image) { images.Add(image); }
        public void AddImage(Image image, string name) { images.Add(image, name); }
        public void BeginInit() { }
        public void EndInit() { }

        // Draws image number index scaled to ImageSize (or to the given size).
        public void Draw(Graphics g, int index, Rectangle r)
        {
            var img = images[index];
            if (img != null) g.DrawImage(img, r);
        }
    }

    public class ToolTipController : Component
    {
        Form hint;
        Label label;
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { if (container != null) container.Add(this); }

        public void ShowHint(string text, Point screenLocation)
        {
            HideHint();
            if (string.IsNullOrEmpty(text)) return;
            hint = new Form
            {
                FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                TopMost = true, BackColor = SystemColors.Info, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            label = new Label { Text = text, AutoSize = true, ForeColor = SystemColors.InfoText, Padding = new Padding(3), BorderStyle = BorderStyle.FixedSingle };
            hint.Controls.Add(label);
            hint.Location = new Point(screenLocation.X + 12, screenLocation.Y + 16);
            hint.Show();
        }

        public void ShowHint(string text) { ShowHint(text, Cursor.Position); }

        public string ActiveHint { get { return hint != null ? label.Text : null; } }

        public void HideHint()
        {
            if (hint == null) return;
            var h = hint; hint = null; label = null;
            h.Close(); h.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideHint();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }
        public Graphics Graphics { get; private set; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
            return b;
        }

        public Pen GetPen(Color color)
        {
            Pen p;
            if (!pens.TryGetValue(color, out p)) pens[color] = p = new Pen(color);
            return p;
        }

        public void FillRectangle(Color color, Rectangle r) { Graphics.FillRectangle(GetSolidBrush(color), r); }

        public void Dispose()
        {
            foreach (var b in brushes.Values) b.Dispose();
            foreach (var p in pens.Values) p.Dispose();
            brushes.Clear(); pens.Clear();
        }
    }
}

namespace DevExpress.Utils.Text.Internal
{
    public class StringBlock
    {
        public string Text { get; set; }
        public Color ForeColor { get; set; }
        public bool Underline { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool LineBreak { get; set; }
        public override string ToString() { return Text; }
    }
}

namespace DevExpress.Utils.Text
{
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Text.Internal;

    public class StringInfo
    {
        public StringInfo()
        {
            Blocks = new List<StringBlock>();
            BlocksBounds = new List<Rectangle>();
        }
        public List<StringBlock> Blocks { get; private set; }
        public List<Rectangle> BlocksBounds { get; private set; }
        public Rectangle Bounds { get; set; }
        public Font Font { get; set; }
        public string SourceString { get; set; }
    }

    // Lays out and paints the simple markup <color=..>, <u>, <b>, <i>, <br> (closing tags restore the outer state).
    public class StringPainter
    {
        static readonly StringPainter defaultPainter = new StringPainter();
        public static StringPainter Default { get { return defaultPainter; } }

        /// <summary>
        /// The size and href tags are matched and cut out of the text, but Parse has no case for
        /// them, so they change nothing in this stub; DevExpress markup applies a font size and a
        /// hyperlink for these tags.
        /// </summary>
        static readonly Regex Tag = new Regex(@"<(/?)(color|u|b|i|br|size|href)(?:\s*=\s*([^>]*))?>", RegexOptions.IgnoreCase);

        public static List<StringBlock> Parse(string text, Color defaultColor)
        {
            var blocks = new List<StringBlock>();
            var colors = new Stack<Color>();
            colors.Push(defaultColor);
            int u = 0, b = 0, it = 0, pos = 0;
            Action<string> add = s =>
            {
                if (s.Length == 0) return;
                blocks.Add(new StringBlock { Text = s, ForeColor = colors.Peek(), Underline = u > 0, Bold = b > 0, Italic = it > 0 });
            };
            text = text ?? string.Empty;
            foreach (Match m in Tag.Matches(text))
            {
                add(text.Substring(pos, m.Index - pos));
                pos = m.Index + m.Length;
                bool close = m.Groups[1].Value == "/";
                switch (m.Groups[2].Value.ToLowerInvariant())
                {
                    case "color":
                        if (close) { if (colors.Count > 1) colors.Pop(); }
                        else colors.Push(ParseColor(m.Groups[3].Value, colors.Peek()));
                        break;
                    case "u": u += close ? (u > 0 ? -1 : 0) : 1; break;
                    case "b": b += close ? (b > 0 ? -1 : 0) : 1; break;
                    case "i": it += close ? (it > 0 ? -1 : 0) : 1; break;
                    case "br": blocks.Add(new StringBlock { Text = string.Empty, LineBreak = true, ForeColor = colors.Peek() }); break;
                }
            }
            add(text.Substring(pos));
            return blocks;
        }

        static Color ParseColor(string s, Color fallback)
        {
            s = (s ?? string.Empty).Trim().Trim('"', '\'');
            if (s.Length == 0) return fallback;
            try
            {
                if (s.StartsWith("#")) return ColorTranslator.FromHtml(s);
                var parts = s.Split(',');
                if (parts.Length == 3) return Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
                var c = Color.FromName(s);
                return c.IsKnownColor || c.A != 0 ? c : fallback;
            }
            catch (Exception) { return fallback; }
        }

        static Font BlockFont(Font baseFont, StringBlock block)
        {
            var style = baseFont.Style;
            if (block.Underline) style |= FontStyle.Underline;
            if (block.Bold) style |= FontStyle.Bold;
            if (block.Italic) style |= FontStyle.Italic;
            return style == baseFont.Style ? baseFont : new Font(baseFont, style);
        }

        static readonly StringFormat Measure = CreateMeasureFormat();
        static StringFormat CreateMeasureFormat()
        {
            var f = (StringFormat)StringFormat.GenericTypographic.Clone();
            f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
            return f;
        }

        public StringInfo Calculate(Graphics g, AppearanceObject appearance, string text, Rectangle bounds)
        {
            var font = appearance != null ? appearance.Font : Control.DefaultFont;
            var fore = appearance != null && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : SystemColors.WindowText;
            var info = new StringInfo { Bounds = bounds, Font = font, SourceString = text };
            var lines = new List<List<int>> { new List<int>() };
            var sizes = new List<SizeF>();
            foreach (var block in Parse(text, fore))
            {
                info.Blocks.Add(block);
                int index = info.Blocks.Count - 1;
                if (block.LineBreak) { sizes.Add(SizeF.Empty); lines.Add(new List<int>()); continue; }
                var f = BlockFont(font, block);
                sizes.Add(g.MeasureString(block.Text, f, PointF.Empty, Measure));
                if (!ReferenceEquals(f, font)) f.Dispose();
                lines[lines.Count - 1].Add(index);
            }
            for (int i = 0; i < info.Blocks.Count; i++) info.BlocksBounds.Add(Rectangle.Empty);
            float lineHeight = font.GetHeight(g);
            float totalHeight = lineHeight * lines.Count;
            var h = appearance != null ? appearance.TextOptions.HAlignment : HorzAlignment.Default;
            float y = bounds.Y + Math.Max(0, (bounds.Height - totalHeight) / 2);
            foreach (var line in lines)
            {
                float width = 0;
                foreach (var i in line) width += sizes[i].Width;
                float x = bounds.X;
                if (h == HorzAlignment.Center) x += Math.Max(0, (bounds.Width - width) / 2);
                else if (h == HorzAlignment.Far) x += Math.Max(0, bounds.Width - width);
                foreach (var i in line)
                {
                    info.BlocksBounds[i] = new Rectangle((int)x, (int)y, (int)Math.Ceiling(sizes[i].Width), (int)Math.Ceiling(lineHeight));
                    x += sizes[i].Width;
                }
                y += lineHeight;
            }
            return info;
        }

        public void DrawString(GraphicsCache cache, StringInfo info)
        {
            if (cache == null || info == null) return;
            var g = cache.Graphics;
            var clip = g.Clip;
            g.SetClip(info.Bounds, CombineMode.Intersect);
            try
            {
                for (int i = 0; i < info.Blocks.Count; i++)
                {
                    var block = info.Blocks[i];
                    if (block.LineBreak || string.IsNullOrEmpty(block.Text)) continue;
                    var f = BlockFont(info.Font, block);
                    var r = info.BlocksBounds[i];
                    g.DrawString(block.Text, f, cache.GetSolidBrush(block.ForeColor), new PointF(r.X, r.Y), Measure);
                    if (!ReferenceEquals(f, info.Font)) f.Dispose();
                }
            }
            finally { g.Clip = clip; }
        }
    }
}

namespace DevExpress.Utils.Localization
{
    // Base of the string tables (editors: Localizer, grid: GridLocalizer). Subclasses fill the table in
    // PopulateStringTable or override GetLocalizedString.
    public abstract class XtraLocalizer<T> where T : struct
    {
        Dictionary<T, string> table;

        public virtual string Language { get { return "English"; } }

        public virtual string GetLocalizedString(T id)
        {
            if (table == null)
            {
                table = new Dictionary<T, string>();
                PopulateStringTable();
            }
            string s;
            return table.TryGetValue(id, out s) ? s : id.ToString();
        }

        protected virtual void PopulateStringTable() { }

        protected void AddString(T id, string value)
        {
            if (table == null) table = new Dictionary<T, string>();
            table[id] = value;
        }
    }
}
