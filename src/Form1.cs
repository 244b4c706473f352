/*
 * Lets the user draw freehand in a 600-by-200 strip and repeats every stroke as a row of shifted,
 * mirrored or flipped copies, chosen by the mode buttons. Each left-button mouse move draws one
 * segment from the last point (ox, oy) to the current point through the Draw helpers. These paint
 * the segment into two bitmaps: b holds only the strokes, and b2 also carries gray guide lines.
 * CleanImage rebuilds both bitmaps and recomputes the layout values, so it must run before any
 * drawing; it runs again on every mode or colour change and wipes what was drawn. The first check
 * box picks which bitmap is shown and saved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Friesgruppen {
    public partial class Form1 : Form {
        /// <summary>
        /// Holds the strokes only, and is shown as the strip's background unless the guide check
        /// box is ticked.
        /// </summary>
        private Bitmap b = null;
        /// <summary>
        /// Holds the same strokes as b plus the guide lines; b and b2 are always created and
        /// disposed together, so CleanImage checks only b for null.
        /// </summary>
        private Bitmap b2 = null;

        /// <summary>
        /// Selects which mirrored sets panel4_MouseMove adds to the five plain shifted copies; it
        /// is compared by string value, so an unknown value draws only the plain copies.
        /// </summary>
        private String modus = "P111";

        /// <summary>
        /// There is one pen per copy index: pen1 draws the copy shifted by -2 cells and pen5 the
        /// one shifted by +2. All five are black until the colour box is ticked.
        /// </summary>
        private Pen pen1 = Pens.Black;
        private Pen pen2 = Pens.Black;
        private Pen pen3 = Pens.Black;
        private Pen pen4 = Pens.Black;
        private Pen pen5 = Pens.Black;

        /// <summary>
        /// Previous mouse point in strip coordinates; -1 means there is no point yet, and MouseMove
        /// draws nothing until both values are non-negative.
        /// </summary>
        private int ox = -1;
        private int oy = -1;

        /// <summary>
        /// These layout values are set by CleanImage from the panel size and stay -1 only until the
        /// constructor calls it.
        /// </summary>
        private int maxheight = -1;
        private int maxwidth = -1;
        private int offset = -1;

        public Form1() {
            InitializeComponent();
            CleanImage();
        }


        /// <summary>
        /// Discards the drawing by replacing both bitmaps with fresh ones at the panel's size. It
        /// also recomputes the layout values, forgets the last mouse point and redraws the guides
        /// on b2.
        /// </summary>
        private void CleanImage() {
            if (b != null) {
                b.Dispose();
                b2.Dispose();
            }
            b = new Bitmap(panel4.Width, panel4.Height);
            b2 = new Bitmap(panel4.Width, panel4.Height);

            maxheight = panel4.Height - 1;
            // Width of one cell: for the 600-pixel strip, offset = 600 / 3 - 1 = 199, so the dark
            // guides fall at x = 199 and 398 and the copies repeat every 199 pixels.
            offset = (panel4.Width / 3) - 1;
            maxwidth = panel4.Width;

            b.MakeTransparent(Color.White);
            panel4.BackgroundImage = b;

            // Resetting the last point stops the next move from joining a new stroke to a point
            // drawn before the reset.
            ox = -1;
            oy = -1;

            Graphics g = Graphics.FromImage(b2);
            g.DrawLine(Pens.DarkGray, offset, 0, offset, maxheight);
            g.DrawLine(Pens.DarkGray, 2 * offset, 0, 2 * offset, maxheight);
            // Light gray lines mark the cell midpoints; with offset 199 and an integer half of 99
            // they fall at x = 100, 298 and 199 + 3 * 99 = 496. A horizontal line follows at y =
            // 199 / 2 = 99.
            g.DrawLine(Pens.LightGray, offset - offset / 2, 0, offset - offset / 2, maxheight);
            g.DrawLine(Pens.LightGray, offset + offset / 2, 0, offset + offset / 2, maxheight);
            g.DrawLine(Pens.LightGray, offset + 3 * (offset / 2), 0, offset + 3 * (offset / 2), maxheight);
            g.DrawLine(Pens.LightGray, 0, maxheight / 2, maxwidth, maxheight / 2);
            g.Dispose();

            // Re-picks b or b2 as the background, because b was just set there regardless of the
            // check box.
            checkBox1_CheckedChanged(null, null);
        }

        /// <summary>
        /// Repaints the strip at once, so each new segment shows while dragging.
        /// </summary>
        private void RefreshImage() {
            panel4.Refresh();
        }

        /// <summary>
        /// Each mode button stores its mode and clears the strip, so strokes from different modes
        /// never mix.
        /// </summary>
        private void b_P111_Click(object sender, EventArgs e) {
            modus = "P111";
            CleanImage();
        }

        private void b_P112_Click(object sender, EventArgs e) {
            modus = "P112";
            CleanImage();
        }

        private void b_PM11_Click(object sender, EventArgs e) {
            modus = "PM11";
            CleanImage();
        }

        private void b_P1M1_Click(object sender, EventArgs e) {
            modus = "P1M1";
            CleanImage();
        }

        private void b_P1G1_Click(object sender, EventArgs e) {
            modus = "P1G1";
            CleanImage();
        }

        private void b_PMM2_Click(object sender, EventArgs e) {
            modus = "PMM2";
            CleanImage();
        }

        private void b_PMG2_Click(object sender, EventArgs e) {
            modus = "PMG2";
            CleanImage();
        }

        /// <summary>
        /// Saves whichever bitmap is on screen, so the guides end up in the file only when they are
        /// shown.
        /// </summary>
        private void b_Save_Click(object sender, EventArgs e) {
            Bitmap b3 = (checkBox1.Checked ? b2 : b);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PNG (*.png)|*.png";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.AddExtension = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                // The dialog offers a single filter, so the index is 1 whenever OK is chosen.
                if (saveFileDialog.FilterIndex == 1) {
                    b3.Save(saveFileDialog.FileName);
                }
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Starts a stroke by remembering where the button went down, so the first move draws from
        /// there.
        /// </summary>
        private void panel4_MouseDown(object sender, MouseEventArgs e) {
            // The form's own mouse events come here too; their form coordinates are moved into the
            // strip's.
            if (sender == this) {
                e = new MouseEventArgs(e.Button, e.Clicks, e.X - panel4.Left, e.Y - panel4.Top, e.Delta);
            }
            ox = e.X;
            oy = e.Y;
        }

        /// <summary>
        /// Draws the segment from (ox, oy) to (nx, ny) shifted right by OffsetFactor cells, because
        /// the x sum reduces to x + OffsetFactor * offset; for example, x = 250 with factor -1
        /// lands at 51. Every Draw helper paints the same line into both b and b2 so that they
        /// differ only by the guides.
        /// </summary>
        private void DrawOrig(Pen pen, int nx, int ny, int OffsetFactor) {
            int offs1 = (OffsetFactor + 1) * offset;
            int drn1 = (ox - offset);
            int drn2 = (nx - offset);

            Graphics g = Graphics.FromImage(b);
            g.DrawLine(pen, offs1 + drn1, oy, offs1 + drn2, ny);
            g.Dispose();

            g = Graphics.FromImage(b2);
            g.DrawLine(pen, offs1 + drn1, oy, offs1 + drn2, ny);
            g.Dispose();
        }

        /// <summary>
        /// Turns the segment half round: x becomes (OffsetFactor + 3) * offset - x and y becomes
        /// maxheight - y. With offset 199 and factor 0, the point (250, 50) goes to (347, 149).
        /// </summary>
        private void DrawP112(Pen pen, int nx, int ny, int OffsetFactor) {
            int offs1 = (OffsetFactor + 1) * offset;
            int drn1 = (ox - offset);
            int drn2 = (nx - offset);

            Graphics g = Graphics.FromImage(b);
            g.DrawLine(pen, offs1 + offset - drn1, maxheight - oy, offs1 + offset - drn2, maxheight - ny);
            g.Dispose();

            g = Graphics.FromImage(b2);
            g.DrawLine(pen, offs1 + offset - drn1, maxheight - oy, offs1 + offset - drn2, maxheight - ny);
            g.Dispose();
        }

        /// <summary>
        /// Works like DrawP112 but places the copy one cell left and half a cell right, since x
        /// becomes (OffsetFactor + 2) * offset + offset / 2 - x. With factor 0, x = 250 lands at
        /// 398 + 99 - 250 = 247, and y is still flipped.
        /// </summary>
        private void DrawP112ForPMG2(Pen pen, int nx, int ny, int OffsetFactor) {
            int offs1 = (OffsetFactor + 1) * offset;
            int drn1 = (ox - offset);
            int drn2 = (nx - offset);

            Graphics g = Graphics.FromImage(b);
            g.DrawLine(pen, offs1 + (offset / 2) - drn1, maxheight - oy, offs1 + (offset / 2) - drn2, maxheight - ny);
            g.Dispose();

            g = Graphics.FromImage(b2);
            g.DrawLine(pen, offs1 + (offset / 2) - drn1, maxheight - oy, offs1 + (offset / 2) - drn2, maxheight - ny);
            g.Dispose();
        }

        /// <summary>
        /// Mirrors left to right only: x becomes (OffsetFactor + 3) * offset - x and y stays, so
        /// factor 0 sends x = 250 to 347.
        /// </summary>
        private void DrawPM11(Pen pen, int nx, int ny, int OffsetFactor) {
            int offs1 = (OffsetFactor + 1) * offset;
            int drn1 = (ox - offset);
            int drn2 = (nx - offset);

            Graphics g = Graphics.FromImage(b);
            g.DrawLine(pen, offs1 + offset - drn1, oy, offs1 + offset - drn2, ny);
            g.Dispose();

            g = Graphics.FromImage(b2);
            g.DrawLine(pen, offs1 + offset - drn1, oy, offs1 + offset - drn2, ny);
            g.Dispose();
        }

        /// <summary>
        /// Flips top to bottom only: x is shifted as in DrawOrig and y becomes maxheight - y, so y
        /// = 50 goes to 149.
        /// </summary>
        private void DrawP1M1(Pen pen, int nx, int ny, int OffsetFactor) {
            int offs1 = (OffsetFactor + 1) * offset;
            int drn1 = (ox - offset);
            int drn2 = (nx - offset);

            Graphics g = Graphics.FromImage(b);
            g.DrawLine(pen, offs1 + drn1, maxheight - oy, offs1 + drn2, maxheight - ny);
            g.Dispose();

            g = Graphics.FromImage(b2);
            g.DrawLine(pen, offs1 + drn1, maxheight - oy, offs1 + drn2, maxheight - ny);
            g.Dispose();
        }

        /// <summary>
        /// Flips top to bottom and moves half a cell further right, so x = 250 with factor 0 lands
        /// at 250 + 99 = 349.
        /// </summary>
        private void DrawP1G1(Pen pen, int nx, int ny, int OffsetFactor) {
            int offs1 = (OffsetFactor + 1) * offset;
            int drn1 = (ox - offset);
            int drn2 = (nx - offset);

            Graphics g = Graphics.FromImage(b);
            g.DrawLine(pen, offs1 + (offset / 2) + drn1, maxheight - oy, offs1 + (offset / 2) + drn2, maxheight - ny);
            g.Dispose();

            g = Graphics.FromImage(b2);
            g.DrawLine(pen, offs1 + (offset / 2) + drn1, maxheight - oy, offs1 + (offset / 2) + drn2, maxheight - ny);
            g.Dispose();
        }

        /// <summary>
        /// Draws only while the left button is held; any other move leaves everything unchanged,
        /// including the last point.
        /// </summary>
        private void panel4_MouseMove(object sender, MouseEventArgs e) {
            // The form's own mouse events come here too; their form coordinates are moved into the
            // strip's.
            if (sender == this) {
                e = new MouseEventArgs(e.Button, e.Clicks, e.X - panel4.Left, e.Y - panel4.Top, e.Delta);
            }
            if (e.Button == MouseButtons.Left) {
                // Factors -2 to 2 give five copies 199 pixels apart; any part that falls outside
                // the bitmap is simply not drawn.
                if ((ox >= 0) && (oy >= 0)) {
                    DrawOrig(pen1, e.X, e.Y, -2);
                    DrawOrig(pen2, e.X, e.Y, -1);
                    DrawOrig(pen3, e.X, e.Y, 0);
                    DrawOrig(pen4, e.X, e.Y, 1);
                    DrawOrig(pen5, e.X, e.Y, 2);

                    // Each mode adds its mirrored sets on top of the plain copies, which always
                    // include the unshifted segment itself.
                    if (modus == "P111") {
                        // Es existiert ohnehin/nur die Orig
                    } else if (modus == "P112") {
                        DrawP112(pen1, e.X, e.Y, -2);
                        DrawP112(pen2, e.X, e.Y, -1);
                        DrawP112(pen3, e.X, e.Y, 0);
                        DrawP112(pen4, e.X, e.Y, 1);
                        DrawP112(pen5, e.X, e.Y, 2);
                    } else if (modus == "PM11") {
                        DrawPM11(pen1, e.X, e.Y, -2);
                        DrawPM11(pen2, e.X, e.Y, -1);
                        DrawPM11(pen3, e.X, e.Y, 0);
                        DrawPM11(pen4, e.X, e.Y, 1);
                        DrawPM11(pen5, e.X, e.Y, 2);
                    } else if (modus == "P1M1") {
                        DrawP1M1(pen1, e.X, e.Y, -2);
                        DrawP1M1(pen2, e.X, e.Y, -1);
                        DrawP1M1(pen3, e.X, e.Y, 0);
                        DrawP1M1(pen4, e.X, e.Y, 1);
                        DrawP1M1(pen5, e.X, e.Y, 2);
                    } else if (modus == "P1G1") {
                        DrawP1G1(pen1, e.X, e.Y, -2);
                        DrawP1G1(pen2, e.X, e.Y, -1);
                        DrawP1G1(pen3, e.X, e.Y, 0);
                        DrawP1G1(pen4, e.X, e.Y, 1);
                        DrawP1G1(pen5, e.X, e.Y, 2);
                    } else if (modus == "PMM2") {
                        DrawP112(pen1, e.X, e.Y, -2);
                        DrawP112(pen2, e.X, e.Y, -1);
                        DrawP112(pen3, e.X, e.Y, 0);
                        DrawP112(pen4, e.X, e.Y, 1);
                        DrawP112(pen5, e.X, e.Y, 2);

                        DrawPM11(pen1, e.X, e.Y, -2);
                        DrawPM11(pen2, e.X, e.Y, -1);
                        DrawPM11(pen3, e.X, e.Y, 0);
                        DrawPM11(pen4, e.X, e.Y, 1);
                        DrawPM11(pen5, e.X, e.Y, 2);

                        DrawP1M1(pen1, e.X, e.Y, -2);
                        DrawP1M1(pen2, e.X, e.Y, -1);
                        DrawP1M1(pen3, e.X, e.Y, 0);
                        DrawP1M1(pen4, e.X, e.Y, 1);
                        DrawP1M1(pen5, e.X, e.Y, 2);
                    } else if (modus == "PMG2") {
                        DrawP112ForPMG2(pen1, e.X, e.Y, -2);
                        DrawP112ForPMG2(pen2, e.X, e.Y, -1);
                        DrawP112ForPMG2(pen3, e.X, e.Y, 0);
                        DrawP112ForPMG2(pen4, e.X, e.Y, 1);
                        DrawP112ForPMG2(pen5, e.X, e.Y, 2);

                        DrawPM11(pen1, e.X, e.Y, -2);
                        DrawPM11(pen2, e.X, e.Y, -1);
                        DrawPM11(pen3, e.X, e.Y, 0);
                        DrawPM11(pen4, e.X, e.Y, 1);
                        DrawPM11(pen5, e.X, e.Y, 2);

                        DrawP1G1(pen1, e.X, e.Y, -2);
                        DrawP1G1(pen2, e.X, e.Y, -1);
                        DrawP1G1(pen3, e.X, e.Y, 0);
                        DrawP1G1(pen4, e.X, e.Y, 1);
                        DrawP1G1(pen5, e.X, e.Y, 2);
                    }
                }

                // The current point becomes the start of the next segment, so each move draws only
                // the new piece.
                ox = e.X;
                oy = e.Y;

                RefreshImage();
            }
        }

        /// <summary>
        /// Shows b2 when ticked and b otherwise; drawing continues into both bitmaps either way.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            panel4.BackgroundImage = (checkBox1.Checked ? b2 : b);
        }

        /// <summary>
        /// Colour mode gives each copy index its own pen, so the five shifted copies can be told
        /// apart.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e) {
            // Gruen, Rot, Schwarz, Blau, Braun
            if (checkBox2.Checked) {
                pen1 = Pens.Green;
                pen2 = Pens.Red;
                pen3 = Pens.Black;
                pen4 = Pens.Blue;
                pen5 = Pens.Brown;
            } else {
                pen1 = Pens.Black;
                pen2 = Pens.Black;
                pen3 = Pens.Black;
                pen4 = Pens.Black;
                pen5 = Pens.Black;
            }
            // Clearing here means one drawing never mixes the two pen schemes.
            CleanImage();
        }
    }
}
