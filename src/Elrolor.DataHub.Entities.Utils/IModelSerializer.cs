using System;
using System.IO;
using System.Net.Http.Headers;

namespace Elrolor.DataHub.Entities.Utils
{
    
    public interface IModelSerializer
    {

        /// <summary>
        ///     Десериализация объекта
        /// </summary>
        TReturn Deserialize<TReturn>(Stream stream);

        /// <summary>
        ///     Сериализация объекта
        /// </summary>
        void Serialize<T>(T obj, Stream outStream);

        /// <summary>
        ///     Наименование сериализатора. Должно совпадать со значением заголовка
        ///     Accept.
        /// </summary>
        string SerializeContentType { get; }

        void SetHeader<T>(T obj, Action<string, string> headerSetter);
    }

}
