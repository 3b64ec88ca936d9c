// Stand-in for the DevExpress XtraEditors plain controls (forms, label, button, panel, list boxes) built on
// System.Windows.Forms, and the DXErrorProvider namespace.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        /// <summary>
        /// LookAndFeel is only held, and no skin or style is painted from it, unlike the DevExpress
        /// form.
        /// </summary>
        public XtraForm() { LookAndFeel = new UserLookAndFeel(); }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class XtraUserControl : UserControl
    {
        /// <summary>
        /// LookAndFeel is only held here, and no skin is applied from it.
        /// </summary>
        public XtraUserControl() { LookAndFeel = new UserLookAndFeel(); }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class LabelControl : Label
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>
        /// StyleController is stored and ignored in this stub, whereas DevExpress editors take
        /// their appearance from the assigned style controller.
        /// </summary>
        public object StyleController { get; set; }
        /// <summary>
        /// AllowHtmlString is stored and ignored, so markup in Text is shown as literal characters.
        /// The DevExpress label renders the tags when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        void ApplyAppearance()
        {
            appearance.ApplyTo(this);
            if (appearance.Options.UseTextOptions) TextAlign = appearance.TextOptions.ToContentAlignment();
            FitHeight();
        }

        // Vertical auto size: keep the width, grow the height to the wrapped text.
        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var size = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = size.Height + Padding.Vertical;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight(); }
    }

    public class SimpleButton : Button
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public SimpleButton()
        {
            appearance.Changed += (s, e) => appearance.ApplyTo(this);
            UseVisualStyleBackColor = true;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public object StyleController { get; set; }
        /// <summary>
        /// ImageLocation is stored and ignored here. The Image setter alone places the glyph: left
        /// of the text, or centered when there is no text.
        /// </summary>
        public ImageLocation ImageLocation { get; set; }

        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = value != null && !string.IsNullOrEmpty(Text) ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
                if (value != null && string.IsNullOrEmpty(Text)) ImageAlign = ContentAlignment.MiddleCenter;
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        BorderStyles borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            appearance.Changed += (s, e) => Invalidate();
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>
        /// This LookAndFeel is never read in this stub, so it changes nothing about how the panel
        /// is painted.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // Every border style except NoBorder becomes the one WinForms single-line border, so
            // Simple, Flat, Style3D and the other DevExpress styles all look the same here.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (appearance.Options.UseBackColor) appearance.FillBackground(e.Graphics, ClientRectangle);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// This is a plain bordered panel: the caption bar that the DevExpress GroupControl draws from
    /// its Text is not drawn here.
    /// </summary>
    public class GroupControl : PanelControl
    {
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl() { IntegralHeight = false; }
        public object StyleController { get; set; }
        public int ItemCount { get { return Items.Count; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public string Description { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class ImageListBoxItemCollection : IEnumerable<ImageListBoxItem>
    {
        readonly ListBox.ObjectCollection inner;
        internal ImageListBoxItemCollection(ListBox.ObjectCollection inner) { this.inner = inner; }
        public int Count { get { return inner.Count; } }
        public ImageListBoxItem this[int index] { get { return (ImageListBoxItem)inner[index]; } }
        public int Add(object value) { return Add(value, -1); }
        public int Add(object value, int imageIndex) { return inner.Add(value as ImageListBoxItem ?? new ImageListBoxItem(value, imageIndex)); }
        public void AddRange(ImageListBoxItem[] items) { foreach (var i in items) inner.Add(i); }
        public void Clear() { inner.Clear(); }
        public void RemoveAt(int index) { inner.RemoveAt(index); }
        public IEnumerator<ImageListBoxItem> GetEnumerator() { foreach (var o in inner) yield return (ImageListBoxItem)o; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        readonly ImageListBoxItemCollection items;
        ImageCollection imageList;

        public ImageListBoxControl()
        {
            items = new ImageListBoxItemCollection(base.Items);
            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 20;
        }

        public object StyleController { get; set; }
        public new ImageListBoxItemCollection Items { get { return items; } }
        public int ItemCount { get { return items.Count; } }
        public HorzAlignment GlyphAlignment { get; set; }
        public new object SelectedValue { get { int i = SelectedIndex; return i >= 0 ? items[i].Value : null; } }

        public ImageCollection ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                if (value != null)
                {
                    ItemHeight = Math.Max(value.ImageSize.Height + 4, Font.Height + 4);
                    ColumnWidth = value.ImageSize.Width + 8 + (MultiColumn ? 0 : 0);
                }
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= items.Count) return;
            var item = items[e.Index];
            var r = e.Bounds;
            var img = imageList != null ? imageList.Images[item.ImageIndex] : null;
            string text = item.ToString();
            if (img != null)
            {
                var size = imageList.ImageSize;
                int x = r.X + 2;
                if (GlyphAlignment == HorzAlignment.Center && string.IsNullOrEmpty(text)) x = r.X + (r.Width - size.Width) / 2;
                else if (GlyphAlignment == HorzAlignment.Far) x = r.Right - size.Width - 2;
                e.Graphics.DrawImage(img, new Rectangle(x, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height));
                if (GlyphAlignment == HorzAlignment.Far) r = new Rectangle(r.X, r.Y, r.Width - size.Width - 6, r.Height);
                else r = new Rectangle(r.X + size.Width + 6, r.Y, r.Width - size.Width - 6, r.Height);
            }
            if (r.Width > 4 && !string.IsNullOrEmpty(text))
                TextRenderer.DrawText(e.Graphics, text, e.Font, r, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.DrawFocusRectangle();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1 }

    // Error marks next to controls (wraps the WinForms ErrorProvider).
    public class DXErrorProvider : Component
    {
        readonly ErrorProvider inner = new ErrorProvider();
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : this() { if (container != null) container.Add(this); }
        public ContainerControl ContainerControl { get { return inner.ContainerControl; } set { inner.ContainerControl = value; } }
        public void SetError(Control control, string text) { inner.SetError(control, text ?? string.Empty); }
        /// <summary>
        /// The ErrorType is ignored, so every error shows the one WinForms ErrorProvider icon.
        /// DXErrorProvider shows a different icon for Warning, Information and the other types.
        /// </summary>
        public void SetError(Control control, string text, ErrorType type) { SetError(control, text); }
        public string GetError(Control control) { return inner.GetError(control); }
        public void ClearErrors() { inner.Clear(); }
        protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
    }
}
