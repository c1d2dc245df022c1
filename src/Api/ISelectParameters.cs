/*
 * Paging input for a query: skip and take counts plus two boolean request flags.
 */
namespace Cyvatra.Libraries.CSharp.Abstractions.Api
{
    public interface ISelectParameters
    {
        int Take { get; }
        int Skip { get; }

        bool NeedElements { get; }
        bool NeedPagination { get; }
    }
}
