// Stand-in for the Carbon framework: Carbon.Core, Carbon.Core.Services, Carbon.Core.Collections.Extensions
using System.Collections.Generic;

namespace Carbon.Core
{
    public interface IPresUpdate
    {
        void Update();
    }
}

namespace Carbon.Core.Services
{
    public interface IUse<T>
    {
        void Bind(T service);

        void Unbind(T service);
    }
}

namespace Carbon.Core.Collections.Extensions
{
    public static class EnumerableExtensions
    {
        public static T Single<T>(this IEnumerable<T> source) => (System.Linq.Enumerable.Single(source));
    }
}
