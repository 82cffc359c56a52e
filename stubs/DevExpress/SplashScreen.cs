// Stand-in for the DevExpress WinForms library, which no registry here serves: the splash screen
// manager the wizard shows its wait form with, built on System.Windows.Forms.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>
    /// Shows one form of a given type over the others until CloseForm.
    /// </summary>
    public static class SplashScreenManager
    {
        private static Form _form;

        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut)
        {
            CloseForm();
            _form = (Form)Activator.CreateInstance(formType);
            _form.StartPosition = FormStartPosition.CenterScreen;
            _form.TopMost = true;
            _form.Show();
            _form.Refresh();
        }

        public static void CloseForm()
        {
            _form?.Close();
            _form = null;
        }
    }
}
