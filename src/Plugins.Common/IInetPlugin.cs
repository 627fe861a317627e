using System.Collections.Generic;
using System.Windows.Forms;
using BLM;

namespace Plugins.Common
{
	/// <summary>
	/// This does not extend IPlugin. PluginsLoader only instantiates types that implement IPlugin,
	/// so an implementation must implement both to be found, and only the first one found is kept.
	/// Configure names its settings type with global:: so that Common resolves from the root
	/// namespace, not as Plugins.Common.
	/// </summary>
	public interface IInetPlugin
	{
		/// <summary>
		/// Считывание серийного номера отпечатка
		/// </summary>
		/// <param name="printerName"> Имя принтера </param>
		/// <param name="portName"> Порт принтера </param>
		/// <param name="cardType"> Тип отпечатка </param>
		/// <param name="readyTimeout"> Задержка ожидание сигнала "готовность к приёму" </param>
		/// <returns> Серийный номер отпечатка</returns>
		string ReadSerial(string printerName, string portName, FargoCardType cardType, int readyTimeout);

		/// <summary>
		/// Подача карточки из карман
		/// </summary>
		/// <param name="printerName"> Имя принтера</param>
		void Eject(string printerName);

		/// <summary>
		/// Получить данные с принтера
		/// </summary>
		/// <param name="printerName"> Имя принтера </param>
		/// <returns> Словарь данных принтера </returns>
		/// <example>
		/// data = GetInfo("APS/DTC1000/1");
		/// value = data["SerialNumber"]; - Серийный номер принтера
		/// value = data["ModelName"]; - Модель принтера
		/// value = data["DIMMSize"]; - Объём буфера принтера
		/// value = data["FirmwareVersion"]; - Версия прошивки
		/// value = data["IPAddress"]; - IP-адрес принтера
		/// value = data["CardsProcessed"]; - Обработанных моментальных снимков (Отпечатков ?)
		/// value = data["ColorRibbonLifeLeft"]; - Повторения ламинатора
		/// value = data["KmotorRollerLifeLeft"]; - Роликов осталось до чистки
		/// value = data["PrintMeterBlackLifeLeft"]; - Чернилия осталось ?
		/// value = data["AgilPower"]; - Мощность устройства
		/// value = data["OverCoat"]; - Версия ламинатора конечного продукта
		/// value = data["InlineEncoder"]; - Есть/Нет кодер
		/// value = data["ACCProximityEncoder"]; - Есть/нет кодер карт доступа 
		/// </example>
		Dictionary<string, string> GetInfo(string printerName);

		/// <summary>
		/// Окно конфигурации инет-плагина 
		/// </summary>
		/// <param name="owner"> Главное окно </param>
		/// <param name="settings"> Входные параметры из внешний БД </param>
		/// <returns> True, если всё сконфигурировалось успешно </returns>
		bool Configure(IWin32Window owner, global::Common.InetPlugSettings settings);
	}
}
