using Syvaza.Core.Models;
using Syvaza.Data.Entity;

namespace Syvaza.Business.Mappers
{
    /// <summary>
    /// Contract for instance-based mappers that convert between a DTO, an entity and a request,
    /// constrained to the base model types.
    /// </summary>
    public abstract class BaseMapper<TDto, TEntity, TRequest>
        where TDto : BaseDto
        where TEntity : BaseEntity
        where TRequest : BaseRequest
    {
        public abstract TDto Map(TEntity item);

        /// <summary>
        /// Mapping entitty object
        /// </summary>
        /// <param name="item"></param>
        public abstract TEntity Map(TDto item);

        /// <summary>
        /// modelden db entitty mapping
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public abstract TEntity MapRequest(TRequest item);
    }
}
