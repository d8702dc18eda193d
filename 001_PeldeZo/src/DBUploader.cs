/*
 * Writes each table of the menu mapping context into one XML file and uploads it to Azure blob
 * storage, reporting progress through a caller-supplied callback. The constructor builds the LINQ
 * context from the app's database settings. runDump writes a MENU root to a temp file and appends
 * one wrapper element per table holding its serialized rows. It then copies the result to the XML
 * path and passes that path to uploadToAzure. uploadToAzure relies on the progress callback that
 * runDump stores.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage;
using log4net;

using Prism.Biz;
using Prism.Data;

namespace PeldeZo
{
	public class DBUploader
	{
		public PrismApp app;
		public DBSettings dbSettings;
		public MenuMappingDataContext linqContext;
		public DBContext dbContext;
		/// <summary>
		/// The constructor disposes this connection right after reading its string, so afterwards
		/// the field holds a closed DAL connection and all queries go through linqContext.
		/// </summary>
		public DALConnection connection;

		private Action<int,string> updateProgressMethod;

		ILog Log
		{
			get { return LogManager.GetLogger("DBUploader"); }
		}

		public DBUploader() { 
			app = PrismApp.Get();
			dbSettings = app.dbSettings;
			dbContext = new DBContext(dbSettings);
			connection = dbContext.DAL.ConnectDB();
			// The LINQ context opens its own connection from the DAL connection's string instead
			// of sharing that connection, so the DAL connection is closed once the string is taken.
			linqContext = new MenuMappingDataContext(connection.RawConn.ConnectionString);
			connection.Dispose();
		}

		/// <summary>
		/// Each read rebuilds the path under the user app data folder from Util.getUUID() and logs
		/// it; runDump reads it three times, for the temp name, the copy target and the upload
		/// source.
		/// </summary>
		public string xml_path {
			get {
				var xmlFile = Application.UserAppDataPath + "\\prism_tmp" + Util.getUUID() + ".xml";
				Log.Info("FILE PATH::: "+xmlFile);
				return xmlFile;
			}
		}

		public void runDump(Action<int,string> update) {
			updateProgressMethod = update;
			var tempPath = String.Format("{0}.tmp",xml_path);
			// Creates or empties the temp file so the appending writers below start from nothing.
			File.WriteAllText(tempPath,"");
			Dictionary<string,string> types = new Dictionary<string, string>();
			var tables = linqContext.Mapping.GetTables();
			double loop_idx = 1.0;
			// The table loop fills the first half of the bar, the upload the second. The extra slot
			// keeps the loop below 50%: with 9 tables, length is 10 and progress runs 5, 10 ... 45.
			double length = tables.Count() + 1.0;
			using (StreamWriter outputFile = new StreamWriter(tempPath,true))
			{
				outputFile.WriteLine("<MENU>");
			}
			foreach (var table in tables) {
				int progress = Convert.ToInt32(loop_idx/length * 50.0);
				updateProgressMethod(progress, null);
				// Fetched by the runtime row type; rows are pulled from the database only as the
				// inner loop enumerates them, and an empty table leaves just its open and close
				// wrapper tags.
				var menuValues = linqContext.GetTable(table.RowType.Type);
				var values = menuValues.Cast<Object>();
				using (StreamWriter outputFile = new StreamWriter(tempPath,true))
				{
					outputFile.WriteLine("<{0}S>",table.RowType.Name);
				}
				List<String> valueMap = new List<string>();
				foreach(var m in values) {
					// The empty namespace list and omitted declaration keep each row a bare
					// element that can sit inside the wrapper.
					XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new [] {XmlQualifiedName.Empty});
					XmlSerializer xmlSerializer = new XmlSerializer(m.GetType());
		            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
		    		xmlWriterSettings.Indent = true;
		    		xmlWriterSettings.OmitXmlDeclaration = true;
		            using (StreamWriter outputFile = new StreamWriter(tempPath,true))
					{
		            	using (XmlWriter xmlWriter = XmlWriter.Create(outputFile, xmlWriterSettings)) {
				            xmlSerializer.Serialize(xmlWriter, m,ns);
				        }
					}
				}
				using (StreamWriter outputFile = new StreamWriter(tempPath,true))
				{
					outputFile.WriteLine("</{0}S>",table.RowType.Name);
				}
				loop_idx += 1;
			}
			using (StreamWriter outputFile = new StreamWriter(tempPath,true))
			{
				outputFile.WriteLine("</MENU>");
			}
			File.Copy(tempPath, xml_path, true);
			uploadToAzure(xml_path);
			updateProgressMethod(100,null);
		}

		public void uploadToAzure(string path) {
			// Reports 50, where the table loop stops, before uploading to an append blob in the
			// prism-menus container, named from Util.getUUID(), under the account URI from
			// settings.
			updateProgressMethod(50, "Uploading Menu");
			Log.Info("Location UUID::::" + Util.getUUID());
            CloudBlobClient serviceClient = new CloudBlobClient (new Uri(Properties.Settings.Default.menuBlobAddress));
            CloudBlobContainer container = serviceClient.GetContainerReference ("prism-menus");
            CloudAppendBlob appendBlob = container.GetAppendBlobReference (Util.getUUID() + ".xml");
		    appendBlob.UploadFromFile(path);
		    updateProgressMethod(100, "Done");
		}
	}
}
