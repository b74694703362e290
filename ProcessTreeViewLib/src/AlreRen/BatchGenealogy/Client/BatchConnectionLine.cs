using System;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;

using System.Windows.Markup;
using System.Windows.Resources;

namespace AlreRen.BatchGenealogy.Client {
    /// <summary>
    /// A curve from the bottom centre of the parent box to the top centre of the child box, in the
    /// container's coordinates.
    /// </summary>
    public class BatchConnectionLine : Shape
    {
        #region Fields

        static private Point RootPoint = new Point(0, 0);

        private BatchButton _Parent;
        private BatchButton _Child;

        static double s_dSplineOffset = 75;
        static bool s_bSimpleOffset = false;

        #endregion

        #region Constructor
        /// <summary>
        /// Both buttons must already be laid out, because their positions and
        /// ActualWidth/ActualHeight are read here. If this runs before layout, the line ends up in
        /// the wrong place.
        /// </summary>
        public BatchConnectionLine(BatchButton parent, BatchButton child, OuterContainer container)
        {
            // Store references to the ends of this line
            _Parent = parent;
            _Child = child;

            //
            // There are two dimensions we need to translate from where this line is in the "LineContainer"
            // to where it really lays out in absolute coordinates.  The first is the transformation due
            // to the page layout, the second is transform due to the scroll position.
            //
            // Compute parent button's end point
            Point relativePoint = parent.TransformToVisual(container).Transform(RootPoint);
            double dEndX = relativePoint.X + parent.ActualWidth / 2;
            // The 2-unit gap lifts the end of the line just off the box border, below the parent
            // here and above the child at the other end.
            double dEndY = relativePoint.Y + parent.ActualHeight + 2;

            // Compute child button's end point
            relativePoint = child.TransformToVisual(container).Transform(RootPoint);
            double dStartX = relativePoint.X + child.ActualWidth / 2;
            double dStartY = relativePoint.Y - 2;

            // The child point is passed first because SplineIt takes its arguments in (child,
            // parent) order.
            SplineIt(new Point(dStartX, dStartY), new Point(dEndX, dEndY));

            // Starting with null sets the normal thickness and brush, replacing the black stroke
            // that SplineIt set.
            SetHighlight(null);
        }
        #endregion

        #region Utility
        private double CalcSplineOffset(Point ptChild, Point ptParent)
        {
            double dSplineOffset = 0;

            if (s_bSimpleOffset)
            {
                dSplineOffset = s_dSplineOffset;
            }
            else
            {
                // The offset is half the vertical distance. For a parent end at Y=100 and a child
                // end at Y=300 it is 100, so both control points sit at Y=200 and the curve leaves
                // and enters vertically.
                dSplineOffset = Math.Abs(ptParent.Y - ptChild.Y) / 2;
            }
            return dSplineOffset;
        }

        private PathFigure CreateSplineFigure(Point ptChild, Point ptParent)
        {
            double dSplineOffset = CalcSplineOffset(ptChild, ptParent);

            // Create a segment for a Bezier spline
            BezierSegment segment = new BezierSegment();
            segment.Point1 = new Point(ptParent.X, ptParent.Y + dSplineOffset);
            segment.Point2 = new Point(ptChild.X, ptChild.Y - dSplineOffset);
            segment.Point3 = new Point(ptChild.X, ptChild.Y);

            // Create a collection of segments
            PathSegmentCollection segCollection = new PathSegmentCollection();
            segCollection.Add(segment);

            // Create a PathFigure from the start and end points and the collecion
            // of the single segment.
            return new PathFigure(ptParent, segCollection, false);
        }

        private void SplineIt(Point ptChild, Point ptParent)
        {
            PathFigureCollection curveIn = new PathFigureCollection();

            curveIn.Add(CreateSplineFigure(ptChild, ptParent));

            Stroke = Brushes.Black;
            Data = new PathGeometry(curveIn);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Changing Data after construction does not redraw the shape, because it is a plain
        /// property rather than a dependency property.
        /// </summary>
        public Geometry Data { get; set; }

        protected override Geometry DefiningGeometry
        {
            get { return this.Data ; }
        }

        #endregion

        public void SetHighlight(Batch batch)
        {
            // The line is highlighted when the chosen batch is at either end of it.
            if ( (batch != null) && ( (batch.Id == _Parent.Batch.Id) || (batch.Id == _Child.Batch.Id) ) )
            {
                StrokeThickness = HighlightStrokeThickness;
                Stroke = HighlightBrush;
            }
            else
            {
                StrokeThickness = NormalStrokeThickness;
                Stroke = NormalBrush;
            }
        }

        public static Brush HighlightBrush
        {
            get
            {
                return Brushes.Red;
            }
        }
        public static double HighlightStrokeThickness
        {
            get { return 2; }
        }

        public static Brush NormalBrush
        {
            get
            {
                return Brushes.Black;
            }
        }
        public static double NormalStrokeThickness
        {
            get { return 1; }
        }
    }
}
