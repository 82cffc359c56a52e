// Stand-in for the DevExpress WinForms library, which no registry here serves: the utility types
// and the open-file behavior the wizard's form uses, built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public enum Locations
    {
        Default,
        Top
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link)
        {
            Link = link;
        }

        public string Link { get; }
    }
}

namespace DevExpress.Utils.CommonDialogs
{
    public enum FileBrowserStyle
    {
        Default
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>
    /// Something a control does beside its own work, attached by a <see cref="BehaviorManager"/>.
    /// </summary>
    public abstract class Behavior
    {
        protected internal abstract void Attach(Control control);
    }

    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container)
        {
            container.Add(this);
        }

        public void SetBehaviors(Control control, Behavior[] behaviors)
        {
            foreach (var behavior in behaviors)
            {
                behavior.Attach(control);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Utils.Behaviors.Common
{
    public enum FileIconSize
    {
        Small
    }

    public enum CompletionMode
    {
        FilesAndDirectories
    }

    /// <summary>
    /// The button of a <see cref="ButtonEdit"/> opens a file dialog with the filter and puts the
    /// chosen path into the edit's EditValue.
    /// </summary>
    public class OpenFileBehavior : Behavior
    {
        private readonly string _filter;

        private OpenFileBehavior(string filter)
        {
            _filter = filter;
        }

        public static Behavior Create(Type sourceType, bool showIcon, FileIconSize iconSize, Image defaultImage,
            Image invalidPathImage, CompletionMode mode, string defaultPath, string filter, FileBrowserStyle style)
        {
            return new OpenFileBehavior(filter);
        }

        protected internal override void Attach(Control control)
        {
            var edit = (ButtonEdit)control;
            edit.ButtonClick += (sender, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = _filter })
                {
                    if (dialog.ShowDialog(edit.FindForm()) == DialogResult.OK)
                        edit.EditValue = dialog.FileName;
                }
            };
        }
    }
}

namespace DevExpress.XtraEditors.Behaviors
{
    /// <summary>
    /// Names the ButtonEdit as the source an open-file behavior works on.
    /// </summary>
    public class OpenFileBehaviorSourceForButtonEdit
    {
    }
}
