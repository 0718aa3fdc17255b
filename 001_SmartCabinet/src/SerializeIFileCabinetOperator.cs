/*
 * Converts file cabinets to and from XML nodes through an XMLManager. IsTarget accepts
 * IFileCabinet and any type implementing it. SerializeData writes five common values, then
 * list-only or folder-only values chosen by DisplayType. DeserializeData reads the Type node first
 * to pick which concrete cabinet to build, then fills it, resolving saved file keys through the
 * FileLibrary given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using XMLManagers;

namespace SmartCabinet
{
	public class SerializeIFileCabinetOperator : ISerializeOperator
	{
		#region プロパティ
		public int Priority { get { return 50; } }
		#endregion
		#region ノード名
		const string NAME = "DisplayName";
		const string DESCRIPTION = "Description";
		const string TYPR = "Type";
		const string SORT = "SortedColumnName";
		const string DIRECTION = "SortDirection";
		const string FILES = "Files";
		const string SYNCHRO = "UseSynchroMode";
		const string DIRECTORY = "SynchroDirectoryPath";
		const string CABINETS = "Cabinets";
		const string EXPANDED = "Expanded";
		#endregion
		#region フィールド
		FileLibrary _library;
		#endregion
		#region メソッド
		public SerializeIFileCabinetOperator(FileLibrary library)
		{
			_library = library;
		}
		public bool IsTarget(Type type)
		{
			// GetInterface finds the interface on implementing classes but not on IFileCabinet
			// itself, which is why the next line checks for it separately.
			if(type.GetInterface(typeof(IFileCabinet).FullName) != null) return true;
			if(type == typeof(IFileCabinet)) return true;
			return false;
		}
		public void SerializeData(XMLManager manager, object data, XmlNode node)
		{
			var cabinet = (IFileCabinet)data;

			manager.SaveData(cabinet.DisplayName, NAME, node);
			manager.SaveData(cabinet.Description, DESCRIPTION, node);
			manager.SaveData(cabinet.DisplayType, TYPR, node);
			manager.SaveData(cabinet.SortedColumnName, SORT, node);
			manager.SaveData(cabinet.SortDirection, DIRECTION, node);

			// Display types other than List and Folder get only the common values. The casts below
			// assume a List cabinet is a FileList and a Folder cabinet is an ITreeFileCabinet; any
			// other class throws InvalidCastException.
			switch(cabinet.DisplayType)
			{
				case DisplayType.List:
					var files = new List<string>();
					// Only each file's AccessKey is stored; on load it is looked up again through
					// the library indexer.
					foreach(FileObject file in cabinet)
					{
						files.Add(file.AccessKey);
					}
					manager.SaveData(((FileList)cabinet).UseSynchroMode, SYNCHRO, node);
					manager.SaveData(((FileList)cabinet).SynchroDerectoryPath, DIRECTORY, node);
					manager.SaveData(files, FILES, node);
					break;
				case DisplayType.Folder:
					manager.SaveData(((ITreeFileCabinet)cabinet).Node.IsExpanded, EXPANDED, node);
					manager.SaveData(((ITreeFileCabinet)cabinet).Children, CABINETS, node);
					break;
			}
		}
		public object DeserializeData(XMLManager manager, Type type, XmlNode node, object def)
		{
			// A missing or unrecognised Type node loads as None, falls to the default case and
			// returns def unchanged.
			var displayType = manager.LoadData<DisplayType>(node[TYPR], DisplayType.None);
			switch(displayType)
			{
				case DisplayType.List:
					var fileList = new FileList(_library);
					// Each fallback is the new object's own current value, so a missing node keeps
					// the constructor's default.
					fileList.DisplayName = manager.LoadData<string>(node[NAME], fileList.DisplayName);
					fileList.Description = manager.LoadData<string>(node[DESCRIPTION], fileList.Description);
					fileList.SortedColumnName = manager.LoadData<string>(node[SORT], fileList.SortedColumnName);
					fileList.SortDirection = manager.LoadData<ListSortDirection>(node[DIRECTION], fileList.SortDirection);
					fileList.UseSynchroMode = manager.LoadData<bool>(node[SYNCHRO], fileList.UseSynchroMode);
					fileList.SynchroDerectoryPath = manager.LoadData<string>(node[DIRECTORY], fileList.SynchroDerectoryPath);
					var files = manager.LoadData<List<string>>(node[FILES], new List<string>());
					foreach (var file in files)
					{
						fileList.AddFile(_library[file]);
					}
					return fileList;
				case DisplayType.Folder:
					var folder = new ListFolder(_library);
					folder.DisplayName = manager.LoadData<string>(node[NAME], folder.DisplayName);
					folder.Description = manager.LoadData<string>(node[DESCRIPTION], folder.Description);
					folder.SortedColumnName = manager.LoadData<string>(node[SORT], folder.SortedColumnName);
					folder.SortDirection = manager.LoadData<ListSortDirection>(node[DIRECTION], folder.SortDirection);
					if (manager.LoadData<bool>(node[EXPANDED], false)) 
					{
						((ITreeFileCabinet)folder).Node.Expand();
					}
					var cabinets = manager.LoadData<List<IFileCabinet>>(node[CABINETS], folder.Children);
					// The foreach casts each loaded cabinet to ITreeFileCabinet, so an entry that
					// does not implement it throws InvalidCastException.
					foreach (ITreeFileCabinet cabinet in cabinets)
					{
						folder.AddChild(cabinet);
					}
					return folder;
				default:
					return def;
			}
		}
		#endregion
	}
}
