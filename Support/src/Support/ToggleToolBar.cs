/*
 * A toolbar that draws its own buttons and tracks which button the mouse is over or pressing. The
 * mouse handlers find the button under the cursor by X position and store it in HoverButton or
 * PressedButton. They call Refresh only when that state changes, and OnPaint then draws every
 * button through DrawButton, with pressed taking precedence over hover. LoadImages must run after
 * ImageList is assigned: it builds ButtonImages, a brightened copy of the image list whose indices
 * match the original, and DrawButton reads it for hovered and pressed buttons.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace Support
{
    public class ToggleToolBar : ToolBar
    {
        /// <summary>
        /// Brightened copies of the ImageList images, at the same indices, built by LoadImages; it
        /// stays null until LoadImages is called.
        /// </summary>
        public ImageList ButtonImages;

        /// <summary>
        /// Button under the cursor, set by HandleMouseMove and cleared on mouse leave; OnPaint
        /// reads it.
        /// </summary>
        public ToolBarButton HoverButton;

        /// <summary>
        /// Button under the cursor at mouse-down, cleared on mouse-up or leave; it outranks
        /// HoverButton when painting.
        /// </summary>
        public ToolBarButton PressedButton;

        public Font LabelFont;

        public Pen BorderPen;

        /// <summary>
        /// Height passed to every draw call, used to place separators, drop arrows and text instead
        /// of each button's own height.
        /// </summary>
        public int ButtonHeight;

        internal ToolBarButton CheckButton;

        internal ToolBarButton RadioButton;

        internal ToolBarButton ArrowButton;

        internal ToolBarButton SplitButton;

        internal ToolBarButton ToggleStyleButton;

        internal ToolBarButton SeparatorBarButton;

        public ToggleToolBar()
        {
            // Light grey pen used for the drop arrow of a disabled button.
            this.BorderPen = new Pen(Color.FromArgb(201, 201, 194), 1f);
            this.ButtonHeight = 42;
            // Label font is one point larger than the control's font.
            this.LabelFont = new Font(this.Font.FontFamily, this.Font.Size + 1f);
            this.MouseMove += new MouseEventHandler(this.HandleMouseMove);
            this.MouseDown += new MouseEventHandler(this.HandleMouseDown);
            this.MouseUp += new MouseEventHandler(this.HandleMouseUp);
            this.MouseLeave += new EventHandler(this.ClearHoverState);
            // UserPaint makes OnPaint replace the native toolbar drawing, and DoubleBuffer avoids
            // flicker from the frequent Refresh calls.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without an ImageList nothing is drawn at all, not even text or separators.
            if (base.ImageList == null)
            {
                return;
            }
            foreach (object obj in base.Buttons)
            {
                if (this.PressedButton == (ToolBarButton)obj)
                {
                    // Disabled images are drawn against the parent's back colour, so this needs
                    // the toolbar to have a parent.
                    ToggleToolBar.DrawButton(e.Graphics, (ToolBarButton)obj, base.ImageList, this.ButtonImages, false, true, this.LabelFont, this.ButtonHeight, this.BorderPen, this.Parent.BackColor);
                }
                else if (this.HoverButton == (obj as ToolBarButton))
                {
                    ToggleToolBar.DrawButton(e.Graphics, (ToolBarButton)obj, base.ImageList, this.ButtonImages, true, false, this.LabelFont, this.ButtonHeight, this.BorderPen, this.Parent.BackColor);
                }
                else
                {
                    ToggleToolBar.DrawButton(e.Graphics, obj as ToolBarButton, this.ImageList, this.ButtonImages, false, false, this.LabelFont, this.ButtonHeight, this.BorderPen, this.Parent.BackColor);
                }
            }
        }

        public void LoadImages()
        {
            // Must be called again whenever the ImageList's images change, or hover images will be
            // missing or mismatched.
            this.ButtonImages = ToggleToolBar.CopyImageList(base.ImageList);
        }

        public static Image CloneAsBitmap(Image source)
        {
            Image image = new Bitmap(source);
            // Locks the copy using the source's pixel format and lifts each nonzero byte by 18.
            ToggleToolBar.AdjustBitmapBrightness((Bitmap)image, 18, source.PixelFormat);
            return (Bitmap)image;
        }

        public static ImageList CopyImageList(ImageList source)
        {
            // Copies the list's settings first so the brightened images are stored at the same
            // size and colour depth.
            ImageList imageList = new ImageList(source.Container);
            imageList.ColorDepth = source.ColorDepth;
            imageList.TransparentColor = source.TransparentColor;
            imageList.ImageSize = source.ImageSize;
            imageList.Site = source.Site;
            // Images are added in source order so index i in the copy matches index i in the
            // source, which DrawButton depends on.
            for (int i = 0; i < source.Images.Count; i++)
            {
                Image value = source.Images[i];
                Image value2 = ToggleToolBar.CloneAsBitmap(value);
                imageList.Images.Add(value2);
            }
            return imageList;
        }

        protected void ClearHoverState(object sender, EventArgs args)
        {
            this.PressedButton = null;
            this.HoverButton = null;
            this.Refresh();
        }

        protected void HandleMouseUp(object sender, MouseEventArgs args)
        {
            // Only the pressed state is cleared, so the button under the cursor is repainted as
            // hovered.
            this.PressedButton = null;
            this.Refresh();
        }

        protected void HandleMouseMove(object sender, MouseEventArgs args)
        {
            object obj = ToggleToolBar.GetButtonAt(this, args.X);
            // Refresh only when the hovered button changes, not on every mouse move.
            if (obj as ToolBarButton != this.HoverButton)
            {
                this.HoverButton = (ToolBarButton)obj;
                this.Refresh();
            }
        }

        protected void HandleMouseDown(object sender, MouseEventArgs args)
        {
            object obj = ToggleToolBar.GetButtonAt(this, args.X);
            if (obj != this.PressedButton)
            {
                this.PressedButton = (ToolBarButton)obj;
                this.Refresh();
            }
        }

        /// <summary>
        /// Matches on X alone. Both edges are inclusive, so a shared edge goes to the earlier
        /// button: with buttons at X=0 and X=40, each 40 wide, position 40 returns the first.
        /// Returns null when no button spans the position.
        /// </summary>
        public static ToolBarButton GetButtonAt(ToolBar toolBar, int position)
        {
            foreach (object obj in toolBar.Buttons)
            {
                ToolBarButton toolBarButton = (ToolBarButton)obj;
                Rectangle rectangle = toolBarButton.Rectangle;
                if (rectangle.X <= position)
                {
                    Rectangle rectangle2 = toolBarButton.Rectangle;
                    int x = rectangle2.X;
                    Rectangle rectangle3 = toolBarButton.Rectangle;
                    if (x + rectangle3.Width >= position)
                    {
                        return (ToolBarButton)obj;
                    }
                }
            }
            return null;
        }

        internal static void DrawDropArrow(Graphics graphics, ToolBarButton button, ImageList images, ImageList hotImages, bool hover, bool pressed, int arrowWidth, int height, Pen borderPen)
        {
            Pen pen = null;
            // A disabled arrow gets no hover frame and is drawn with the grey border pen.
            if (button.Enabled)
            {
                if (hover)
                {
                    Rectangle rectangle = button.Rectangle;
                    int x = rectangle.X;
                    Rectangle rectangle2 = button.Rectangle;
                    // The hover frame covers only the rightmost arrowWidth pixels of the button
                    // and looks pushed while pressed.
                    ControlPaint.DrawButton(graphics, x + rectangle2.Width - arrowWidth, button.Rectangle.Y, arrowWidth, height - 2, pressed ? ButtonState.Pushed : ButtonState.Flat);
                }
                pen = Pens.Black;
            }
            else
            {
                pen = borderPen;
            }
            // Vertical start of the arrow: with height 42 this is 19.
            int num = (height - 3) / 2;
            // Centres a 5-pixel arrow in the arrow area. With arrowWidth 15 that is X + Width -
            // 10.
            int num2 = button.Rectangle.X + button.Rectangle.Width - arrowWidth + (arrowWidth - 5) / 2;
            // Three rows, each one pixel narrower at both ends, form a small downward triangle.
            graphics.DrawLine(pen, num2, num, num2 + 5, num);
            graphics.DrawLine(pen, num2 + 1, num + 1, num2 + 5 - 1, num + 1);
            graphics.DrawLine(pen, num2 + 2, num + 2, num2 + 5 - 2, num + 2);
        }

        internal static void DrawButton(Graphics graphics, ToolBarButton button, ImageList images, ImageList hotImages, bool hover, bool pressed, Font font, int height, Pen borderPen, Color backColor)
        {
            if (button.Visible)
            {
                if (button.Style == ToolBarButtonStyle.Separator)
                {
                    // A separator is a grey line with a white line beside it, drawn at the middle
                    // of its slot; nothing else is drawn for it.
                    int lineX = button.Rectangle.X + (button.Rectangle.Width - 2) / 2;
                    int top = button.Rectangle.Y + 2;
                    int bottom = height - 5;
                    graphics.DrawLine(Pens.Gray, lineX, top, lineX, bottom);
                    graphics.DrawLine(Pens.White, lineX + 1, top, lineX + 1, bottom);
                    return;
                }
                Image image = null;
                // An ImageIndex of -1 means the button has no image.
                if (button.ImageIndex != -1)
                {
                    image = images.Images[button.ImageIndex];
                }
                else
                {
                    image = null;
                }
                // The image origin is 4 pixels in from the button's left edge and at a fixed Y of
                // 4, not relative to Rectangle.Y.
                int num = button.Rectangle.X + 4;
                int num2 = 4;
                if (button.Style == ToolBarButtonStyle.DropDownButton)
                {
                    ToggleToolBar.DrawDropArrow(graphics, button, images, hotImages, hover, pressed, 15, height, borderPen);
                }
                else if (button.Style == ToolBarButtonStyle.ToggleButton)
                {
                    if (button.Pushed)
                    {
                        // A pushed toggle button is drawn like a pressed one, with a sunken border
                        // as well.
                        pressed = true;
                        ControlPaint.DrawBorder3D(graphics, button.Rectangle, Border3DStyle.SunkenOuter, Border3DSide.All);
                    }
                }
                if (!button.Enabled)
                {
                    if (button.ImageIndex != -1)
                    {
                        ControlPaint.DrawImageDisabled(graphics, images.Images[button.ImageIndex], num, num2, backColor);
                    }
                }
                else
                {
                    if (pressed)
                    {
                        // A pressed image and label shift one pixel right and down, so the button
                        // looks pushed in.
                        num++;
                        num2++;
                    }
                    Brush brush = Brushes.Black;
                    if (hover || pressed)
                    {
                        if (button.ImageIndex != -1)
                        {
                            // Hovered or pressed buttons use the brightened image from hotImages
                            // at the same index.
                            image = hotImages.Images[button.ImageIndex];
                        }
                        else
                        {
                            image = null;
                        }
                        brush = SystemBrushes.HotTrack;
                    }
                    if (image != null)
                    {
                        graphics.DrawImage(image, num, num2);
                    }
                    if (button.Text != null && button.Text != string.Empty)
                    {
                        // Text starts after a full image-width slot, even without an image, and is
                        // centred vertically in height: with height 42 and font height 15 it sits
                        // 13 pixels below the button top.
                        graphics.DrawString(button.Text, font, brush, (float)(num + images.ImageSize.Width + 4), (float)(button.Rectangle.Y + (height - font.Height) / 2));
                    }
                }
                if (image != null)
                {
                    // Disposes whichever image was fetched from a collection for this draw, once
                    // it has been drawn.
                    image.Dispose();
                }
            }
        }

        public static unsafe bool AdjustBitmapBrightness(Bitmap bitmap, int amount, PixelFormat format)
        {
            // Locks the whole bitmap for reading and writing in the given format, which decides
            // the byte layout walked below.
            BitmapData lock1 = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, format);
            int stride1 = lock1.Stride;
            IntPtr Scan0 = lock1.Scan0;
            // Bytes per pixel: 4 by default, 3 for 24bpp RGB, 1 for 8bpp indexed.
            int byteSize = 4;
            if (format == PixelFormat.Format24bppRgb)
            {
                byteSize = 3;
            }
            else if (format == PixelFormat.Format8bppIndexed)
            {
                byteSize = 1;
            }
            byte* ptr = (byte*)((void*)Scan0);
            // Padding at the end of each row, skipped after the pixel bytes so every row starts at
            // its stride boundary.
            int num = stride1 - bitmap.Width * byteSize;
            int rowBytes = bitmap.Width * byteSize;
            for (int i = 0; i < bitmap.Height; i++)
            {
                for (int j = 0; j < rowBytes; j++)
                {
                    int num2 = 0;
                    // Zero bytes stay zero. Any other byte gets amount added and is clamped to
                    // 0..255, so 100 becomes 118 and 250 becomes 255. Every channel byte is
                    // changed, including alpha in 4-byte formats.
                    if (*ptr != 0)
                    {
                        num2 = (int)(*ptr) + amount;
                    }
                    if (num2 < 0)
                    {
                        num2 = 0;
                    }
                    if (num2 > 255)
                    {
                        num2 = 255;
                    }
                    *ptr = (byte)num2;
                    ptr++;
                }
                ptr += num;
            }
            bitmap.UnlockBits(lock1);
            // Returns true whenever it completes.
            return true;
        }

        internal static void FlushStream<T0>(T0 stream, int key1, int key2) where T0 : System.IO.Stream
        {
            // Flushes the given stream.
            stream.Flush();
        }

        internal static object InvokeByName<T0, T1, T2, T3>(T1 type, T3 name, System.Reflection.BindingFlags flags, T2 binder, T0 target, object[] args, char key1, int key2) where T0 : class where T1 : Type where T2 : System.Reflection.Binder where T3 : class
        {
            // Passes name, cast to string, with the flags, binder, target and arguments to
            // Type.InvokeMember and returns its result.
            return type.InvokeMember((string)(object)name, flags, binder, target, args);
        }
    }
}
