/*
 * Adds a popup container editor whose popup form picks its own footer buttons from settings on the
 * editor's repository item. The editor creates a PopupContainerFormOkButton as its popup. When the
 * base form asks for button setup, that form reads ShowOkButton, ShowPopupCloseButton and
 * PopupSizeable from the owning editor's Properties and copies them into the base form's button
 * fields.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;

namespace FenroNor.DevExpressUtils
{
    //registering custom editor
    class PopupContainerEditOKButton : DevExpress.XtraEditors.PopupContainerEdit
    {
        /// <summary>
        /// Runs once, before the first instance is built or a static member is used, so the editor
        /// type is registered before any editor exists.
        /// </summary>
        static PopupContainerEditOKButton()
        {
            RepositoryItemPopupContainerEditOKButton.RegisterPopupContainerEditOKButton();
        }

        public PopupContainerEditOKButton()
            : base()
        {
        }

        public override string EditorTypeName
        {
            get { return "PopupContainerEditOKButton"; }
        }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEditOKButton Properties
        {
            // Yields null when the base item is a different repository item type, because of the
            // as cast.
            get { return base.Properties as RepositoryItemPopupContainerEditOKButton; }
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupContainerFormOkButton(this);
        }
    }

    //implements the new form
    class PopupContainerFormOkButton : DevExpress.XtraEditors.Popup.PopupContainerForm
    {
        public PopupContainerFormOkButton(PopupContainerEditOKButton ownerEdit) : base(ownerEdit) { }

        /// <summary>
        /// Replaces the base button setup and does not call it, so UpdatePopupButtons alone decides
        /// which buttons appear.
        /// </summary>
        protected override void SetupButtons()
        {
            UpdatePopupButtons();
        }

        private RepositoryItemPopupContainerEditOKButton Properties
        {
            get
            {
                // Null when the form was opened by a different editor type; UpdatePopupButtons
                // then returns early and leaves the button fields as they were.
                PopupContainerEditOKButton editOKButton = this.OwnerEdit as PopupContainerEditOKButton;
                if (editOKButton == null)
                {
                    return null;
                }
                return editOKButton.Properties;
            }
        }
        //updates popup/for buttons depends on added properties
        internal void UpdatePopupButtons()
        {
            if (Properties == null)
            {
                return;
            }
            fShowOkButton = Properties.ShowOkButton;
            if (Properties.ShowPopupCloseButton)
            {
                // With both buttons on, the close button is drawn as a caption next to OK; with
                // the close button alone it is drawn as a glyph.
                fCloseButtonStyle = Properties.ShowOkButton ? BlobCloseButtonStyle.Caption : BlobCloseButtonStyle.Glyph;
            }
            else
            {
                fCloseButtonStyle = BlobCloseButtonStyle.None;
            }
            this.AllowSizing = Properties.PopupSizeable;
            // The size bar is hidden only when it would carry nothing: no sizing grip, no OK
            // button and no close button.
            if (this.AllowSizing == false && fShowOkButton == false && fCloseButtonStyle == BlobCloseButtonStyle.None)
            {
                this.ViewInfo.ShowSizeBar = false;
            }
        }
    }
}
