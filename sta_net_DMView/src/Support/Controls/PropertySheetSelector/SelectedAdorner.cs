/*
 * Adorner that marks a selected control by drawing a small green dot with a navy outline at the
 * centre of that control.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace AlreRen.DataMinerNodes.View.Support.Controls.PropertySheetSelector
{
    public class SelectedAdorner : Adorner
    {
        public SelectedAdorner(UIElement adornedElement) : base(adornedElement)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The rectangle starts at (0,0) in the adorned element's coordinates and has its
            // desired size, so the centre is half the width and half the height. For example, a
            // desired size of 80×20 puts the dot at (40,10).
            Rect adornedElementRect = new Rect(AdornedElement.DesiredSize);
            SolidColorBrush renderBrush = new SolidColorBrush(Colors.Green);
            Pen renderPen = new Pen(new SolidColorBrush(Colors.Navy), 1.5);
            double renderRadius = 5.0;
            
            //Ellipse at the center of the AdornedElement
            Point elipseCenter = new Point(adornedElementRect.X + adornedElementRect.Width/2, adornedElementRect.Y + adornedElementRect.Height/2);
            // The same radius is used on both axes, so the dot is a circle of radius 5 that does
            // not scale with the element.
            drawingContext.DrawEllipse(renderBrush,renderPen,elipseCenter,renderRadius,renderRadius);
        }
    }
}
