/*
 * Declares sync and async one-way mappers; TTo : new() means every target type needs a public
 * parameterless constructor, and the async token defaults to one that never cancels.
 */
using System.Threading;
using System.Threading.Tasks;

namespace DralaVan.Shared.Interfaces
{
    public interface IMapperAsync<TFrom, TTo>
        where TTo : new()
    {
        Task<TTo> Map(TFrom from, CancellationToken token = new CancellationToken());
    }

    public interface IMapper<TFrom, TTo>
        where TTo : new()
    {
        TTo Map(TFrom from);
    }
}
