/*
 * Draws a collapsible section: a header row with a state icon, title text and a horizontal rule,
 * and below it a scrolling panel of ListItemEx rows. Checked picks the expanded or the collapsed
 * height, and OnPaint applies that height and lays out the header on each repaint. AddItem,
 * InsertItem, RemoveItem and ClearItem first detach all rows from the panel and then change the
 * list. Only UpdateItem puts the rows back, positioned and styled, so it must be called after such
 * changes. Pressing a row makes it the single selected one before click events are re-raised.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace DiskRecovery
{   
    public partial class ZoomControlEx : UserControl
    {
        int _iconWidth = 16;
        Image _checkedIcon = null;
        Image _uncheckIcon = null;
        string _text = "分区与设备";
        Font _textFont = DefaultFont;
        Color _textColor = Color.Black;
        Color _lineColor = Color.Gray;
        /// <summary>
        /// Header row height; it is also the collapsed height of the whole control and the Top of
        /// the item panel.
        /// </summary>
        int _collapseHeight = 30;
        int _expandHeight = 355;
        bool _checked = false;
        /// <summary>
        /// Rows in display order; UpdateItem places the row at index i at Top ItemHeight × i.
        /// </summary>
        List<ListItemEx> _itemList = new List<ListItemEx>();
        Font _itemTextFont = DefaultFont;
        Color _itemTextColor = Color.Black;
        ListItemEx _selectedItem = null;
        Color _itemLeaveColor = Color.Transparent;
        Color _itemEnterColor = Color.FromArgb(190, 240, 247);
        Color _itemCheckedColor = Color.FromArgb(110, 200, 230);
        Image _itemCheckedIcon = null;
        int _itemHeight = 50;
        public event MouseEventHandler ItemDoubleClick;
        public event MouseEventHandler ItemClick;


        public int ParentHeight
        {
            set
            {
                // Write-only: the expanded control ends 20 px above the given height measured from
                // its own Top, so a value of 600 with Top 100 gives 480. Top must already be final
                // when this is set.
                _expandHeight = value - this.Top - 20;
                this.Invalidate();
            }
        }
        public int ItemHeight
        {
            set { _itemHeight = value; this.Invalidate(); }
            get { return _itemHeight; }
        }
        public Image ItemCheckedIcon
        {
            set { _itemCheckedIcon = value; this.Invalidate(); }
            get { return _itemCheckedIcon; }
        }
        public Color ItemLeaveColor
        {
            set { _itemLeaveColor = value; this.Invalidate(); }
            get { return _itemLeaveColor; }
        }
        public Color ItemEnterColor
        {
            set { _itemEnterColor = value; this.Invalidate(); }
            get { return _itemEnterColor; }
        }
        public Color ItemCheckedColor
        {
            set { _itemCheckedColor = value; this.Invalidate(); }
            get { return _itemCheckedColor; }
        }
        public ListItemEx SelectedItem
        {
            get { return _selectedItem; }
        }
        public List<ListItemEx> Items
        {
            // Returns the live list; changing it directly skips the panel detach that the item
            // methods perform.
            get { return _itemList; }
        }

        public Image CheckedIcon
        {
            set { _checkedIcon = value; this.Invalidate(); }
            get { return _checkedIcon; }
        }
        public Image UncheckIcon
        {
            set { _uncheckIcon = value; this.Invalidate(); }
            get { return _uncheckIcon; }
        }
        public int IconWidth
        {
            set { _iconWidth = value; this.Invalidate(); }
            get { return _iconWidth; }
        }
        public string TextText
        {
            set { _text = value; this.Invalidate(); }
            get { return _text; }
        }
        public Font TextFont
        {
            set { _textFont = value; this.Invalidate(); }
            get { return _textFont; }
        }
        public Color TextColor
        {
            set { _textColor = value; this.Invalidate(); }
            get { return _textColor; }
        }
        public Font ItemTextFont
        {
            set { _itemTextFont = value; this.Invalidate(); }
            get { return _itemTextFont; }
        }
        public Color ItemTextColor
        {
            set { _itemTextColor = value; this.Invalidate(); }
            get { return _itemTextColor; }
        }
        public Color LineColor
        {
            set 
            {
                _lineColor = value;
                lineEx1.LineColor = _lineColor;
                this.Invalidate();
            }
            get { return _lineColor; }
        }
        public int CollapseHeightHeight
        {
            set { _collapseHeight = value; this.Invalidate(); }
            get { return _collapseHeight; }
        }
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; this.Invalidate(); }
        }

        public ZoomControlEx()
        {
            InitializeComponent();
        }

        public void AddItem(ListItemEx item)
        {
            // Detaches every current row from the panel before the list changes; the rows reappear
            // only after UpdateItem.
            ClearControls();
            _itemList.Add(item);
        }
        public void InsertItem(int index, ListItemEx item)
        {
            ClearControls();
            _itemList.Insert(index, item);
        }
        public void RemoveItem(int index)
        {
            // An index outside the list throws from the List indexer before anything is detached.
            RemoveItem(_itemList[index]);
        }
        public void RemoveItem(ListItemEx item)
        {
            ClearControls();
            _itemList.Remove(item);
            // Drops the selection when the removed row was the selected one, so SelectedItem does
            // not keep pointing at it.
            if (object.ReferenceEquals(item, _selectedItem)) _selectedItem = null;
        }
        public void ClearItem()
        {
            ClearControls();
            _itemList.Clear();
            _selectedItem = null;
        }
        private void ClearControls()
        {
            foreach (ListItemEx item in _itemList)
            {
                panel1.Controls.Remove(item);
            }
        }
        public void UpdateItem()
        {
            if (_itemList.Count > 0)
            {
                for (int i = 0; i < _itemList.Count; i++)
                {
                    ListItemEx item = _itemList[i];
                    panel1.Controls.Add(item);
                    // Stacks rows with no gap: with ItemHeight 50 the third row (i = 2) starts at
                    // Top 100; rows are 20 px narrower than the control.
                    item.Top = _itemHeight * i;
                    item.Left = 0;
                    item.Width = this.Width - 20;
                    item.Height = _itemHeight;
                    item.TextFont = _itemTextFont;
                    item.TextColor = _itemTextColor;
                    item.CheckedBackColor = _itemCheckedColor;
                    item.Icon3 = _itemCheckedIcon;

                    // Handlers are removed before being added, so repeated UpdateItem calls leave
                    // exactly one of each attached; removing a handler that is not attached has no
                    // effect.
                    item.MouseLeave -= new EventHandler(Item_MouseLeave);
                    item.MouseEnter -= new EventHandler(Item_MouseEnter);
                    item.MouseDown -= new MouseEventHandler(Item_MouseDown);
                    item.MouseClick -= new MouseEventHandler(Item_MouseClick);
                    item.MouseDoubleClick -= new MouseEventHandler(Item_MouseDoubleClick);

                    item.MouseLeave += new EventHandler(Item_MouseLeave);
                    item.MouseEnter += new EventHandler(Item_MouseEnter);
                    item.MouseDown += new MouseEventHandler(Item_MouseDown);
                    item.MouseClick += new MouseEventHandler(Item_MouseClick);
                    item.MouseDoubleClick += new MouseEventHandler(Item_MouseDoubleClick);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_checked)
            {
                pbIcon.BackgroundImage = _checkedIcon;
                // Height follows Checked on every repaint, so toggling Checked expands or
                // collapses the control.
                this.Height = _expandHeight;
            }
            else
            {
                pbIcon.BackgroundImage = _uncheckIcon;
                this.Height = _collapseHeight;
            }
            
            panel1.Top = _collapseHeight; panel1.Left = 0;
            // The panel spans from the header down to the expanded height, 325 px with the
            // defaults 30 and 355; while collapsed it lies below the visible area.
            panel1.Height = _expandHeight - panel1.Top;
            panel1.Width = this.Width;


            pbIcon.Width = _iconWidth;
            pbIcon.Height = _iconWidth;
            // Centres the icon in the header, giving (30 − 16) / 2 = 7 with the defaults.
            pbIcon.Top = (_collapseHeight - pbIcon.Height) / 2;
            pbIcon.Left = 5;
  
            label1.Text = _text;
            label1.Font = _textFont;
            label1.ForeColor = _textColor;
            label1.Top = (_collapseHeight - label1.Height) / 2;
            label1.Left = pbIcon.Left + pbIcon.Width + 5;
            lineEx1.Top = (_collapseHeight - lineEx1.Height) / 2 + 1;
            // The rule starts 5 px after the title and stops 30 px short of the right edge; its
            // position depends on the label's auto-sized width set just above.
            lineEx1.Left = label1.Left + label1.Width + 5;
            lineEx1.Width = this.Width - lineEx1.Left - 30;
            base.OnPaint(e);
        }


        private void Item_MouseLeave(object sender, EventArgs e)
        {
            ListItemEx select = sender as ListItemEx;
            if (select.Checked == false)
            {
                // Hover colours apply only to unchecked rows, so the checked row keeps its
                // highlight.
                select.BackColor = _itemLeaveColor;
            }
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            ListItemEx select = sender as ListItemEx;
            if (select.Checked == false)
            {
                select.BackColor = _itemEnterColor;
            }
        }

        private void Item_MouseDown(object sender, MouseEventArgs e)
        {
            // Selection changes on press: every row is unchecked and then the pressed one is
            // checked, so at most one row in the list stays checked.
            _selectedItem = sender as ListItemEx;
            foreach (ListItemEx item in _itemList)
            {
                item.Checked = false;
            }
            _selectedItem.Checked = true;
        }

        private void Item_MouseClick(object sender, MouseEventArgs e)
        {
            // Raised with this control as sender; because MouseDown comes before MouseClick,
            // SelectedItem already holds the clicked row.
            ItemClick?.Invoke(this, e);
        }

        private void Item_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ItemDoubleClick?.Invoke(this,e);
        }

        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse-up on the title, icon or rule is re-raised as the control's own MouseUp;
            // nothing here toggles Checked itself.
            base.OnMouseUp(e);
        }

        private void pbIcon_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void lineEx1_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }
    }
}
