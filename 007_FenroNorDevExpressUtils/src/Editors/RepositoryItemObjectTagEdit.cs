/*
 * Provides a DevExpress button editor whose only visible part is a glyph button, which opens a
 * tag-assignment dialog through an IObjectTagEditorLauncher and writes the returned value into the
 * editor. RepositoryItemObjectTagEdit holds the settings and the launcher, and ObjectTagEdit is
 * the control. The view-info and painter classes keep the stock button-edit behaviour. Both static
 * constructors call RegisterObjectTagEdit, so the editor is registered under CustomEditName
 * whichever of the two types is touched first. The ButtonClick handler records which editor was
 * clicked, and the button's Click handler reads the launcher from that recorded editor's
 * Properties.
 */
using FenroNor.ElriTor;
using FenroNor.PlantToolResources.Resources;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;

namespace FenroNor.DevExpressUtils.Editors
{
    [UserRepositoryItem("RegisterObjectTagEdit")]
    public class RepositoryItemObjectTagEdit : RepositoryItemButtonEdit
    {
        #region Private Field

        /// <summary>
        /// Launcher that Assign copies between items; the click handler reaches it through the
        /// clicked editor's Properties rather than reading this field directly.
        /// </summary>
        IObjectTagEditorLauncher _tagEditorLauncher;

        /// <summary>
        /// Editor taken from the ButtonClick sender; while it is still null, the button Click
        /// handler returns without doing anything.
        /// </summary>
        ObjectTagEdit _tagEdit;

        static Image _openTagWindowImage;

        #endregion Private Field

        #region Public Field

        #endregion Public Field

        /// <summary>
        /// Shared key that links EditorTypeName on both the item and the control to the
        /// registration entry.
        /// </summary>
        public const string CustomEditName = "ObjectTagEdit";

        #region Private Method

        static RepositoryItemObjectTagEdit()
        {
            _openTagWindowImage = PlantToolsResources.OpenTagWindow_16x16;

            RegisterObjectTagEdit();
        }

        #endregion Private Method

        #region Public Method

        // https://supportcenter.devexpress.com/ticket/details/t849194/wout-edit-repositoryitemttextbutton

        public RepositoryItemObjectTagEdit()
        {
            // The sender is the editor control; a sender of any other type sets _tagEdit to null.
            ButtonClick += (sender, args) => _tagEdit = sender as ObjectTagEdit;
            Buttons[0].Kind = ButtonPredefines.Glyph;
            Buttons[0].Image = _openTagWindowImage;
            Buttons[0].Click += OnRepositoryItemObjectTagEdit_Click;
            // Hides the text box, so the editor shows only the glyph button.
            this.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        }

        public override string EditorTypeName => CustomEditName;

        public IObjectTagEditorLauncher TagEditorLauncher { get => _tagEditorLauncher; set => _tagEditorLauncher = value; }

        public static void RegisterObjectTagEdit()
        {
            Image img = null;
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(ObjectTagEdit), typeof(RepositoryItemObjectTagEdit), typeof(ObjectTagEditViewInfo), new ObjectTagEditPainter(), true, img));
        }

            /// <summary>
            /// Copies the base settings and, when the source is also a RepositoryItemObjectTagEdit,
            /// its launcher reference. EndUpdate sits in finally so it always balances BeginUpdate,
            /// even on the early return or if base.Assign throws.
            /// </summary>
            public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemObjectTagEdit source = item as RepositoryItemObjectTagEdit;
                if (source == null)
                    return;
                TagEditorLauncher = source.TagEditorLauncher;
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion Public Method

        #region Private Method

        private void OnRepositoryItemObjectTagEdit_Click(object sender, EventArgs e)
        {
            if (_tagEdit?.Properties.TagEditorLauncher == null)
            {
                return;
            }
            // EditValue is set only when the dialog returns true; a false result leaves the
            // current value unchanged.
            if (_tagEdit.Properties.TagEditorLauncher.OpenAssignTagDialog())
			{
                _tagEdit.EditValue = _tagEdit.Properties.TagEditorLauncher.GetValue();
			}
        }
        #endregion Private Method
    }

    [ToolboxItem(true)]
    public class ObjectTagEdit : ButtonEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemObjectTagEdit Properties => base.Properties as RepositoryItemObjectTagEdit;

        static ObjectTagEdit()
        {
            RepositoryItemObjectTagEdit.RegisterObjectTagEdit();
        }
        public ObjectTagEdit()
        {        
        }

        public override string EditorTypeName => RepositoryItemObjectTagEdit.CustomEditName;
    }

    public class ObjectTagEditViewInfo : ButtonEditViewInfo
    {
        public ObjectTagEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    public class ObjectTagEditPainter : ButtonEditPainter
    {
        public ObjectTagEditPainter()
        {
        }
    }
}
