/*
 * Tests the Main form without a user. Each test gets a new form and a temporary folder, writes
 * solid red PNGs or a three-frame GIF there, and raises the form's protected drag and scroll
 * handlers by reflection. It then types captions and inspects the PictureBox background.
 * WhiteBounds finds near-white pixels and serves as the measure of where captions were drawn. Save
 * answers the real file dialog from a timer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImageMagick;
using Xunit;

// Mono's X11 driver is not made for forms on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MemeGenerator.Tests
{
    public class MainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test starts from a fresh
        /// form.
        /// </summary>
        readonly Main form = new Main();
        /// <summary>
        /// The random folder name keeps test runs apart, and Dispose deletes the folder with
        /// everything in it.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Find with searchAll true also looks inside nested containers, and Single throws unless
        /// exactly one control has that name.
        /// </summary>
        T Get<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        Bitmap Rendered
        {
            get { return (Bitmap)Get<PictureBox>("pbxMemeBox").BackgroundImage; }
        }

        static void Raise(Control target, string method, EventArgs e)
        {
            // The handlers are protected, so they are looked up by name and invoked directly,
            // which runs the form's logic without a real drag or mouse.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        /// <summary>
        /// The file is always PNG data whatever the extension, so a name like notes.txt tests
        /// whether the form filters by file name alone.
        /// </summary>
        string Picture(string name, int width, int height)
        {
            string path = Path.Combine(dir, name);
            using (var bmp = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Red);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        DragEventArgs Drag(string path)
        {
            // The allowed effects are All and the current effect is None, so after OnDragEnter the
            // Effect shows whether the form accepted the file.
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            Raise(form, "OnDragEnter", e);
            return e;
        }

        void Drop(string path)
        {
            DragEventArgs e = Drag(path);
            // The drop goes ahead only if the drag was accepted, so a rejected file fails here
            // rather than later.
            Assert.Equal(DragDropEffects.All, e.Effect);
            Raise(form, "OnDragDrop", e);
        }

        void Slide(string name, int value)
        {
            // Setting Value does not raise Scroll, so OnScroll is raised next to run the form's
            // own size handler.
            Get<TrackBar>(name).Value = value;
            Raise(Get<TrackBar>(name), "OnScroll", EventArgs.Empty);
        }

        /// <summary>The bounds of the white caption pixels in a picture.</summary>
        static Rectangle WhiteBounds(Bitmap bmp)
        {
            // The bounds start inverted so the first white pixel sets all four. For a single white
            // pixel at (5,7), FromLTRB gives a rectangle at 5,7 of size 1 by 1; with no white
            // pixel, right stays -1 and Empty is returned.
            int left = bmp.Width, top = bmp.Height, right = -1, bottom = -1;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    if (c.R > 240 && c.G > 240 && c.B > 240)
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x);
                        bottom = Math.Max(bottom, y);
                    }
                }
            }
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        /// <summary>Presses Save Meme and answers the real SaveFileDialog with the path.</summary>
        void Save(string path)
        {
            form.Show();
            // If Save Meme shows the dialog modally, PerformClick returns only after the dialog
            // closes, so a UI-thread timer ticking in the dialog's message loop must answer it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Any open form other than the main one is taken as the dialog; ticks before it
                // appears simply return.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (dialog == null)
                    return;
                // The timer stops before clicking so that a later tick cannot try to answer a
                // second time.
                timer.Stop();
                // The file-name box is taken to be the only combo box that is not a drop-down
                // list.
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            timer.Start();
            Get<Button>("btnGenerate").PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void Start_ShowsThePlaceholderOnImpactWithTheControlsDisabled()
        {
            Assert.Equal(new Size(600, 600), Rendered.Size);
            Assert.NotNull(form.Icon);
            Assert.Equal("Impact", Get<ComboBox>("cbxFont").Text);
            Assert.False(Get<TextBox>("tbxTText").Enabled);
            Assert.False(Get<Button>("btnGenerate").Enabled);
        }

        [Fact]
        public void Drop_TakesPicturesOfAnyCaseOnlyAndShowsTheDroppedOne()
        {
            // The rejected notes.txt holds valid PNG data, and the upper-case .PNG is accepted, so
            // acceptance depends on the extension without regard to case.
            Assert.Equal(DragDropEffects.None, Drag(Picture("notes.txt", 10, 10)).Effect);
            Assert.Equal(DragDropEffects.All, Drag(Picture("photo.jpeg", 10, 10)).Effect);
            Drop(Picture("photo.PNG", 300, 200));

            Assert.Equal(new Size(300, 200), Rendered.Size);
            // A red centre pixel shows the dropped picture is drawn without a caption yet.
            Assert.Equal(Color.Red.ToArgb(), Rendered.GetPixel(150, 100).ToArgb());
            Assert.True(Get<TextBox>("tbxTText").Enabled);
            Assert.True(Get<TrackBar>("tBBSize").Enabled);
            Assert.True(Get<Button>("btnGenerate").Enabled);
        }

        [Fact]
        public void Captions_DrawAtTheirEdgesAtTheLargestSizeThatFits()
        {
            Drop(Picture("photo.png", 600, 400));
            Get<TextBox>("tbxTText").Text = "TOP";
            Rectangle top = WhiteBounds(Rendered);
            Get<TextBox>("tbxBText").Text = "BOTTOM";
            // The top caption is still white in the upper half, so clipping to the lower half (y
            // 200 to 400) leaves only the bottom caption's pixels.
            Rectangle bottom = Rectangle.FromLTRB(0, 200, 600, 400);
            bottom.Intersect(WhiteBounds(Rendered));

            Assert.InRange(top.Top, 0, 100);
            Assert.InRange(top.Bottom, 1, 200);
            Assert.InRange(bottom.Bottom, 300, 400);
            // After the slider is dragged down to 5, a text change must move the size back up to
            // the new maximum.
            Slide("tBTSize", 5);
            Get<TextBox>("tbxTText").Text = "TOPS";
            TrackBar size = Get<TrackBar>("tBTSize");
            Assert.True(size.Value > 5);
            Assert.Equal(size.Maximum, size.Value);
        }

        [Fact]
        public void Slider_SmallerSizeDrawsANarrowerCaption()
        {
            Drop(Picture("photo.png", 600, 400));
            Get<TextBox>("tbxBText").Text = "BOTTOM";
            int wide = WhiteBounds(Rendered).Width;
            Slide("tBBSize", Get<TrackBar>("tBBSize").Maximum / 2);

            // At half the maximum size, the caption must be at most two thirds of its full width.
            Assert.InRange(WhiteBounds(Rendered).Width, 1, wide * 2 / 3);
        }

        [Fact]
        public void Font_ComicSansDrawsOtherPixelsThanImpact()
        {
            Drop(Picture("photo.png", 600, 400));
            Get<TextBox>("tbxTText").Text = "FONT";
            Slide("tBTSize", 20);
            Rectangle impact = WhiteBounds(Rendered);
            // The size is slid to 20 again so both fonts are compared at the same slider value.
            Get<ComboBox>("cbxFont").SelectedIndex = 1;
            Slide("tBTSize", 20);

            Assert.NotEqual(impact, WhiteBounds(Rendered));
        }

        [Fact]
        public void SavePng_WritesTheCaptionedPicture()
        {
            Drop(Picture("photo.jpg", 300, 200));
            Get<TextBox>("tbxTText").Text = "SAVED";
            string path = Path.Combine(dir, "meme.png");
            Save(path);

            using (var saved = new Bitmap(path))
            {
                // The saved PNG must carry the caption in the same place as the picture on screen.
                Assert.Equal(WhiteBounds(Rendered), WhiteBounds(saved));
                Assert.False(WhiteBounds(saved).IsEmpty);
            }
            // An upper-case extension must still produce a file.
            Save(Path.Combine(dir, "MEME.PNG"));
            Assert.True(File.Exists(Path.Combine(dir, "MEME.PNG")));
        }

        [Fact]
        public void SaveGif_LaysTheCaptionOverEveryFrame()
        {
            string source = Path.Combine(dir, "anim.GIF");
            // Each frame is a single distinct colour, so the centre pixel shows which frame it is
            // and whether the caption spread beyond its band.
            var colours = new[] { MagickColors.Red, MagickColors.Lime, MagickColors.Blue };
            using (var frames = new MagickImageCollection())
            {
                foreach (MagickColor colour in colours)
                    frames.Add(new MagickImage(colour, 300, 200) { AnimationDelay = 10 });
                frames.Write(source);
            }
            Drop(source);
            Get<TextBox>("tbxTText").Text = "GIF";
            string path = Path.Combine(dir, "meme.gif");
            Save(path);

            using (var saved = new MagickImageCollection(path))
            {
                Assert.Equal(3, saved.Count);
                for (int i = 0; i < 3; i++)
                {
                    using (var pixels = saved[i].GetPixels())
                    {
                        // Somewhere along row 30 there must be pure white caption, while the
                        // centre keeps that frame's original colour in the original order.
                        Assert.Contains(Enumerable.Range(0, 300), x => pixels.GetPixel(x, 30).ToColor().Equals(MagickColors.White));
                        Assert.Equal(colours[i], pixels.GetPixel(150, 150).ToColor());
                    }
                }
            }
        }

        [Fact]
        public void EmptyCaption_KeepsSizeOneAndDrawsNothing()
        {
            Drop(Picture("photo.png", 300, 200));
            Get<TextBox>("tbxTText").Text = "A";
            // The text is set and then cleared so that the change handler runs with an empty
            // caption.
            Get<TextBox>("tbxTText").Text = "";

            Assert.Equal(1, Get<TrackBar>("tBTSize").Maximum);
            Assert.Equal(1, Get<TrackBar>("tBTSize").Value);
            Assert.True(WhiteBounds(Rendered).IsEmpty);
        }

        [Fact]
        public void SmallerPicture_PullsTheSizeDownToWhatFits()
        {
            Drop(Picture("big.png", 600, 600));
            Get<TextBox>("tbxTText").Text = "TOP";
            int big = Get<TrackBar>("tBTSize").Value;
            // Dropping a picture a third of the width must lower the size to the new, smaller
            // maximum.
            Drop(Picture("small.png", 200, 200));

            TrackBar size = Get<TrackBar>("tBTSize");
            Assert.True(size.Value < big);
            Assert.Equal(size.Maximum, size.Value);
        }
    }
}
