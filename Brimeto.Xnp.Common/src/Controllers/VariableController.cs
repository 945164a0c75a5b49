/*
 * Connects a variable-editing view to its variable model and the client model. View button and
 * grid events become model updates, or requests sent through a VariableHandler to the current
 * Device's handler. Model change events push the lists and the current item back into the view.
 * VariableList holds the variables the device reports, and SelectedList holds the ones the user
 * picked to read, commit, store or clear. Export and import move selected variables as hex-encoded
 * binary blobs or XML inside VarExportData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Message = Brimeto.Xnp.Common.HelpClasses.Message;
using IClient = Brimeto.Xnp.Common.HelpClasses.XnpType;

namespace Brimeto.Xnp.Common.Controllers {
	public class VariableController {
		private readonly IVariableView _varView;
		private readonly IVariableModel _varModel;
		private readonly IXnpClientModel _xnpClientModel;
		private readonly ILogModel _logModel;
		/// <summary>
		/// The controller creates this handler itself; its LogMessage events go to the log model.
		/// </summary>
		private readonly VariableHandler _varH;

		/// <summary>
		/// Subscribes to every view, model and client-model event it handles. Nothing is
		/// unsubscribed, so these publishers keep the controller reachable for as long as they
		/// live.
		/// </summary>
		public VariableController(IVariableView varView, IVariableModel varModel, IXnpClientModel xnpClientModel,
			ILogModel logModel) {
			_varView = varView;
			_varModel = varModel;
			_xnpClientModel = xnpClientModel;
			_logModel = logModel;
			_varH = new VariableHandler();
			_varH.LogMessage += _varH_LogMessage;

			_varView.RefreshButtonClicked += _varView_RefreshButtonClicked;
			_varView.SelectButtonClicked += _varView_SelectButtonClicked;
			_varView.PVarGetButtonClicked += _varView_PVarGetButtonClicked;
			_varView.TVarGetButtonClicked += _varView_TVarGetButtonClicked;
			_varView.PtCommitButtonClicked += _varView_PtCommitButtonClicked;
			_varView.TCommitButtonClicked += _varView_TCommitButtonClicked;
			_varView.PtClearButtonClicked += _varView_PtClearButtonClicked;
			_varView.PVarStoreButtonClicked += _varView_PVarStoreButtonClicked;
			_varView.PVarClearButtonClicked += _varView_PVarClearButtonClicked;
			_varView.VariableListItemChanged += _varView_VariableListItemChanged;
			_varView.SelectedListItemChanged += _varView_SelectedListItemChanged;
			_varView.ExportButtonClicked += _varView_ExportButtonClicked;
			_varView.ImportButtonClicked += _varView_ImportButtonClicked;

			_varModel.VariableListChanged += _varModel_VariableListChanged;
			_varModel.SelectedListChanged += _varModel_SelectedListChanged;
			_varModel.SelectedListCurrentItemChanged += _varModel_SelectedListCurrentItemChanged;

			_xnpClientModel.ConnectedToSupervisorChanged += _xnpClientModel_ConnectedToSupervisorChanged;
			_xnpClientModel.CurrentXnpTypeChanged += _xnpClientModel_CurrentXnpTypeChanged;
			_xnpClientModel.ViewClientsChanged += _xnpClientModel_ViewClientsChanged;
		}

		private void _xnpClientModel_ViewClientsChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Switching clients empties the device variable list so variables of the previous client
		/// are not offered; SelectedList is left as it is.
		/// </summary>
		private void _xnpClientModel_CurrentXnpTypeChanged(object sender, EventArgs e) {
			_varModel.VariableList.Clear();
		}

		/// <summary>
		/// Losing the supervisor connection drops the selection by replacing SelectedList with a
		/// new empty list and clearing the current item. Reconnecting changes nothing here.
		/// </summary>
		private void _xnpClientModel_ConnectedToSupervisorChanged(object sender, EventArgs e) {
			if (!_xnpClientModel.ConnectedToSupervisor) {
				_varModel.SelectedList = new BindingList<VariableItem>();
				_varModel.SelectedListCurrentItem = null;
			}
		}

		private void _varView_PtClearButtonClicked(object sender, EventArgs e) {
			// The "as" cast yields null when the current client is not a Device, and the handler
			// then returns without sending a request.
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			if (dev == null)
				return;
			// One request covers the whole SelectedList. A failure is shown only when the sender
			// is a view, because the message box is reached through the sender.
			IRequestInfo info = _varH.PtVarClearCommit(dev.DeviceHandler, _varModel.SelectedList);
			if (!info.IsOk && sender is IVariableView)
				(sender as IVariableView).ShowMessageBox(string.Format("PtClearCommit failed: {0}", info.Dump()));
			// Passing false re-reads the device lists but keeps the user's selection.
			UpdateLists(false);
		}

		private void _varView_PVarClearButtonClicked(object sender, EventArgs e) {
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			if (dev == null)
				return;
			IRequestInfo info = _varH.PVarClear(dev.DeviceHandler, _varModel.SelectedList);
			if (!info.IsOk && sender is IVariableView)
				(sender as IVariableView).ShowMessageBox(string.Format("PVarClear failed: {0}", info.Dump()));
			UpdateLists(false);
		}

		private void _varView_PVarStoreButtonClicked(object sender, EventArgs e) {
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			if (dev == null)
				return;
			IRequestInfo info = _varH.PVarStore(dev.DeviceHandler, _varModel.SelectedList);
			if (!info.IsOk && sender is IVariableView)
				(sender as IVariableView).ShowMessageBox(string.Format("PVarStore failed: {0}", info.Dump()));
			UpdateLists(false);
		}

		private void _varView_TCommitButtonClicked(object sender, EventArgs e) {
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			if (dev == null)
				return;
			// Unlike the clear, store and Pt commit handlers, this handler does not refresh the
			// lists afterwards.
			IRequestInfo info = _varH.TVarCommit(dev.DeviceHandler, _varModel.SelectedList);

			if (!info.IsOk && sender is IVariableView)
				(sender as IVariableView).ShowMessageBox(string.Format("TCommit failed: {0}", info.Dump()));
		}

		private void _varView_PtCommitButtonClicked(object sender, EventArgs e) {
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			if (dev == null)
				return;
			IRequestInfo info = _varH.PtVarCommit(dev.DeviceHandler, _varModel.SelectedList);

			if (!info.IsOk && sender is IVariableView)
				(sender as IVariableView).ShowMessageBox(string.Format("PtCommit failed: {0}", info.Dump()));
			UpdateLists(false);
		}

		private void _varView_TVarGetButtonClicked(object sender, EventArgs e) {
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			if (dev == null)
				return;
			VariableType varobj;
			// varobj starts as the item's Variable and is passed by ref. Only changes made to that
			// object reach the item, because varobj is never written back. The first failure shown
			// to a view stops the loop; failures with a non-view sender are not reported and the
			// loop continues.
			foreach(VariableItem v in _varModel.SelectedList) {
				varobj = v.Variable;
				IRequestInfo info = _varH.TVarGet(dev.DeviceHandler, v.Id, ref varobj);
				if (!info.IsOk && sender is IVariableView) {
					(sender as IVariableView).ShowMessageBox(string.Format("TVarGet failed: {0}", info.Dump()));
					break;
				}
			}
			// The current item is assigned to itself through the model setter. If that setter
			// raises SelectedListCurrentItemChanged, the handler below pushes the freshly read
			// variable into the property grid.
			_varModel.SelectedListCurrentItem = _varModel.SelectedListCurrentItem;
		}

		private void _varView_PVarGetButtonClicked(object sender, EventArgs e) {
			Device dev = _xnpClientModel.CurrentXnpType as Device;
			VariableType varobj;
			// When the client is not a Device, the loop sends no requests and only the current
			// item is reassigned.
			foreach(VariableItem v in _varModel.SelectedList) {
				varobj = v.Variable;
				if (dev != null) {
					IRequestInfo info = _varH.PVarGet(dev.DeviceHandler, v.Id, ref varobj);
					if (!info.IsOk && sender is IVariableView) {
						(sender as IVariableView).ShowMessageBox(string.Format("xxx failed: {0}", info.Dump()));
						break;
					}
				}
			}
			_varModel.SelectedListCurrentItem = _varModel.SelectedListCurrentItem;
		}

		private void _varView_SelectedListItemChanged(object sender, DataGridViewCellEventArgs e) {
			// RowIndex is used as an index into SelectedList, so the grid rows must keep the bound
			// list's order. A negative index makes ElementAt throw.
			_varModel.SelectedListCurrentItem = _varModel.SelectedList.ElementAt(e.RowIndex);
		}

		private void _varModel_SelectedListCurrentItemChanged(object sender, EventArgs e) {
			_varView.PropertyGridItem = _varModel.SelectedListCurrentItem;
		}

		private void _varModel_SelectedListChanged(object sender, EventArgs e) {
			// The model's list instance itself is handed to the view as its binding source.
			_varView.SelectedList = _varModel.SelectedList;
		}

		private void _varView_VariableListItemChanged(object sender, DataGridViewCellEventArgs e) {
			_varModel.VariableListCurrentItem = _varModel.VariableList.ElementAt(e.RowIndex);
		}

		private void _varModel_VariableListChanged(object sender, EventArgs e) {
			_varView.VariableList = _varModel.VariableList;
		}

		private void _varH_LogMessage(object sender, Message e) {
			_logModel.LogString = new LogMessage(e.text, LogFormat.None);
		}

		/// <summary>
		/// Adds the current VariableList item to SelectedList unless an item with the same Id is
		/// already there, reads its P value from a Device, and makes it the current selected item.
		/// VariableListCurrentItem must be set before this runs, because the Enabled check
		/// dereferences it.
		/// </summary>
		private void _varView_SelectButtonClicked(object sender, EventArgs e) {
			BindingList<VariableItem> list = _varModel.SelectedList;
			if (_varModel.VariableListCurrentItem.Enabled) {
				bool selected = false;
				foreach(VariableItem item in list) {
					if (item.Id == _varModel.VariableListCurrentItem.Id) {
						selected = true;
						break;
					}
				}
				if (!selected) {
					list.Add(_varModel.VariableListCurrentItem);
					// The list was already changed in place; assigning it back passes it through
					// the model's setter.
					_varModel.SelectedList = list;
					VariableType varobj = _varModel.VariableListCurrentItem.Variable;
					Device dev = _xnpClientModel.CurrentXnpType as Device;
					if (dev != null) {
						_varH.PVarGet(dev.DeviceHandler, _varModel.VariableListCurrentItem.Id, ref varobj);
					}
					// Add appends, so Last() is the item added just above.
					_varModel.SelectedListCurrentItem = _varModel.SelectedList.Last();
				}
			} else {
				_logModel.LogString = new LogMessage(
					"Cant select a variable that is not available in the current device for editing",
					LogFormat.Failed);
			}
		}

		/// <summary>
		/// Checks the connection, then the Device type, then a registered DeviceHandler, and logs
		/// the first check that fails. Both lists are rebuilt with the selection cleared only when
		/// all three checks pass.
		/// </summary>
		private void _varView_RefreshButtonClicked(object sender, EventArgs e) {
			if (_xnpClientModel.ConnectedToSupervisor) {
				if (_xnpClientModel.CurrentXnpType is Device) {
					Device dev = _xnpClientModel.CurrentXnpType as Device;
					if (dev.DeviceHandler != null) {
						UpdateLists(true);
					} else {
						_logModel.LogString = new LogMessage("Client not registered to device", LogFormat.Failed);
					}
				} else {
					_logModel.LogString = new LogMessage("Clients does not support variables", LogFormat.Failed);
				}
			} else {
				_logModel.LogString = new LogMessage("Not connected to supervisor", LogFormat.Failed);
			}
		}

		/// <summary>
		/// Asks for a target file, builds a VarExportData from SelectedList, and hands the items,
		/// file name and format to VarExportDialog. The result is logged as stored or aborted.
		/// </summary>
		private void _varView_ExportButtonClicked(object sender, EventArgs e) {
			IClient client = _xnpClientModel.CurrentXnpType;
			var filter = new FileDialogHelper.DlgFilters {
				Filters = new[] {
					new FileDialogHelper.DlgFilters.DlgFilter {
						Name = "Import Binary",
						Exts = new[] { "*.vrb" }
					},
					new FileDialogHelper.DlgFilters.DlgFilter {
						Name = "Import Xml",
						Exts = new[] { "*.var" }
					},
					new FileDialogHelper.DlgFilters.DlgFilter {
						Name = "All",
						Exts = new[] { "*.*" }
					}
				}
			};
			// The filter renders as "Import Binary (*.vrb)|*.vrb|Import Xml (*.var)|*.var|All
			// (*.*)|*.*". FilterIndex is 1-based, so 2 selects the Xml entry.
			var dlg = new SaveFileDialog { Filter = filter.ToString() };
			if (dlg.ShowDialog() != DialogResult.OK)
				return;

			if (string.IsNullOrEmpty(dlg.FileName))
				return;

			var fi = new FileInfo(dlg.FileName);
			// The missing directory is created and any existing file is deleted before the export
			// dialog opens. An existing file is therefore gone even if that dialog is then
			// cancelled.
			if (!fi.Directory.Exists)
				fi.Directory.Create();

			if (fi.Exists)
				fi.Delete();

			var exp = new VarExportData();
			VarExportDialog.ExportFormat type = VarExportDialog.ExportFormat.Binary;

			// The Xml choice writes the whole selection as one XML document stored in a single
			// item's Data. Every other choice, All included, produces one hex binary item per
			// variable.
			if (dlg.FilterIndex == 2) {
				type = VarExportDialog.ExportFormat.Xml;
				Encoding enc = Encoding.UTF8;
				using(var ms = new MemoryStream()) {
					using(var xw = XmlWriter.Create(ms, new XmlWriterSettings {
						DoNotEscapeUriAttributes = true,
						CloseOutput = false,
						Indent = true,
						Encoding = enc,
						OmitXmlDeclaration = false
					})) {
						int cnt = _varModel.SelectedList.Count;
						// A single variable is serialized with a serializer for its own runtime
						// type. Several variables go out as a VariableType[], with each element's
						// runtime type passed as an extra type so derived types can be written. An
						// empty selection takes the array path with no extra types.
						if (cnt == 1) {
							VariableType item = _varModel.SelectedList[0].Variable;
							var vs = new System.Xml.Serialization.XmlSerializer(item.GetType());
							vs.Serialize(xw, item);
						} else {
							var types = new List<Type>();
							var items = new VariableType[_varModel.SelectedList.Count];
							for(int i = 0, j = _varModel.SelectedList.Count; i < j; i++) {
								types.Add(_varModel.SelectedList[i].Variable.GetType());
								items[i] = _varModel.SelectedList[i].Variable;
							}
							var vs = new System.Xml.Serialization.XmlSerializer(typeof(VariableType[]), types.ToArray());
							vs.Serialize(xw, items);
						}

						var it = new VarExportItem();
						// The buffered bytes are decoded with the same UTF-8 encoding, and _xHHHH_
						// escapes are expanded before the text is stored.
						it.Data = MyXmlSerializeHelper.ReplaceBaseCodedSigns(ms, enc);
						exp.VariableList.Add(it);
					}
				}
			} else {
				exp = new VarExportData();
				foreach(VariableItem item in _varModel.SelectedList) {
					// Each selected variable becomes one item holding its binary form as hex, plus
					// its ids and category.
					VarExportItem r = VarExportItem.Create(item.Variable);
					if (r != null)
						exp.VariableList.Add(r);
				}
			}

			var dlg2 = new VarExportDialog(dlg.FileName, exp.Variables) { Text = "Export", Fmt = type };
			if (dlg2.ShowDialog() == DialogResult.OK)
				_logModel.LogString = new LogMessage("Stored Variable Export!", LogFormat.OK);
			else
				_logModel.LogString = new LogMessage("Stored Aborted!", LogFormat.Failed);
		}

		/// <summary>
		/// Only binary .vrb files are offered. The import dialog's result decides what happens: OK
		/// is only logged, Yes imports every item the dialog returns, and anything else is logged
		/// as aborted.
		/// </summary>
		private void _varView_ImportButtonClicked(object sender, EventArgs e) {
			IClient client = _xnpClientModel.CurrentXnpType;
			var dlg = new OpenFileDialog {
				Filter = "Import Binary|*.vrb|All|*.*",
				CheckFileExists = true,
				AutoUpgradeEnabled = true,
				Multiselect = false,
			};
			if (dlg.ShowDialog() == DialogResult.OK && File.Exists(dlg.FileName)) {
				var dlg2 = new VarImportDialog(dlg.FileName) { Text = "Import" };
				DialogResult res = dlg2.ShowDialog();
				if (res == DialogResult.OK) {
					_logModel.LogString = new LogMessage("Import selected! ... not implemented....", LogFormat.OK);

				} else if (res == DialogResult.Yes) {
					_logModel.LogString = new LogMessage("Import all!", LogFormat.OK);
					var items = dlg2.GetItems(true);
					if (items != null) {
						foreach(VarExportItem item in items) {
							// Each item's hex Data is turned back into bytes and parsed into the
							// known variable that matches its interface id, variable id and
							// category. Items with empty data or no match are skipped.
							byte[] buf = HexConverter.GetBytes(item.Data);
							if (buf != null && buf.Length > 0) {
								using(var ms = new MemoryStream(buf)) {
									using(var br = new BinaryReader(ms)) {
										VariableItem newv = GetPridaraXnpType(item.InterfaceId, item.VariableId, item.Category);
										if (newv != null) {
											// Parsing writes into the object already held in
											// VariableList, and that same instance is added to
											// SelectedList when ParsedOk. Unlike the select
											// button, this path does not check for a duplicate Id.
											newv.Variable.ParseBinaryStream(br, 1);
											if (newv.Variable.ParsedOk)
												_varModel.SelectedList.Add(newv);
										}
									}
								}
							}
						}
					}
				} else
					_logModel.LogString = new LogMessage("Stored Aborted!", LogFormat.Failed);
			}
		}

		/// <summary>
		/// Searches VariableList in order for the first item whose interface id, variable id and
		/// category all match after the TU8/TU16 casts. It returns null when nothing matches,
		/// including when VariableList is empty.
		/// </summary>
		private VariableItem GetPridaraXnpType(TU8 interfaceId, TU16 variableId, TU16 categoryId) {
			foreach(VariableItem v in _varModel.VariableList) {
				if ((TU8)v.Variable.Func_InterfaceId == interfaceId
					&& (TU16)v.Variable.Variable_Id == variableId
					&& (TU16)v.Variable.Category == categoryId) {
					return v;
				}
			}
			return null;
		}

		/// <summary>
		/// For a Device with a handler, FindVariables fills pagevarlist with the category-255
		/// variables. The device is then asked for its T and P id lists for page 0xFFFF. Only
		/// variables whose Id is in the T list are kept, and each is flagged MarkedForPersist when
		/// its Id is also in the P list. For example, pagevarlist 1,2,3 with T list 2,3 and P list
		/// 3 gives 2 unmarked and 3 marked. For any other client, VariableList is left untouched.
		/// </summary>
		private void UpdateLists(bool ClearSelected) {
			if (ClearSelected) {
				_varModel.SelectedList = new BindingList<VariableItem>();
				_varModel.SelectedListCurrentItem = null;
			}
			if (_xnpClientModel.CurrentXnpType is Device) {
				Device dev = _xnpClientModel.CurrentXnpType as Device;
				if (dev.DeviceHandler != null) {
					// The bound list is emptied in place before a new instance replaces it.
					_varModel.VariableList.Clear();
					var varlist = new BindingList<VariableItem>();
					var pagevarlist = new BindingList<VariableItem>();
					int Category = 255;
					_varH.FindVariables(Category, pagevarlist);
					TU16 Page = new TU16((ushort)0xFFFF);
					TArray<TU16> tvarlist = new TArray<TU16>();
					_varH.TVarGetIdList(dev.DeviceHandler, Page, ref tvarlist);
					TArray<TU16> pvarlist = new TArray<TU16>();
					_varH.PVarGetIdList(dev.DeviceHandler, Page, ref pvarlist);
					foreach(VariableItem v in pagevarlist) {
						if (tvarlist.Contains(v.Id)) {
							v.MarkedForPersist = pvarlist.Contains(v.Id);
							varlist.Add(v);
							v.MarkedForPersist = pvarlist.Contains(v.Id);
						}
					}
					_varModel.VariableList = varlist;
				}
			}
		}


		/// <summary>
		/// Unlike UpdateLists, this lists every category-255 variable without asking the device and
		/// marks each one disabled, so the select button refuses them. For a non-Device client it
		/// empties VariableList; a Device without a handler leaves it unchanged.
		/// </summary>
		private void LoadLists(bool ClearSelected) {
			if (ClearSelected) {
				_varModel.SelectedList = new BindingList<VariableItem>();
				_varModel.SelectedListCurrentItem = null;
			}
			if (_xnpClientModel.CurrentXnpType is Device) {
				Device dev = _xnpClientModel.CurrentXnpType as Device;
				if (dev.DeviceHandler != null) {
					_varModel.VariableList.Clear();
					var varlist = new BindingList<VariableItem>();
					int Category = 255;
					_varH.FindVariables(Category, varlist);
					foreach(VariableItem v in varlist) {
						v.Enabled = false;
					}
					_varModel.VariableList = varlist;
				}
			} else {
				_varModel.VariableList.Clear();
			}
		}


		/// <summary>
		/// One exported variable: its ids and flags are written as XML attributes and Data as an
		/// element. XmlSerializer leaves out Persist, Temporary and Condition while they hold their
		/// DefaultValue.
		/// </summary>
		[Serializable]
		[System.Xml.Serialization.XmlRoot(ElementName = "Variable", DataType = "VarExportItem", IsNullable = false)]
		[System.Xml.Serialization.XmlType("Variable")]
		public class VarExportItem {
			[System.Xml.Serialization.XmlAttribute()]
			public ushort Category { get; set; }

			[System.Xml.Serialization.XmlAttribute()]
			public uint CheckSum { get; set; }

			[System.Xml.Serialization.XmlAttribute()]
			public ushort VariableId { get; set; }

			[System.Xml.Serialization.XmlAttribute()]
			public byte InterfaceId { get; set; }

			[System.Xml.Serialization.XmlAttribute()]
			[DefaultValue(false)]
			public bool Persist { get; set; }

			[System.Xml.Serialization.XmlAttribute()]
			[DefaultValue(false)]
			public bool Temporary { get; set; }

			[System.Xml.Serialization.XmlAttributeAttribute()]
			[DefaultValue(ImportConditionType.None)]
			public ImportConditionType Condition { get; set; }

			[System.Xml.Serialization.XmlElement(IsNullable = false)]
			public string Data { get; set; }

			public static VarExportItem Create(VariableType item) {
				// 65535 is only the stream's initial capacity. The blob spans from 0 to the
				// writer's position, which is the number of bytes written. CheckSum, Persist,
				// Temporary and Condition keep their defaults.
				using(var ms = new MemoryStream(65535)) {
					using(var stream = new BinaryWriter(ms)) {
						item.ToBinaryStream(stream);
						var blob = new TBlob(ms, 0, (int)stream.BaseStream.Position);
						return new VarExportItem {
							Category = item.Category,
							VariableId = item.Variable_Id,
							InterfaceId = item.Func_InterfaceId,
							Data = HexConverter.ToString((byte[])blob, string.Empty, string.Empty),
						};
					}
				}
			}
		}

		/// <summary>
		/// VariableList is the live list used in code and is ignored by XML, while Variables is the
		/// serialized form. Its getter returns a new array, so changing that array leaves the list
		/// alone. Its setter replaces the list contents, and AddRange throws on a null value.
		/// </summary>
		[Serializable]
		[System.Xml.Serialization.XmlRoot(ElementName = "Variables", DataType = "VarExportData", IsNullable = false)]
		[System.Xml.Serialization.XmlType("VarExportData")]
		public class VarExportData {
			[System.Xml.Serialization.XmlIgnore()]
			private List<VarExportItem> m_items = new List<VarExportItem>();

			[System.Xml.Serialization.XmlIgnore()]
			public List<VarExportItem> VariableList {
				get {
					return m_items;
				}
			}

			[System.Xml.Serialization.XmlArray(IsNullable = false)]
			public VarExportItem[] Variables {
				get {
					return VariableList.ToArray();
				}
				set {
					VariableList.Clear();
					VariableList.AddRange(value);
				}
			}
		}

		/// <summary>
		/// Default of VarExportItem.Condition; no code here sets any other value.
		/// </summary>
		[Serializable]
		public enum ImportConditionType {
			None,
			OnlyIfEmpty,
			Always,
			Delete
		}
	}
}
