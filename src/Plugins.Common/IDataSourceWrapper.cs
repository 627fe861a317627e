/*
 * Defines the contract for updating a DataGridViewRow with a card state, operation status, plugin
 * data, message and exception, plus a row check and Dispose.
 */
using System;
using System.Windows.Forms;

namespace Plugins.Common
{
	public interface IDataSourceWrapper
	{
		bool UpdateSource(DataGridViewRow row, DefinitionCommon.CardState state, 
			DefinitionCommon.CardOperationStatus status, IPluginData smartCardDataStructure,
			string message, Exception ex);

		bool CheckData(DataGridViewRow row);

		void Dispose();
	}
}
