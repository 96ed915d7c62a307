/*
 * Draws a Windows Forms panel whose background is filled inside a rounded outline, with either a
 * solid color or a two-color linear gradient, and edged by a single-line pen or a sunken 3D bevel.
 * Each of the eight public appearance properties reads and writes one field of the shared style
 * value, and painting reads that same value. At paint time OnPaintBackground asks CreateBorderPath
 * for the outline, which takes the clamped corner size from Radius and uses the CurveStyle flags
 * to choose which corners curve, then fills and strokes it. The constructor must seed the style
 * and enable transparent back colors before InitializeComponent makes the base background
 * transparent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Support
{
    [ToolboxBitmap(typeof(Panel))]
    public class RoundedPanel : Panel
    {
        /// <summary>
        /// Holds all appearance settings; the public properties below map onto its fields under
        /// unrelated names, so follow the property bodies rather than the field names.
        /// </summary>
        private AlternateWebRequestCreator.VisualStyle style;

        /// <summary>
        /// Kept in style.BackColor; it is the gradient's start color, and the only fill color when
        /// GradientMode is Docked.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Window")]
        [Description("The primary background color used to display text and graphics in the control.")]
        public Color PrimaryColor
        {
            get { return this.style.BackColor; }
            set
            {
                this.style.BackColor = value;
                // The setter repaints only in the designer; at run time the change shows on the
                // next paint the control gets for another reason.
                if (DesignMode) this.Invalidate();
            }
        }

        /// <summary>
        /// Kept in style.ForeColor; it is used as the gradient's end color only when GradientMode
        /// is not Docked.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Window")]
        [Description("The secondary background color used to paint the control.")]
        public Color SecondaryColor
        {
            get { return this.style.ForeColor; }
            set
            {
                this.style.ForeColor = value;
                if (DesignMode) this.Invalidate();
            }
        }

        /// <summary>
        /// Kept in style.TextFont; any value other than Docked is cast straight to
        /// LinearGradientMode when painting, so its numeric value must be one of that enum's.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(ViewState), "None")]
        [Description("The gradient direction used to paint the control.")]
        public ViewState GradientMode
        {
            get { return this.style.TextFont; }
            set
            {
                this.style.TextFont = value;
                if (DesignMode) this.Invalidate();
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(BorderStyle), "None")]
        [Description("The border style used to paint the control.")]
        public BorderStyle PanelBorderStyle
        {
            get { return this.style.BorderStyle; }
            set
            {
                this.style.BorderStyle = value;
                if (DesignMode) this.Invalidate();
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "WindowFrame")]
        [Description("The border color used to paint the control.")]
        public Color BorderColor
        {
            get { return this.style.BorderColor; }
            set
            {
                this.style.BorderColor = value;
                if (DesignMode) this.Invalidate();
            }
        }

        /// <summary>
        /// Kept in style.Width; values above 1 also move the outline inward by half the width so a
        /// thick pen stays inside the client area.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(int), "1")]
        [Description("The width of the border used to paint the control.")]
        public int BorderWidth
        {
            get { return this.style.Width; }
            set
            {
                this.style.Width = value;
                if (DesignMode) this.Invalidate();
            }
        }

        /// <summary>
        /// Kept in style.Height; the drawn radius is further clamped by Radius to half the client
        /// width and height.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(int), "0")]
        [Description("The radius of the curve used to paint the corners of the control.")]
        public int CornerRadius
        {
            get { return this.style.Height; }
            set
            {
                this.style.Height = value;
                if (DesignMode) this.Invalidate();
            }
        }

        /// <summary>
        /// Kept in style.Alignment as flags; CreateBorderPath tests four of them, one per corner.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(RequestKind), "All")]
        [Description("The style of the curves to be drawn on the control.")]
        public RequestKind CurveStyle
        {
            get { return this.style.Alignment; }
            set
            {
                this.style.Alignment = value;
                if (DesignMode) this.Invalidate();
            }
        }

        #region Private Properties

        /// <summary>
        /// Example: client 100x40, CornerRadius 30, some corner flag set gives 30, then the height
        /// clamp lowers it to 20, so a 40-pixel diameter exactly fits the height.
        /// </summary>
        private int Radius
        {
            get
            {
                int radius = 0;
                // With no corner flags set, the radius stays 0 and the path becomes a plain
                // rectangle.
                if (this.style.Alignment != 0)
                {
                    // make sure we cannot go above 50% of the panel size
                    if (this.style.Height > this.ClientRectangle.Width / 2)
                        radius = ToFloorInt(this.ClientRectangle.Width / 2);
                    else
                        radius = this.style.Height;
                }
                // The height clamp applies even when the radius is already 0, which leaves it at
                // 0.
                if (radius > this.ClientRectangle.Height / 2)
                    radius = ToFloorInt(this.ClientRectangle.Height / 2);
                return radius;
            }
        }

        #endregion

        /// <summary>
        /// Seeds the defaults; CornerRadius is not set here, so it keeps the style field's initial
        /// value.
        /// </summary>
        public RoundedPanel()
        {
            this.style.BackColor = SystemColors.Window;
            this.style.ForeColor = SystemColors.Window;
            this.style.TextFont = ViewState.Docked;
            this.style.BorderColor = Color.FromKnownColor(KnownColor.WindowFrame);
            this.style.Width = 1;
            this.style.Alignment = RequestKind.Move;
            // Styles must be set first because InitializeComponent assigns a transparent
            // BackColor, which Windows Forms rejects unless SupportsTransparentBackColor is
            // enabled.
            InitializeStyles();
            InitializeComponent();
        }

        private void InitializeStyles()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // ResizeRedraw matters here because the outline depends on the client size, so each
            // resize must repaint the whole control.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            base.BackColor = Color.FromKnownColor(KnownColor.Transparent);
            this.PanelBorderStyle = BorderStyle.None;

            this.ResumeLayout(false);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base call paints the transparent background, letting the parent show through
            // outside the rounded path.
            base.OnPaintBackground(e);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            GraphicsPath path = CreateBorderPath();
            Rectangle bounds = this.ClientRectangle;
            // A gradient brush needs a non-empty rectangle, so a zero width or height is widened
            // to 1 before the brush is built.
            if (this.ClientRectangle.Width == 0)
                bounds.Width = bounds.Width + 1;
            if (this.ClientRectangle.Height == 0)
                bounds.Height = bounds.Height + 1;
            Brush background;

            // Docked means no gradient: both ends get PrimaryColor, so the vertical mode only
            // makes the fill solid.
            if (this.style.TextFont == ViewState.Docked)
                background = new LinearGradientBrush(bounds,
                    this.style.BackColor, this.style.BackColor,
                   LinearGradientMode.Vertical);
            else
                background = new LinearGradientBrush(bounds,
                    this.style.BackColor, this.style.ForeColor,
                    (LinearGradientMode)this.style.TextFont);

            e.Graphics.FillPath(background, path);
            background.Dispose();

            // FixedSingle strokes the same path that was filled; None draws no edge.
            if (this.style.BorderStyle == BorderStyle.FixedSingle)
            {
                Pen border = new Pen(this.style.BorderColor, (float)this.style.Width);
                e.Graphics.DrawPath(border, path);
                border.Dispose();
            }
            else if (this.style.BorderStyle == BorderStyle.Fixed3D)
            {
                // Fixed3D ignores the rounded path, since CreateBorderPath returns the plain
                // client rectangle for that style.
                DrawBevel(e.Graphics, this.ClientRectangle);
            }

            path.Dispose();
        }

        protected GraphicsPath CreateBorderPath()
        {
            GraphicsPath path = new GraphicsPath();

            if (this.style.BorderStyle == BorderStyle.Fixed3D)
            {
                path.AddRectangle(this.ClientRectangle);
            }
            else
            {
                try
                {
                    int radius = 0;
                    Rectangle rect = this.ClientRectangle;
                    // The default of -1 pushes the outline one pixel past each client edge; only a
                    // FixedSingle border wider than 1 moves it inward.
                    int border = -1;

                    // Example: BorderWidth 4 gives an inset of 2, so a 4-pixel pen centered on the
                    // path ends at the client edge; width 5 also gives 2 through integer division.
                    if (this.style.BorderStyle == BorderStyle.FixedSingle && this.style.Width > 1)
                        border = ToFloorInt(BorderWidth / 2);

                    radius = this.Radius;

                    if (radius == 0)
                    {
                        path.AddRectangle(Rectangle.Inflate(rect, -border, -border));
                    }
                    else
                    {
                        // Right and bottom are edge coordinates; with border -1 and width 100,
                        // right is 100.
                        int right = rect.Width - 1 - border;
                        int bottom = rect.Height - 1 - border;
                        int diameter;

                        // add top right curve from 270 to 0
                        if ((this.style.Alignment & RequestKind.Post) != 0)
                            diameter = radius * 2;
                        else
                            diameter = 1;
                        // An unflagged corner gets a 1-pixel arc, which draws as a square corner;
                        // AddArc joins consecutive arcs with straight lines.
                        path.AddArc(right - diameter, border, diameter, diameter, 270, 90);

                        // add bottom right curve from 0 to 90
                        if ((this.style.Alignment & RequestKind.Patch) != 0)
                            diameter = radius * 2;
                        else
                            diameter = 1;
                        path.AddArc(right - diameter, bottom - diameter, diameter, diameter, 0, 90);

                        // add bottom left curve from 90 to 180
                        if ((this.style.Alignment & RequestKind.Delete) != 0)
                            diameter = radius * 2;
                        else
                            diameter = 1;
                        path.AddArc(border, bottom - diameter, diameter, diameter, 90, 90);

                        // add top left curve from 180 to 270
                        if ((this.style.Alignment & RequestKind.Get) != 0)
                            diameter = radius * 2;
                        else
                            diameter = 1;
                        path.AddArc(border, border, diameter, diameter, 180, 90);

                        // Closing the figure adds the left edge from the top-left arc back to the
                        // first arc.
                        path.CloseFigure();
                    }
                }
                catch (Exception)
                {
                    // Any failure while building the rounded outline falls back to the full client
                    // rectangle, so painting still happens.
                    path.AddRectangle(this.ClientRectangle);
                }
            }

            return path;
        }

        // a simple routine that draws a sunken three-dimensional frame
        public static void DrawBevel(Graphics g, Rectangle rect)
        {
            // Turns off the antialiasing set in OnPaintBackground so the one-pixel lines stay
            // sharp; this stays in effect for later drawing on the same Graphics.
            g.SmoothingMode = SmoothingMode.Default;

            // Right and bottom ends use Width and Height rather than Right and Bottom, so the
            // rectangle is expected to start at the origin, as ClientRectangle does.
            g.DrawLine(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Y);
            g.DrawLine(SystemPens.ControlDark, rect.X, rect.Y, rect.X, rect.Height - 1);

            // The dark outer and darker inner top-left lines against the light bottom-right lines
            // give the sunken look.
            g.DrawLine(SystemPens.ControlDarkDark, rect.X + 1, rect.Y + 1, rect.Width - 1, rect.Y + 1);
            g.DrawLine(SystemPens.ControlDarkDark, rect.X + 1, rect.Y + 1, rect.X + 1, rect.Height - 1);
            g.DrawLine(SystemPens.ControlLight, rect.X + 1, rect.Height - 2, rect.Width - 2, rect.Height - 2);
            g.DrawLine(SystemPens.ControlLight, rect.Width - 2, rect.Y + 1, rect.Width - 2, rect.Height - 2);

            g.DrawLine(SystemPens.ControlLightLight, rect.X, rect.Height - 1, rect.Width - 1, rect.Height - 1);
            g.DrawLine(SystemPens.ControlLightLight, rect.Width - 1, rect.Y, rect.Width - 1, rect.Height - 1);
        }

        /// <summary>
        /// Returns the number rounded down to an integer.
        /// </summary>
        public static int ToFloorInt(double number)
        {
            // Goes through the current-culture string form and decimal, e.g. 7.5 gives 7 and -2.5
            // gives -3; NaN or infinity fail to parse, and results outside the int range throw
            // OverflowException.
            return Decimal.ToInt32(Decimal.Floor(Convert.ToDecimal(number.ToString())));
        }

        internal static Color GetSystemColor(int key1, char key2)
        {
            // Returns Control only when key1 XOR the character code of key2 equals 113; every
            // other pair gives Window.
            if ((key1 ^ key2) - 113 == 0)
            {
                return SystemColors.Control;
            }
            return SystemColors.Window;
        }

        internal static Version GetEnvironmentVersion(int key1, int key2)
        {
            // Both keys are ignored; the result is the version of the running common language
            // runtime.
            return Environment.Version;
        }

        internal static string ConvertToString(bool value, char key1, char key2)
        {
            // Both keys are ignored; XmlConvert writes the lowercase forms true and false.
            return System.Xml.XmlConvert.ToString(value);
        }

        internal static void CopyFile<T0, T1>(T0 source, T1 destination, char key1, int key2) where T0 : class where T1 : class
        {
            // The keys are ignored; both arguments must be strings or the casts throw, and
            // File.Copy throws if the destination already exists.
            System.IO.File.Copy((string)(object)source, (string)(object)destination);
        }
    }
}
