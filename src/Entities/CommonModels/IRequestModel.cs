namespace Elrolor.DataHub.Entities
{
    /// <summary>
    /// Модель запроса к сервису
    /// </summary>
    public interface IRequestModel
    {
    }
}
