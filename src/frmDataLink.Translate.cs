/*
 * Switches the main form's visible text to one of six languages picked by the numeric Language
 * setting, then carries the change to the chart and to two child windows. Translate parses the
 * setting, and the matching case assigns the trnStr_ string fields, the captions of buttons,
 * labels, check boxes and menu items, and the eleven data-table column headers. Each case also
 * refills three string lists from empty: the analysis item names, whose sensor rows follow the
 * connected device's ModelID, and the audit-trail and analysis grid headers. Chart axis titles are
 * then set from fields the case just assigned, and _frmAnalysis and _frmAuditTrail translate last.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;

namespace DataLink
{
	public partial class frmDataLink : Form
	{
		/// <summary>
		/// Repeated calls replace rather than append, because every list is cleared before it is
		/// refilled and every other value is a plain assignment. The sensor rows of the analysis
		/// list reflect clsShared.Device.ModelID at the moment of the call, so they match a newly
		/// connected model only after Translate runs again. The method sets control properties
		/// directly, so it has to run on the thread that owns the form.
		/// </summary>
		void Translate()
		{
			// Int32.Parse throws on a null, empty or non-numeric setting and on a number outside
			// the int range, so a bad setting stops Translate before any text changes. Surrounding
			// white space is accepted, so " 3 " still selects case 3. A value that parses but lies
			// outside 0 to 5, such as 7, matches no case: fields, captions and lists keep what
			// they held, yet the chart titles and child Translate calls after the switch still run
			// with those old values.
			switch (Int32.Parse(DataLink.Properties.Settings.Default.Language))
			{
				// Every case assigns the same fields, controls and lists, in the same groups and
				// order. A field or caption added to one case must be added to all six. Otherwise
				// it keeps the text of whichever language was active before the switch, or its
				// initial value if no earlier call set it.
				case 0: // ENGLISH
					// The trnStr_ fields only store text, so nothing on screen changes from these
					// lines, unlike the control captions further down, which are written onto the
					// controls directly. Text built from a field before this call keeps the old
					// language.
					trnStr_NoDeviceConnected = "No device connected";
					trnStr_ConnectionEstablished = "Connection established";
					trnStr_AlertNoFileSelected = "No file selected!";
					trnStr_InfoFileSaved = "File saved!";
					trnStr_Save = "Save";
					trnStr_Open = "Open";
					trnStr_InfoFileLoaded = "File Loaded!";					
					trnStr_ShowValues = "Show Values";
					trnStr_HideValues = "Hide Values";
					trnStr_Temperature = "Temperature";
					// Read twice more: as the first audit-trail header at the end of this case and
					// as the chart X-axis title after the switch, so it has to be assigned before
					// both.
					trnStr_DateTime = "Date/Time";
					trnStr_Values = "Values";
					// Ends in a space here and in every other case, so a word appended after it
					// stays separated: "Export to " plus "PDF" reads "Export to PDF".
					trnStr_Export = "Export to ";
					// The \n splits the message into two lines wherever the text is displayed.
					tsnStr_QuestionOpenFile = "Export finished!\nDo you want to open the file you just created?";
					trnStr_WrongPassword = "Wrong Password!";
					trnStr_AlertExportError = "Errors while trying to export data!";
					// Range through Pressure, and the three ID fields after them, are plain fields
					// as well; nothing in this method places them on a control.
					trnStr_Range = "Range";
					trnStr_Slope = "Slope";
					trnStr_CellConstant = "Cell Constant";
					trnStr_Custom = "Custom";
					trnStr_Acid = "Acid";
					trnStr_Basic = "Basic";
					trnStr_NotCalibrated = "Not Calibrated";
					trnStr_Buffers = "Buffers";
					trnStr_Offset = "Offset";
					trnStr_DhsSensor = "DHS Sensor";
					trnStr_DhsBatch = "Batch";
					trnStr_Efficiency = "Efficiency";
					trnStr_Salinity = "Salinity";
					trnStr_Pressure = "Barometric pressure";
					trnStr_Company_Name = "Company Name";
					trnStr_Sensor_Id = "Sensor ID";
					trnStr_User_Id = "User ID";
					trnStr_TemplateDoesNotExists = "Template does not exist. Create it?";

					// From here the values go straight onto controls of this form, so every
					// control named below must already exist. A null control would throw
					// NullReferenceException and leave the rest of the case unassigned.
					btnDownload.Text = "Download";
					// "M+", "S/N", "Firmware" and "Logger (±1s)" are identical in all six cases
					// but are still assigned in each, so every case covers the full set of
					// captions.
					btnMemory.Text = "M+";
					btnEmpty.Text = "Clear";
					// The Excel and PDF captions are complete literals and are not built from
					// trnStr_Export, so editing that field does not change these buttons.
					btnExportToXLS.Text = "Export to Excel";
					btnExportToPDF.Text = "Export to PDF";
					btnSave.Text = "Save to File";
					btnOpen.Text = "Open from File";
					btnSettings.Text = "Select Language";
					chkDataTable.Text = "Table";
					chkChart.Text = "Chart";
					lblUpdate.Text = "Update available";
					lblConnectionDescription.Text = "Connection";
					lblPortDescription.Text = "Port";
					lblModelDescription.Text = "Model";
					lblSerialNumberDescription.Text = "S/N";
					lblFirmwareVersionDescription.Text = "Firmware";
					lblLogger.Text = "Logger (±1s)";
					lblInfo.Text = "Information";
					// Each \n starts a new line in the label, putting "Last Cal." above the
					// measurement name; the six calibration labels follow the same pattern.
					lblInfoCalpH.Text = "Last Cal.\npH";
					lblInfoCalCOND.Text = "Last Cal.\nCOND";
					lblInfoCalION.Text = "Last Cal.\nION";
					lblInfoCalDO.Text = "Last Cal.\nDO";
					lblInfoCalORP.Text = "Last Cal.\nORP";
					lblInfoCalTEMP.Text = "Last Cal.\nTEMP";
					lblScreenRealtime.Text = "Real Time";
					// Headers are set by position 0 to 10, so lstDataTable needs at least eleven
					// columns or the indexer throws ArgumentOutOfRangeException. Reordering or
					// inserting columns shifts which header each text lands on, because nothing
					// here matches columns by name.
					lstDataTable.Columns[0].Text = "Sample ID";
					lstDataTable.Columns[1].Text = "#";
					lstDataTable.Columns[2].Text = "Date";
					lstDataTable.Columns[3].Text = "Time";
					lstDataTable.Columns[4].Text = "Mode";
					lstDataTable.Columns[5].Text = "Value";
					// Columns 6 and 8 both get the unit heading: column 6 follows the Value column
					// and column 8 follows the Temp column.
					lstDataTable.Columns[6].Text = "M.U.";
					lstDataTable.Columns[7].Text = "Temp";
					lstDataTable.Columns[8].Text = "M.U.";
					lstDataTable.Columns[9].Text = "MTC/ATC";
					lstDataTable.Columns[10].Text = "DHS";
					lblFilter.Text = "Filter";
					// Menu items are written directly, like the controls above. mnuShowValues gets
					// its own literal, separate from the trnStr_ShowValues field, so the two can
					// differ, as they do in the German case.
					mnuPrint.Text = "Print";
					mnuChartColor.Text = "Chart Color";
					mnuChartType.Text = "Chart Type";
					mnuShowValues.Text = "Show Values";

					// Action words here, and the role and section names below, are stored only in
					// fields; nothing in this method puts them on a control.
					trnStr_Login = "Login";
					trnStr_Logout = "Logout";
					trnStr_Inserted = "Inserted";
					trnStr_Deleted = "Deleted";
					trnStr_Updated = "Updated";
					
					trnStr_ModifiedMenu = "Modified Menu";
					trnStr_Calibration = "Calibration";
					trnStr_Profile = "Profile";
					trnStr_Analysis = "Analysis";
					// trnStr_Analysis, trnStr_MultiView and trnStr_DataLogger hold the same
					// English words in all six cases.
					trnStr_MultiView = "MultiView";
					trnStr_DataLogger = "Data Logger";
					trnStr_Configuration = "Configuration";
					trnStr_Admin = "Admin";
					trnStr_PowerUser = "Power User";
					// Also reused as the third audit-trail header below, so in this case the role
					// word and that column title are one and the same text.
					trnStr_User = "User";
					trnStr_Guest = "Guest";
					trnStr_Unknown = "UNKNOWN";

					// None of these profile words feeds the lists built below, except trnStr_Type.
					trnStr_NewProfile = "New Profile";
					trnStr_DeletedProfile = "Deleted Profile";
					// Reused as the second audit-trail header. It is assigned after trnStr_User
					// but still before the header list is built, which is the only order
					// requirement.
					trnStr_Type = "Type";
					trnStr_Name = "Name";
					trnStr_Nick = "Nick";
					trnStr_PasswordChange = "(password change)";
					trnStr_NewProfileData = "NEW Profile Data";
					trnStr_OldProfileData = "OLD Profile Data";

					// Cleared first so a repeated call replaces the list. Without the clear, a
					// second call would keep the old items and add a full new set after them,
					// doubling the count. The order of the Add calls fixes each item's index.
					trnStr_AnalysisVoice.Clear();
					// The first nine items are present for every model, so they always hold
					// indexes 0 to 8.
					trnStr_AnalysisVoice.Add("Sample ID");
					trnStr_AnalysisVoice.Add("Lot Production");
					trnStr_AnalysisVoice.Add("Method");
					trnStr_AnalysisVoice.Add("Company name");
					trnStr_AnalysisVoice.Add("User ID");
					trnStr_AnalysisVoice.Add("PM name");
					trnStr_AnalysisVoice.Add("Laboratory");
					trnStr_AnalysisVoice.Add("Environmental conditions");
					trnStr_AnalysisVoice.Add("Sample conditions");

					// ModelID is compared as text with ordinal equality, so only these exact
					// strings match and "066" would not. "66" and "74" enter only this block; "68"
					// and "76" also pass the next test and get both sensor groups.
					if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "76")
					{
						// With this block, indexes 9 to 14 hold the pH, ISE and ORP pairs, each
						// sensor ID followed by its lot.
						trnStr_AnalysisVoice.Add("pH Sensor ID");
						trnStr_AnalysisVoice.Add("Lot Sensor pH");					
						trnStr_AnalysisVoice.Add("ISE Sensor ID");
						trnStr_AnalysisVoice.Add("Lot Sensor ISE");						
						trnStr_AnalysisVoice.Add("ORP Sensor ID");
						trnStr_AnalysisVoice.Add("Lot Sensor ORP");
					}
					// Tested separately rather than with else, so a model can receive both groups.
					// Counting items: 9 fixed, plus 6 from the block above, plus 2 here, plus the
					// 11 that follow, gives 28 for "68" or "76", 26 for "66" or "74", 22 for "67"
					// or "75" and 20 for any other ModelID.
					if (clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
					{						
						// For "67" or "75" these two items land at indexes 9 and 10; for "68" or
						// "76" they follow the six items above, at 15 and 16.
						trnStr_AnalysisVoice.Add("Cond Sensor ID");
						trnStr_AnalysisVoice.Add("Lot Sensor COND");
					}					

					// The ten buffer items alternate lot then expiry for buffers 1 to 5, and the
					// notes item is always last; with 28 items, for example, notes sits at index
					// 27.
					trnStr_AnalysisVoice.Add("Buffer 1 - Lot");
					trnStr_AnalysisVoice.Add("Buffer 1 - Expiry");
					trnStr_AnalysisVoice.Add("Buffer 2 - Lot");
					trnStr_AnalysisVoice.Add("Buffer 2 - Expiry");
					trnStr_AnalysisVoice.Add("Buffer 3 - Lot");
					trnStr_AnalysisVoice.Add("Buffer 3 - Expiry");
					trnStr_AnalysisVoice.Add("Buffer 4 - Lot");
					trnStr_AnalysisVoice.Add("Buffer 4 - Expiry");
					trnStr_AnalysisVoice.Add("Buffer 5 - Lot");
					trnStr_AnalysisVoice.Add("Buffer 5 - Expiry");
					trnStr_AnalysisVoice.Add("Notes");

					// Nothing in this method reads trnStr_Refresh, so its place between the
					// analysis list and the grid headers has no effect on the result.
					trnStr_Refresh = "Refresh";

					// Built from fields assigned earlier in this case, so trnStr_DateTime,
					// trnStr_Type and trnStr_User must already hold the new language. If these
					// lines moved above those assignments, the headers would show the previous
					// language's words. Four headers result, and the last is the literal "Info".
					trnStr_AuditTrailGridHeader.Clear();
					trnStr_AuditTrailGridHeader.Add(trnStr_DateTime);
					trnStr_AuditTrailGridHeader.Add(trnStr_Type);
					trnStr_AuditTrailGridHeader.Add(trnStr_User);
					trnStr_AuditTrailGridHeader.Add("Info");

					// Six headers result: the item name, its value and four template columns.
					// "Template 1" to "Template 4" are the same in every case.
					trnStr_AnalysisGridHeader.Clear();
					trnStr_AnalysisGridHeader.Add("Voice");
					trnStr_AnalysisGridHeader.Add("Value");
					trnStr_AnalysisGridHeader.Add("Template 1");
					trnStr_AnalysisGridHeader.Add("Template 2");
					trnStr_AnalysisGridHeader.Add("Template 3");
					trnStr_AnalysisGridHeader.Add("Template 4");

					break;
				// Follows the English case group by group. Keeping the same order and count of
				// list items means an index names the same item whichever language is active.
				case 1: // ITALIAN
					trnStr_NoDeviceConnected = "Nessun dispositivo connesso";
					trnStr_ConnectionEstablished = "Connessione stabilita";
					trnStr_AlertNoFileSelected = "Nessun file selezionato!";
					trnStr_InfoFileSaved = "File salvato correttamente!";
					trnStr_Save = "Salva";
					trnStr_Open = "Apri";
					trnStr_InfoFileLoaded = "File caricato correttamente!";					
					trnStr_ShowValues = "Mostra Valori";
					trnStr_HideValues = "Nascondi Valori";
					trnStr_Temperature = "Temperatura";
					// While Italian is active, this text becomes both the first audit-trail header
					// and the chart X-axis title.
					trnStr_DateTime = "Data - Ora";
					trnStr_Values = "Valori";
					trnStr_Export = "Esporta in ";
					tsnStr_QuestionOpenFile = "Esportazione completata!\nVuoi aprire il file appena creato?";
					trnStr_WrongPassword = "Password non corretta!";
					trnStr_AlertExportError = "Errori in fase di esportazione dei dati!";
					trnStr_Range = "Intervallo";
					trnStr_Slope = "Pendenza";
					trnStr_CellConstant = "Costante di Cella";
					trnStr_Custom = "Personalizzato";
					trnStr_Acid = "Acido";
					trnStr_Basic = "Basico";
					trnStr_NotCalibrated = "Non Calibrato";
					trnStr_Buffers = "Tamponi";
					trnStr_Offset = "Offset";
					trnStr_DhsSensor = "Sensore DHS";
					trnStr_DhsBatch = "Lotto Sensore DHS";
					trnStr_Efficiency = "Efficienza";
					trnStr_Salinity = "Salinità";
					trnStr_Pressure = "Pressione Barometrica";
					trnStr_Company_Name = "Nome Azienda";
					trnStr_Sensor_Id = "ID Sensore";
					trnStr_User_Id = "ID Utente";
					trnStr_TemplateDoesNotExists = "Il Template non esiste. Crearlo?";

					btnDownload.Text = "Download";
					btnMemory.Text = "M+";
					btnEmpty.Text = "Svuota";
					btnExportToXLS.Text = "Esporta in Excel";
					btnExportToPDF.Text = "Esporta in PDF";
					btnSave.Text = "Salva su File";
					btnOpen.Text = "Apri da File";
					btnSettings.Text = "Seleziona la lingua";
					chkDataTable.Text = "Tabella";
					chkChart.Text = "Grafico";
					lblUpdate.Text = "Aggiornamento disponibile";
					lblConnectionDescription.Text = "Connessione";
					lblPortDescription.Text = "Porta";
					lblModelDescription.Text = "Modello";
					lblSerialNumberDescription.Text = "S/N";
					lblFirmwareVersionDescription.Text = "Firmware";
					lblLogger.Text = "Logger (±1s)";
					lblInfo.Text = "Informazioni";
					lblInfoCalpH.Text = "Ultima Cal.\npH";
					lblInfoCalCOND.Text = "Ultima Cal.\nCOND";
					lblInfoCalION.Text = "Ultima Cal.\nION";
					lblInfoCalDO.Text = "Ultima Cal.\nDO";
					lblInfoCalORP.Text = "Ultima Cal.\nORP";
					lblInfoCalTEMP.Text = "Ultima Cal.\nTEMP";
					lblScreenRealtime.Text = "Real Time";
					lstDataTable.Columns[0].Text = "ID Campione";
					lstDataTable.Columns[1].Text = "#";
					lstDataTable.Columns[2].Text = "Data";
					lstDataTable.Columns[3].Text = "Ora";
					lstDataTable.Columns[4].Text = "Modo";
					lstDataTable.Columns[5].Text = "Valore";
					lstDataTable.Columns[6].Text = "U.M.";
					lstDataTable.Columns[7].Text = "Temp";
					lstDataTable.Columns[8].Text = "U.M.";
					lstDataTable.Columns[9].Text = "MTC/ATC";
					lstDataTable.Columns[10].Text = "DHS";
					lblFilter.Text = "Filtro";
					mnuPrint.Text = "Stampa";
					mnuChartColor.Text = "Colori Grafico";
					mnuChartType.Text = "Tipo Grafico";
					mnuShowValues.Text = "Mostra Valori";

					trnStr_Login = "Login";
					trnStr_Logout = "Logout";
					trnStr_Inserted = "Inserito";
					trnStr_Deleted = "Cancellato";
					trnStr_Updated = "Aggiornato";
					
					trnStr_ModifiedMenu = "Modificato Menu";
					trnStr_Calibration = "Calibrazione";
					trnStr_Profile = "Profilo";
					trnStr_Analysis = "Analysis";
					trnStr_MultiView = "MultiView";
					trnStr_DataLogger = "Data Logger";
					trnStr_Configuration = "Configurazione";
					trnStr_Admin = "Admin";
					trnStr_PowerUser = "Responsabile";
					trnStr_User = "Utente";
					trnStr_Guest = "Guest";
					trnStr_Unknown = "SCONOSCIUTO";

					trnStr_NewProfile = "Nuovo Profilo";
					trnStr_DeletedProfile = "Profilo cancellato";
					trnStr_Type = "Tipo";
					trnStr_Name = "Nome";
					trnStr_Nick = "Nickname";
					trnStr_PasswordChange = "(Cambio password)";
					trnStr_NewProfileData = "Dati NUOVO Profilo";
					trnStr_OldProfileData = "Dati VECCHIO Profilo";

					trnStr_AnalysisVoice.Clear();
					trnStr_AnalysisVoice.Add("ID Campione");
					trnStr_AnalysisVoice.Add("Lotto Produz.");
					trnStr_AnalysisVoice.Add("Metodo");
					trnStr_AnalysisVoice.Add("Azienda");
					trnStr_AnalysisVoice.Add("ID Utente");
					trnStr_AnalysisVoice.Add("Nome PM");
					trnStr_AnalysisVoice.Add("Laboratorio");
					trnStr_AnalysisVoice.Add("Condiz. Ambientali");
					trnStr_AnalysisVoice.Add("Condiz. Campione");

					// The ModelID tests are copied into every case. A new model or sensor group
					// has to be added to all six copies, or the analysis list would have a
					// different length in some languages.
					if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID sensore pH");
						trnStr_AnalysisVoice.Add("Lotto Sensore pH");
						trnStr_AnalysisVoice.Add("ID sensore ISE");
						trnStr_AnalysisVoice.Add("Lotto Sensore ISE");
						trnStr_AnalysisVoice.Add("ID sensore ORP");
						trnStr_AnalysisVoice.Add("Lotto Sensore ORP");
					}
					if (clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID sensore COND");
						trnStr_AnalysisVoice.Add("Lotto Sensore COND");
					}					

					trnStr_AnalysisVoice.Add("Buffer 1 - Lotto");
					trnStr_AnalysisVoice.Add("Buffer 1 - Scadenza");
					trnStr_AnalysisVoice.Add("Buffer 2 - Lotto");
					trnStr_AnalysisVoice.Add("Buffer 2 - Scadenza");
					trnStr_AnalysisVoice.Add("Buffer 3 - Lotto");
					trnStr_AnalysisVoice.Add("Buffer 3 - Scadenza");
					trnStr_AnalysisVoice.Add("Buffer 4 - Lotto");
					trnStr_AnalysisVoice.Add("Buffer 4 - Scadenza");
					trnStr_AnalysisVoice.Add("Buffer 5 - Lotto");
					trnStr_AnalysisVoice.Add("Buffer 5 - Scadenza");
					trnStr_AnalysisVoice.Add("Note");

					trnStr_Refresh = "Aggiorna";

					trnStr_AuditTrailGridHeader.Clear();
					trnStr_AuditTrailGridHeader.Add(trnStr_DateTime);
					trnStr_AuditTrailGridHeader.Add(trnStr_Type);
					// Here the third header is the literal "Utente", equal to the trnStr_User
					// value set above. Because it is not the field, editing trnStr_User would not
					// change this header.
					trnStr_AuditTrailGridHeader.Add("Utente");
					trnStr_AuditTrailGridHeader.Add("Info");

					trnStr_AnalysisGridHeader.Clear();
					trnStr_AnalysisGridHeader.Add("Voce");
					trnStr_AnalysisGridHeader.Add("Valore");
					trnStr_AnalysisGridHeader.Add("Template 1");
					trnStr_AnalysisGridHeader.Add("Template 2");
					trnStr_AnalysisGridHeader.Add("Template 3");
					trnStr_AnalysisGridHeader.Add("Template 4");

					break;
				case 2: // SPANISH
					trnStr_NoDeviceConnected = "No dispositivo conectado";
					trnStr_ConnectionEstablished = "Conexión establecida";
					trnStr_AlertNoFileSelected = "¡No hay archivos seleccionados!";
					trnStr_InfoFileSaved = "¡Archivo guardado correctamente!";
					trnStr_Save = "Guardar";
					trnStr_Open = "Abrir";
					trnStr_InfoFileLoaded = "¡Archivo cargado correctamente!";
					trnStr_ShowValues = "Mostrar valores";
					trnStr_HideValues = "Ocultar valores";
					trnStr_Temperature = "Temperatura";
					trnStr_DateTime = "Fecha/Hora";
					trnStr_Values = "Valores";
					trnStr_Export = "Exportar a ";
					tsnStr_QuestionOpenFile = "¡Acabado de exportación!\n¿Quieres abrir el archivo que acaba de crear?";
					trnStr_WrongPassword = "Contraseña incorrecta";
					trnStr_AlertExportError = "¡Errores en la exportación de datos!";
					// trnStr_Range and trnStr_Slope carry the English words in this case, as they
					// do in the French and German cases.
					trnStr_Range = "Range";
					trnStr_Slope = "Slope";
					trnStr_CellConstant = "Constante de célula";
					trnStr_Custom = "Usuario";
					trnStr_Acid = "ácido";
					trnStr_Basic = "Básico";
					trnStr_NotCalibrated = "No calibrado";
					trnStr_Buffers = "Soluciones de calibración";
					trnStr_Offset = "Offset";
					trnStr_DhsSensor = "Modelo DHS";
					trnStr_DhsBatch = "Lote";
					trnStr_Efficiency = "Eficiencia";
					trnStr_Salinity = "Salinidad";
					trnStr_Pressure = "Presión barométrica";
					trnStr_Company_Name = "Nombre de la Compañía";
					trnStr_Sensor_Id = "ID Sensor";
					trnStr_User_Id = "ID Usuario";
					trnStr_TemplateDoesNotExists = "El Template no existe. ¿Crearlo?";

					btnDownload.Text = "Descargar";
					btnMemory.Text = "M+";
					btnEmpty.Text = "Limpiar";
					btnExportToXLS.Text = "Exportar a Excel";
					btnExportToPDF.Text = "Exportar a PDF";
					btnSave.Text = "Guardar en el archivo";
					btnOpen.Text = "Abierto de archivo";
					btnSettings.Text = "Seleccione el idioma";
					chkDataTable.Text = "Tabla";
					chkChart.Text = "Gráfico";
					lblUpdate.Text = "Actualización disponible";
					lblConnectionDescription.Text = "Conexión";
					lblPortDescription.Text = "Port";
					lblModelDescription.Text = "Modelo";
					lblSerialNumberDescription.Text = "S/N";
					lblFirmwareVersionDescription.Text = "Firmware";
					lblLogger.Text = "Logger (±1s)";
					lblInfo.Text = "Información";
					lblInfoCalpH.Text = "Última Cal.\npH";
					lblInfoCalCOND.Text = "Última Cal.\nCOND";
					lblInfoCalION.Text = "Última Cal.\nION";
					lblInfoCalDO.Text = "Última Cal.\nDO";
					lblInfoCalORP.Text = "Última Cal.\nORP";
					lblInfoCalTEMP.Text = "Última Cal.\nTEMP";
					lblScreenRealtime.Text = "Tiempo Real";
					lstDataTable.Columns[0].Text = "ID Muestra";
					lstDataTable.Columns[1].Text = "#";
					lstDataTable.Columns[2].Text = "Fecha";
					lstDataTable.Columns[3].Text = "Hora";
					lstDataTable.Columns[4].Text = "Modo";
					lstDataTable.Columns[5].Text = "Valor";
					lstDataTable.Columns[6].Text = "U.M.";
					lstDataTable.Columns[7].Text = "Temp";
					lstDataTable.Columns[8].Text = "U.M.";
					lstDataTable.Columns[9].Text = "MTC/ATC";
					lstDataTable.Columns[10].Text = "DHS";
					lblFilter.Text = "Filtrar";
					mnuPrint.Text = "Impresión";
					mnuChartColor.Text = "Colores de Gráfico";
					mnuChartType.Text = "Tipo de Gráfico";
					mnuShowValues.Text = "Mostrar Valores";

					trnStr_Login = "Login";
					trnStr_Logout = "Logout";
					trnStr_Inserted = "Insertado";
					trnStr_Deleted = "Eliminado";
					trnStr_Updated = "Actualizado";
					
					trnStr_ModifiedMenu = "Cambiado Menú ";
					trnStr_Calibration = "Calibración";
					trnStr_Profile = "Perfil";
					trnStr_Analysis = "Analysis";
					trnStr_MultiView = "MultiView";
					trnStr_DataLogger = "Data Logger";
					trnStr_Configuration = "Configuración";
					trnStr_Admin = "Administrador";
					trnStr_PowerUser = "Responsable";
					trnStr_User = "Usuario";
					trnStr_Guest = "Invitado";
					trnStr_Unknown = "DESCONOCIDO";

					trnStr_NewProfile = "Nuevo perfil";
					trnStr_DeletedProfile = "Perfil eliminado";
					trnStr_Type = "Tipo";
					trnStr_Name = "Nombre";
					trnStr_Nick = "Nickname";
					trnStr_PasswordChange = "(Cambio contraseña)";
					trnStr_NewProfileData = "Dado NUEVO perfil";
					trnStr_OldProfileData = "Dado ANTIGUO perfil";

					// Cleared and refilled exactly as in the other cases, so switching from
					// Spanish to another language leaves no Spanish items behind.
					trnStr_AnalysisVoice.Clear();
					trnStr_AnalysisVoice.Add("ID muestra");
					trnStr_AnalysisVoice.Add("Lote de producción");
					trnStr_AnalysisVoice.Add("Método");
					trnStr_AnalysisVoice.Add("Empresa");
					trnStr_AnalysisVoice.Add("ID Usuario");
					trnStr_AnalysisVoice.Add("Nombre del PM");
					trnStr_AnalysisVoice.Add("Laboratorio");
					trnStr_AnalysisVoice.Add("Condiciones ambientales");
					trnStr_AnalysisVoice.Add("Condición de la muestra");

					if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID sensor de pH");
						trnStr_AnalysisVoice.Add("Lote sensor de pH");
						trnStr_AnalysisVoice.Add("ID sensor de ISE");
						trnStr_AnalysisVoice.Add("Lote sensor de ISE");
						trnStr_AnalysisVoice.Add("ID sensor de ORP");
						trnStr_AnalysisVoice.Add("Lote sensor de ORP");
					}
					if (clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID sensor de COND");
						trnStr_AnalysisVoice.Add("Lote sensor de COND");
					}	

					trnStr_AnalysisVoice.Add("Tampón 1 - Lote ");
					trnStr_AnalysisVoice.Add("Tampón 1 - Fecha caduc.");
					trnStr_AnalysisVoice.Add("Tampón 2 - Lote ");
					trnStr_AnalysisVoice.Add("Tampón 2 - Fecha caduc.");
					trnStr_AnalysisVoice.Add("Tampón 3 - Lote ");
					trnStr_AnalysisVoice.Add("Tampón 3 - Fecha caduc.");
					trnStr_AnalysisVoice.Add("Tampón 4 - Lote ");
					trnStr_AnalysisVoice.Add("Tampón 4 - Fecha caduc.");
					trnStr_AnalysisVoice.Add("Tampón 5 - Lote ");
					trnStr_AnalysisVoice.Add("Tampón 5 - Fecha caduc.");
					trnStr_AnalysisVoice.Add("Notas");

					trnStr_Refresh = "Actualizar";

					// Uses the fields as the English case does, so the user header here is
					// whatever trnStr_User holds, "Usuario".
					trnStr_AuditTrailGridHeader.Clear();
					trnStr_AuditTrailGridHeader.Add(trnStr_DateTime);
					trnStr_AuditTrailGridHeader.Add(trnStr_Type);
					trnStr_AuditTrailGridHeader.Add(trnStr_User);
					trnStr_AuditTrailGridHeader.Add("Info");

					trnStr_AnalysisGridHeader.Clear();
					trnStr_AnalysisGridHeader.Add("Voz");
					trnStr_AnalysisGridHeader.Add("Valor");
					trnStr_AnalysisGridHeader.Add("Template 1");
					trnStr_AnalysisGridHeader.Add("Template 2");
					trnStr_AnalysisGridHeader.Add("Template 3");
					trnStr_AnalysisGridHeader.Add("Template 4");

					break;
				case 3: // FRENCH
					trnStr_NoDeviceConnected = "Aucun appareil connecté";
					trnStr_ConnectionEstablished = "Connexion établie";
					trnStr_AlertNoFileSelected = "Aucun fichier sélectionné!";
					trnStr_InfoFileSaved = "Fichier enregistré correctement!";
					trnStr_Save = "Sauvegarder";
					trnStr_Open = "Ouvert";
					trnStr_InfoFileLoaded = "Fichier chargé correctement!";
					trnStr_ShowValues = "Afficher les valeurs";
					trnStr_HideValues = "Masquer les valeurs";
					trnStr_Temperature = "Température";
					trnStr_DateTime = "Date/Heure";
					trnStr_Values = "Valeurs";
					trnStr_Export = "Exporter vers ";
					tsnStr_QuestionOpenFile = "Export arrivée!\nVoulez-vous ouvrir le fichier que vous venez de créer?";
					trnStr_WrongPassword = "Mot de passe erroné!";
					trnStr_AlertExportError = "Erreurs pendant l'exportation de données!";
					trnStr_Range = "Range";
					trnStr_Slope = "Slope";
					trnStr_CellConstant = "Constante de cellule";
					trnStr_Custom = "Utilisateur";
					trnStr_Acid = "Acide";
					trnStr_Basic = "Basique";
					trnStr_NotCalibrated = "Pas étalonné";
					trnStr_Buffers = "Solutions d'étalonnage";
					trnStr_Offset = "Offset";
					trnStr_DhsSensor = "Modèle DHS";
					trnStr_DhsBatch = "Lot";
					trnStr_Efficiency = "Efficacité";
					trnStr_Salinity = "Salinité";
					trnStr_Pressure = "Pression barométrique";
					trnStr_Company_Name = "Nom de l'Entreprise";
					trnStr_Sensor_Id = "ID du Capteur";
					trnStr_User_Id = "ID Utilisateur";					
					trnStr_TemplateDoesNotExists = "Le Template n'existe pas. Le créer?";

					btnDownload.Text = "Télécharger";
					btnMemory.Text = "M+";
					btnEmpty.Text = "Effacer";
					btnExportToXLS.Text = "Exporter vers Excel";
					btnExportToPDF.Text = "Exporter vers PDF";
					btnSave.Text = "Enregistrer dans un fichier";
					btnOpen.Text = "Ouvert du fichier";
					btnSettings.Text = "Sélectionnez la langue";
					chkDataTable.Text = "Tableau";
					chkChart.Text = "Graphique";
					lblUpdate.Text = "Mise à jour disponible";
					lblConnectionDescription.Text = "Connexion";
					lblPortDescription.Text = "Port";
					lblModelDescription.Text = "Modèle";
					lblSerialNumberDescription.Text = "S/N";
					lblFirmwareVersionDescription.Text = "Firmware";
					lblLogger.Text = "Logger (±1s)";
					lblInfo.Text = "Information";
					// The French calibration labels put "Dernier étalonnage" on the first line,
					// above the measurement name, as in the two-line pattern of the other cases.
					lblInfoCalpH.Text = "Dernier étalonnage\npH";
					lblInfoCalCOND.Text = "Dernier étalonnage\nCOND";
					lblInfoCalION.Text = "Dernier étalonnage\nION";
					lblInfoCalDO.Text = "Dernier étalonnage\nDO";
					lblInfoCalORP.Text = "Dernier étalonnage\nORP";
					lblInfoCalTEMP.Text = "Dernier étalonnage\nTEMP";
					lblScreenRealtime.Text = "Temps Réel";
					lstDataTable.Columns[0].Text = "ID èchantillon";
					lstDataTable.Columns[1].Text = "#";
					lstDataTable.Columns[2].Text = "Date";
					lstDataTable.Columns[3].Text = "Heure";
					lstDataTable.Columns[4].Text = "Mode";
					lstDataTable.Columns[5].Text = "Valeur";
					lstDataTable.Columns[6].Text = "U.M.";
					lstDataTable.Columns[7].Text = "Temp";
					lstDataTable.Columns[8].Text = "U.M.";
					lstDataTable.Columns[9].Text = "MTC/ATC";
					lstDataTable.Columns[10].Text = "DHS";
					lblFilter.Text = "Filtre";
					mnuPrint.Text = "Imprimer";
					mnuChartColor.Text = "Couleurs de graphique";
					mnuChartType.Text = "Type de graphique";
					mnuShowValues.Text = "Afficher les valeurs";

					trnStr_Login = "Login";
					trnStr_Logout = "Logout";
					trnStr_Inserted = "Inséré";
					trnStr_Deleted = "Supprimé";
					trnStr_Updated = "Actualisé";
					
					trnStr_ModifiedMenu = "Modifié Menu";
					trnStr_Calibration = "Étalonnage";
					trnStr_Profile = "Profil";
					trnStr_Analysis = "Analysis";
					trnStr_MultiView = "MultiView";
					trnStr_DataLogger = "Data Logger";
					trnStr_Configuration = "Configuration";
					trnStr_Admin = "Administrateur";
					trnStr_PowerUser = "Responsable";
					trnStr_User = "Utilisateur";
					trnStr_Guest = "Invité";
					trnStr_Unknown = "INCONNUE";

					trnStr_NewProfile = "Nouveau profil";
					trnStr_DeletedProfile = "Profil supprimé";
					trnStr_Type = "Type";
					trnStr_Name = "Nom";
					trnStr_Nick = "Nickname";
					trnStr_PasswordChange = "(Changer le mot de passe)";
					trnStr_NewProfileData = "Donné NOUVEAU profil";
					trnStr_OldProfileData = "Donné ANCIEN profil";

					// The French list fills the same slots; its sensor rows again depend only on
					// ModelID, not on the language.
					trnStr_AnalysisVoice.Clear();
					trnStr_AnalysisVoice.Add("ID échantillon");
					trnStr_AnalysisVoice.Add("Lot de production");
					trnStr_AnalysisVoice.Add("Méthode");
					trnStr_AnalysisVoice.Add("Nom de l'entreprise");
					trnStr_AnalysisVoice.Add("ID utilisateur");
					trnStr_AnalysisVoice.Add("Nom du PM");
					trnStr_AnalysisVoice.Add("Laboratoire");
					trnStr_AnalysisVoice.Add("Conditions environnementales");
					trnStr_AnalysisVoice.Add("État de l'échantillon");

					if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID du capteur de pH");
						trnStr_AnalysisVoice.Add("Lot capteur de pH");
						trnStr_AnalysisVoice.Add("ID du capteur de ISE");
						trnStr_AnalysisVoice.Add("Lot capteur de ISE");
						trnStr_AnalysisVoice.Add("ID du capteur de ORP");
						trnStr_AnalysisVoice.Add("Lot capteur de ORP");
					}
					if (clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID du capteur de COND");
						trnStr_AnalysisVoice.Add("Lot capteur de COND");
					}

					trnStr_AnalysisVoice.Add("Tampon 1 - Lot");
					trnStr_AnalysisVoice.Add("Tampon 1 - Echéance");
					trnStr_AnalysisVoice.Add("Tampon 2 - Lot");
					trnStr_AnalysisVoice.Add("Tampon 2 - Echéance");
					trnStr_AnalysisVoice.Add("Tampon 3 - Lot");
					trnStr_AnalysisVoice.Add("Tampon 3 - Echéance");
					trnStr_AnalysisVoice.Add("Tampon 4 - Lot");
					trnStr_AnalysisVoice.Add("Tampon 4 - Echéance");
					trnStr_AnalysisVoice.Add("Tampon 5 - Lot");
					trnStr_AnalysisVoice.Add("Tampon 5 - Echéance");
					trnStr_AnalysisVoice.Add("Remarques");

					trnStr_Refresh = "Rafraîchir";

					trnStr_AuditTrailGridHeader.Clear();
					trnStr_AuditTrailGridHeader.Add(trnStr_DateTime);
					trnStr_AuditTrailGridHeader.Add(trnStr_Type);
					trnStr_AuditTrailGridHeader.Add(trnStr_User);
					trnStr_AuditTrailGridHeader.Add("Info");

					trnStr_AnalysisGridHeader.Clear();
					trnStr_AnalysisGridHeader.Add("Voix");
					trnStr_AnalysisGridHeader.Add("Évaluer");
					trnStr_AnalysisGridHeader.Add("Template 1");
					trnStr_AnalysisGridHeader.Add("Template 2");
					trnStr_AnalysisGridHeader.Add("Template 3");
					trnStr_AnalysisGridHeader.Add("Template 4");

					break;
				case 4: // GERMAN
					trnStr_NoDeviceConnected = "Kein angeschlossen Gerät";
					trnStr_ConnectionEstablished = "Verbindung ausgeführt";
					trnStr_AlertNoFileSelected = "Keine Datei ausgewählt!";
					trnStr_InfoFileSaved = "Gespeicherte Datei!";
					trnStr_Save = "Speichern";
					trnStr_Open = "Öffnen";
					trnStr_InfoFileLoaded = "Geladen Datei!";					
					trnStr_ShowValues = "Zeig Werte";
					trnStr_HideValues = "Versteck Werte";
					trnStr_Temperature = "Temperature";
					trnStr_DateTime = "Datum/Uhr";
					trnStr_Values = "Werte";
					trnStr_Export = "Nach exportieren ";
					tsnStr_QuestionOpenFile = "Export-Finish!\nWollen Sie die Datei zu öffnen Sie gerade erstellt haben?";
					trnStr_WrongPassword = "Falsche Passwort!";
					trnStr_AlertExportError = "Datenexport Fehler!";
					trnStr_Range = "Range";
					trnStr_Slope = "Slope";
					trnStr_CellConstant = "Zellkonstante";
					trnStr_Custom = "Anwender";
					trnStr_Acid = "Sauer";
					trnStr_Basic = "Basisch";
					trnStr_NotCalibrated = "Nicht Kalibriert";
					trnStr_Buffers = "Pufferlösungen";
					trnStr_Offset = "Offset";
					trnStr_DhsSensor = "DHS-Sensor";
					trnStr_DhsBatch = "DHS-Chargen";
					trnStr_Efficiency = "Effizienz";
					trnStr_Salinity = "Salzgehalt";
					trnStr_Pressure = "Luftdruck";
					trnStr_Company_Name = "Firmenname";
					trnStr_Sensor_Id = "Sensor-ID";
					trnStr_User_Id = "Benutzer-ID";					
					trnStr_TemplateDoesNotExists = "Template existiert nicht. Erstelle es?";

					btnDownload.Text = "Herunterladen";
					btnMemory.Text = "M+";
					btnEmpty.Text = "Klar";
					btnExportToXLS.Text = "Nach Excel exportieren";
					btnExportToPDF.Text = "Nach PDF exportieren";
					btnSave.Text = "In Datei speichern";
					btnOpen.Text = "Geöffnet von Datei";
					btnSettings.Text = "Wählen Sie die sprache";
					chkDataTable.Text = "Tabelle";
					chkChart.Text = "Diagramm";
					lblUpdate.Text = "Update verfügbar";
					lblConnectionDescription.Text = "Anschluss";
					lblPortDescription.Text = "Port";
					lblModelDescription.Text = "Model";
					lblSerialNumberDescription.Text = "S/N";
					lblFirmwareVersionDescription.Text = "Firmware";
					lblLogger.Text = "Logger (±1s)";
					lblInfo.Text = "Information";
					// Two \n breaks per label give three lines here, with the measurement name
					// between "Letzten" and "Kalibrierung", one line more than in the other cases.
					lblInfoCalpH.Text = "Letzten\npH\nKalibrierung";
					lblInfoCalCOND.Text = "Letzten\nCOND\nKalibrierung";
					lblInfoCalION.Text = "Letzten\nION\nKalibrierung";
					lblInfoCalDO.Text = "Letzten\nDO\nKalibrierung";
					lblInfoCalORP.Text = "Letzten\nORP\nKalibrierung";
					lblInfoCalTEMP.Text = "Letzten\nTEMP\nKalibrierung";
					lblScreenRealtime.Text = "Echtzeit";
					lstDataTable.Columns[0].Text = "ID Proben";
					lstDataTable.Columns[1].Text = "#";
					lstDataTable.Columns[2].Text = "Datum";
					lstDataTable.Columns[3].Text = "Uhr";
					lstDataTable.Columns[4].Text = "Modus";
					lstDataTable.Columns[5].Text = "Wert";
					lstDataTable.Columns[6].Text = "U.M.";
					lstDataTable.Columns[7].Text = "Temp";
					lstDataTable.Columns[8].Text = "U.M.";
					lstDataTable.Columns[9].Text = "MTC/ATC";
					lstDataTable.Columns[10].Text = "DHS";
					lblFilter.Text = "Filter";
					mnuPrint.Text = "Drucken";
					mnuChartColor.Text = "Farben der Grafik";
					mnuChartType.Text = "GrafikTyp";
					// The menu caption is set on its own and does not come from trnStr_ShowValues,
					// which holds "Zeig Werte" in this case.
					mnuShowValues.Text = "Zeig Wert";

					trnStr_Login = "Login";
					trnStr_Logout = "Logout";
					trnStr_Inserted = "Eingefügt";
					trnStr_Deleted = "Gelöscht";
					trnStr_Updated = "Aktualisiert";
					
					trnStr_ModifiedMenu = "Geändertes Menü";
					trnStr_Calibration = "Kalibrierung";
					trnStr_Profile = "Profil";
					trnStr_Analysis = "Analysis";
					trnStr_MultiView = "MultiView";					
					trnStr_DataLogger = "Data Logger";
					trnStr_Configuration = "Aufbau";
					trnStr_Admin = "Administrator";
					trnStr_PowerUser = "Verantwortlich";
					trnStr_User = "Benutzer";
					trnStr_Guest = "Guest";
					trnStr_Unknown = "UNBEKANNT";

					trnStr_NewProfile = "Neues Profil";
					trnStr_DeletedProfile = "Profil gelöscht";
					trnStr_Type = "Typ";
					trnStr_Name = "Name";
					trnStr_Nick = "Spitzname";
					trnStr_PasswordChange = "(Passwort ändern)";
					trnStr_NewProfileData = "NEUES Profil gegeben";
					trnStr_OldProfileData = "ALTES Profil gegeben";

					trnStr_AnalysisVoice.Clear();
					// German item names fill the same nine fixed slots, indexes 0 to 8.
					trnStr_AnalysisVoice.Add("Proben ID");
					trnStr_AnalysisVoice.Add("Produktionscharge");
					trnStr_AnalysisVoice.Add("Methode");
					trnStr_AnalysisVoice.Add("Name der Firma");
					trnStr_AnalysisVoice.Add("Benutzer ID");
					trnStr_AnalysisVoice.Add("PM-Name");
					trnStr_AnalysisVoice.Add("Labor");
					trnStr_AnalysisVoice.Add("Umweltbedingungen");
					trnStr_AnalysisVoice.Add("Beispielzustand");

					if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("pH Sensor ID");
						trnStr_AnalysisVoice.Add("pH Sensor Lot");
						trnStr_AnalysisVoice.Add("ISE Sensor ID");
						trnStr_AnalysisVoice.Add("ISE Sensor Lot");
						trnStr_AnalysisVoice.Add("ORP Sensor ID");
						trnStr_AnalysisVoice.Add("ORP Sensor Lot");
					}
					if (clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
					{
						// These two conductivity items take the same slots as the COND items in
						// the other cases, so the indexes still line up.
						trnStr_AnalysisVoice.Add("LF Sensor ID");
						trnStr_AnalysisVoice.Add("LF Sensor Lot");
					}					

					trnStr_AnalysisVoice.Add("Puffer 1 - Charge");
					trnStr_AnalysisVoice.Add("Buffer 1 - VerFall");
					trnStr_AnalysisVoice.Add("Puffer 2 - Charge");
					trnStr_AnalysisVoice.Add("Buffer 2 - VerFall");
					trnStr_AnalysisVoice.Add("Puffer 3 - Charge");
					trnStr_AnalysisVoice.Add("Buffer 3 - VerFall");
					trnStr_AnalysisVoice.Add("Puffer 4 - Charge");
					trnStr_AnalysisVoice.Add("Buffer 4 - VerFall");
					trnStr_AnalysisVoice.Add("Puffer 5 - Charge");
					trnStr_AnalysisVoice.Add("Buffer 5 - VerFall");
					trnStr_AnalysisVoice.Add("Notas");

					trnStr_Refresh = "Aktualisierung";

					trnStr_AuditTrailGridHeader.Clear();
					trnStr_AuditTrailGridHeader.Add(trnStr_DateTime);
					trnStr_AuditTrailGridHeader.Add(trnStr_Type);
					trnStr_AuditTrailGridHeader.Add(trnStr_User);
					trnStr_AuditTrailGridHeader.Add("Info");

					trnStr_AnalysisGridHeader.Clear();
					trnStr_AnalysisGridHeader.Add("Stimme");
					trnStr_AnalysisGridHeader.Add("Wert");
					trnStr_AnalysisGridHeader.Add("Template 1");
					trnStr_AnalysisGridHeader.Add("Template 2");
					trnStr_AnalysisGridHeader.Add("Template 3");
					trnStr_AnalysisGridHeader.Add("Template 4");

					break;
				// Last case. A Language value below 0 or above 5 leaves the switch without
				// assigning anything.
				case 5: // PORTUGUESE
					trnStr_NoDeviceConnected = "Nenhum dispositivo conectado";
					trnStr_ConnectionEstablished = "Conexão estabelecida";
					trnStr_AlertNoFileSelected = "Nenhum arquivo selecionado!";
					trnStr_InfoFileSaved = "Arquivo salvo com sucesso!";
					trnStr_Save = "Salvar";
					trnStr_Open = "Abrir";
					trnStr_InfoFileLoaded = "Arquivo carregado com sucesso!";					
					trnStr_ShowValues = "Mostrar valores";
					trnStr_HideValues = "Ocultar valores";
					trnStr_Temperature = "Temperatura";
					trnStr_DateTime = "Data - Hora";
					trnStr_Values = "Valores";
					trnStr_Export = "Exportar para ";
					tsnStr_QuestionOpenFile = "Exportação concluída!\nDeseja abrir o arquivo que acabou de criar?";
					trnStr_WrongPassword = "Senha incorreta!";
					trnStr_AlertExportError = "Erros ao exportar dados!";
					trnStr_Range = "Intervalo";
					trnStr_Slope = "Declive";
					trnStr_CellConstant = "Constante de célula";
					trnStr_Custom = "Personalizado";
					trnStr_Acid = "Ácido";
					trnStr_Basic = "Básico";
					trnStr_NotCalibrated = "Não calibrado";
					trnStr_Buffers = "Soluções tampão";
					trnStr_Offset = "Offset";
					trnStr_DhsSensor = "Sensor DHS";
					trnStr_DhsBatch = "Lote Sensor DHS";
					trnStr_Efficiency = "Eficiência";
					trnStr_Salinity = "Salinidade";
					trnStr_Pressure = "Pressão barométrica";
					trnStr_Company_Name = "Nome da empresa";
					trnStr_Sensor_Id = "ID Sensor";
					trnStr_User_Id = "ID do usuário";
					trnStr_TemplateDoesNotExists = "O Template não existe. Criá-lo?";

					btnDownload.Text = "Download";
					btnMemory.Text = "M+";
					btnEmpty.Text = "Vazio";
					btnExportToXLS.Text = "Exportar para Excel";
					btnExportToPDF.Text = "Exportar para PDF";
					btnSave.Text = "Salvar em arquivo";
					btnOpen.Text = "Abrir do arquivo";
					btnSettings.Text = "Selecione sua lingua";
					chkDataTable.Text = "Mesa";
					chkChart.Text = "Gráfico";
					lblUpdate.Text = "Atualização disponível";
					lblConnectionDescription.Text = "Conexão";
					lblPortDescription.Text = "Traz";
					lblModelDescription.Text = "Modelo";
					lblSerialNumberDescription.Text = "S/N";
					lblFirmwareVersionDescription.Text = "Firmware";
					lblLogger.Text = "Logger (±1s)";
					lblInfo.Text = "Informações";
					lblInfoCalpH.Text = "Última Cal.\npH";
					lblInfoCalCOND.Text = "Última Cal.\nCOND";
					lblInfoCalION.Text = "Última Cal.\nION";
					lblInfoCalDO.Text = "Última Cal.\nDO";
					lblInfoCalORP.Text = "Última Cal.\nORP";
					lblInfoCalTEMP.Text = "Última Cal.\nTEMP";
					lblScreenRealtime.Text = "Tempo real";
					lstDataTable.Columns[0].Text = "ID da amostra";
					lstDataTable.Columns[1].Text = "#";
					lstDataTable.Columns[2].Text = "Data";
					lstDataTable.Columns[3].Text = "Hora";
					lstDataTable.Columns[4].Text = "Caminho";
					lstDataTable.Columns[5].Text = "Valor";
					lstDataTable.Columns[6].Text = "U.M.";
					lstDataTable.Columns[7].Text = "Temp";
					lstDataTable.Columns[8].Text = "U.M.";
					lstDataTable.Columns[9].Text = "MTC/ATC";
					lstDataTable.Columns[10].Text = "DHS";
					lblFilter.Text = "Filtro";
					mnuPrint.Text = "Imprensa";
					mnuChartColor.Text = "Cores Gráfico";
					mnuChartType.Text = "Tipo de gráfico";
					mnuShowValues.Text = "Mostrar valores";

					trnStr_Login = "Login";
					trnStr_Logout = "Logout";
					trnStr_Inserted = "Inserido";
					trnStr_Deleted = "Excluído";
					trnStr_Updated = "Atualizado";
					
					trnStr_ModifiedMenu = "Modificado Menu";
					trnStr_Calibration = "Calibração";
					trnStr_Profile = "Perfil";
					trnStr_Analysis = "Analysis";
					trnStr_MultiView = "MultiView";					
					trnStr_DataLogger = "Data Logger";
					trnStr_Configuration = "Configuração";
					trnStr_Admin = "Administrador";
					trnStr_PowerUser = "Responsável";
					trnStr_User = "Do utilizador";
					trnStr_Guest = "Convidado";
					trnStr_Unknown = "DESCONHECIDO";

					trnStr_NewProfile = "Novo perfil";
					trnStr_DeletedProfile = "Perfil excluído";
					trnStr_Type = "Cara";
					trnStr_Name = "Nome";
					trnStr_Nick = "Apelido";
					trnStr_PasswordChange = "(Mudar senha)";
					trnStr_NewProfileData = "Dado NOVO perfil";
					trnStr_OldProfileData = "Dado perfil ANTIGO";

					trnStr_AnalysisVoice.Clear();
					trnStr_AnalysisVoice.Add("ID da amostra");
					trnStr_AnalysisVoice.Add("Lote de Produção");
					trnStr_AnalysisVoice.Add("Método");
					trnStr_AnalysisVoice.Add("Nome da empresa");
					trnStr_AnalysisVoice.Add("ID do usuário");
					trnStr_AnalysisVoice.Add("Nome PM");
					trnStr_AnalysisVoice.Add("Laboratório");
					trnStr_AnalysisVoice.Add("Condições ambientais");
					trnStr_AnalysisVoice.Add("Condição da amostra");

					// Same tests and the same sensor groups as the other cases, so a Portuguese
					// list for model "76" also has 28 items.
					if (clsShared.Device.ModelID == "66" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "74" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID do sensor de pH");
						trnStr_AnalysisVoice.Add("Lote sensor de pH");
						trnStr_AnalysisVoice.Add("ID do sensor ISE");
						trnStr_AnalysisVoice.Add("Lote sensor ISE");
						trnStr_AnalysisVoice.Add("ID do sensor ORP");
						trnStr_AnalysisVoice.Add("Lote sensor ORP");
					}
					if (clsShared.Device.ModelID == "67" || clsShared.Device.ModelID == "68" || clsShared.Device.ModelID == "75" || clsShared.Device.ModelID == "76")
					{
						trnStr_AnalysisVoice.Add("ID do sensor COND");
						trnStr_AnalysisVoice.Add("Lote sensor COND");
					}	

					trnStr_AnalysisVoice.Add("Tampão 1 - Lote");
					trnStr_AnalysisVoice.Add("Tampão 1 - Expiração");
					trnStr_AnalysisVoice.Add("Tampão 2 - Lote");
					trnStr_AnalysisVoice.Add("Tampão 2 - Expiração");
					trnStr_AnalysisVoice.Add("Tampão 3 - Lote");
					trnStr_AnalysisVoice.Add("Tampão 3 - Expiração");
					trnStr_AnalysisVoice.Add("Tampão 4 - Lote");
					trnStr_AnalysisVoice.Add("Tampão 4 - Expiração");
					trnStr_AnalysisVoice.Add("Tampão 5 - Lote");
					trnStr_AnalysisVoice.Add("Tampão 5 - Expiração");
					trnStr_AnalysisVoice.Add("Notas");

					trnStr_Refresh = "Atualizar";

					trnStr_AuditTrailGridHeader.Clear();
					trnStr_AuditTrailGridHeader.Add(trnStr_DateTime);
					trnStr_AuditTrailGridHeader.Add(trnStr_Type);
					trnStr_AuditTrailGridHeader.Add(trnStr_User);
					trnStr_AuditTrailGridHeader.Add("Info");

					trnStr_AnalysisGridHeader.Clear();
					trnStr_AnalysisGridHeader.Add("Voz");
					trnStr_AnalysisGridHeader.Add("Valor");
					trnStr_AnalysisGridHeader.Add("Template 1");
					trnStr_AnalysisGridHeader.Add("Template 2");
					trnStr_AnalysisGridHeader.Add("Template 3");
					trnStr_AnalysisGridHeader.Add("Template 4");

					// Ends the last case; control then reaches the chart titles, as it does from
					// every case.
					break;				
			}

			// Grafico
			for (int x = 0; x < crtChart.ChartAreas.Count; x++)
			{
				// Axes[0] and Axes[1] are the primary X and Y axes, since the Chart control lists
				// a chart area's axes as X, Y, X2, Y2. Every area gets the same titles, and with
				// no chart areas the loop body never runs.
				crtChart.ChartAreas[x].Axes[0].Title = trnStr_DateTime;
				crtChart.ChartAreas[x].Axes[1].Title = trnStr_Values;
				// The secondary Y axis gets the temperature word, separate from the primary Y axis
				// titled with trnStr_Values. Both titles come from fields set in the case above,
				// or from earlier values if no case matched.
				crtChart.ChartAreas[x].AxisY2.Title = trnStr_Temperature;
			}

			// Finestrella Elaborazione Dati
			_frmAnalysis.Translate();

			// Finestrella AuditTrail
			_frmAuditTrail.Translate();
		}
	}
}
