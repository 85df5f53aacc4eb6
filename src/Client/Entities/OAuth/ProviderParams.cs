/*
 * Converts between a query-string collection and ProviderParams, which is a string-to-string
 * dictionary. QueryStringToValue copies every key and value into a new instance.
 * ValueToQueryStringPath joins the entries back into "key=value" pairs separated by "&".
 */
namespace Elrolor.DataHub.Entities.OAuth
{
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Data.Common;
	using System.Text;

	public class ProviderParams : Dictionary<string, string>
	{
		public static class QueryStringConverter
		{
			public static ProviderParams QueryStringToValue(NameValueCollection queryString, string paramName)
			{
				var result = new ProviderParams();

				if (queryString == null)
				{
					return result;
				}

				// For a key that occurs more than once, NameValueCollection holds it as one key
				// with its values comma-joined. queryString[i] returns that joined text, so each
				// key lands once in the dictionary.
				for (int i = 0; i < queryString.Count; ++i)
				{
					result[queryString.GetKey(i)] = queryString[i];
				}

				return result;
			}

			public static string ValueToQueryStringPath(ProviderParams value, string paramName)
			{
				if (value == null)
				{
					return null;
				}

				StringBuilder result = new StringBuilder();

				foreach (var item in value)
				{
					result.Append(item.Key);
					result.Append("=");
					result.Append(Utils.QueryStringConverter.ConvertObjectToString(item.Value));
					result.Append("&");
				}

				// This strips the trailing "&" added after the last pair. For example, {a:1, b:2}
				// gives "a=1&b=2". An empty dictionary skips this step and returns "".
				if (result.Length > 0)
				{
					result = result.Remove(result.Length - 1, 1);
				}

				return result.ToString();
			}
		}
	}
}
