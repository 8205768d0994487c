/*
 * Shows a scrollable flow of images mirroring the Photos list and lets the user pick one by
 * clicking. Changes to the BindingList raise ListChanged, whose handlers add, replace, remove,
 * reorder or rebuild PicturePanel wrappers so that child control i shows photo i. SelectedIndex,
 * with -1 for none, is shifted by those handlers as indexes move, and a click goes through
 * SelectImage, which moves the thick border and raises SelectionChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public partial class PhotoViewer : UserControl
    {
        #region ImageList

        private BindingList<Image> _Photos = new BindingList<Image>();

        /// <summary>
        /// Callers edit this list directly; each change reaches the layout through ListChanged.
        /// </summary>
        public IList<Image> Photos
        {
            get
            {
                return _Photos;
            }
        }
        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public FlowDirection FlowDirection
        {
            get
            {
                return PhotoLayoutPanel.FlowDirection;
            }
            set
            {
                PhotoLayoutPanel.FlowDirection = value;
            }
        }

        /// <summary>
        /// Setting this directly neither moves the border nor raises SelectionChanged; only
        /// SelectImage does both.
        /// </summary>
        public int SelectedIndex { get; set; }

        public event EventHandler SelectionChanged;

        public PhotoViewer()
        {
            InitializeComponent();

            SelectedIndex = -1;

            _Photos.ListChanged += new ListChangedEventHandler(_Photos_ListChanged);
        }

        #region Photo Change Events

        private void _Photos_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    PhotoAdded(e.NewIndex);
                    break;
                case ListChangedType.ItemChanged:
                    RefreshPhoto(e.NewIndex);
                    break;
                case ListChangedType.ItemDeleted:
                    PhotoDeleted(e.NewIndex);
                    break;
                case ListChangedType.ItemMoved:
                    PhotoMoved(e.OldIndex, e.NewIndex);
                    break;
                case ListChangedType.Reset:
                    ReloadPhotos();
                    break;
            }
        }

        /// <summary>
        /// A photo gets a new panel at the same index in the layout as in the list.
        /// </summary>
        private void PhotoAdded(int index)
        {
            PictureBox pb = new PictureBox();

            // Picture box and panel both auto-size, so each panel wraps its image plus the padding
            // used as its border.
            pb.SizeMode = PictureBoxSizeMode.AutoSize;
            pb.BorderStyle = BorderStyle.None;
            pb.Image = _Photos[index];
            pb.Click += new EventHandler(PictureBox_Click);

            PicturePanel p = new PicturePanel(pb);
            p.AutoSize = true;
            p.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            PhotoLayoutPanel.Controls.Add(p);
            // Add appends at the end, so SetChildIndex moves the panel to the photo's list
            // position.
            PhotoLayoutPanel.Controls.SetChildIndex(p, index);

            // Indexes from the inserted photo onward shift up by one, so the selection follows its
            // photo.
            if (SelectedIndex != -1 && SelectedIndex >= index) SelectedIndex++;
        }

        void PictureBox_Click(object sender, EventArgs e)
        {
            // The sender's Parent is its PicturePanel, whose position among the layout's children
            // is the photo index.
            SelectImage(PhotoLayoutPanel.Controls.IndexOf(((PictureBox)sender).Parent));
        }

        private void RefreshPhoto(int index)
        {
            ((PicturePanel)PhotoLayoutPanel.Controls[index]).PictureBox.Image = _Photos[index];
        }

        private void PhotoDeleted(int index)
        {
            PhotoLayoutPanel.Controls.RemoveAt(index);

            // With selection 3, deleting index 1 leaves it at 2; deleting index 3 clears it.
            if (SelectedIndex == index) SelectedIndex = -1;
            else if (SelectedIndex > index) SelectedIndex--;
        }

        /// <summary>
        /// Removes the panel, lifts off every panel from NewIndex on, then appends the moved panel
        /// and those: with A B C D and a move from 0 to 2, removing A and lifting D leaves B C,
        /// giving B C A D.
        /// </summary>
        private void PhotoMoved(int OldIndex, int NewIndex)
        {
            PhotoLayoutPanel.SuspendLayout();

            Control ctrl = PhotoLayoutPanel.Controls[OldIndex];
            PhotoLayoutPanel.Controls.RemoveAt(OldIndex);

            List<PicturePanel> controls = new List<PicturePanel>();

            while (PhotoLayoutPanel.Controls.Count > NewIndex)
            {
                controls.Add((PicturePanel)PhotoLayoutPanel.Controls[NewIndex]);
                PhotoLayoutPanel.Controls.RemoveAt(NewIndex);
            }

            PhotoLayoutPanel.Controls.Add(ctrl);
            PhotoLayoutPanel.Controls.AddRange(controls.ToArray());

            PhotoLayoutPanel.ResumeLayout(true);

            // Any selection other than the moved photo is reset to -1, not recomputed.
            if (SelectedIndex == OldIndex) SelectedIndex = NewIndex;
            else SelectedIndex = -1;
        }

        /// <summary>
        /// Clearing SelectedIndex first keeps PhotoAdded from shifting it while panels are rebuilt
        /// in list order.
        /// </summary>
        private void ReloadPhotos()
        {
            PhotoLayoutPanel.SuspendLayout();
            PhotoLayoutPanel.Controls.Clear();
            SelectedIndex = -1;

            for (int i = 0; i < _Photos.Count; i++) PhotoAdded(i);

            PhotoLayoutPanel.ResumeLayout(true);
        }

        #endregion

        /// <summary>
        /// The old panel's border is reset before the new one gets 10, and the index is stored
        /// before SelectionChanged fires so handlers read the new value.
        /// </summary>
        private void SelectImage(int index)
        {
            if (SelectedIndex != -1) ((PicturePanel)PhotoLayoutPanel.Controls[SelectedIndex]).BorderWidth = 0;

            ((PicturePanel)PhotoLayoutPanel.Controls[index]).BorderWidth = 10;

            SelectedIndex = index;
            OnSelectionChanged(EventArgs.Empty);
        }

        #region Event Raisers

        private void OnSelectionChanged(EventArgs e)
        {
            // The local copy means a handler removed after the null check cannot leave a null to
            // invoke.
            EventHandler handler = SelectionChanged;
            if (handler != null)
                handler(this, e);
        }

        protected override void OnMarginChanged(EventArgs e)
        {
            PhotoLayoutPanel.Margin = this.Margin;
            base.OnMarginChanged(e);
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            PhotoLayoutPanel.Padding = this.Padding;
            base.OnPaddingChanged(e);
        }
        #endregion

        private class PicturePanel : Panel
        {
            private PictureBox _PictureBox;
            public PictureBox PictureBox
            {
                get
                {
                    return _PictureBox;
                }
            }
            public PicturePanel() : this(new PictureBox()) { }
            private int _BorderWidth = 0;
            private Color _BorderColor = Color.Black;

            public PicturePanel(PictureBox PictureBox)
            {
                _PictureBox = PictureBox;
                this.Controls.Add(_PictureBox);
            }
            public int BorderWidth
            {
                get
                {
                    return _BorderWidth;
                }
                set
                {
                    _BorderWidth = value;
                    OnBorderWidthChanged();
                }
            }

            public Color BorderColor
            {
                get
                {
                    return _BorderColor;
                }
                // A new color shows only at the next paint, such as when BorderWidth is set.
                set
                {
                    _BorderColor = value;
                }
            }

            private void OnBorderWidthChanged()
            {
                // Padding equal to the border width insets the picture box so it leaves the border
                // drawn in OnPaint visible.
                this.Padding = new Padding(_BorderWidth);
                this.Refresh();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                using (Pen p = new Pen(_BorderColor, _BorderWidth))
                {
                    e.Graphics.DrawRectangle(p, this.ClientRectangle);
                }

                base.OnPaint(e);
            }
        }
    }
}
