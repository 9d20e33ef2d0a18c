/*
 * Registry contract for data modules: fetch or add a module of type T, which must be constructible
 * with new().
 */
using ValbeRo;

namespace QWData
{
    public interface IDataCenter
    {
        T getModule<T>() where T : class, IDataModule, new();
        T addModule<T>() where T : class, IDataModule, new();
    }
}
