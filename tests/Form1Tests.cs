/*
 * Tests drive Form1 through reflection, reading its private fields and raising mouse events on
 * panel4, then check the drawing by reading pixels from panel4's background bitmap. WithForm shows
 * a fresh form for each test, and Stroke draws one segment with a mouse-down followed by a single
 * left-button move. The pixel checks cover each group's copies of a stroke, the translated copies
 * 199 pixels apart, guides, colours and resets. Save answers the file dialog from a timer so that
 * the blocking click can return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Friesgruppen.Tests {
    /// <summary>
    /// Drives Form1 as Program creates it: buttons are pressed, and panel4 gets mouse events
    /// through its protected OnMouseDown and OnMouseMove, so that the designer's wiring runs.
    /// </summary>
    public class Form1Tests {
        /// <summary>
        /// Pixels never drawn read as zero ARGB, so they are compared whole with this value; drawn
        /// pixels are compared through ToArgb() because a named colour such as Color.Black does not
        /// Equal the unnamed colour GetPixel returns.
        /// </summary>
        private static readonly Color Empty = Color.FromArgb(0, 0, 0, 0);

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throws, and a wrong T fails the cast.
        /// </summary>
        private static T Field<T>(Form1 form, string name) {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls the protected Control method named by method on panel4, so that the handlers the
        /// form attached to panel4's events run as for real input; the click count is 1 and the
        /// wheel delta is 0.
        /// </summary>
        private static void Mouse(Form1 form, string method, MouseButtons button, int x, int y) {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<Panel>(form, "panel4"), new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        /// <summary>
        /// One down and one move draw a single segment from (x1,y1) to (x2,y2), which the pixel
        /// checks look for at its midpoint.
        /// </summary>
        private static void Stroke(Form1 form, int x1, int y1, int x2, int y2) {
            Mouse(form, "OnMouseDown", MouseButtons.Left, x1, y1);
            Mouse(form, "OnMouseMove", MouseButtons.Left, x2, y2);
        }

        private static Color Pixel(Form1 form, int x, int y) {
            return ((Bitmap)Field<Panel>(form, "panel4").BackgroundImage).GetPixel(x, y);
        }

        /// <summary>
        /// Show creates the window and its handles before job runs; using disposes the form even
        /// when an assertion inside job throws and Close is skipped.
        /// </summary>
        private static void WithForm(Action<Form1> job) {
            using (Form1 form = new Form1()) {
                form.Show();
                job(form);
                form.Close();
            }
        }

        [Fact]
        public void StartOpensTheWindowWithItsControls() {
            string[] texts = null;
            // The tick can only run while a message loop pumps, so it fires inside the loop that
            // the entry point starts, and closing the form there lets Invoke return.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => {
                timer.Stop();
                Form1 shown = Application.OpenForms.OfType<Form1>().Single();
                // Collects the text of every nested control plus the window title, so the asserts
                // do not depend on where a control sits.
                texts = Descendants(shown).Select(c => c.Text).Concat(new[] { shown.Text }).ToArray();
                shown.Close();
            };
            timer.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();

            Assert.Contains("Fries-O-Mat", texts);
            foreach (string text in new[] { "P111", "P112", "PM11", "P1M1", "P1G1", "PMM2", "PMG2", "Hilfslinien zeigen", "Farbe", "Bild speichern" }) {
                Assert.Contains(text, texts);
            }
        }

        // The stroke (250,40)-(270,40) has its plain copy k = 0 at x 250 to 270. Half turn:
        // x 327 to 347, y 159; vertical mirror: x 327 to 347, y 40; horizontal mirror: x 250 to
        // 270, y 159; glide: x 349 to 369, y 159; PMG2's half turn: x 227 to 247, y 159.
        [Theory]
        [InlineData("b_P111", 260, 40, 337, 159)]
        [InlineData("b_P112", 337, 159, 337, 40)]
        [InlineData("b_PM11", 337, 40, 337, 159)]
        [InlineData("b_P1M1", 260, 159, 359, 159)]
        [InlineData("b_P1G1", 359, 159, 260, 159)]
        [InlineData("b_PMM2", 260, 159, 359, 159)]
        [InlineData("b_PMG2", 237, 159, 337, 159)]
        public void EachGroupDrawsItsImagesOfAStroke(string button, int x, int y, int emptyX, int emptyY) {
            WithForm(form => {
                Field<Button>(form, button).PerformClick();
                Stroke(form, 250, 40, 270, 40);

                // Translated copies lie one step of 199 pixels to either side, so the midpoint 260
                // must also be black at 61 and 459.
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 260 - 199, 40).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 260 + 199, 40).ToArgb());
                // (x,y) is a point that this group must draw, and (emptyX,emptyY) a point that
                // only some other group draws.
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, x, y).ToArgb());
                Assert.Equal(Empty, Pixel(form, emptyX, emptyY));
            });
        }

        [Fact]
        public void GuideLinesShowOnlyWhenSwitchedOnAndKeepTheStrokes() {
            WithForm(form => {
                CheckBox guides = Field<CheckBox>(form, "checkBox1");
                guides.Checked = true;
                // A reset while the guides are on must keep them shown.
                Field<Button>(form, "b_P111").PerformClick();
                Stroke(form, 250, 40, 270, 40);

                // The guide pixel at x 199 lies on the boundary between two copies.
                Assert.Equal(Color.DarkGray.ToArgb(), Pixel(form, 199, 10).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 260, 40).ToArgb());

                // Unchecking removes the guides but keeps the stroke, so the two are drawn
                // independently of each other.
                guides.Checked = false;
                Assert.Equal(Empty, Pixel(form, 199, 10));
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 260, 40).ToArgb());
            });
        }

        [Fact]
        public void ColourGivesEachCopyItsPenAndOffMakesAllBlack() {
            WithForm(form => {
                CheckBox colour = Field<CheckBox>(form, "checkBox2");
                colour.Checked = true;
                Stroke(form, 450, 30, 450, 50);
                Stroke(form, 100, 30, 100, 50);

                Assert.Equal(Color.Green.ToArgb(), Pixel(form, 52, 40).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Pixel(form, 251, 40).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 450, 40).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), Pixel(form, 299, 40).ToArgb());
                Assert.Equal(Color.Brown.ToArgb(), Pixel(form, 498, 40).ToArgb());

                // Switching colour off resets the canvas, so the stroke is drawn again before the
                // check that every copy is now black.
                colour.Checked = false;
                Stroke(form, 450, 30, 450, 50);
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 52, 40).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 251, 40).ToArgb());
            });
        }

        /// <summary>
        /// Under Mono the SaveFileDialog is a Form in Application.OpenForms; a timer started before
        /// the click fills in its file name and presses one of its buttons.
        /// </summary>
        private static void Save(Form1 form, string path, string answer) {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) => {
                // OpenForms also holds the main form, so any other form is taken as the dialog;
                // until it appears the tick returns and the timer keeps running.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (dialog == null) {
                    return;
                }
                timer.Stop();
                Control[] controls = Descendants(dialog).ToArray();
                // The dialog's file name box is taken to be the first ComboBox with empty text.
                controls.OfType<ComboBox>().First(c => c.Text == "").Text = path;
                controls.OfType<Button>().First(c => c.Text == answer).PerformClick();
            };
            timer.Start();
            Field<Button>(form, "b_Save").PerformClick();
            // PerformClick returns only after the dialog has closed, so the timer has stopped by
            // the time it is disposed.
            timer.Dispose();
        }

        /// <summary>
        /// Walks the tree depth first, yielding each control before its own children.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent) {
            foreach (Control child in parent.Controls) {
                yield return child;
                foreach (Control grandChild in Descendants(child)) {
                    yield return grandChild;
                }
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SaveWritesWhatIsShownAsPng(bool guides) {
            // A new GUID in the name keeps runs from writing to the same file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            WithForm(form => {
                Stroke(form, 250, 40, 270, 40);
                Field<CheckBox>(form, "checkBox1").Checked = guides;
                Save(form, path, "Save");
            });
            using (Bitmap saved = new Bitmap(path)) {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, saved.RawFormat);
                Assert.Equal(new Size(600, 200), saved.Size);
                Assert.Equal(Color.Black.ToArgb(), saved.GetPixel(260, 40).ToArgb());
                // The guide pixel must be in the file exactly when guides were on at the time of
                // saving.
                Assert.Equal(guides, saved.GetPixel(199, 10).ToArgb() == Color.DarkGray.ToArgb());
            }
            // Deleting comes after the asserts, so a failing run leaves the file behind.
            File.Delete(path);
        }

        [Fact]
        public void CancelWritesNothing() {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            WithForm(form => {
                Stroke(form, 250, 40, 270, 40);
                Save(form, path, "Cancel");
            });
            // The path was never created beforehand, so its absence shows that Cancel wrote
            // nothing.
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ChoosingAGroupOrSwitchingColourDiscardsTheDrawing() {
            WithForm(form => {
                Stroke(form, 250, 40, 270, 40);
                Field<Button>(form, "b_P112").PerformClick();
                // A group click empties the canvas, including the stroke's midpoint.
                Assert.Equal(Empty, Pixel(form, 260, 40));

                Stroke(form, 250, 40, 270, 40);
                Field<CheckBox>(form, "checkBox2").Checked = true;
                Assert.Equal(Empty, Pixel(form, 260, 40));
            });
        }

        [Fact]
        public void FirstMoveAfterResetOnlyRecordsTheStartPoint() {
            WithForm(form => {
                Stroke(form, 250, 40, 270, 40);
                Field<Button>(form, "b_P111").PerformClick();
                Mouse(form, "OnMouseMove", MouseButtons.Left, 270, 100);
                Mouse(form, "OnMouseMove", MouseButtons.Left, 290, 100);

                // (270,70) is the midpoint between the old end (270,40) and the first move after
                // the reset; it stays empty, because that move only sets the start point and the
                // next move draws (270,100) to (290,100), whose midpoint is (280,100).
                Assert.Equal(Empty, Pixel(form, 270, 70));
                Assert.Equal(Color.Black.ToArgb(), Pixel(form, 280, 100).ToArgb());
            });
        }

        [Fact]
        public void MoveWithoutLeftButtonDrawsNothing() {
            WithForm(form => {
                Mouse(form, "OnMouseDown", MouseButtons.Left, 250, 40);
                // The move carries no button, so no segment from (250,40) is drawn and its
                // midpoint 260 stays empty.
                Mouse(form, "OnMouseMove", MouseButtons.None, 270, 40);

                Assert.Equal(Empty, Pixel(form, 260, 40));
            });
        }
    }
}
