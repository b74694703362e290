/*
 * Wraps another IModelBuilder: GetModelAsync awaits the inner builder and hands its model back
 * unchanged.
 */
using Microsoft.OData.Edm;
using Microsoft.Restier.Core.Model;
using System.Threading.Tasks;
using System.Threading;

namespace EntLite.Models
{
    /// <summary>
    /// This class overrides the default Restier model builder.
    /// </summary>
    public class RestierModelExtender : IModelBuilder
    {
        public IModelBuilder InnerBuilder { get; set; }

        public async Task<IEdmModel> GetModelAsync(ModelContext context, CancellationToken cancellationToken)
        {
            // Without an InnerBuilder the model stays null, so the method returns null.
            IEdmModel model = null;

            if (InnerBuilder != null)
            {
                model = await InnerBuilder.GetModelAsync(context, cancellationToken);
            }

            if (model != null)
            {
            }

            return model;
        }
    }
}
