/*
 * Compares a baseline graph with the current one, and optionally with an image rendered earlier
 * into the baseline folder, recording the outcome as flags on the base class. Compare picks a PNG
 * path, which turns every graph into a bitmap, or an SVG path, which compares the markup text
 * first and draws bitmaps only when the texts differ. Both paths check sizes with CompareSize
 * before CompareImages builds DifferenceGraph, a pixel map of where the images disagree. The
 * current image comes from the helper's output folder when UseMadeImages is set, and otherwise
 * from the current graph itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Statistica.Scripting;
using Svg;

using SolteNor;
using STATISTICA;

namespace CompareAutomatedTest
{
    class GraphComparer:DocComparerBase
    {
        /// <summary>
        /// Stays null until a pixel comparison runs. It remains null when the sizes differ or, on
        /// the SVG path, when the texts match.
        /// </summary>
        public Bitmap DifferenceGraph
        { get; private set; }

        Graph BaselineGraph;
        Graph CurrentGraph;

        public GraphComparer(CompareHelper Helper, Graph BaselineGraph, Graph CurrentGraph)
            : base(Helper)
        {
            this.BaselineGraph = BaselineGraph;
            this.CurrentGraph = CurrentGraph;
        }


        public Boolean Compare()
        {

            if (Helper.PreferPNG)
            {
                return ComparePNG();
            }

            return CompareSVG();

        }

        /// <summary>
        /// When CompareSize finds a size mismatch it sets its flag and this method ends, so no
        /// DifferenceGraph is produced. Any failure while exporting, loading or comparing is
        /// recorded as abortedComparison and reported through the helper.
        /// </summary>
        private Boolean ComparePNG()
        {
            try
            {
                var BaselineBitmap = BitmapFromGraph(BaselineGraph);
                var CurrentBitmap = LoadCurrentBitmap();
                var RenderBitmap = LoadRenderBitmap();

                if (!CompareSize(BaselineBitmap, CurrentBitmap, RenderBitmap))
                    return true;


                CompareImages(BaselineBitmap, CurrentBitmap, RenderBitmap);

            }
            catch (Exception Ex)
            {
                Helper.LogException("Error creating bitmaps: " + Helper.CurrentCount, Ex);
                SetResults(CompareResults.abortedComparison);
                return false;
            }
            return true;
        }

        private Boolean CompareSVG()
        {
            try
            {
                var CurrentSVG = LoadCurrentSVG();
                var RenderSVG = LoadRenderSVG();


                Bitmap CurrentBitmap = null;
                Bitmap BaselineBitmap = null;
                Bitmap RenderBitmap = null;
                Boolean Difference = false;

                // With no render text (option off, file unreadable or empty) this block is
                // skipped. A render identical to the current markup ends the comparison before the
                // baseline graph is even exported. A render that differs sets Difference, so the
                // baseline is drawn as well.
                if (!String.IsNullOrEmpty(RenderSVG))
                {
                    if (String.Compare(RenderSVG, CurrentSVG) != 0)
                    {
                        Difference = true;
                        RenderBitmap = BitmapFromSVG(RenderSVG);
                    }
                    else
                        return true;
                }

                // Example: with no render file and baseline text equal to the current text,
                // Difference stays false, nothing is drawn and Results is unchanged.
                var BaselineSVG = SVGfromGraph(BaselineGraph);
                if (Difference || String.Compare(BaselineSVG, CurrentSVG) != 0)
                {
                    Difference = true;

                    BaselineBitmap = BitmapFromSVG(BaselineSVG);
                }

                // The baseline, current and any render sizes are checked here before the pixel
                // comparison in CompareImages.
                if (Difference)
                {
                    CurrentBitmap = BitmapFromSVG(CurrentSVG);
                    if (!CompareSize(BaselineBitmap, CurrentBitmap, RenderBitmap))
                        return true;

                    CompareImages(BaselineBitmap, CurrentBitmap, RenderBitmap);
                }

            }
            catch (Exception Ex)
            {
                Helper.LogException("Error creating SVGs: " + Helper.CurrentCount, Ex);
                SetResults(CompareResults.abortedComparison);
            }

            return true;
        }


        private String SVGfromGraph(Graph graph)
        {
            return (string)((_Graph)graph).get_ContentDataEx(STATISTICA.FileFormat.svg);

        }

        /// <summary>
        /// Returns null when the file cannot be read, and the error goes only to the debug log.
        /// </summary>
        private String SVGfromFile(String sFileName)
        {
            byte[] bytes = null;
            try
            {
                bytes = File.ReadAllBytes(sFileName);
                return Encoding.UTF8.GetString(bytes);
            }
            catch (Exception Ex)
            {
                Helper.LogDebug(String.Format("Error loading SVG: {0}\n{1}", sFileName, Ex));
            }
            return null;
        }

        private String LoadRenderSVG()
        {
            if (Helper.UseRenderImages)
            {
                var sFileName = Helper.RenderImagePath;
                return SVGfromFile(sFileName);
            }
            return null;
        }
        private String LoadCurrentSVG()
        {
            if (Helper.UseMadeImages)
            {
                var sFileName = Helper.CurrentImagePath;
                return SVGfromFile(sFileName);
            }
            return SVGfromGraph(CurrentGraph);
        }

        /// <summary>
        /// Draw with no arguments renders at the size the document declares.
        /// </summary>
        private Bitmap BitmapFromSVG(String svgContent)
        {
            return SvgDocument.FromSvg<SvgDocument>(svgContent).Draw();
        }

        private Bitmap LoadCurrentBitmap()
        {
            if (Helper.UseMadeImages)
            {
                return (Bitmap)Bitmap.FromFile(Helper.CurrentImagePath);
            }
            return BitmapFromGraph((Graph)CurrentGraph);
        }

        private Bitmap LoadRenderBitmap()
        {
            if (Helper.UseRenderImages)
            {
                return (Bitmap)Bitmap.FromFile(Helper.RenderImagePath);
            }
            return null;
        }

        /// <summary>
        /// Returning false stops the pixel pass. The baseline and current sizes are checked first:
        /// a mismatch there sets graphDifferences, and the render is then not examined. A render
        /// whose size differs from the current one sets graphRenderDifferences.
        /// </summary>
        private Boolean CompareSize(Bitmap BaselineBitmap, Bitmap CurrentBitmap, Bitmap RenderBitmap)
        {
            if (BaselineBitmap.Width != CurrentBitmap.Width || BaselineBitmap.Height != CurrentBitmap.Height)
            {
                SetResults(CompareResults.graphDifferences);

                return false;
            }

            if (RenderBitmap != null)
            {
                if (RenderBitmap.Width != CurrentBitmap.Width || RenderBitmap.Height != CurrentBitmap.Height)
                {

                    SetResults(CompareResults.graphRenderDifferences);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each pixel gets at most one mark. It turns red where current differs from baseline,
        /// otherwise black where current differs from the render, and otherwise keeps the gray
        /// fill. For example, a pixel that is equal in baseline and current but different in the
        /// render turns black and sets graphRenderDifferences. The loops use the baseline's
        /// dimensions, which CompareSize has already matched to the other images.
        /// </summary>
        private Boolean CompareImages(Bitmap BaselineBitmap, Bitmap CurrentBitmap, Bitmap RenderBitmap)
        {
            // The copy only supplies a canvas of the baseline's size, and the fill below covers
            // its content.
            DifferenceGraph = new Bitmap(BaselineBitmap);
            var BaselineWidth = BaselineBitmap.Width;
            var BaselineHeight = BaselineBitmap.Height;
            var colorIgnore = Color.LightGray;
            var colorCurrent = Color.Red;
            var colorRender = Color.Black;
            using (Graphics blankGraph = Graphics.FromImage(DifferenceGraph))
            {
                blankGraph.FillRectangle(Brushes.LightGray, 0, 0, BaselineWidth, BaselineHeight);
            }


            for (var x = 0; x < BaselineWidth; x++)
            {
                for (var y = 0; y < BaselineHeight; y++)
                {
                    var c = colorIgnore;

                    var currentPix = CurrentBitmap.GetPixel(x, y);
                    if (currentPix != BaselineBitmap.GetPixel(x, y))
                    {
                        c = colorCurrent;
                        SetResults(CompareResults.graphDifferences);
                    }
                    else if (RenderBitmap != null && currentPix != RenderBitmap.GetPixel(x, y))
                    {
                        c = colorRender;
                        SetResults(CompareResults.graphRenderDifferences);
                    }

                    if (c != colorIgnore)
                        DifferenceGraph.SetPixel(x, y, c);

                }

            }

            return true;
        }


        /// <summary>
        /// Exports the graph as PNG bytes through _Graph and lets the Bitmap type converter decode
        /// them.
        /// </summary>
        private static Bitmap BitmapFromGraph(Graph graph)
        {
            var conv = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Bitmap));

            var content = ((_Graph)graph).get_ContentDataEx(STATISTICA.FileFormat.png);
            byte[] bytes = (byte[])content;
            return (Bitmap)conv.ConvertFrom(bytes);
        }

    }
}
