/*
 * Marks configuration records as domain objects, adding no members.
 */
namespace Solritro.Data.Core
{
    public interface IConfiguration : IDomainObject
    {
    }
}
