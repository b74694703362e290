/*
 * Three SQL builder options pages, valued zero to two in declaration order.
 */
namespace AlreRen.Query.ActiveQueryBuilderPanel3
{
    enum SqlBuilderOptionsPages
    {
        MainQuery,
        DerievedQueries,
        ExpressionSubqueries
    }
}
