/*
 * Builds a CSV header line and a value line from typeof(T).GetProperties(). Because T is the
 * static type, properties that exist only on a derived runtime type are left out.
 */
namespace Core.Models.Interface;

/// <summary>
/// CSV 的標題列及數值列: 項目的公開屬性, 以逗號分隔.
/// </summary>
public static class CSV_Extensions
{
    public static string CSV_GetField<T>(this T item)
    {
        // The item argument is not read. Only the property names of T appear, joined by commas.
        return string.Join(",", typeof(T).GetProperties().Select(property => property.Name));
    }

    public static string CSV_GetValue<T>(this T item)
    {
        // string.Join turns a null property value into an empty field between commas.
        return string.Join(",", typeof(T).GetProperties().Select(property => property.GetValue(item)));
    }
}
