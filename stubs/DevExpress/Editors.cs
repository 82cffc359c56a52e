// Stand-in for the DevExpress WinForms library, which no registry here serves: the form, labels and
// edits the wizard's form uses, built on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    /// <summary>
    /// Gives the look of the edits it is set on; a layout control is one.
    /// </summary>
    public interface IStyleController
    {
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }

        public IStyleController StyleController { get; set; }
    }

    /// <summary>
    /// Shows the caption of a text written as &lt;href=address&gt;caption&lt;/href&gt;; a click raises
    /// HyperlinkClick with the address.
    /// </summary>
    public class HyperlinkLabelControl : LinkLabel
    {
        private string _link;

        public HyperlinkLabelControl()
        {
            AutoSize = true;
        }

        public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

        public override string Text
        {
            get { return base.Text; }
            set
            {
                var match = Regex.Match(value ?? string.Empty, "<href=([^>]*)>(.*)</href>");
                _link = match.Success ? match.Groups[1].Value : value;
                base.Text = match.Success ? match.Groups[2].Value : value;
            }
        }

        /// <summary>
        /// Mono's shell execute hands no address to the desktop, so where the handler's
        /// Process.Start of the link fails there, the link is given to xdg-open.
        /// </summary>
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            try
            {
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs(_link));
            }
            catch (Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + _link + "\"");
            }
        }
    }

    /// <summary>
    /// An edit with a bindable EditValue: EditValueChanging comes first and can keep the old value,
    /// EditValueChanged follows and the new value is written to the bound source.
    /// </summary>
    public abstract class BaseEdit : Control
    {
        private object _editValue;

        /// <summary>
        /// Shows the bound property from the moment the BindingSource holds its object, and again on
        /// each PropertyChanged: Mono's BindingSource passes neither on before the form is shown.
        /// </summary>
        protected BaseEdit()
        {
            DataBindings.CollectionChanged += (sender, e) =>
            {
                if (!(e.Element is Binding binding) || !(binding.DataSource is BindingSource source)) return;
                source.DataSourceChanged += (s, args) =>
                {
                    var item = source.DataSource;
                    var property = TypeDescriptor.GetProperties(item)[binding.BindingMemberInfo.BindingField];
                    if (property == null) return;
                    EditValue = property.GetValue(item);
                    if (item is INotifyPropertyChanged notifying)
                        notifying.PropertyChanged += (o, change) =>
                        {
                            if (change.PropertyName == property.Name) EditValue = property.GetValue(item);
                        };
                };
            };
        }

        protected bool Showing { get; private set; }

        public IStyleController StyleController { get; set; }

        public event EventHandler<ChangingEventArgs> EditValueChanging;

        public event EventHandler EditValueChanged;

        [Bindable(true)]
        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                var e = new ChangingEventArgs();
                EditValueChanging?.Invoke(this, e);
                if (!e.Cancel) _editValue = value;
                Showing = true;
                ShowValue(_editValue);
                Showing = false;
                if (e.Cancel) return;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                foreach (Binding binding in DataBindings)
                {
                    if (binding.PropertyName == nameof(EditValue) && binding.IsBinding) binding.WriteValue();
                }
            }
        }

        protected abstract void ShowValue(object value);
    }

    /// <summary>
    /// A text edit with its buttons on the right; a button raises ButtonClick.
    /// </summary>
    public class ButtonEdit : BaseEdit
    {
        private readonly TextBox _textBox = new TextBox { Dock = DockStyle.Fill };

        public ButtonEdit()
        {
            Controls.Add(_textBox);
            Height = 22;
            _textBox.TextChanged += (sender, e) =>
            {
                if (!Showing) EditValue = ParseText(_textBox.Text);
            };
        }

        public RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();

        public event EventHandler<ButtonPressedEventArgs> ButtonClick;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (var editorButton in Properties.Buttons)
            {
                var button = new Button { Text = "...", Dock = DockStyle.Right, Width = 28 };
                button.Click += (sender, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs());
                Controls.Add(button);
            }
        }

        protected virtual object ParseText(string text)
        {
            return text;
        }

        protected override void ShowValue(object value)
        {
            _textBox.Text = Convert.ToString(value);
        }
    }

    /// <summary>
    /// A numeric edit: the text is read as a decimal.
    /// </summary>
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        protected override object ParseText(string text)
        {
            return decimal.TryParse(text, out var value) ? value : EditValue;
        }
    }

    /// <summary>
    /// A check box whose EditValue is its bool state.
    /// </summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _checkBox = new CheckBox { Dock = DockStyle.Fill };

        public CheckEdit()
        {
            Controls.Add(_checkBox);
            Height = 23;
            EditValue = false;
            _checkBox.CheckedChanged += (sender, e) =>
            {
                if (!Showing) EditValue = _checkBox.Checked;
            };
        }

        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            _checkBox.Text = Properties.Caption;
        }

        protected override void ShowValue(object value)
        {
            _checkBox.Checked = value is true;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo
    }

    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
    }
}
