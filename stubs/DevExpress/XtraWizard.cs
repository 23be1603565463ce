// Stand-in for the DevExpress WinForms controls (not available here): DevExpress.XtraWizard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraWizard
{
    public enum Direction
    {
        Forward,
        Backward
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; }

        public BaseWizardPage Page { get; protected set; }

        public Direction Direction { get; }
    }

    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
            : base(prevPage, page, direction)
        {
        }

        public new BaseWizardPage Page
        {
            get => base.Page;
            set => base.Page = value;
        }

        public bool Cancel { get; set; }
    }

    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction) => Direction = direction;

        public Direction Direction { get; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; } = string.Empty;
    }

    public class BaseWizardPage : Panel
    {
        public event WizardPageValidatingEventHandler PageValidating;

        [Browsable(true)]
        public override string Text
        {
            get => base.Text;
            set => base.Text = value;
        }

        internal void RaisePageValidating(WizardPageValidatingEventArgs e) => PageValidating?.Invoke(this, e);
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    public class WizardPageCollection : IEnumerable
    {
        private readonly WizardControl owner;
        private readonly List<BaseWizardPage> pages = new List<BaseWizardPage>();

        internal WizardPageCollection(WizardControl owner) => this.owner = owner;

        public int Count => pages.Count;

        public BaseWizardPage this[int index] => pages[index];

        public void Add(BaseWizardPage page)
        {
            if (page == null || pages.Contains(page))
                return;
            pages.Add(page);
            owner.OnPageAdded(page);
        }

        public void AddRange(BaseWizardPage[] range)
        {
            foreach (BaseWizardPage page in range)
                Add(page);
        }

        public int IndexOf(BaseWizardPage page) => pages.IndexOf(page);

        public IEnumerator GetEnumerator() => pages.GetEnumerator();
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 56;
        private const int FooterHeight = 46;
        private readonly Panel header;
        private readonly Label title;
        private readonly Panel footer;
        private readonly Button btnBack;
        private readonly Button btnNext;
        private readonly Button btnCancel;
        private BaseWizardPage selectedPage;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            header = new Panel { Name = "headerPanel", BackColor = SystemColors.Window };
            title = new Label { Name = "lblTitle", AutoSize = false, Location = new Point(16, 12), Size = new Size(400, 32) };
            title.Font = new Font(Font.FontFamily, Font.Size + 3, FontStyle.Bold);
            title.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            header.Controls.Add(title);
            footer = new Panel { Name = "footerPanel" };
            btnBack = MakeButton("btnBack", "< Back");
            btnNext = MakeButton("btnNext", "Next >");
            btnCancel = MakeButton("btnCancel", "Cancel");
            btnBack.Click += (s, e) => Navigate(Direction.Backward);
            btnNext.Click += (s, e) => Navigate(Direction.Forward);
            btnCancel.Click += (s, e) => CloseForm(DialogResult.Cancel);
            footer.Controls.AddRange(new Control[] { btnBack, btnNext, btnCancel });
            Controls.Add(header);
            Controls.Add(footer);
            Size = new Size(500, 400);
            UpdateChrome();
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;

        public event WizardPageChangedEventHandler SelectedPageChanged;

        public WizardPageCollection Pages { get; }

        public BaseWizardPage SelectedPage
        {
            get => selectedPage;
            set
            {
                if (value == null || value == selectedPage || Pages.IndexOf(value) < 0)
                    return;
                if (selectedPage == null)
                {
                    ShowPage(value);
                    return;
                }
                Direction direction = Pages.IndexOf(value) > Pages.IndexOf(selectedPage) ? Direction.Forward : Direction.Backward;
                ChangePage(value, direction);
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (selectedPage == null && Pages.Count > 0)
                ShowPage(Pages[0]);
        }

        internal void OnPageAdded(BaseWizardPage page)
        {
            if (page.Parent != this)
                Controls.Add(page);
            page.TextChanged += (s, e) => UpdateChrome();
            if (selectedPage == null)
                ShowPage(page);
            else
                page.Visible = false;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            BaseWizardPage page = e.Control as BaseWizardPage;
            if (page != null && page != selectedPage)
                page.Visible = false;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ArrangeParts();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeParts();
        }

        private void ArrangeParts()
        {
            if (header == null)
                return;
            int width = ClientSize.Width;
            int height = ClientSize.Height;
            header.Bounds = new Rectangle(0, 0, width, HeaderHeight);
            title.Width = Math.Max(10, width - 32);
            footer.Bounds = new Rectangle(0, Math.Max(HeaderHeight, height - FooterHeight), width, FooterHeight);
            int x = width - 12;
            foreach (Button button in new[] { btnCancel, btnNext, btnBack })
            {
                x -= button.Width;
                button.Location = new Point(x, (FooterHeight - button.Height) / 2);
                x -= 8;
            }
            Rectangle content = new Rectangle(0, HeaderHeight, width, Math.Max(0, height - HeaderHeight - FooterHeight));
            foreach (Control control in Controls)
            {
                if (control is BaseWizardPage)
                {
                    control.Dock = DockStyle.None;
                    control.Bounds = content;
                }
            }
        }

        private static Button MakeButton(string name, string text) =>
            new Button { Name = name, Text = text, Size = new Size(80, 26) };

        private bool IsFinishPage(BaseWizardPage page) =>
            page is CompletionWizardPage || Pages.IndexOf(page) == Pages.Count - 1;

        private void Navigate(Direction direction)
        {
            BaseWizardPage current = selectedPage;
            if (current == null)
                return;
            WizardPageValidatingEventArgs validating = new WizardPageValidatingEventArgs(direction);
            current.RaisePageValidating(validating);
            if (!validating.Valid)
            {
                if (!string.IsNullOrEmpty(validating.ErrorText))
                    XtraMessageBox.Show(validating.ErrorText, FindForm()?.Text ?? string.Empty);
                return;
            }
            if (direction == Direction.Forward && IsFinishPage(current))
            {
                CloseForm(DialogResult.OK);
                return;
            }
            int target = Pages.IndexOf(current) + (direction == Direction.Forward ? 1 : -1);
            if (target >= 0 && target < Pages.Count)
                ChangePage(Pages[target], direction);
        }

        private void ChangePage(BaseWizardPage page, Direction direction)
        {
            BaseWizardPage previous = selectedPage;
            WizardPageChangingEventArgs changing = new WizardPageChangingEventArgs(previous, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel || changing.Page == null || changing.Page == previous || Pages.IndexOf(changing.Page) < 0)
                return;
            ShowPage(changing.Page);
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(previous, changing.Page, direction));
        }

        private void ShowPage(BaseWizardPage page)
        {
            selectedPage = page;
            foreach (BaseWizardPage other in Pages)
                other.Visible = other == page;
            ArrangeParts();
            UpdateChrome();
        }

        private void UpdateChrome()
        {
            if (btnNext == null)
                return;
            title.Text = selectedPage?.Text ?? string.Empty;
            btnBack.Enabled = selectedPage != null && Pages.IndexOf(selectedPage) > 0;
            btnNext.Enabled = selectedPage != null;
            btnNext.Text = selectedPage != null && IsFinishPage(selectedPage) ? "Finish" : "Next >";
        }

        /// <summary>
        /// Cancel and Finish end here directly: this sets the form's DialogResult and closes the
        /// form when it is not modal. No CancelClick or FinishClick event is raised first, as the
        /// DevExpress WizardControl does.
        /// </summary>
        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null)
                return;
            form.DialogResult = result;
            if (!form.Modal)
                form.Close();
        }
    }
}
