namespace Elrolor.DataHub.Entities.Utils
{
    public static class CommaSeparatedListParser
    {
        /// <summary>
        ///     Элементы списка, записанного через запятую (QueryStringConverter.ConvertObjectToString)
        /// </summary>
        public static string[] Parse(string value)
        {
            return string.IsNullOrEmpty(value) ? new string[0] : value.Split(',');
        }
    }
}
