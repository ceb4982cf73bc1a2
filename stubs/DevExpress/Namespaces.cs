// Stand-in for DevExpress WinForms: placeholder.
namespace DevExpress.XtraEditors { }
