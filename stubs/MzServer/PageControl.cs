// Stand-in for the maker's MzServer pager control: first, previous, next and last page,
// with the page and record counts.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MzServer.Control
{
    public class PageControl : UserControl
    {
        public delegate void PageIndexChangedelegate(object sender);

        /// <summary>Raised when the user moves to another page.</summary>
        public event PageIndexChangedelegate PageIndexChange;

        private readonly Button btnFirst = new Button { Text = "|<" };

        private readonly Button btnPrevious = new Button { Text = "<" };

        private readonly Button btnNext = new Button { Text = ">" };

        private readonly Button btnLast = new Button { Text = ">|" };

        private readonly Label lblInfo = new Label { AutoSize = true };

        public int PageIndex { get; set; } = 1;

        public int PageCount { get; set; }

        public int RecordCount { get; set; }

        public PageControl()
        {
            int x = 0;
            foreach (Button button in new[] { btnFirst, btnPrevious, btnNext, btnLast })
            {
                button.SetBounds(x, 0, 32, 23);
                Controls.Add(button);
                x += 34;
            }
            lblInfo.Location = new Point(x + 6, 5);
            Controls.Add(lblInfo);
            btnFirst.Click += (s, e) => MoveTo(1);
            btnPrevious.Click += (s, e) => MoveTo(PageIndex - 1);
            btnNext.Click += (s, e) => MoveTo(PageIndex + 1);
            btnLast.Click += (s, e) => MoveTo(PageCount);
            RefreshControl();
        }

        /// <summary>Shows the counts and enables the moves that lead to another page.</summary>
        public void RefreshControl()
        {
            lblInfo.Text = PageIndex + " / " + PageCount + "  (" + RecordCount + ")";
            btnFirst.Enabled = btnPrevious.Enabled = PageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = PageIndex < PageCount;
        }

        private void MoveTo(int index)
        {
            if (index < 1 || index > PageCount || index == PageIndex)
            {
                return;
            }
            PageIndex = index;
            PageIndexChange?.Invoke(this);
        }
    }
}
