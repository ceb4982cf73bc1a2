using DevExpress.Skins.XtraForm;
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using FenroNor.PlantToolsCommon.HelpAuthoring;

namespace FenroNor.PlantToolsCommon
{
  public class XtraFormWithHelpButton : DevExpress.XtraEditors.XtraForm
  {
    System.ComponentModel.IContainer components;

    public XtraFormWithHelpButton()
    {
      InitializeComponent();

      // The handler detaches itself on first Shown, so tooltips are applied only once per form.
      Shown += OnShownAttachHelpToolTips;
    }

    private void OnShownAttachHelpToolTips(object sender, EventArgs e)
    {
      Shown -= OnShownAttachHelpToolTips;

      // Applying the tool tips in the constructor could lead to some "strange" behaviour,
      // because the Controls of the form that creates this
      // type of form are not initialized until the next
      // GUI-cycle. For easy detection of help links
      // delay all till the current cycle is complete.
      HelpToolTips.Apply(this);
    }

    protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
    {
      // Cancelling keeps Windows from entering the question-mark cursor mode; the help page opens
      // instead.
      e.Cancel = true;
      HelpContextJump.ShowDialogPage(this);
    }

    protected override FormPainter CreateFormBorderPainter()
    {
      return new CustomFormPainter(this, DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel);
    }

    #region Windows Form Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      // 
      // XtraFormWithHelpButton
      // 
      AutoScaleMode = AutoScaleMode.Font;
      Text = "XtraFormWithHelpButton";
    }
    #endregion Windows Form Designer generated code
  }

  public class CustomFormPainter : FormPainter
  {
    public CustomFormPainter(System.Windows.Forms.Control? owner, DevExpress.Skins.ISkinProvider provider)
    : base(owner, provider)
    { }

    protected override bool ShouldAddHelpButton(Form form)
    {
      // The caption help button is drawn only when HelpButton is set and a help page exists for
      // the form.
      bool tmpResult = form?.HelpButton == true && HelpContextJump.HasDialogPage(form);
      return tmpResult;
    }
  }
}
