// Stand-in for the DevExpress WinForms controls (not available here): DevExpress.Utils and DevExpress.XtraTab.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor;
        private bool useFont;

        internal AppearanceOptions(AppearanceObject owner) => this.owner = owner;

        public bool UseBackColor
        {
            get => useBackColor;
            set { useBackColor = value; owner.OnChanged(); }
        }

        public bool UseFont
        {
            get => useFont;
            set { useFont = value; owner.OnChanged(); }
        }
    }

    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject owner) => this.owner = owner;

        public HorzAlignment HAlignment
        {
            get => hAlignment;
            set { hAlignment = value; owner.OnChanged(); }
        }
    }

    public class AppearanceObject
    {
        private Color backColor = Color.Empty;
        private Font font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        internal event EventHandler Changed;

        public AppearanceOptions Options { get; }

        public TextOptions TextOptions { get; }

        public Color BackColor
        {
            get => backColor;
            set { backColor = value; Options.UseBackColor = !value.IsEmpty; }
        }

        public Font Font
        {
            get => font;
            set { font = value; Options.UseFont = value != null; }
        }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        internal void ApplyTo(Control control)
        {
            if (Options.UseBackColor && !backColor.IsEmpty)
                control.BackColor = backColor;
            if (Options.UseFont && font != null)
                control.Font = font;
        }
    }
}

namespace DevExpress.XtraTab
{
    /// <summary>
    /// This stub derives from the WinForms TabPage and adds nothing, whereas the DevExpress tab
    /// page is its own control class with DevExpress appearance settings.
    /// </summary>
    public class XtraTabPage : TabPage
    {
    }
}
