// Stand-in for DevExpress XtraEditors repository items (the editors' Properties objects), editor buttons,
// item collections, masks and the editors localizer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public event EventHandler Changed;
        AutoCompleteType autoComplete = AutoCompleteType.Default;
        string editMask = string.Empty;
        MaskType maskType = MaskType.None;
        bool saveLiteral = true;
        public AutoCompleteType AutoComplete { get { return autoComplete; } set { autoComplete = value; Fire(); } }
        public string EditMask { get { return editMask; } set { editMask = value ?? string.Empty; Fire(); } }
        public MaskType MaskType { get { return maskType; } set { maskType = value; Fire(); } }
        public bool SaveLiteral { get { return saveLiteral; } set { saveLiteral = value; Fire(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public void Assign(MaskProperties m)
        {
            autoComplete = m.autoComplete; editMask = m.editMask; maskType = m.maskType; saveLiteral = m.saveLiteral;
            UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; Fire();
        }

        // True when text is acceptable as a complete value (empty text is always accepted).
        public bool IsMatch(string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(editMask)) return true;
            // In this stub, Numeric and DateTime masks only check that the text parses with the
            // current culture, and the EditMask string is ignored for them. Simple, Custom and
            // None masks accept any text. In DevExpress the EditMask pattern governs input, so a
            // Numeric mask of "d" rejects "1.5", which this check accepts.
            switch (maskType)
            {
                case MaskType.RegEx:
                case MaskType.Regular:
                    return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + editMask + ")$");
                case MaskType.Numeric:
                    decimal d; return decimal.TryParse(text, out d);
                case MaskType.DateTime:
                case MaskType.DateTimeAdvancingCaret:
                    DateTime t; return DateTime.TryParse(text, out t);
                default: return true;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Delete, OK, Undo, Redo, Search, Clear, SpinUp, SpinDown, SpinLeft, SpinRight }
    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, Style4, Style5, Style6, Style7, Style8, Style9, Style10, Style11, Style12, Style13, Style14, Style15, Style16, UserDefined }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class EditorButton
    {
        ButtonPredefines kind;
        string caption = string.Empty, toolTip = string.Empty;
        int width = -1;
        bool enabled = true, visible = true, isLeft;
        Image image;
        ImageLocation imageLocation = ImageLocation.MiddleCenter;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; Appearance = new AppearanceObject(); Shortcut = KeyShortcut.Empty; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, object superTip, bool enableImageTransparency)
            : this(kind)
        {
            this.caption = caption ?? string.Empty; this.width = width; this.enabled = enabled; this.visible = visible;
            this.isLeft = isLeft; this.imageLocation = imageLocation; this.image = image;
            Shortcut = shortcut ?? KeyShortcut.Empty;
            if (appearance != null) Appearance = appearance;
            this.toolTip = toolTip ?? string.Empty; Tag = tag; SuperTip = superTip;
            EnableImageTransparency = enableImageTransparency;
        }

        public event EventHandler Changed;
        void Fire() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public ButtonPredefines Kind { get { return kind; } set { kind = value; Fire(); } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Fire(); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? string.Empty; Fire(); } }
        public int Width { get { return width; } set { width = value; Fire(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Fire(); } }
        public bool Visible { get { return visible; } set { visible = value; Fire(); } }
        public bool IsLeft { get { return isLeft; } set { isLeft = value; Fire(); } }
        public Image Image { get { return image; } set { image = value; Fire(); } }
        public ImageLocation ImageLocation { get { return imageLocation; } set { imageLocation = value; Fire(); } }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public object Tag { get; set; }
        public object SuperTip { get; set; }
        public bool EnableImageTransparency { get; set; }
        public int Index { get { return Collection != null ? Collection.IndexOf(this) : -1; } }
        public EditorButtonCollection Collection { get; internal set; }
        public bool IsDefaultButton { get; internal set; }

        public EditorButton Clone()
        {
            var b = new EditorButton(kind, caption, width, enabled, visible, isLeft, imageLocation, image, Shortcut, null, toolTip, Tag, SuperTip, EnableImageTransparency);
            b.Appearance.Assign(Appearance);
            return b;
        }

        // The text a plain button shows for this kind (a glyph character, or the caption for Glyph buttons).
        public string DisplayGlyph
        {
            get
            {
                switch (kind)
                {
                    case ButtonPredefines.Glyph: return image != null ? string.Empty : caption;
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "\u25BE";
                    case ButtonPredefines.Up: return "\u25B4";
                    case ButtonPredefines.Left: return "\u25C2";
                    case ButtonPredefines.Right: return "\u25B8";
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "\u00D7";
                    case ButtonPredefines.OK: return "\u2713";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Undo: return "\u21B6";
                    case ButtonPredefines.Redo: return "\u21B7";
                    default: return caption;
                }
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;
        void Fire() { if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }
        void OnButtonChanged(object sender, EventArgs e) { Fire(); }

        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) if (b != null) Items.Add(Hook(b)); Fire(); }
        EditorButton Hook(EditorButton b) { b.Changed -= OnButtonChanged; b.Changed += OnButtonChanged; b.Collection = this; return b; }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, Hook(item)); Fire(); }
        protected override void SetItem(int index, EditorButton item) { this[index].Changed -= OnButtonChanged; base.SetItem(index, Hook(item)); Fire(); }
        protected override void RemoveItem(int index) { this[index].Changed -= OnButtonChanged; this[index].Collection = null; base.RemoveItem(index); Fire(); }
        protected override void ClearItems() { foreach (var b in this) { b.Changed -= OnButtonChanged; b.Collection = null; } base.ClearItems(); Fire(); }

        public void Assign(EditorButtonCollection source)
        {
            foreach (var b in this) b.Changed -= OnButtonChanged;
            Items.Clear();
            foreach (var b in source) Items.Add(Hook(b.Clone()));
            Fire();
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    // Items of a combo box (plain objects; strings in the project).
    public class ComboBoxItemCollection : Collection<object>
    {
        public event EventHandler CollectionChanged;
        protected void Fire() { if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }
        int lockCount;
        public void BeginUpdate() { lockCount++; }
        public void EndUpdate() { if (--lockCount <= 0) { lockCount = 0; Fire(); } }
        public void AddRange(object[] items) { if (items == null) return; foreach (var i in items) { Items.Add(i); OnItemAdded(i); } Fire(); }
        protected virtual void OnItemAdded(object item) { }
        internal void NotifyItemChanged() { if (lockCount == 0) Fire(); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); OnItemAdded(item); if (lockCount == 0) Fire(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); OnItemAdded(item); if (lockCount == 0) Fire(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); if (lockCount == 0) Fire(); }
        protected override void ClearItems() { base.ClearItems(); if (lockCount == 0) Fire(); }

        // Index of an item equal to value (or whose value/text equals it).
        public virtual int IndexOfValue(object value)
        {
            if (value == null || value == DBNull.Value) return -1;
            int i = IndexOf(value);
            if (i >= 0) return i;
            string s = value.ToString();
            for (i = 0; i < Count; i++) if (this[i] != null && this[i].ToString() == s) return i;
            return -1;
        }

        public virtual object GetValue(int index) { return index >= 0 && index < Count ? this[index] : null; }
        public virtual string GetDisplayText(int index) { var o = GetValue(index); return o == null ? string.Empty : o.ToString(); }
    }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() : this(string.Empty, null, -1) { }
        public ImageComboBoxItem(object value) : this(value == null ? string.Empty : value.ToString(), value, -1) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { this.description = description; this.value = value; this.imageIndex = imageIndex; }
        string description; object value; int imageIndex;
        internal ComboBoxItemCollection Owner;
        public string Description { get { return description; } set { description = value; if (Owner != null) Owner.NotifyItemChanged(); } }
        public object Value { get { return value; } set { this.value = value; if (Owner != null) Owner.NotifyItemChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; if (Owner != null) Owner.NotifyItemChanged(); } }
        public override string ToString() { return Description ?? string.Empty; }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } set { base[index] = value; } }
        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }
        public void Add(ImageComboBoxItem item) { base.Add(item); }
        public ImageComboBoxItem GetItem(object value) { int i = IndexOfValue(value); return i < 0 ? null : this[i]; }
        protected override void OnItemAdded(object item) { var i = item as ImageComboBoxItem; if (i != null) i.Owner = this; }

        public override int IndexOfValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                var v = this[i].Value;
                if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString())) return i;
            }
            return -1;
        }
        public override object GetValue(int index) { return index >= 0 && index < Count ? this[index].Value : null; }
        public override string GetDisplayText(int index) { return index >= 0 && index < Count ? this[index].Description : string.Empty; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(string.Empty, string.Empty) { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 0) { }
        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default) { }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible; Alignment = alignment;
            FormatType = formatType; FormatString = formatString ?? string.Empty;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] { get { foreach (var c in this) if (c.FieldName == fieldName) return c; return null; } }
    }

    public enum StringId
    {
        None, OK, Cancel, CaptionError, InvalidValueText,
        TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll,
        PictureEditMenuCut, PictureEditMenuCopy, PictureEditMenuPaste, PictureEditMenuDelete, PictureEditMenuLoad, PictureEditMenuSave,
        PictureEditOpenFileTitle, PictureEditSaveFileTitle, PictureEditOpenFileFilter, PictureEditSaveFileFilter,
        DateEditToday, DateEditClear, LookUpEditValueIsNull, LookUpColumnDefaultCaption, ImagePopupEmpty
    }

    // Editors string table; Active is what the editors read when they build their menus and popups.
    public class Localizer : XtraLocalizer<StringId>
    {
        static Localizer active;
        public static event EventHandler ActiveChanged;

        public Localizer() { }

        public static Localizer Active
        {
            get { return active ?? (active = CreateDefaultLocalizer()); }
            set
            {
                active = value ?? CreateDefaultLocalizer();
                if (ActiveChanged != null) ActiveChanged(active, EventArgs.Empty);
            }
        }

        public static Localizer CreateDefaultLocalizer() { return new Localizer(); }

        public static string GetString(StringId id) { return Active.GetLocalizedString(id); }

        protected override void PopulateStringTable()
        {
            AddString(StringId.None, string.Empty);
            AddString(StringId.OK, "&OK");
            AddString(StringId.Cancel, "&Cancel");
            AddString(StringId.CaptionError, "Error");
            AddString(StringId.InvalidValueText, "Invalid Value");
            AddString(StringId.TextEditMenuUndo, "&Undo");
            AddString(StringId.TextEditMenuCut, "Cu&t");
            AddString(StringId.TextEditMenuCopy, "&Copy");
            AddString(StringId.TextEditMenuPaste, "&Paste");
            AddString(StringId.TextEditMenuDelete, "&Delete");
            AddString(StringId.TextEditMenuSelectAll, "Select &All");
            AddString(StringId.PictureEditMenuCut, "Cut");
            AddString(StringId.PictureEditMenuCopy, "Copy");
            AddString(StringId.PictureEditMenuPaste, "Paste");
            AddString(StringId.PictureEditMenuDelete, "Delete");
            AddString(StringId.PictureEditMenuLoad, "Load");
            AddString(StringId.PictureEditMenuSave, "Save");
            AddString(StringId.PictureEditOpenFileTitle, "Open");
            AddString(StringId.PictureEditSaveFileTitle, "Save As");
            AddString(StringId.PictureEditOpenFileFilter, "Image files|*.png;*.jpg;*.jpeg;*.gif;*.bmp;*.ico|All files|*.*");
            AddString(StringId.PictureEditSaveFileFilter, "PNG|*.png|JPEG|*.jpg|Bitmap|*.bmp");
            AddString(StringId.DateEditToday, "Today");
            AddString(StringId.DateEditClear, "Clear");
            AddString(StringId.LookUpEditValueIsNull, "[EditValue is null]");
            AddString(StringId.LookUpColumnDefaultCaption, "Name");
            AddString(StringId.ImagePopupEmpty, "(Empty)");
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) if (i != null && !Contains(i)) Add(i); }
        public RepositoryItem this[string name] { get { foreach (var i in this) if (i.Name == name) return i; return null; } }
    }

    // Base of all editor settings objects. CreateEditor() builds a stand-alone editor configured from the item
    // (the grid uses it for in-place editing; the editor's Properties share this item's event handlers).
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();
        bool readOnly, autoHeight = true, allowFocused = true;
        BorderStyles borderStyle = BorderStyles.Default;
        string nullText = string.Empty;
        int initCount;

        public RepositoryItem() { appearance.Changed += (s, e) => OnPropertiesChanged(); }

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? string.Empty; OnPropertiesChanged(); } }
        public AppearanceObject Appearance { get { return appearance; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsLoading { get { return initCount > 0; } }

        public event EventHandler PropertiesChanged;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        protected internal virtual void OnPropertiesChanged()
        {
            if (initCount > 0) return;
            if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }

        internal void RaiseEditValueChanged(object sender) { if (EditValueChanged != null) EditValueChanged(sender, EventArgs.Empty); }
        internal bool RaiseEditValueChanging(object sender, object oldValue, object newValue)
        {
            if (EditValueChanging == null) return true;
            var e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(sender, e);
            return !e.Cancel;
        }

        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }
        public void BeginUpdate() { BeginInit(); }
        public void EndUpdate() { EndInit(); }

        public virtual BaseEdit CreateEditor()
        {
            var editor = CreateEditorInstance();
            editor.Properties.Assign(this);
            return editor;
        }

        protected virtual BaseEdit CreateEditorInstance() { return new TextEdit(); }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null || item == this) return;
            initCount++;
            try
            {
                Name = item.Name; Tag = item.Tag; readOnly = item.readOnly; autoHeight = item.autoHeight;
                allowFocused = item.allowFocused; borderStyle = item.borderStyle; nullText = item.nullText;
                appearance.Assign(item.appearance);
                displayFormat.FormatString = item.displayFormat.FormatString; displayFormat.FormatType = item.displayFormat.FormatType;
                editFormat.FormatString = item.editFormat.FormatString; editFormat.FormatType = item.editFormat.FormatType;
                EditValueChanged = item.EditValueChanged;
                EditValueChanging = item.EditValueChanging;
            }
            finally { initCount--; }
            OnPropertiesChanged();
        }

        // Text shown for a value when the editor is not active (grid cells use it).
        public virtual string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue == DBNull.Value) return nullText;
            return displayFormat.GetDisplayText(editValue);
        }

        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            return format != null && editValue != null && editValue != DBNull.Value && !string.IsNullOrEmpty(format.FormatString)
                ? format.GetDisplayText(editValue) : GetDisplayText(editValue);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly MaskProperties mask = new MaskProperties();
        char passwordChar;
        int maxLength;
        CharacterCasing casing = CharacterCasing.Normal;

        public RepositoryItemTextEdit() { mask.Changed += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName { get { return "TextEdit"; } }
        public MaskProperties Mask { get { return mask; } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnPropertiesChanged(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; OnPropertiesChanged(); } }
        public bool UseSystemPasswordChar { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new TextEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var t = item as RepositoryItemTextEdit;
            if (t != null) { mask.Assign(t.mask); passwordChar = t.passwordChar; maxLength = t.maxLength; casing = t.casing; }
            base.Assign(item);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        DefaultBoolean allowHtmlDraw = DefaultBoolean.Default;
        ScrollBars scrollBars = ScrollBars.Vertical;
        bool wordWrap = true;
        public override string EditorTypeName { get { return "MemoEdit"; } }
        public DefaultBoolean AllowHtmlDraw { get { return allowHtmlDraw; } set { allowHtmlDraw = value; OnPropertiesChanged(); } }
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new MemoEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var m = item as RepositoryItemMemoEdit;
            if (m != null) { allowHtmlDraw = m.allowHtmlDraw; scrollBars = m.scrollBars; wordWrap = m.wordWrap; AcceptsReturn = m.AcceptsReturn; AcceptsTab = m.AcceptsTab; }
            base.Assign(item);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();
        TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit() { buttons.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get { return buttons; } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        // Kind of the button shown when Buttons is empty (null: none).
        protected internal virtual ButtonPredefines? DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }

        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { if (ButtonPressed != null) ButtonPressed(sender, e); }
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { if (ButtonClick != null) ButtonClick(sender, e); }

        protected override BaseEdit CreateEditorInstance() { return new ButtonEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var b = item as RepositoryItemButtonEdit;
            if (b != null)
            {
                buttons.Assign(b.buttons); textEditStyle = b.textEditStyle;
                ButtonClick = b.ButtonClick; ButtonPressed = b.ButtonPressed;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        int actionButtonIndex;
        public int ActionButtonIndex { get { return actionButtonIndex; } set { actionButtonIndex = value; OnPropertiesChanged(); } }
        public bool PopupSizeable { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool ImmediatePopup { get; set; }
        public event EventHandler Popup;
        public event EventHandler Closed;
        protected internal override ButtonPredefines? DefaultButtonKind { get { return ButtonPredefines.Combo; } }
        internal void RaisePopup(object sender) { if (Popup != null) Popup(sender, EventArgs.Empty); }
        internal void RaiseClosed(object sender) { if (Closed != null) Closed(sender, EventArgs.Empty); }

        public override void Assign(RepositoryItem item)
        {
            var p = item as RepositoryItemPopupBase;
            if (p != null)
            {
                actionButtonIndex = p.actionButtonIndex; PopupSizeable = p.PopupSizeable; PopupFormSize = p.PopupFormSize;
                PopupFormMinSize = p.PopupFormMinSize; ImmediatePopup = p.ImmediatePopup; Popup = p.Popup; Closed = p.Closed;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        readonly ComboBoxItemCollection items;
        public RepositoryItemComboBox() { items = CreateItemCollection(); items.CollectionChanged += (s, e) => OnPropertiesChanged(); }
        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get { return items; } }
        public int DropDownRows { get; set; } = 7;
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) { if (SelectedIndexChanged != null) SelectedIndexChanged(sender, EventArgs.Empty); }
        protected override BaseEdit CreateEditorInstance() { return new ComboBoxEdit(); }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue == DBNull.Value) return NullText;
            int i = items.IndexOfValue(editValue);
            return i >= 0 ? items.GetDisplayText(i) : base.GetDisplayText(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var c = item as RepositoryItemComboBox;
            if (c != null)
            {
                items.BeginUpdate(); items.Clear(); foreach (var i in c.items) items.Add(i); items.EndUpdate();
                DropDownRows = c.DropDownRows; SelectedIndexChanged = c.SelectedIndexChanged;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        public ImageCollection SmallImages { get; set; }
        public ImageCollection LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new ImageComboBoxEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var c = item as RepositoryItemImageComboBox;
            if (c != null) { SmallImages = c.SmallImages; LargeImages = c.LargeImages; GlyphAlignment = c.GlyphAlignment; }
            base.Assign(item);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        readonly RepositoryItemTimeEdit vistaTime = new RepositoryItemTimeEdit();
        public override string EditorTypeName { get { return "DateEdit"; } }
        public RepositoryItemTimeEdit VistaTimeProperties { get { return vistaTime; } }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new DateEdit(); }

        public override string GetDisplayText(object editValue)
        {
            if (editValue is DateTime)
            {
                var d = (DateTime)editValue;
                if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.GetDisplayText(d);
                return d.ToString("d");
            }
            return base.GetDisplayText(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var d = item as RepositoryItemDateEdit;
            if (d != null) { vistaTime.Assign(d.vistaTime); MinValue = d.MinValue; MaxValue = d.MaxValue; VistaDisplayMode = d.VistaDisplayMode; VistaEditTime = d.VistaEditTime; }
            base.Assign(item);
        }
    }

    // Settings of the time part of the date editor.
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }
        protected internal override ButtonPredefines? DefaultButtonKind { get { return null; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue, increment = 1;
        public override string EditorTypeName { get { return "SpinEdit"; } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get; set; } = true;
        protected internal override ButtonPredefines? DefaultButtonKind { get { return null; } }
        protected override BaseEdit CreateEditorInstance() { return new SpinEdit(); }

        // Clamps to MinValue..MaxValue (no limits while both are 0).
        public decimal Clamp(decimal v)
        {
            if (minValue == 0 && maxValue == 0) return v;
            return Math.Max(minValue, Math.Min(maxValue, v));
        }

        public override void Assign(RepositoryItem item)
        {
            var s = item as RepositoryItemSpinEdit;
            if (s != null) { minValue = s.minValue; maxValue = s.maxValue; increment = s.increment; IsFloatValue = s.IsFloatValue; }
            base.Assign(item);
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "CalcEdit"; } }
        public int Precision { get; set; } = 6;
        protected override BaseEdit CreateEditorInstance() { return new CalcEdit(); }

        public override string GetDisplayText(object editValue)
        {
            if (editValue != null && editValue != DBNull.Value && string.IsNullOrEmpty(DisplayFormat.FormatString) && !string.IsNullOrEmpty(EditFormat.FormatString))
                return EditFormat.GetDisplayText(editValue);
            return base.GetDisplayText(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var c = item as RepositoryItemCalcEdit;
            if (c != null) Precision = c.Precision;
            base.Assign(item);
        }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = string.Empty, valueMember = string.Empty;
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public bool ShowFooter { get; set; }

        // The rows of DataSource (IList / IListSource / enumerable), and value access by (dotted) member name.
        public IList GetRows() { return LookUpData.GetRows(dataSource); }
        public object GetRowValue(object row, string member) { return LookUpData.GetValue(dataSource, row, member); }

        public object GetRowByKeyValue(object key)
        {
            if (key == null || key == DBNull.Value) return null;
            foreach (var row in GetRows())
                if (LookUpData.KeysEqual(string.IsNullOrEmpty(valueMember) ? row : GetRowValue(row, valueMember), key)) return row;
            return null;
        }

        public object GetKeyValue(object row) { return row == null ? null : string.IsNullOrEmpty(valueMember) ? row : GetRowValue(row, valueMember); }

        public string GetRowDisplayText(object row)
        {
            if (row == null) return string.Empty;
            var v = string.IsNullOrEmpty(displayMember) ? row : GetRowValue(row, displayMember);
            return v == null || v == DBNull.Value ? string.Empty : Convert.ToString(v);
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue == DBNull.Value) return NullText;
            var row = GetRowByKeyValue(editValue);
            if (row != null) return GetRowDisplayText(row);
            return Convert.ToString(editValue);
        }

        public override void Assign(RepositoryItem item)
        {
            var l = item as RepositoryItemLookUpEditBase;
            if (l != null) { dataSource = l.dataSource; displayMember = l.displayMember; valueMember = l.valueMember; ShowFooter = l.ShowFooter; }
            base.Assign(item);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        public override string EditorTypeName { get { return "LookUpEdit"; } }
        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public bool ShowHeader { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        protected override BaseEdit CreateEditorInstance() { return new LookUpEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var l = item as RepositoryItemLookUpEdit;
            if (l != null) { columns.Clear(); foreach (var c in l.columns) columns.Add(c); ShowHeader = l.ShowHeader; ShowLines = l.ShowLines; DropDownRows = l.DropDownRows; }
            base.Assign(item);
        }
    }

    // View is the grid stand-in's GridView (typed object here: the grid assembly references this one). The popup
    // reads its Columns (FieldName, Caption, Visible, VisibleIndex) by reflection.
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        public override string EditorTypeName { get { return "GridLookUpEdit"; } }
        public object View { get; set; }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        protected override BaseEdit CreateEditorInstance() { return new GridLookUpEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var g = item as RepositoryItemGridLookUpEdit;
            if (g != null) { View = g.View; repositoryItems.Clear(); foreach (var r in g.repositoryItems) repositoryItems.Add(r); }
            base.Assign(item);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "Check";
        CheckStyles checkStyle = CheckStyles.Standard;
        int radioGroupIndex = -1;
        HorzAlignment glyphAlignment = HorzAlignment.Default;
        public override string EditorTypeName { get { return "CheckEdit"; } }
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get { return glyphAlignment; } set { glyphAlignment = value; OnPropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) { if (CheckedChanged != null) CheckedChanged(sender, EventArgs.Empty); }
        protected override BaseEdit CreateEditorInstance() { return new CheckEdit(); }

        public override string GetDisplayText(object editValue)
        {
            return IsChecked(editValue) ? "Checked" : "Unchecked";
        }

        public bool IsChecked(object editValue)
        {
            if (editValue == null || editValue == DBNull.Value) return false;
            if (Equals(editValue, ValueChecked)) return true;
            if (editValue is bool) return (bool)editValue;
            bool b;
            return bool.TryParse(editValue.ToString(), out b) && b;
        }

        public override void Assign(RepositoryItem item)
        {
            var c = item as RepositoryItemCheckEdit;
            if (c != null)
            {
                caption = c.caption; checkStyle = c.checkStyle; radioGroupIndex = c.radioGroupIndex; glyphAlignment = c.glyphAlignment;
                ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked; CheckedChanged = c.CheckedChanged;
            }
            base.Assign(item);
        }
    }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        bool showMenu = true;
        PictureSizeMode sizeMode = PictureSizeMode.Clip;
        public override string EditorTypeName { get { return "PictureEdit"; } }
        public bool ShowMenu { get { return showMenu; } set { showMenu = value; OnPropertiesChanged(); } }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
        public event EventHandler ImageChanged;
        internal void RaiseImageChanged(object sender) { if (ImageChanged != null) ImageChanged(sender, EventArgs.Empty); }
        protected override BaseEdit CreateEditorInstance() { return new PictureEdit(); }
        public override string GetDisplayText(object editValue) { return string.Empty; }

        public override void Assign(RepositoryItem item)
        {
            var p = item as RepositoryItemPictureEdit;
            if (p != null) { showMenu = p.showMenu; sizeMode = p.sizeMode; ImageChanged = p.ImageChanged; }
            base.Assign(item);
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "HyperLinkEdit"; } }
        public bool SingleClick { get; set; }
        public ExportMode ExportMode { get; set; }
        public string Caption { get; set; }
        public Color LinkColor { get; set; } = Color.Blue;
        public event OpenLinkEventHandler OpenLink;
        internal bool RaiseOpenLink(object sender, OpenLinkEventArgs e) { if (OpenLink != null) OpenLink(sender, e); return e.Handled; }
        protected internal override ButtonPredefines? DefaultButtonKind { get { return null; } }
        protected override BaseEdit CreateEditorInstance() { return new HyperLinkEdit(); }

        public override void Assign(RepositoryItem item)
        {
            var h = item as RepositoryItemHyperLinkEdit;
            if (h != null) { SingleClick = h.SingleClick; ExportMode = h.ExportMode; Caption = h.Caption; LinkColor = h.LinkColor; OpenLink = h.OpenLink; }
            base.Assign(item);
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10;
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int Step { get { return step; } set { step = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        protected override BaseEdit CreateEditorInstance() { return new ProgressBarControl(); }

        public override void Assign(RepositoryItem item)
        {
            var p = item as RepositoryItemProgressBar;
            if (p != null) { minimum = p.minimum; maximum = p.maximum; step = p.step; ShowTitle = p.ShowTitle; PercentView = p.PercentView; }
            base.Assign(item);
        }
    }

    // Row and member access for lookup data sources (lists, IListSource, ITypedList, nested "A.B" paths).
    public static class LookUpData
    {
        public static IList GetRows(object dataSource)
        {
            if (dataSource == null) return new object[0];
            var src = dataSource as IListSource;
            if (src != null) return src.GetList() ?? new object[0];
            var list = dataSource as IList;
            if (list != null) return list;
            var en = dataSource as IEnumerable;
            if (en != null && !(dataSource is string)) { var l = new ArrayList(); foreach (var o in en) l.Add(o); return l; }
            return new object[0];
        }

        public static object GetValue(object dataSource, object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = null;
            var typed = GetRows(dataSource) as ITypedList;
            if (typed != null)
            {
                try { pd = typed.GetItemProperties(null).Find(member, false); } catch (Exception) { pd = null; }
            }
            if (pd != null)
            {
                try { return pd.GetValue(row); } catch (Exception) { }
            }
            object cur = row;
            foreach (var part in member.Split('.'))
            {
                if (cur == null || cur == DBNull.Value) return null;
                var p = TypeDescriptor.GetProperties(cur).Find(part, false);
                if (p != null) { cur = p.GetValue(cur); continue; }
                var f = cur.GetType().GetField(part);
                if (f != null) { cur = f.GetValue(cur); continue; }
                return null;
            }
            return cur;
        }

        public static bool KeysEqual(object a, object b)
        {
            if (a == null || a == DBNull.Value) return b == null || b == DBNull.Value;
            if (b == null || b == DBNull.Value) return false;
            if (Equals(a, b)) return true;
            if (a.GetType().IsEnum || b.GetType().IsEnum)
            {
                try { return Convert.ToInt64(a) == Convert.ToInt64(b); } catch (Exception) { return false; }
            }
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
            }
            return false;
        }
    }
}
