// Stand-in for the DevExpress WinForms library, which no registry here serves: the layout control
// the wizard's pages use, built on System.Windows.Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Size TextSize { get; set; }

        public bool TextVisible { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public Locations TextLocation { get; set; }
    }

    /// <summary>
    /// Only takes room.
    /// </summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible { get; set; }

        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    }

    /// <summary>
    /// Places the control of each item of its Root at the item's place and size, with the item's
    /// text as a caption above it (TextLocation Top).
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize, IStyleController
    {
        private const int Indent = 10;
        private readonly Dictionary<LayoutControlItem, Label> _captions = new Dictionary<LayoutControlItem, Label>();

        public LayoutControlGroup Root { get; set; }

        /// <summary>
        /// This stub lays out only the direct items of Root; DevExpress also places the items of
        /// nested groups.
        /// </summary>
        private IEnumerable<LayoutControlItem> ControlItems =>
            Root?.Items.OfType<LayoutControlItem>().Where(item => item.Control != null) ?? Enumerable.Empty<LayoutControlItem>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            // This stub makes captions only here and only for TextLocation Top, so other items
            // show no text; in DevExpress a caption shows by default to the left of its control.
            foreach (var item in ControlItems.Where(item => item.TextVisible && item.TextLocation == Locations.Top && !string.IsNullOrEmpty(item.Text)))
            {
                _captions[item] = new Label { Text = item.Text, AutoSize = false };
                Controls.Add(_captions[item]);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            foreach (var item in ControlItems)
            {
                var bounds = new Rectangle(new Point(item.Location.X + Indent, item.Location.Y + Indent), item.Size);
                if (_captions.TryGetValue(item, out var caption))
                {
                    var room = item.TextSize.Height + 4;
                    caption.Bounds = new Rectangle(bounds.X, bounds.Y, bounds.Width, room);
                    bounds = new Rectangle(bounds.X, bounds.Y + room, bounds.Width, bounds.Height - room);
                }
                item.Control.Bounds = new Rectangle(bounds.Location, new Size(bounds.Width, System.Math.Min(bounds.Height, item.Control.Height)));
            }
        }
    }
}
