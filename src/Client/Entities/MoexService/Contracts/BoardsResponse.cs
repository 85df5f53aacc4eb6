using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.MoexService.Contracts
{
    /// <summary>
    /// Получение списка возможных параметров торговой системы
    /// </summary>
    [DataContract]
    public class BoardsResponse
    {
        /// <summary>
        /// Коллекция параметров ТС
        /// </summary>
        [DataMember(Order = 1)]
        public Engine[] Engines { get; set; }
    }

    [DataContract]
    public class Engine
    {
        /// <summary>
        /// Идентификатор типа ТС
        /// </summary>
        [DataMember(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Техническое название
        /// </summary>
        [DataMember(Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// Представляемое название
        /// </summary>
        [DataMember(Order = 3)]
        public string Title { get; set; }

        /// <summary>
        /// Рынок
        /// </summary>
        [DataMember(Order = 4)]
        public Market[] Markets { get; set; }
    }

    [DataContract]
    public class Market
    {
        /// <summary>
        /// Идентификатор типа ТС
        /// </summary>
        [DataMember(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Техническое название
        /// </summary>
        [DataMember(Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// Представляемое название
        /// </summary>
        [DataMember(Order = 3)]
        public string Title { get; set; }

        /// <summary>
        /// Торговая площадка
        /// </summary>
        [DataMember(Order = 4)]
        public string Marketplace { get; set; }

        /// <summary>
        /// Группа режимов торгов
        /// </summary>
        [DataMember(Order = 5)]
        public BoardGroup[] BoardGroups { get; set; }
    }

    [DataContract]
    public class BoardGroup
    {
        /// <summary>
        /// Идентификатор группы
        /// </summary>
        [DataMember(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Техническое название
        /// </summary>
        [DataMember(Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// Представляемое название
        /// </summary>
        [DataMember(Order = 3)]
        public string Title { get; set; }

        /// <summary>
        /// По умолчанию
        /// </summary>
        [DataMember(Order = 4)]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Вовлеченность в торги
        /// </summary>
        [DataMember(Order = 5)]
        public bool IsTraded { get; set; }

        /// <summary>
        /// Режимы торгов
        /// </summary>
        [DataMember(Order = 6)]
        public Board[] Boards { get; set; }
    }

    [DataContract]
    public class Board
    {
        /// <summary>
        /// Идентификатор режима торгов
        /// </summary>
        [DataMember(Order = 1)]
        public int Id { get; set; }

        /// <summary>
        /// Техническое название
        /// </summary>
        [DataMember(Order = 2)]
        public string BoardId { get; set; }

        /// <summary>
        /// Представляемое название
        /// </summary>
        [DataMember(Order = 3)]
        public string Title { get; set; }

        /// <summary>
        /// Вовлеченность в торги
        /// </summary>
        [DataMember(Order = 4)]
        public bool IsTraded { get; set; }

        /// <summary>
        /// Наличие данных для свечей
        /// </summary>
        [DataMember(Order = 5)]
        public bool HasCandles { get; set; }

        /// <summary>
        /// Основной режим
        /// </summary>
        [DataMember(Order = 6)]
        public bool IsPrimary { get; set; }
    }
}
