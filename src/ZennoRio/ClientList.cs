/*
 * Shows a modal list of clients that the user can add to, edit, remove from and, in selection
 * mode, pick from. All state lives in a SimpleModel holding an immutable ClientListModel, and
 * every action stores a new one built with setClients or setSelId. A FilterModel turns it into
 * rows for the ListForm base, and SelSetter writes row choices back. tryShowModal builds the model
 * and runs the form, then dispose turns the final model into a result only when the dialog ended
 * with OK.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZennoRio.types;
using ZennoRio.ds;
using System.Drawing.Printing;
using System.Resources;
using System.Globalization;
using ocean;
using ocean.models;
using ocean.delegates;
using genrap.engine;

namespace ZennoRio
{
	public	class /* module */ ClientList : ListForm {

		// - - - - - -

		public class /*record*/ ClientDialogResult {
			public readonly Clients clients;
			public readonly Client selectedOrNull;

			public ClientDialogResult(Clients clients, Client selectedOrNull) {
				this.clients = clients;
				this.selectedOrNull = selectedOrNull;
			}
		}

		/// <summary>
		/// Callback for the list control; an id not found among the current clients is stored as
		/// -1, so the model never points at a missing client.
		/// </summary>
		private class /*record*/ SelSetter {
			private readonly SimpleModel model;

			public SelSetter(SimpleModel m) {
				this.model = m;
			}

			public void doSetSelection(int id) {
				ClientListModel m = (ClientListModel)model.get();
				if (TypeHelper.tryFindByKey(m.getClients(), id) == null)
					id = -1;
				model.set(m.setSelId(id));
			}
		}

		// * * * * * *

		private readonly DataSet dataSet;
		private readonly SimpleModel model;
		/// <summary>
		/// Read by setLocalizedUI, so the constructor assigns it before that call.
		/// </summary>
		private bool selection;
		private readonly ResourceManager rm;
		private readonly CultureInfo culture;

		private ClientList(ResourceManager rm, CultureInfo culture,
				DataSet dataSet, SimpleModel sm, ListControl.SetSelectedId selSetter, bool selection) :
				base(rm, culture, getHeader(rm, culture), createContentDataM(sm.getModel()), selSetter, 
					selection ? rm.GetString("title_client_list_select", culture) : rm.GetString("title_client_list", culture),
					selection) {
			this.selection = selection;
			this.rm = rm;
			this.culture = culture;
			// InitializeComponent loads designer images into headerPicture, and setLocalizedUI
			// runs after it so the culture-specific header replaces them; the foreground image is
			// then cleared.
			InitializeComponent();
			this.setLocalizedUI(rm, culture);
			this.headerPicture.Image = null;
			this.dataSet = dataSet;
			this.model = sm;
			sort(2);
		}

		private void setLocalizedUI(ResourceManager rm, CultureInfo culture) {
			this.addButton.Text = rm.GetString("btn_add_label", culture);
			this.headerPicture.BackgroundImage = (Image)rm.GetObject("clients_header", culture);
			if (selection) {
				this.headerPicture.BackgroundImage = (Image)rm.GetObject("client_select_header", culture);
			}
		}

		private static Headers getHeader(ResourceManager rm, CultureInfo culture) 
		{
			// Each column is a quarter of Config.WIDTH plus a small pad: with WIDTH 480 that gives
			// 122, 121, 121 and 122, or 486 in total.
			Headers result = Headers.EMPTY.add(Header.create((Config.WIDTH/4)+2, rm.GetString("client_f_name", culture)))
							   .add(Header.create((Config.WIDTH/4)+1, rm.GetString("client_s_name", culture)))
							   .add(Header.create((Config.WIDTH/4)+1, rm.GetString("client_name", culture)))
							   .add(Header.create((Config.WIDTH/4)+2, rm.GetString("client_city", culture)));
			return result;
		}
		

		protected override void doRemove() {
			ClientListModel m = (ClientListModel)model.get();
			Clients clients = m.getClients();
			Client cOrNull = TypeHelper.tryFindByKey(clients, m.getSelId());
			if (cOrNull == null)
				return;
			// The check runs against getDataSet, so it sees the clients as edited in this dialog.
			if (!getDataSet().canRemoveClient(cOrNull.getId())) {
				Dialogs.errorMsg(this.rm.GetString("dialogs_cant_remove_client", culture), rm, culture);
				return;
			}
			// Removes by the index that find returns and clears the selection, since the removed
			// id no longer has a row.
			model.set(m.setClients(clients.remove(clients.find(cOrNull))).setSelId(-1));
		}

		protected override void doAdd() {
			Client createdOrNull = ClientEditForm.tryShowModal(null, getDataSet(), this.rm, culture);
			// Null means the edit form was cancelled, and the list stays as it was.
			if (createdOrNull == null)
				return;
			ClientListModel m = (ClientListModel)model.get();
			model.set(m.setClients(m.getClients().add(createdOrNull)).setSelId(createdOrNull.getId()));
		}

		protected override void doEdit() {
			ClientListModel m = (ClientListModel)model.get();
			// With no selection this is null, so the edit form gets null just as in doAdd.
			Client cOrNull = TypeHelper.tryFindByKey(m.getClients(), m.getSelId());
			cOrNull = ClientEditForm.tryShowModal(cOrNull, getDataSet(), this.rm, culture);
			if (cOrNull == null)
				return;
			model.set(m.setClients(TypeHelper.addClient(m.getClients(), cOrNull)).setSelId(cOrNull.getId()));
		}
		
		protected override PreviewContext getPreviewContext() {
			// Uses getDataSet so a report preview shows the unsaved clients of this dialog.
			return new PreviewContext (getDataSet(), 
				ContextHelper.getClientListBuiltInGrs(this.culture),
				ContextHelper.getClientListBuiltInGrsNames(this.culture),
				ContextHelper.getClientListInitGrs(this.culture), RepParams.EMPTY,
				ContextHelper.getClientListPath(this.culture), this.rm, this.culture);
		}

		private DataSet getDataSet() {
			ClientListModel m = (ClientListModel)model.get();
			// Combines the data set given at opening with the model's current clients; being
			// rebuilt on each call, it reflects the latest edits.
			return dataSet.setClients(m.getClients());
		}

		private static Row createRow(Client c) {
			// The row key is the client id, the same value that SelSetter and the selection id
			// use.
			return Row.create(getCells(c), c.getId());
		}

		private static Cells getCells(Client c) {
			// The first four cells match getHeader's columns: first name, surname, name (empty
			// text when absent) and city; the other fields follow.
			return Cells.EMPTY
				.add(Cell.create(c.getFirstname()))
				.add(Cell.create(c.getSurname()))
				.add(Cell.create(c.tryGetName() == null? "" : c.tryGetName()))
				.add(Cell.create(c.getCity()))
				.add(Cell.create(c.getStreet()))
				.add(Cell.create(c.getBuildingNr()))
				.add(Cell.create(c.getOfficeNr()))
				.add(Cell.create(c.getZipCode()))
				.add(Cell.create(c.getTin()))
				;
		}

		private static Model createContentDataM(Model m) {
			return new FilterModel(m, new FilterDelegate(getListData));
		}

		private static object getListData(object o) {
			ClientListModel m = (ClientListModel)o;
			Clients clients = m.getClients();
			Rows r = Rows.EMPTY;
			for (int i = 0; i < clients.size(); i++) {
				r = r.add(createRow(clients.get(i)));
			}
			return ContentData.create(r, m.getSelId());
		}

		public static ClientDialogResult tryShowModal(ResourceManager rm, CultureInfo culture, DataSet ds, Client selOrNull, bool selection) {
			Clients clients = ds.getClients();
			int selId = -1;
			if (selOrNull != null) {
				// A client that is absent from the data set's clients starts with no selection
				// (-1).
				selId = clients.find(selOrNull) == -1 ? -1 : selOrNull.getId();
			}
			
			SimpleModel m = new SimpleModel(ClientListModel.create(clients, selId));
			ClientList f = new ClientList (rm, culture, ds, m, new ListControl.SetSelectedId(new SelSetter(m).doSetSelection), selection);
			f.ShowDialog();
			// ShowDialog blocks until the form closes; dispose then builds the result.
			return f.dispose();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClientList));
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.Name = "addButton";
			// 
			// contentPanel
			// 
			this.contentPanel.Name = "contentPanel";
			// 
			// exitButton
			// 
			this.exitButton.Name = "exitButton";
			// 
			// buttonPanel
			// 
			this.buttonPanel.Name = "buttonPanel";
			// 
			// okButton
			// 
			this.okButton.Name = "okButton";
			// 
			// repButton
			// 
			this.repButton.Name = "repButton";
			// 
			// headerPicture
			// 
			this.headerPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("headerPicture.BackgroundImage")));
			this.headerPicture.Image = ((System.Drawing.Image)(resources.GetObject("headerPicture.Image")));
			this.headerPicture.Name = "headerPicture";
			// 
			// ClientList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(636, 452);
			this.Name = "ClientList";
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private ClientDialogResult dispose() {
			// The OK state is read before Dispose releases the form.
			bool ok = isOkResult();
			
			Dispose();
			if (!ok)
				return null;
			ClientListModel m = (ClientListModel)model.get();
			// The selected client is null when the selection id is -1 or matches no client.
			return new ClientDialogResult(m.getClients(), TypeHelper.tryFindByKey(m.getClients(), m.getSelId()));
		}

	}
}
