/*
 * Swaps in the "DefaultStyle" control template when the batch button is templated, then fills its
 * named image with the cached icon for the batch's IconId. Each side is capped at the view model's
 * MaxImageDimension. ProcessTreeViewerLauncher.AttachToDialog installs this type as the
 * BatchButton type.
 */
using AlreRen.BatchGenealogy.Client;
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

namespace ProcessDataExplorer
{
    using Client = AlreRen.BatchGenealogy.Client;

    public class EnterpriseAwareBatchButton : AlreRen.BatchGenealogy.Client.BatchButton
    {
        public EnterpriseAwareBatchButton()
            : base()
        {
        }

        protected override void UpdateTemplate(DiagramLogic logic)
        {
            ControlTemplate ct;
            if ( Client.FrameworkExtensions.TryFindResource(Client.FrameworkExtensions.RootElement, "DefaultStyle", out ct) )
            {
                Template = ct;
                // ApplyTemplate builds the visual tree now, so FindName can find the image part.
                // If the resource lookup fails, the current template stays.
                ApplyTemplate();
                Image im = (Image)ct.FindName("BatchButtonImageSource", this);
                ProcessTreeViewViewModel vm = (ProcessTreeViewViewModel)logic.Diagram.DataContext;
                if (im != null)
                {
                    ImageSourceEntry entry = PTImageManager.GlobalManager.GetImage(Batch.IconId);
                    if (entry != null)
                    {
                        im.Source = entry.Source;
                        // Each side is capped on its own: a 64x32 icon with a maximum of 48 shows
                        // at 48x32.
                        int maxDimen = vm.MaxImageDimension;
                        im.Width = Math.Min(entry.Source.Width, maxDimen);
                        im.Height = Math.Min(entry.Source.Height, maxDimen);
                    }
                }
            }
        }
    }
}
