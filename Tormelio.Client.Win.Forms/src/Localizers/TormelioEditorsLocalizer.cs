/*
 * Supplies the captions for the cut, copy, paste, delete, select-all, undo, load and save items in
 * the text-edit and picture-edit context menus, taking the text from TormelioUI.Strings. Any other
 * string id is passed on to the localizer given to the constructor.
 */
using DevExpress.XtraEditors.Controls;
using Solritro.Client.Core;
using DevExpress.Utils.Localization;

namespace Tormelio.Client.Win.Forms.Localizers
{
    class TormelioEditorsLocalizer : Localizer
    {
        /// <summary>
        /// Answers every StringId that the switch does not handle, so it must not be null, or the
        /// default branch throws a NullReferenceException.
        /// </summary>
        XtraLocalizer<StringId> PrevLocalizer { get; set; }

        public TormelioEditorsLocalizer(XtraLocalizer<StringId> prev)
        {
            this.PrevLocalizer = prev;
        }

        /// <summary>
        /// Read on every access, so captions follow whatever TormelioUI.Strings holds at the time.
        /// </summary>
        private static Tormelio.Client.Core.ITormelioStrings Strings { get { return TormelioUI.Strings; } }

        public override string Language
        {
            // Comes from the same strings object as the captions, so the reported language and the
            // menu texts stay in step.
            get { return Strings._Language; }
        }

        public override string GetLocalizedString(StringId id)
        {
            switch (id)
            {
                // Text-edit and picture-edit menus share captions; for example, TextEditMenuCut
                // and PictureEditMenuCut both return CutCaption.
                case StringId.TextEditMenuCut: return Strings.CutCaption;
                case StringId.TextEditMenuCopy: return Strings.CopyCaption;
                case StringId.TextEditMenuPaste: return Strings.PasteCaption;
                case StringId.TextEditMenuDelete: return Strings.DeleteCaption;
                case StringId.TextEditMenuSelectAll: return Strings.SelectAllCaption;
                case StringId.TextEditMenuUndo: return Strings.UndoCaption;
                case StringId.PictureEditMenuCut: return Strings.CutCaption;
                case StringId.PictureEditMenuCopy: return Strings.CopyCaption;
                case StringId.PictureEditMenuPaste: return Strings.PasteCaption;
                case StringId.PictureEditMenuDelete: return Strings.DeleteCaption;
                case StringId.PictureEditMenuLoad: return Strings.LoadCaption;
                case StringId.PictureEditMenuSave: return Strings.SaveCaption;
                // Every id without a case here, including the text-edit paste-and-format items,
                // falls through to the previous localizer unchanged.
                default: return this.PrevLocalizer.GetLocalizedString(id);
            }
        }
    }
}
