/*
 * Two category layouts: separate (0) or overlaid (1).
 */
namespace SolteNor
{
    public enum CategoriesLayout
    {
        scgSeparateCategories = 0,
        scgOverlaidCategories = 1
    }
}
