// Stand-in for the DevExpress WinForms library, which no registry here serves: the wizard control
// and its pages, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum Direction
    {
        Forward,
        Backward
    }

    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction)
        {
            Direction = direction;
        }

        public Direction Direction { get; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage page, Direction direction)
        {
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage Page { get; }

        public Direction Direction { get; }
    }

    /// <summary>
    /// A page with a title (Text) and a description; PageValidating is raised before it is left.
    /// </summary>
    public class BaseWizardPage : Panel
    {
        private string _descriptionText;

        public string DescriptionText
        {
            get => _descriptionText;
            set
            {
                _descriptionText = value;
                (Parent as WizardControl)?.ShowDescription(this);
            }
        }

        public event EventHandler<WizardPageValidatingEventArgs> PageValidating;

        internal void OnPageValidating(WizardPageValidatingEventArgs e)
        {
            PageValidating?.Invoke(this, e);
        }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    /// <summary>
    /// Fills its form and shows the selected page under its title and description, above a bar of
    /// Back, Next, Cancel and Finish buttons (Finish on the completion page).
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 64;
        private const int BarHeight = 48;
        private readonly Label _title = new Label { Location = new Point(12, 10), AutoSize = true };
        private readonly Label _description = new Label { Location = new Point(24, 36) };
        private readonly Button _back = new Button { Text = "< Back" };
        private readonly Button _next = new Button { Text = "Next >" };
        private readonly Button _cancel = new Button { Text = "Cancel" };
        private readonly Button _finish = new Button { Text = "Finish" };
        private int _index;

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            _title.Font = new Font(Font.FontFamily, 11, FontStyle.Bold);
            Controls.AddRange(new Control[] { _title, _description, _back, _next, _cancel, _finish });
            _back.Click += (sender, e) => Turn(-1, Direction.Backward);
            _next.Click += (sender, e) => SetNextPage();
            _cancel.Click += (sender, e) => Close(CancelClick);
            _finish.Click += (sender, e) => Close(FinishClick);
        }

        public List<BaseWizardPage> Pages { get; } = new List<BaseWizardPage>();

        public BaseWizardPage SelectedPage => Pages[_index];

        public event EventHandler<WizardPageChangedEventArgs> SelectedPageChanged;

        public event CancelEventHandler CancelClick;

        public event CancelEventHandler FinishClick;

        public void SetNextPage()
        {
            Turn(1, Direction.Forward);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowPage();
        }

        private void Turn(int step, Direction direction)
        {
            var e = new WizardPageValidatingEventArgs(direction);
            SelectedPage.OnPageValidating(e);
            if (!e.Valid)
            {
                MessageBox.Show(FindForm(), e.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _index += step;
            ShowPage();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(SelectedPage, direction));
        }

        internal void ShowDescription(BaseWizardPage page)
        {
            if (Pages.IndexOf(page) == _index) _description.Text = page.DescriptionText;
        }

        private void ShowPage()
        {
            Pages.ForEach(page => page.Visible = page == SelectedPage);
            _title.Text = SelectedPage.Text;
            _description.Text = SelectedPage.DescriptionText;
            _back.Enabled = _index > 0;
            _finish.Visible = SelectedPage is CompletionWizardPage;
            _next.Visible = !_finish.Visible;
        }

        private void Close(CancelEventHandler handler)
        {
            var e = new CancelEventArgs();
            handler?.Invoke(this, e);
            if (!e.Cancel) FindForm()?.Close();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            _description.Size = new Size(Width - 36, HeaderHeight - 36);
            Pages.ForEach(page => page.Bounds = new Rectangle(0, HeaderHeight, Width, Height - HeaderHeight - BarHeight));
            var y = Height - BarHeight + 12;
            _cancel.Location = new Point(Width - 12 - _cancel.Width, y);
            _next.Location = _finish.Location = new Point(_cancel.Left - 6 - _next.Width, y);
            _back.Location = new Point(_next.Left - 6 - _back.Width, y);
        }
    }
}
