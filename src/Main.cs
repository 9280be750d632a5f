/*
 * Draws outlined top and bottom captions over a dropped picture and saves the result as a PNG or
 * as a GIF. Dropping a file loads it into bmpBase and enables the controls. Every text, font or
 * trackbar change then calls UpdateMeme, which copies bmpBase into bmp, recomputes the largest
 * fitting size for each caption, clamps the chosen sizes and redraws through writeStrings. Index 0
 * of the text, textSize and maxSize arrays is the top caption and index 1 is the bottom. GIF
 * output draws only the captions onto a transparent bitmap and composites it over each frame of
 * the source file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using ImageMagick;

namespace MemeGenerator
{
    public partial class Main : Form
    {
        /// <summary>
        /// The rendered image that is shown and saved; UpdateMeme replaces it each time.
        /// </summary>
        Bitmap bmp = new Bitmap(600, 600);
        Bitmap bmpBase = Properties.Resources.DragAMemeToMe;
        /// <summary>
        /// Chosen point size per caption, kept between 1 and the matching maxSize entry.
        /// </summary>
        int[] textSize = new[] { 1, 1 };
        int[] maxSize = new[] { 1, 1 };
        FontFamily fontfamily = new FontFamily("Impact");
        string[] text = new[] { "", "" };
        /// <summary>
        /// Path of the dropped file; creategif reads the frames from it again.
        /// </summary>
        string source = "";

        public Main()
        {
            InitializeComponent();
            // Needs Initialization
            cbxFont.SelectedIndex = 0;

            // Setting SelectedIndex already ran UpdateMeme through cbxFont_SelectedIndexChanged,
            // so this draws a second time.
            UpdateMeme();
        }

        private void tbxTText_TextChanged(object sender, EventArgs e)
        {
            text[0] = tbxTText.Text;
            updateMaxSize();
            // Editing a caption resets it to the largest size that fits, replacing any size picked
            // on the trackbar.
            textSize[0] = maxSize[0];
            UpdateMeme();
        }

        private void tbxBText_TextChanged(object sender, EventArgs e)
        {
            text[1] = tbxBText.Text;
            updateMaxSize();
            textSize[1] = maxSize[1];
            UpdateMeme();
        }

        private void UpdateMeme()
        {
            // Starting from a fresh copy of bmpBase keeps earlier captions from piling up.
            bmp = new Bitmap(bmpBase);
            Graphics g = Graphics.FromImage(bmp);
            updateMaxSize();
            for (int i = 0; i < 2; i++)
            {
                // A new image or font can lower maxSize; without clamping, the Value assignments
                // below could fall outside the trackbar Maximum.
                if (textSize[i] > maxSize[i])
                    textSize[i] = maxSize[i];
            }

            writeStrings(g);
            g.Dispose();

            Image shown = pbxMemeBox.BackgroundImage;
            pbxMemeBox.BackgroundImage = bmp;
            // The previous image is disposed only after the picture box stops using it.
            shown.Dispose();
            tBTSize.Value = textSize[0];
            tBBSize.Value = textSize[1];
        }

        private void updateMaxSize()
        {
            Graphics g = Graphics.FromImage(bmp);
            SizeF size;
            var sizes = new[] {1, 1};
            for (int i = 0; i < 2; i++)
            {
                // An empty caption gets 1, the trackbar Minimum.
                if (text[i].Length < 1)
                {
                    sizes[i] = 1;
                    continue;
                }
                sizes[i] = 0;
                Font font;
                // Tries one point larger on each pass and stops once that size reaches the image
                // width or half its height. For example, if 40 fits and 41 is too wide, sizes[i]
                // ends at 40.
                while ((size = g.MeasureString(text[i], font = new Font(fontfamily, sizes[i] + 1))).Width < bmp.Width && size.Height < bmp.Height / 2)
                {
                    font.Dispose();
                    sizes[i]++;
                }
                font.Dispose();
            }

            g.Dispose();
            maxSize = sizes;
            tBTSize.Maximum = sizes[0];
            tBBSize.Maximum = sizes[1];
        }

        private void writeStrings(Graphics g)
        {
            for (int i = 0; i < 2; i++)
            {

                SizeF size;
                using (Font font = new Font(fontfamily, textSize[i]))
                    size = g.MeasureString(text[i], font);

                // generates appropriate x and y offsets from center for top and bottom text
                int xOffset = (bmp.Width - (int)size.Width) / 2;
                // Top text sits at y = 0; bottom text on a 500-pixel image with 80-pixel text
                // starts at 420.
                int yOffset = i * (bmp.Height - (int)size.Height);

                // generates outlined text path
                GraphicsPath gp = new GraphicsPath();
                // Outline width is 1% of the height by integer division, so a 250-pixel image gets
                // 2.
                Pen pen = new Pen(Color.Black, bmp.Height / 100);
                pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
                using (StringFormat format = new StringFormat())
                    gp.AddString(text[i], fontfamily, (int)FontStyle.Regular, g.DpiY * textSize[i] / 72, new Point(xOffset, yOffset), format);

                // draws onto image
                g.DrawPath(pen, gp);
                // Filling after stroking covers the inner half of the outline with white.
                g.FillPath(Brushes.White, gp);
                gp.Dispose();
                pen.Dispose();
            }
        }
        private MagickImageCollection creategif(string path)
        {
            // writeStrings reads bmp's dimensions, so bmp is briefly swapped for a blank bitmap of
            // the same size and restored afterward.
            Bitmap tmpbmp = bmp;
            bmp = new Bitmap(tmpbmp.Width,tmpbmp.Height);
            using (Graphics g = Graphics.FromImage(bmp))
                writeStrings(g);
            using (var collection = new MagickImageCollection(source))
            {
                // Handed over as PNG, which keeps the transparency around the captions.
                var png = new MemoryStream();
                bmp.Save(png, ImageFormat.Png);
                using (var image = new MagickImage(png.ToArray()))
                {
                    for (int i = 0; i < collection.Count; i++)
                    {
                        // The caption layer is laid over every frame at the origin; a still source
                        // has one frame.
                        collection[i].Composite(image, 0, 0, CompositeOperator.Over);
                    }
                }
                collection.Write(path);
                bmp.Dispose();
                bmp = tmpbmp;
                return collection;
            }
        }
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        private void saveFile()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PNG (*.png)|*.png|GIF (*.gif)|*.gif";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                string path = sfd.FileName;
                // The extension is lowercased, so ".PNG" also matches; any other extension saves
                // nothing.
                if (Path.GetExtension(path).ToLower() == ".png")
                {
                    bmp.Save(path, ImageFormat.Png);
                }
                if (Path.GetExtension(path).ToLower() == ".gif")
                {
                    creategif(path);
                }
            }
        }
        private void Main_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                string[] filepaths = e.Data.GetData(DataFormats.FileDrop) as string[];
                // Only the first dropped path is checked, and ToUpper makes the extension match
                // case-insensitive.
                var extensions = new List<string> { ".JPG", ".JPEG", ".JPE", ".BMP", ".GIF", ".PNG" };
                if (extensions.Contains(Path.GetExtension(filepaths[0]).ToUpper()))
                {
                    e.Effect = DragDropEffects.All;
                    return;
                }
                e.Effect = DragDropEffects.None;
            }
        }

        private void Main_DragDrop(object sender, DragEventArgs e)
        {
            string[] filepaths = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Copying into a new Bitmap lets the using block release the file opened by
            // Image.FromFile.
            using (Image image = Image.FromFile(filepaths[0]))
                bmpBase = new Bitmap(image);
            source = filepaths[0];
            btnGenerate.Enabled = true;
            tbxTText.Enabled = true;
            tbxBText.Enabled = true;
            tBTSize.Enabled = true;
            tBBSize.Enabled = true;
            cbxFont.Enabled = true;

            UpdateMeme();
        }

        private void cbxFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // cbxFont.Text holds the selected font name.
            fontfamily = new FontFamily(cbxFont.Text);
            UpdateMeme();
        }

        private void tBTSize_Scroll(object sender, EventArgs e)
        {
            textSize[0] = tBTSize.Value;
            UpdateMeme();
        }

        private void tBBSize_Scroll(object sender, EventArgs e)
        {
            textSize[1] = tBBSize.Value;
            UpdateMeme();
        }
    }
}
