namespace Plugins.Common
{
	/// <summary>
	/// Интерфейс для плагинов, читающих из БД/записывающих в БД
	/// </summary>
	public interface IDatabasePlugin : IPlugin
	{
		/// <summary>
		/// Была ли плагин включен?
		/// </summary>
		/// <returns> True, если плагин включён</returns>
		bool Enabled { get; }

		/// <summary>
		/// Получить обновлённый запрос к таблице для получения данных
		/// </summary>
		/// <param name="query"> Строка запроса </param>
		/// <returns> Обновлённый запрос к таблице</returns>
		string UpdateQuery(string query);

		/// <summary>
		/// Получить названия столбцов, по которым есть уникальная связь
		/// </summary>
		/// <returns> Столбцы таблицы, связанные с дополнительной БД</returns>
		string[] GetPrimaryKey();

	}
}
