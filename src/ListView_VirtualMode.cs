using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DiskRecovery
{
    /// <summary>
    /// Details list in VirtualMode over a cache of ListViewItem. RetrieveVirtualItem hands out
    /// the cached items themselves, so setting Checked on them, or on an item from GetItemAt,
    /// changes what is drawn. The check boxes are painted here from each item's Checked and the
    /// list never toggles a box on a click: the form toggles it when the click falls in the
    /// first 16 px of the row.
    /// </summary>
    public class ListView_VirtualMode : ListView
    {
        private List<ListViewItem> _cache = new List<ListViewItem>();
        private bool _checkBoxes = false;
        private const int CheckWidth = 16;

        /// <summary>
        /// Hides ListView.CheckBoxes, which stays false so that neither Windows nor Mono toggles
        /// a box by itself; true makes this list draw the boxes.
        /// </summary>
        public new bool CheckBoxes
        {
            set { _checkBoxes = value; this.Invalidate(); }
            get { return _checkBoxes; }
        }

        /// <summary>
        /// 当前列表中的行数
        /// </summary>
        public int ItemsCount
        {
            get { return _cache.Count; }
        }

        /// <summary>
        /// The list itself, not a copy: checking its items checks the rows shown.
        /// </summary>
        public List<ListViewItem> CurrentCacheItemsSource
        {
            get { return _cache; }
        }

        public ListView_VirtualMode()
        {
            this.VirtualMode = true;
            this.OwnerDraw = true;
            // A click anywhere on a row, the check box column included, reaches MouseClick.
            this.FullRowSelect = true;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 追加行
        /// </summary>
        public void Add(List<ListViewItem> items)
        {
            _cache.AddRange(items);
            this.VirtualListSize = _cache.Count;
            this.Invalidate();
        }

        /// <summary>
        /// 用新行替换当前所有行
        /// </summary>
        public void ReSet(List<ListViewItem> items)
        {
            // Selection is kept by index, so an old one would point at a different row; Mono
            // clears it through the old rows, so it goes while they are still the cache.
            this.SelectedIndices.Clear();
            _cache = new List<ListViewItem>(items);
            Renew();
        }

        public void ItemsClear()
        {
            this.SelectedIndices.Clear();
            _cache.Clear();
            Renew();
        }

        public List<ListViewItem> GetCheckedItem()
        {
            List<ListViewItem> list = new List<ListViewItem>();
            foreach (ListViewItem item in _cache)
            {
                if (item.Checked)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Rows in Details view share one height, so the row under a point follows from the first
        /// row's rectangle. The base method asks for every row in turn, which under Mono takes
        /// about a second once tens of thousands of rows are listed.
        /// </summary>
        public new ListViewItem GetItemAt(int x, int y)
        {
            if (_cache.Count == 0)
            {
                return null;
            }
            Rectangle first = this.GetItemRect(0);
            if (first.Height <= 0 || y < first.Top || x < first.Left || x >= first.Right)
            {
                return null;
            }
            int index = (y - first.Top) / first.Height;
            if (index >= _cache.Count)
            {
                return null;
            }
            // Items[index] goes through RetrieveVirtualItem, which gives the item its place in
            // the list, so its Bounds are those of the row.
            return this.Items[index];
        }

        private void Renew()
        {
            this.VirtualListSize = _cache.Count;
            this.Invalidate();
        }

        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            e.Item = _cache[e.ItemIndex];
            base.OnRetrieveVirtualItem(e);
        }

        /// <summary>
        /// The native Windows list flips the box of a double-clicked row, and the form's handler
        /// flips it back; the same flip is made here, as the native one is off.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (_checkBoxes && e.Button == MouseButtons.Left)
            {
                ListViewItem item = this.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    item.Checked = !item.Checked;
                }
            }
            base.OnMouseDoubleClick(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Graphics g = e.Graphics;
            bool selected = e.Item.Selected;
            Color back = selected ? SystemColors.Highlight : this.BackColor;
            Color fore = selected ? SystemColors.HighlightText : this.ForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, e.Bounds);
            }

            Rectangle textRect = e.Bounds;
            if (e.ColumnIndex == 0 && _checkBoxes)
            {
                // 13 px box centred in the first 16 px of the row.
                Rectangle box = new Rectangle(e.Bounds.Left + (CheckWidth - 13) / 2,
                    e.Bounds.Top + (e.Bounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, e.Item.Checked ? ButtonState.Checked : ButtonState.Normal);
                textRect = new Rectangle(e.Bounds.Left + CheckWidth + 2, e.Bounds.Top,
                    e.Bounds.Width - CheckWidth - 2, e.Bounds.Height);
            }
            TextRenderer.DrawText(g, e.SubItem.Text, this.Font, textRect, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }
}
