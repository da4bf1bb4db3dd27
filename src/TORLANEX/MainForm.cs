/*
 * A Windows Forms window that moves a quantity from one product to another within a chosen source
 * warehouse, by asking WarehouseService to create a pair of documents (one with an issue category,
 * one with a receipt category). On load, InitializeConnection keeps showing settings dialogs until
 * the server and database are filled in and the connection test passes. It then builds the service
 * over the form's dataSet, checks the database version, loads warehouses and categories, restores
 * the saved selections from SwapSettings and loads products. The grids and combo boxes all bind to
 * that one dataSet, so data loaded through the service is what the form shows. When the form
 * closes, the current selections are written back to SwapSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using SettingsDialogs;
using Warehouse.Integration;

namespace TORLANEX
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// The flag starts true so RefreshProducts loads by default; InitializeConnection clears it
		/// only while it restores a saved warehouse.
		/// </summary>
		public MainForm()
		{
			this.loadProductsEnabled = true;
			this.InitializeComponent();
		}

		/// <summary>
		/// Any exception from InitializeConnection is shown as a message instead of ending the
		/// load, so the window still opens without a working connection. This handler is also
		/// re-run from the connection menu with a null EventArgs, which it never reads.
		/// </summary>
		private void MainForm_Load(object sender, EventArgs e)
		{
			this.dateStatusLabel.Alignment = ToolStripItemAlignment.Right;
			this.userStatusLabel.Alignment = ToolStripItemAlignment.Right;
			this.quantityTextBox.Text = Interop.NativeLoader.DecodeStringById(13414);
			this.quantityTextBox.TabIndex = 1;
			this.quantityTextBox.Focus();
			try
			{
				this.InitializeConnection();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void exitMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// After OK, the whole load sequence runs again, which re-reads the saved configuration and
		/// replaces warehouseService.
		/// </summary>
		private void databaseConnectionMenuItem_Click(object sender, EventArgs e)
		{
			Ustawienia ustawienia = new Ustawienia();
			if (ustawienia.ShowDialog() == DialogResult.OK)
			{
				this.MainForm_Load(sender, null);
			}
		}

		/// <summary>
		/// A new ConfigStore is created after every dialog, so the values just saved by the dialog
		/// are read back. Every cancel calls Application.Exit and then returns, because Exit does
		/// not stop the current method.
		/// </summary>
		private void InitializeConnection()
		{
			Persistence.ConfigStore configStore = new Persistence.ConfigStore();
			string serwer = configStore.Connection.Serwer;
			string bazaDanych = configStore.Connection.BazaDanych;
			// The loop runs until both the server and the database are non-empty. Cancelling the
			// dialog is the only other way out.
			while (serwer == "" || bazaDanych == "")
			{
				Ustawienia ustawienia = new Ustawienia();
				if (ustawienia.ShowDialog() != DialogResult.OK)
				{
					Application.Exit();
					return;
				}
				configStore = new Persistence.ConfigStore();
				serwer = configStore.Connection.Serwer;
				bazaDanych = configStore.Connection.BazaDanych;
			}
			string connectionString = configStore.Connection.BuildConnectionString();
			bool connected = WarehouseService.TestConnection(connectionString);
			// The first failed test shows one message; failures inside the retry loop below show a
			// different one.
			if (!connected)
			{
				MessageBox.Show(Interop.NativeLoader.DecodeStringById(13420), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			while (!connected)
			{
				Ustawienia ustawienia = new Ustawienia();
				if (ustawienia.ShowDialog() != DialogResult.OK)
				{
					Application.Exit();
					return;
				}
				configStore = new Persistence.ConfigStore();
				connectionString = configStore.Connection.BuildConnectionString();
				connected = WarehouseService.TestConnection(connectionString);
				if (!connected)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(13606), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			// The service fills the same dataSet instance that the binding sources read, which is
			// how loaded rows reach the grids and combo boxes.
			this.warehouseService = new WarehouseService(connectionString, this.dataSet, configStore);
			this.Text = string.Format(Interop.NativeLoader.DecodeStringById(13792), new object[]
			{
				this.warehouseService.GetServerInfo(),
				this.warehouseService.GetServerName().ToUpper(),
				Application.ProductName,
				Interop.NativeLoader.DecodeStringById(13856)
			});
			this.userStatusLabel.Text = this.warehouseService.GetNameById(configStore.Credentials.Uzytkownik);
			// The status label gets the current time, formatted with a culture built from a fixed
			// name, then a separator, then the long date in the thread's own culture.
			System.Globalization.DateTimeFormatInfo dateTimeFormatInfo = new System.Globalization.CultureInfo(Interop.NativeLoader.DecodeStringById(13870), false).DateTimeFormat;
			this.dateStatusLabel.Text = DateTime.Now.ToString(Interop.NativeLoader.DecodeStringById(13884), dateTimeFormatInfo) + Interop.NativeLoader.DecodeStringById(13896) + DateTime.Now.ToLongDateString();
			// An unsupported database version always ends the program. If the user confirms the
			// settings dialog, a further message is shown before the exit.
			if (!this.warehouseService.IsSupportedDatabaseVersion())
			{
				MessageBox.Show(Interop.NativeLoader.DecodeStringById(13904) + configStore.Connection.BazaDanych + Interop.NativeLoader.DecodeStringById(14026), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Ustawienia ustawienia = new Ustawienia();
				if (ustawienia.ShowDialog() == DialogResult.OK)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(14036), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				Application.Exit();
				return;
			}
			// Warehouses and categories must be loaded before the saved ids are assigned, or
			// SelectedValue would have no item to match.
			this.warehouseService.LoadWarehouses();
			this.warehouseService.LoadCategories();
			GoodsExchange.SwapSettings swapSettings = new GoodsExchange.SwapSettings(connectionString);
			swapSettings.LoadValues();
			// An id of 0 or less counts as "nothing saved". The flag is cleared around the
			// assignment, so the SelectedIndexChanged it raises does not load products. For
			// example, with a saved id of 3, the event skips loading and the final RefreshProducts
			// loads warehouse 3 once.
			if (swapSettings.SourceWarehouseId > 0)
			{
				this.loadProductsEnabled = false;
				this.sourceWarehouseComboBox.SelectedValue = swapSettings.SourceWarehouseId;
				this.loadProductsEnabled = true;
			}
			if (swapSettings.IssueCategoryId > 0)
			{
				this.issueCategoryComboBox.SelectedValue = swapSettings.IssueCategoryId;
			}
			if (swapSettings.ReceiptCategoryId > 0)
			{
				this.receiptCategoryComboBox.SelectedValue = swapSettings.ReceiptCategoryId;
			}
			// Both quantity columns get a display format built by appending Limits.Precision to a
			// fixed prefix. This replaces the format set in InitializeComponent.
			this.sourceProductsGrid.Columns[Interop.NativeLoader.DecodeStringById(14112)].DefaultCellStyle.Format = Interop.NativeLoader.DecodeStringById(14178) + swapSettings.Limits.Precision;
			this.targetProductsGrid.Columns[Interop.NativeLoader.DecodeStringById(14184)].DefaultCellStyle.Format = Interop.NativeLoader.DecodeStringById(14252) + swapSettings.Limits.Precision;
			this.RefreshProducts();
		}

		/// <summary>
		/// This only reloads products for the selected warehouse, with any error shown in a message
		/// box.
		/// </summary>
		private void clearFiltersLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.RefreshProducts();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// It does nothing when no warehouse is selected or while loadProductsEnabled is false.
		/// SelectedValue is cast to int, so the combo's ValueMember column must hold int values.
		/// </summary>
		private void RefreshProducts()
		{
			if (this.sourceWarehouseComboBox.SelectedValue != null)
			{
				if (this.loadProductsEnabled)
				{
					this.warehouseService.LoadProducts((int)this.sourceWarehouseComboBox.SelectedValue);
				}
			}
		}

		/// <summary>
		/// This event also fires when binding first fills the combo. Before the service exists,
		/// SelectedValue is normally null at that point, so nothing is loaded.
		/// </summary>
		private void sourceWarehouseComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.RefreshProducts();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void refreshMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				this.RefreshProducts();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The checks run in a fixed order: the three combo selections, then one selected row per
		/// grid, then a positive quantity, then a Yes answer. Only after all of them are the
		/// documents created.
		/// </summary>
		private void swapButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.sourceWarehouseComboBox.SelectedValue == null)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(14258), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (this.issueCategoryComboBox.SelectedValue == null)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(14306), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (this.receiptCategoryComboBox.SelectedValue == null)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(14398), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				int sourceProductId = 0;
				int targetProductId = 0;
				int sourceRowIndex = 0;
				int targetRowIndex = 0;
				string sourceProductName = "";
				string targetProductName = "";
				// Both grids have MultiSelect off, so each loop sees at most one row. With no
				// selection, the id stays 0 and is caught by the checks below, so a product id of
				// 0 is treated as "nothing selected".
				for (int i = 0; i < this.sourceProductsGrid.SelectedRows.Count; i++)
				{
					sourceProductId = (int)this.sourceProductsGrid.SelectedRows[i].Cells[Interop.NativeLoader.DecodeStringById(14490)].Value;
					sourceProductName = this.sourceProductsGrid.SelectedRows[i].Cells[Interop.NativeLoader.DecodeStringById(14552)].Value.ToString();
					sourceRowIndex = this.sourceProductsGrid.SelectedRows[i].Index;
				}
				for (int i = 0; i < this.targetProductsGrid.SelectedRows.Count; i++)
				{
					targetProductId = (int)this.targetProductsGrid.SelectedRows[i].Cells[Interop.NativeLoader.DecodeStringById(14620)].Value;
					targetProductName = this.targetProductsGrid.SelectedRows[i].Cells[Interop.NativeLoader.DecodeStringById(14684)].Value.ToString();
					targetRowIndex = this.targetProductsGrid.SelectedRows[i].Index;
				}
				if (sourceProductId == 0)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(14754), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (targetProductId == 0)
				{
					MessageBox.Show(Interop.NativeLoader.DecodeStringById(14820), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// The same NumberFormatInfo parses the typed quantity and formats it again in the
				// confirmation text, so the user sees the same decimal separator they typed.
				System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
				numberFormatInfo.NumberDecimalSeparator = Interop.NativeLoader.DecodeStringById(14886);
				decimal quantity;
				// A text that cannot be parsed leaves the text box selected. Setting Active to
				// false and showing empty text first clears any balloon already shown, then the
				// new message is shown.
				try
				{
					quantity = Convert.ToDecimal(this.quantityTextBox.Text, numberFormatInfo);
				}
				catch
				{
					this.quantityTextBox.Select();
					this.quantityToolTip.Active = false;
					this.quantityToolTip.Show(string.Empty, this.quantityTextBox);
					this.quantityToolTip.Active = true;
					this.quantityToolTip.Show(Interop.NativeLoader.DecodeStringById(14892), this.quantityTextBox);
					return;
				}
				// Zero and negative amounts are rejected the same way as text that cannot be
				// parsed.
				if (quantity <= 0m)
				{
					this.quantityTextBox.Select();
					this.quantityToolTip.Active = false;
					this.quantityToolTip.Show(string.Empty, this.quantityTextBox);
					this.quantityToolTip.Active = true;
					this.quantityToolTip.Show(Interop.NativeLoader.DecodeStringById(14940), this.quantityTextBox);
					return;
				}
				if (MessageBox.Show(Interop.NativeLoader.DecodeStringById(15006) + sourceProductName + Interop.NativeLoader.DecodeStringById(15050) + targetProductName + Interop.NativeLoader.DecodeStringById(15078) + quantity.ToString(numberFormatInfo) + Interop.NativeLoader.DecodeStringById(15104), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					string issueNumber = "";
					string receiptNumber = "";
					// The issue and receipt numbers come back only through the out parameters; the
					// empty starting values are overwritten by the call.
					this.warehouseService.CreateWarehouseDocuments((int)this.sourceWarehouseComboBox.SelectedValue, sourceProductId, targetProductId, quantity, (int)this.issueCategoryComboBox.SelectedValue, (int)this.receiptCategoryComboBox.SelectedValue, this.issueNotesTextBox.Text, this.receiptNotesTextBox.Text, out issueNumber, out receiptNumber);
					MessageBox.Show(string.Format(Interop.NativeLoader.DecodeStringById(15110), issueNumber, receiptNumber), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// After the reload, rows are selected again by their old positions. This picks
					// the same products only if the reload keeps the row order.
					this.RefreshProducts();
					this.sourceProductsGrid.Rows[sourceRowIndex].Selected = true;
					this.targetProductsGrid.Rows[targetRowIndex].Selected = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// This runs on every path, including the early returns, so the quantity box is
				// always ready for the next entry.
				this.quantityTextBox.SelectAll();
				this.quantityTextBox.Focus();
			}
		}

		/// <summary>
		/// Single quotes are doubled for use inside a quoted filter literal, for example a'b
		/// becomes a''b. Null becomes an empty string.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? string.Empty : value.Replace("'", "''");
		}

		/// <summary>
		/// Enter replaces the whole Filter. The other filter box is cleared because only one filter
		/// condition is in effect at a time.
		/// </summary>
		private void sourceNameFilterTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.sourceProductsBindingSource.Filter = string.Format(Interop.NativeLoader.DecodeStringById(15278), EscapeFilterValue(this.sourceNameFilterTextBox.Text));
				this.sourceIndexFilterTextBox.Text = "";
			}
		}

		/// <summary>
		/// Same as the name filter, but for the index column, and it clears the name box instead.
		/// </summary>
		private void sourceIndexFilterTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.sourceProductsBindingSource.Filter = string.Format(Interop.NativeLoader.DecodeStringById(15326), EscapeFilterValue(this.sourceIndexFilterTextBox.Text));
				this.sourceNameFilterTextBox.Text = "";
			}
		}

		/// <summary>
		/// Target-grid counterpart of the source name filter.
		/// </summary>
		private void targetNameFilterTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.targetProductsBindingSource.Filter = string.Format(Interop.NativeLoader.DecodeStringById(15372), EscapeFilterValue(this.targetNameFilterTextBox.Text));
				this.targetIndexFilterTextBox.Text = "";
			}
		}

		/// <summary>
		/// Target-grid counterpart of the source index filter.
		/// </summary>
		private void targetIndexFilterTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.targetProductsBindingSource.Filter = string.Format(Interop.NativeLoader.DecodeStringById(15420), EscapeFilterValue(this.targetIndexFilterTextBox.Text));
				this.targetNameFilterTextBox.Text = "";
			}
		}

		/// <summary>
		/// The configuration is read again and the connection tested before saving. LoadValues runs
		/// first, so any value whose combo has no selection keeps its stored value. Errors are
		/// shown, but closing goes ahead.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				Persistence.ConfigStore configStore = new Persistence.ConfigStore();
				if (WarehouseService.TestConnection(configStore.Connection.BuildConnectionString()))
				{
					GoodsExchange.SwapSettings swapSettings = new GoodsExchange.SwapSettings(configStore.Connection.BuildConnectionString());
					swapSettings.LoadValues();
					if (this.sourceWarehouseComboBox.SelectedValue != null)
					{
						swapSettings.SourceWarehouseId = (int)this.sourceWarehouseComboBox.SelectedValue;
					}
					if (this.issueCategoryComboBox.SelectedValue != null)
					{
						swapSettings.IssueCategoryId = (int)this.issueCategoryComboBox.SelectedValue;
					}
					if (this.receiptCategoryComboBox.SelectedValue != null)
					{
						swapSettings.ReceiptCategoryId = (int)this.receiptCategoryComboBox.SelectedValue;
					}
					swapSettings.SaveValues();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The validation balloon is hidden whenever focus enters or leaves the quantity box.
		/// </summary>
		private void quantityTextBox_Enter(object sender, EventArgs e)
		{
			this.quantityToolTip.Hide(this.quantityTextBox);
		}

		private void quantityTextBox_Leave(object sender, EventArgs e)
		{
			this.quantityToolTip.Hide(this.quantityTextBox);
		}

		/// <summary>
		/// When unchecked, the flag stops the mirroring; the receipt combo keeps its last copied
		/// value and can be edited again.
		/// </summary>
		private void sameCategoryCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.sameCategoryCheckBox.Checked)
			{
				this.syncTargetCategory = true;
				// The receipt category is copied and locked. While the flag is set,
				// issueCategoryComboBox_SelectedIndexChanged keeps it in step.
				this.receiptCategoryComboBox.SelectedValue = this.issueCategoryComboBox.SelectedValue;
				this.receiptCategoryComboBox.Enabled = false;
				return;
			}
			this.syncTargetCategory = false;
			this.receiptCategoryComboBox.Enabled = true;
		}

		/// <summary>
		/// While checked, issueNotesTextBox_TextChanged copies every edit into the receipt notes,
		/// which are disabled to stop separate edits.
		/// </summary>
		private void sameNotesCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (this.sameNotesCheckBox.Checked)
			{
				this.syncTargetNotes = true;
				this.receiptNotesTextBox.Text = this.issueNotesTextBox.Text;
				this.receiptNotesTextBox.Enabled = false;
				return;
			}
			this.syncTargetNotes = false;
			this.receiptNotesTextBox.Enabled = true;
		}

		private void issueCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedValue is null when the list is empty or has no selection, so nothing is
			// copied.
			if (this.issueCategoryComboBox.SelectedValue == null)
			{
				return;
			}
			if (this.syncTargetCategory)
			{
				this.receiptCategoryComboBox.SelectedValue = this.issueCategoryComboBox.SelectedValue;
			}
		}

		private void issueNotesTextBox_TextChanged(object sender, EventArgs e)
		{
			if (this.syncTargetNotes)
			{
				this.receiptNotesTextBox.Text = this.issueNotesTextBox.Text;
			}
		}

		/// <summary>
		/// Keys are suppressed unless they are a top-row digit without Shift, comma, Backspace,
		/// Left or Right. So Shift+1, the keypad digits, the period and Delete are all blocked;
		/// MaxLength caps the text at 8 characters.
		/// </summary>
		private void quantityTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9 || e.Shift) && e.KeyCode != Keys.Oemcomma && e.KeyCode != Keys.Back && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
			{
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// The dialog gets the live connection string. OK re-runs InitializeConnection directly, so
		/// its errors land in this catch, and the dialog is always disposed in finally.
		/// </summary>
		private void programSettingsMenuItem_Click(object sender, EventArgs e)
		{
			UstawieniaProgramuForm ustawieniaProgramuForm = null;
			try
			{
				ustawieniaProgramuForm = new UstawieniaProgramuForm(this.warehouseService.GetConnectionString());
				if (ustawieniaProgramuForm.ShowDialog() == DialogResult.OK)
				{
					this.InitializeConnection();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				if (ustawieniaProgramuForm != null)
				{
					ustawieniaProgramuForm.Dispose();
				}
			}
		}

		/// <summary>
		/// The components container owns the binding sources and the tooltip, so disposing it
		/// releases them with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control and its layout, points the grids and combo boxes at binding sources
		/// over the shared dataSet, and wires all event handlers. AutoGenerateColumns is off, so
		/// the grids show only the six declared columns each. It must run before any code touches
		/// these fields.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.programMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.databaseConnectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.programSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.dateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.sourceWarehouseGroupBox = new System.Windows.Forms.GroupBox();
			this.sourceWarehousePictureBox = new System.Windows.Forms.PictureBox();
			this.sourceWarehouseComboBox = new System.Windows.Forms.ComboBox();
			this.sourceWarehouseBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dataSet = new TORLANEX.DataSet();
			this.sourceProductsGrid = new System.Windows.Forms.DataGridView();
			this.sourceIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceIndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceObtainedColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceOrdinationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceExchangeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.sourceProductsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.targetProductsGrid = new System.Windows.Forms.DataGridView();
			this.targetIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetIndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetRequiredColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetOrdinationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetOrdinationAfterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.targetProductsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.sourceProductsGroupBox = new System.Windows.Forms.GroupBox();
			this.sourceProductsPictureBox = new System.Windows.Forms.PictureBox();
			this.sourceFilterLabel = new System.Windows.Forms.Label();
			this.sourceIndexFilterTextBox = new System.Windows.Forms.TextBox();
			this.sourceNameFilterTextBox = new System.Windows.Forms.TextBox();
			this.issueNotesLabel = new System.Windows.Forms.Label();
			this.issueNotesTextBox = new System.Windows.Forms.TextBox();
			this.issueCategoryLabel = new System.Windows.Forms.Label();
			this.issueCategoryComboBox = new System.Windows.Forms.ComboBox();
			this.issueCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.targetProductsGroupBox = new System.Windows.Forms.GroupBox();
			this.targetProductsPictureBox = new System.Windows.Forms.PictureBox();
			this.targetFilterLabel = new System.Windows.Forms.Label();
			this.targetIndexFilterTextBox = new System.Windows.Forms.TextBox();
			this.targetNameFilterTextBox = new System.Windows.Forms.TextBox();
			this.receiptNotesLabel = new System.Windows.Forms.Label();
			this.receiptCategoryLabel = new System.Windows.Forms.Label();
			this.receiptNotesTextBox = new System.Windows.Forms.TextBox();
			this.receiptCategoryComboBox = new System.Windows.Forms.ComboBox();
			this.receiptCategoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.swapButton = new System.Windows.Forms.Button();
			this.quantityTextBox = new System.Windows.Forms.TextBox();
			this.clearFiltersLinkLabel = new System.Windows.Forms.LinkLabel();
			this.quantityGroupBox = new System.Windows.Forms.GroupBox();
			this.quantityPictureBox = new System.Windows.Forms.PictureBox();
			this.quantityToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.sameCategoryCheckBox = new System.Windows.Forms.CheckBox();
			this.sameNotesCheckBox = new System.Windows.Forms.CheckBox();
			this.documentsLabel = new System.Windows.Forms.Label();
			this.arrowPictureBox = new System.Windows.Forms.PictureBox();
			this.issueGroupBox = new System.Windows.Forms.GroupBox();
			this.issuePictureBox = new System.Windows.Forms.PictureBox();
			this.receiptGroupBox = new System.Windows.Forms.GroupBox();
			this.receiptPictureBox = new System.Windows.Forms.PictureBox();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.sourceWarehouseGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.sourceWarehousePictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sourceWarehouseBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dataSet).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sourceProductsGrid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.sourceProductsBindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.targetProductsGrid).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.targetProductsBindingSource).BeginInit();
			this.sourceProductsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.sourceProductsPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.issueCategoryBindingSource).BeginInit();
			this.targetProductsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.targetProductsPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.receiptCategoryBindingSource).BeginInit();
			this.quantityGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.quantityPictureBox).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.arrowPictureBox).BeginInit();
			this.issueGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.issuePictureBox).BeginInit();
			this.receiptGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.receiptPictureBox).BeginInit();
			base.SuspendLayout();
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.programMenuItem,
				this.settingsMenuItem,
				this.refreshMenuItem
			});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = Interop.NativeLoader.DecodeStringById(15466);
			this.menuStrip.Size = new System.Drawing.Size(1194, 24);
			this.menuStrip.TabIndex = 1;
			this.menuStrip.Text = Interop.NativeLoader.DecodeStringById(15488);
			this.programMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.exitMenuItem
			});
			this.programMenuItem.Name = Interop.NativeLoader.DecodeStringById(15512);
			this.programMenuItem.Size = new System.Drawing.Size(57, 20);
			this.programMenuItem.Text = Interop.NativeLoader.DecodeStringById(15564);
			this.exitMenuItem.Name = Interop.NativeLoader.DecodeStringById(15582);
			this.exitMenuItem.Size = new System.Drawing.Size(121, 22);
			this.exitMenuItem.Text = Interop.NativeLoader.DecodeStringById(15634);
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			this.settingsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.databaseConnectionMenuItem,
				this.programSettingsMenuItem
			});
			this.settingsMenuItem.Name = Interop.NativeLoader.DecodeStringById(15652);
			this.settingsMenuItem.Size = new System.Drawing.Size(79, 20);
			this.settingsMenuItem.Text = Interop.NativeLoader.DecodeStringById(15714);
			this.databaseConnectionMenuItem.Name = Interop.NativeLoader.DecodeStringById(15742);
			this.databaseConnectionMenuItem.Size = new System.Drawing.Size(203, 22);
			this.databaseConnectionMenuItem.Text = Interop.NativeLoader.DecodeStringById(15820);
			this.databaseConnectionMenuItem.Click += new System.EventHandler(this.databaseConnectionMenuItem_Click);
			this.programSettingsMenuItem.Name = Interop.NativeLoader.DecodeStringById(15872);
			this.programSettingsMenuItem.Size = new System.Drawing.Size(203, 22);
			this.programSettingsMenuItem.Text = Interop.NativeLoader.DecodeStringById(15946);
			this.programSettingsMenuItem.Click += new System.EventHandler(this.programSettingsMenuItem_Click);
			this.refreshMenuItem.Name = Interop.NativeLoader.DecodeStringById(15994);
			this.refreshMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.refreshMenuItem.Size = new System.Drawing.Size(31, 20);
			this.refreshMenuItem.Text = Interop.NativeLoader.DecodeStringById(16036);
			this.refreshMenuItem.Visible = false;
			this.refreshMenuItem.Click += new System.EventHandler(this.refreshMenuItem_Click);
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.dateStatusLabel,
				this.userStatusLabel
			});
			this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip.Location = new System.Drawing.Point(0, 653);
			this.statusStrip.Name = Interop.NativeLoader.DecodeStringById(16044);
			this.statusStrip.Size = new System.Drawing.Size(1194, 22);
			this.statusStrip.TabIndex = 13;
			this.statusStrip.Text = Interop.NativeLoader.DecodeStringById(16072);
			this.dateStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.dateStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.dateStatusLabel.Name = Interop.NativeLoader.DecodeStringById(16100);
			this.dateStatusLabel.Size = new System.Drawing.Size(41, 17);
			this.dateStatusLabel.Text = Interop.NativeLoader.DecodeStringById(16116);
			this.userStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.userStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.userStatusLabel.Name = Interop.NativeLoader.DecodeStringById(16132);
			this.userStatusLabel.Size = new System.Drawing.Size(98, 17);
			this.userStatusLabel.Text = Interop.NativeLoader.DecodeStringById(16170);
			this.sourceWarehouseGroupBox.Controls.Add(this.sourceWarehousePictureBox);
			this.sourceWarehouseGroupBox.Controls.Add(this.sourceWarehouseComboBox);
			this.sourceWarehouseGroupBox.Location = new System.Drawing.Point(12, 27);
			this.sourceWarehouseGroupBox.Name = Interop.NativeLoader.DecodeStringById(16208);
			this.sourceWarehouseGroupBox.Size = new System.Drawing.Size(295, 55);
			this.sourceWarehouseGroupBox.TabIndex = 14;
			this.sourceWarehouseGroupBox.TabStop = false;
			this.sourceWarehouseGroupBox.Text = Interop.NativeLoader.DecodeStringById(16230);
			this.sourceWarehousePictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(16248));
			this.sourceWarehousePictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(16286));
			this.sourceWarehousePictureBox.Location = new System.Drawing.Point(11, 21);
			this.sourceWarehousePictureBox.Name = Interop.NativeLoader.DecodeStringById(16338);
			this.sourceWarehousePictureBox.Size = new System.Drawing.Size(16, 16);
			this.sourceWarehousePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.sourceWarehousePictureBox.TabIndex = 17;
			this.sourceWarehousePictureBox.TabStop = false;
			this.sourceWarehouseComboBox.DataSource = this.sourceWarehouseBindingSource;
			this.sourceWarehouseComboBox.DisplayMember = Interop.NativeLoader.DecodeStringById(16364);
			this.sourceWarehouseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceWarehouseComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.sourceWarehouseComboBox.FormattingEnabled = true;
			this.sourceWarehouseComboBox.Location = new System.Drawing.Point(33, 19);
			this.sourceWarehouseComboBox.Name = Interop.NativeLoader.DecodeStringById(16386);
			this.sourceWarehouseComboBox.Size = new System.Drawing.Size(251, 21);
			this.sourceWarehouseComboBox.TabIndex = 3;
			this.sourceWarehouseComboBox.ValueMember = Interop.NativeLoader.DecodeStringById(16408);
			this.sourceWarehouseComboBox.SelectedIndexChanged += new System.EventHandler(this.sourceWarehouseComboBox_SelectedIndexChanged);
			this.sourceWarehouseBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(16424);
			this.sourceWarehouseBindingSource.DataSource = this.dataSet;
			this.dataSet.DataSetName = Interop.NativeLoader.DecodeStringById(16442);
			this.dataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.sourceProductsGrid.AllowUserToAddRows = false;
			this.sourceProductsGrid.AllowUserToDeleteRows = false;
			this.sourceProductsGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(246, 245, 244);
			this.sourceProductsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.sourceProductsGrid.AutoGenerateColumns = false;
			this.sourceProductsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.sourceProductsGrid.BackgroundColor = System.Drawing.Color.White;
			this.sourceProductsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sourceProductsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(16460), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.sourceProductsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.sourceProductsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.sourceProductsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{
				this.sourceIdColumn,
				this.sourceIndexColumn,
				this.sourceNameColumn,
				this.sourceObtainedColumn,
				this.sourceOrdinationColumn,
				this.sourceExchangeColumn
			});
			this.sourceProductsGrid.DataSource = this.sourceProductsBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(16504), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.sourceProductsGrid.DefaultCellStyle = dataGridViewCellStyle3;
			this.sourceProductsGrid.Location = new System.Drawing.Point(6, 44);
			this.sourceProductsGrid.MultiSelect = false;
			this.sourceProductsGrid.Name = Interop.NativeLoader.DecodeStringById(16548);
			this.sourceProductsGrid.ReadOnly = true;
			this.sourceProductsGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(16580), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.sourceProductsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.sourceProductsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.sourceProductsGrid.Size = new System.Drawing.Size(542, 347);
			this.sourceProductsGrid.TabIndex = 15;
			this.sourceIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.sourceIdColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(16624);
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.sourceIdColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.sourceIdColumn.HeaderText = Interop.NativeLoader.DecodeStringById(16658);
			this.sourceIdColumn.Name = Interop.NativeLoader.DecodeStringById(16664);
			this.sourceIdColumn.ReadOnly = true;
			this.sourceIdColumn.Width = 30;
			this.sourceIndexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.sourceIndexColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(16698);
			this.sourceIndexColumn.HeaderText = Interop.NativeLoader.DecodeStringById(16720);
			this.sourceIndexColumn.Name = Interop.NativeLoader.DecodeStringById(16736);
			this.sourceIndexColumn.ReadOnly = true;
			this.sourceIndexColumn.Width = 150;
			this.sourceNameColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(16806);
			this.sourceNameColumn.HeaderText = Interop.NativeLoader.DecodeStringById(16826);
			this.sourceNameColumn.Name = Interop.NativeLoader.DecodeStringById(16840);
			this.sourceNameColumn.ReadOnly = true;
			this.sourceObtainedColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.sourceObtainedColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(16908);
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = Interop.NativeLoader.DecodeStringById(16926);
			this.sourceObtainedColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.sourceObtainedColumn.HeaderText = Interop.NativeLoader.DecodeStringById(16934);
			this.sourceObtainedColumn.Name = Interop.NativeLoader.DecodeStringById(16946);
			this.sourceObtainedColumn.ReadOnly = true;
			this.sourceObtainedColumn.Width = 60;
			this.sourceOrdinationColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17012);
			this.sourceOrdinationColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17026);
			this.sourceOrdinationColumn.Name = Interop.NativeLoader.DecodeStringById(17040);
			this.sourceOrdinationColumn.ReadOnly = true;
			this.sourceOrdinationColumn.Visible = false;
			this.sourceExchangeColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17102);
			this.sourceExchangeColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17124);
			this.sourceExchangeColumn.Name = Interop.NativeLoader.DecodeStringById(17146);
			this.sourceExchangeColumn.ReadOnly = true;
			this.sourceExchangeColumn.Visible = false;
			this.sourceProductsBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(17216);
			this.sourceProductsBindingSource.DataSource = this.dataSet;
			this.targetProductsGrid.AllowUserToAddRows = false;
			this.targetProductsGrid.AllowUserToDeleteRows = false;
			this.targetProductsGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(246, 245, 244);
			this.targetProductsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.targetProductsGrid.AutoGenerateColumns = false;
			this.targetProductsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.targetProductsGrid.BackgroundColor = System.Drawing.Color.White;
			this.targetProductsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.targetProductsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(17230), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.targetProductsGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.targetProductsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.targetProductsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{
				this.targetIdColumn,
				this.targetIndexColumn,
				this.targetNameColumn,
				this.targetRequiredColumn,
				this.targetOrdinationColumn,
				this.targetOrdinationAfterColumn
			});
			this.targetProductsGrid.DataSource = this.targetProductsBindingSource;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle9.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(17274), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.targetProductsGrid.DefaultCellStyle = dataGridViewCellStyle9;
			this.targetProductsGrid.Location = new System.Drawing.Point(6, 44);
			this.targetProductsGrid.MultiSelect = false;
			this.targetProductsGrid.Name = Interop.NativeLoader.DecodeStringById(17318);
			this.targetProductsGrid.ReadOnly = true;
			this.targetProductsGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle10.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(17344), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.targetProductsGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
			this.targetProductsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.targetProductsGrid.Size = new System.Drawing.Size(556, 347);
			this.targetProductsGrid.TabIndex = 16;
			this.targetIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.targetIdColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17388);
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.targetIdColumn.DefaultCellStyle = dataGridViewCellStyle11;
			this.targetIdColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17422);
			this.targetIdColumn.Name = Interop.NativeLoader.DecodeStringById(17428);
			this.targetIdColumn.ReadOnly = true;
			this.targetIdColumn.Width = 30;
			this.targetIndexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.targetIndexColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17484);
			this.targetIndexColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17506);
			this.targetIndexColumn.Name = Interop.NativeLoader.DecodeStringById(17522);
			this.targetIndexColumn.ReadOnly = true;
			this.targetIndexColumn.Width = 150;
			this.targetNameColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17594);
			this.targetNameColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17614);
			this.targetNameColumn.Name = Interop.NativeLoader.DecodeStringById(17628);
			this.targetNameColumn.ReadOnly = true;
			this.targetRequiredColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.targetRequiredColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17698);
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle12.Format = Interop.NativeLoader.DecodeStringById(17716);
			this.targetRequiredColumn.DefaultCellStyle = dataGridViewCellStyle12;
			this.targetRequiredColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17724);
			this.targetRequiredColumn.Name = Interop.NativeLoader.DecodeStringById(17736);
			this.targetRequiredColumn.ReadOnly = true;
			this.targetRequiredColumn.Width = 60;
			this.targetOrdinationColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17804);
			this.targetOrdinationColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17818);
			this.targetOrdinationColumn.Name = Interop.NativeLoader.DecodeStringById(17832);
			this.targetOrdinationColumn.ReadOnly = true;
			this.targetOrdinationColumn.Visible = false;
			this.targetOrdinationAfterColumn.DataPropertyName = Interop.NativeLoader.DecodeStringById(17896);
			this.targetOrdinationAfterColumn.HeaderText = Interop.NativeLoader.DecodeStringById(17918);
			this.targetOrdinationAfterColumn.Name = Interop.NativeLoader.DecodeStringById(17940);
			this.targetOrdinationAfterColumn.ReadOnly = true;
			this.targetOrdinationAfterColumn.Visible = false;
			this.targetProductsBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(18012);
			this.targetProductsBindingSource.DataSource = this.dataSet;
			this.sourceProductsGroupBox.Controls.Add(this.sourceProductsPictureBox);
			this.sourceProductsGroupBox.Controls.Add(this.sourceFilterLabel);
			this.sourceProductsGroupBox.Controls.Add(this.sourceIndexFilterTextBox);
			this.sourceProductsGroupBox.Controls.Add(this.sourceNameFilterTextBox);
			this.sourceProductsGroupBox.Controls.Add(this.sourceProductsGrid);
			this.sourceProductsGroupBox.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(18026), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.sourceProductsGroupBox.Location = new System.Drawing.Point(12, 88);
			this.sourceProductsGroupBox.Name = Interop.NativeLoader.DecodeStringById(18070);
			this.sourceProductsGroupBox.Size = new System.Drawing.Size(554, 399);
			this.sourceProductsGroupBox.TabIndex = 17;
			this.sourceProductsGroupBox.TabStop = false;
			this.sourceProductsGroupBox.Text = Interop.NativeLoader.DecodeStringById(18092);
			this.sourceProductsPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(18124));
			this.sourceProductsPictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(18162));
			this.sourceProductsPictureBox.Location = new System.Drawing.Point(13, 19);
			this.sourceProductsPictureBox.Name = Interop.NativeLoader.DecodeStringById(18214);
			this.sourceProductsPictureBox.Size = new System.Drawing.Size(16, 16);
			this.sourceProductsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.sourceProductsPictureBox.TabIndex = 18;
			this.sourceProductsPictureBox.TabStop = false;
			this.sourceFilterLabel.AutoSize = true;
			this.sourceFilterLabel.Location = new System.Drawing.Point(35, 18);
			this.sourceFilterLabel.Name = Interop.NativeLoader.DecodeStringById(18240);
			this.sourceFilterLabel.Size = new System.Drawing.Size(26, 13);
			this.sourceFilterLabel.TabIndex = 20;
			this.sourceFilterLabel.Text = Interop.NativeLoader.DecodeStringById(18256);
			this.sourceIndexFilterTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sourceIndexFilterTextBox.Location = new System.Drawing.Point(231, 18);
			this.sourceIndexFilterTextBox.Name = Interop.NativeLoader.DecodeStringById(18272);
			this.sourceIndexFilterTextBox.Size = new System.Drawing.Size(317, 20);
			this.sourceIndexFilterTextBox.TabIndex = 17;
			this.sourceIndexFilterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sourceIndexFilterTextBox_KeyDown);
			this.sourceNameFilterTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sourceNameFilterTextBox.Location = new System.Drawing.Point(74, 18);
			this.sourceNameFilterTextBox.Name = Interop.NativeLoader.DecodeStringById(18302);
			this.sourceNameFilterTextBox.Size = new System.Drawing.Size(151, 20);
			this.sourceNameFilterTextBox.TabIndex = 16;
			this.sourceNameFilterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sourceNameFilterTextBox_KeyDown);
			this.issueNotesLabel.AutoSize = true;
			this.issueNotesLabel.Location = new System.Drawing.Point(53, 46);
			this.issueNotesLabel.Name = Interop.NativeLoader.DecodeStringById(18334);
			this.issueNotesLabel.Size = new System.Drawing.Size(40, 13);
			this.issueNotesLabel.TabIndex = 24;
			this.issueNotesLabel.Text = Interop.NativeLoader.DecodeStringById(18350);
			this.issueNotesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.issueNotesTextBox.Location = new System.Drawing.Point(99, 44);
			this.issueNotesTextBox.Multiline = true;
			this.issueNotesTextBox.Name = Interop.NativeLoader.DecodeStringById(18366);
			this.issueNotesTextBox.Size = new System.Drawing.Size(300, 92);
			this.issueNotesTextBox.TabIndex = 21;
			this.issueNotesTextBox.TextChanged += new System.EventHandler(this.issueNotesTextBox_TextChanged);
			this.issueCategoryLabel.AutoSize = true;
			this.issueCategoryLabel.Location = new System.Drawing.Point(38, 20);
			this.issueCategoryLabel.Name = Interop.NativeLoader.DecodeStringById(18386);
			this.issueCategoryLabel.Size = new System.Drawing.Size(55, 13);
			this.issueCategoryLabel.TabIndex = 19;
			this.issueCategoryLabel.Text = Interop.NativeLoader.DecodeStringById(18402);
			this.issueCategoryComboBox.DataSource = this.issueCategoryBindingSource;
			this.issueCategoryComboBox.DisplayMember = Interop.NativeLoader.DecodeStringById(18426);
			this.issueCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.issueCategoryComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.issueCategoryComboBox.FormattingEnabled = true;
			this.issueCategoryComboBox.Location = new System.Drawing.Point(99, 17);
			this.issueCategoryComboBox.Name = Interop.NativeLoader.DecodeStringById(18448);
			this.issueCategoryComboBox.Size = new System.Drawing.Size(300, 21);
			this.issueCategoryComboBox.TabIndex = 18;
			this.issueCategoryComboBox.ValueMember = Interop.NativeLoader.DecodeStringById(18476);
			this.issueCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.issueCategoryComboBox_SelectedIndexChanged);
			this.issueCategoryBindingSource.AllowNew = true;
			this.issueCategoryBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(18492);
			this.issueCategoryBindingSource.DataSource = this.dataSet;
			this.targetProductsGroupBox.Controls.Add(this.targetProductsPictureBox);
			this.targetProductsGroupBox.Controls.Add(this.targetFilterLabel);
			this.targetProductsGroupBox.Controls.Add(this.targetIndexFilterTextBox);
			this.targetProductsGroupBox.Controls.Add(this.targetNameFilterTextBox);
			this.targetProductsGroupBox.Controls.Add(this.targetProductsGrid);
			this.targetProductsGroupBox.Location = new System.Drawing.Point(614, 88);
			this.targetProductsGroupBox.Name = Interop.NativeLoader.DecodeStringById(18514);
			this.targetProductsGroupBox.Size = new System.Drawing.Size(568, 399);
			this.targetProductsGroupBox.TabIndex = 18;
			this.targetProductsGroupBox.TabStop = false;
			this.targetProductsGroupBox.Text = Interop.NativeLoader.DecodeStringById(18536);
			this.targetProductsPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(18568));
			this.targetProductsPictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(18606));
			this.targetProductsPictureBox.Location = new System.Drawing.Point(19, 20);
			this.targetProductsPictureBox.Name = Interop.NativeLoader.DecodeStringById(18658);
			this.targetProductsPictureBox.Size = new System.Drawing.Size(16, 16);
			this.targetProductsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.targetProductsPictureBox.TabIndex = 25;
			this.targetProductsPictureBox.TabStop = false;
			this.targetFilterLabel.AutoSize = true;
			this.targetFilterLabel.Location = new System.Drawing.Point(41, 20);
			this.targetFilterLabel.Name = Interop.NativeLoader.DecodeStringById(18684);
			this.targetFilterLabel.Size = new System.Drawing.Size(26, 13);
			this.targetFilterLabel.TabIndex = 27;
			this.targetFilterLabel.Text = Interop.NativeLoader.DecodeStringById(18700);
			this.targetIndexFilterTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.targetIndexFilterTextBox.Location = new System.Drawing.Point(230, 18);
			this.targetIndexFilterTextBox.Name = Interop.NativeLoader.DecodeStringById(18716);
			this.targetIndexFilterTextBox.Size = new System.Drawing.Size(332, 20);
			this.targetIndexFilterTextBox.TabIndex = 18;
			this.targetIndexFilterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.targetIndexFilterTextBox_KeyDown);
			this.targetNameFilterTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.targetNameFilterTextBox.Location = new System.Drawing.Point(76, 19);
			this.targetNameFilterTextBox.Name = Interop.NativeLoader.DecodeStringById(18746);
			this.targetNameFilterTextBox.Size = new System.Drawing.Size(148, 20);
			this.targetNameFilterTextBox.TabIndex = 17;
			this.targetNameFilterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.targetNameFilterTextBox_KeyDown);
			this.receiptNotesLabel.AutoSize = true;
			this.receiptNotesLabel.Location = new System.Drawing.Point(56, 42);
			this.receiptNotesLabel.Name = Interop.NativeLoader.DecodeStringById(18778);
			this.receiptNotesLabel.Size = new System.Drawing.Size(40, 13);
			this.receiptNotesLabel.TabIndex = 28;
			this.receiptNotesLabel.Text = Interop.NativeLoader.DecodeStringById(18794);
			this.receiptCategoryLabel.AutoSize = true;
			this.receiptCategoryLabel.Location = new System.Drawing.Point(41, 19);
			this.receiptCategoryLabel.Name = Interop.NativeLoader.DecodeStringById(18810);
			this.receiptCategoryLabel.Size = new System.Drawing.Size(55, 13);
			this.receiptCategoryLabel.TabIndex = 26;
			this.receiptCategoryLabel.Text = Interop.NativeLoader.DecodeStringById(18826);
			this.receiptNotesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.receiptNotesTextBox.Location = new System.Drawing.Point(102, 44);
			this.receiptNotesTextBox.Multiline = true;
			this.receiptNotesTextBox.Name = Interop.NativeLoader.DecodeStringById(18850);
			this.receiptNotesTextBox.Size = new System.Drawing.Size(300, 92);
			this.receiptNotesTextBox.TabIndex = 26;
			this.receiptCategoryComboBox.DataSource = this.receiptCategoryBindingSource;
			this.receiptCategoryComboBox.DisplayMember = Interop.NativeLoader.DecodeStringById(18870);
			this.receiptCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.receiptCategoryComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.receiptCategoryComboBox.FormattingEnabled = true;
			this.receiptCategoryComboBox.Location = new System.Drawing.Point(102, 16);
			this.receiptCategoryComboBox.Name = Interop.NativeLoader.DecodeStringById(18892);
			this.receiptCategoryComboBox.Size = new System.Drawing.Size(300, 21);
			this.receiptCategoryComboBox.TabIndex = 25;
			this.receiptCategoryComboBox.ValueMember = Interop.NativeLoader.DecodeStringById(18920);
			this.receiptCategoryBindingSource.DataMember = Interop.NativeLoader.DecodeStringById(18936);
			this.receiptCategoryBindingSource.DataSource = this.dataSet;
			this.swapButton.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(18958), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.swapButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19002));
			this.swapButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.swapButton.Location = new System.Drawing.Point(994, 36);
			this.swapButton.Name = Interop.NativeLoader.DecodeStringById(19036);
			this.swapButton.Size = new System.Drawing.Size(188, 50);
			this.swapButton.TabIndex = 1;
			this.swapButton.Text = Interop.NativeLoader.DecodeStringById(19058);
			this.swapButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.swapButton.UseVisualStyleBackColor = true;
			this.swapButton.Click += new System.EventHandler(this.swapButton_Click);
			this.quantityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.quantityTextBox.Font = new System.Drawing.Font(Interop.NativeLoader.DecodeStringById(19170), 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.quantityTextBox.Location = new System.Drawing.Point(28, 16);
			this.quantityTextBox.MaxLength = 8;
			this.quantityTextBox.Name = Interop.NativeLoader.DecodeStringById(19214);
			this.quantityTextBox.Size = new System.Drawing.Size(99, 26);
			this.quantityTextBox.TabIndex = 0;
			this.quantityTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.quantityTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.quantityTextBox_KeyDown);
			this.quantityTextBox.Leave += new System.EventHandler(this.quantityTextBox_Leave);
			this.quantityTextBox.Enter += new System.EventHandler(this.quantityTextBox_Enter);
			this.clearFiltersLinkLabel.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19232));
			this.clearFiltersLinkLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.clearFiltersLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(6, 31);
			this.clearFiltersLinkLabel.Location = new System.Drawing.Point(513, 52);
			this.clearFiltersLinkLabel.Name = Interop.NativeLoader.DecodeStringById(19266);
			this.clearFiltersLinkLabel.Size = new System.Drawing.Size(158, 15);
			this.clearFiltersLinkLabel.TabIndex = 23;
			this.clearFiltersLinkLabel.TabStop = true;
			this.clearFiltersLinkLabel.Text = Interop.NativeLoader.DecodeStringById(19288);
			this.clearFiltersLinkLabel.UseCompatibleTextRendering = true;
			this.clearFiltersLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clearFiltersLinkLabel_LinkClicked);
			this.quantityGroupBox.Controls.Add(this.quantityPictureBox);
			this.quantityGroupBox.Controls.Add(this.quantityTextBox);
			this.quantityGroupBox.Location = new System.Drawing.Point(855, 36);
			this.quantityGroupBox.Name = Interop.NativeLoader.DecodeStringById(19356);
			this.quantityGroupBox.Size = new System.Drawing.Size(133, 50);
			this.quantityGroupBox.TabIndex = 0;
			this.quantityGroupBox.TabStop = false;
			this.quantityGroupBox.Text = Interop.NativeLoader.DecodeStringById(19378);
			this.quantityPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19392));
			this.quantityPictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19430));
			this.quantityPictureBox.Location = new System.Drawing.Point(6, 20);
			this.quantityPictureBox.Name = Interop.NativeLoader.DecodeStringById(19482);
			this.quantityPictureBox.Size = new System.Drawing.Size(16, 16);
			this.quantityPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.quantityPictureBox.TabIndex = 26;
			this.quantityPictureBox.TabStop = false;
			this.quantityToolTip.AutomaticDelay = 100;
			this.quantityToolTip.IsBalloon = true;
			this.quantityToolTip.ShowAlways = true;
			this.quantityToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.sameCategoryCheckBox.AutoSize = true;
			this.sameCategoryCheckBox.Location = new System.Drawing.Point(559, 534);
			this.sameCategoryCheckBox.Name = Interop.NativeLoader.DecodeStringById(19508);
			this.sameCategoryCheckBox.Size = new System.Drawing.Size(71, 17);
			this.sameCategoryCheckBox.TabIndex = 22;
			this.sameCategoryCheckBox.Text = Interop.NativeLoader.DecodeStringById(19546);
			this.sameCategoryCheckBox.UseVisualStyleBackColor = true;
			this.sameCategoryCheckBox.CheckedChanged += new System.EventHandler(this.sameCategoryCheckBox_CheckedChanged);
			this.sameNotesCheckBox.AutoSize = true;
			this.sameNotesCheckBox.Location = new System.Drawing.Point(559, 557);
			this.sameNotesCheckBox.Name = Interop.NativeLoader.DecodeStringById(19568);
			this.sameNotesCheckBox.Size = new System.Drawing.Size(56, 17);
			this.sameNotesCheckBox.TabIndex = 23;
			this.sameNotesCheckBox.Text = Interop.NativeLoader.DecodeStringById(19598);
			this.sameNotesCheckBox.UseVisualStyleBackColor = true;
			this.sameNotesCheckBox.CheckedChanged += new System.EventHandler(this.sameNotesCheckBox_CheckedChanged);
			this.documentsLabel.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19612));
			this.documentsLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.documentsLabel.Location = new System.Drawing.Point(541, 512);
			this.documentsLabel.Name = Interop.NativeLoader.DecodeStringById(19640);
			this.documentsLabel.Size = new System.Drawing.Size(108, 17);
			this.documentsLabel.TabIndex = 25;
			this.documentsLabel.Text = Interop.NativeLoader.DecodeStringById(19656);
			this.documentsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.arrowPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19688));
			this.arrowPictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19726));
			this.arrowPictureBox.Location = new System.Drawing.Point(574, 282);
			this.arrowPictureBox.Name = Interop.NativeLoader.DecodeStringById(19778);
			this.arrowPictureBox.Size = new System.Drawing.Size(32, 32);
			this.arrowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.arrowPictureBox.TabIndex = 27;
			this.arrowPictureBox.TabStop = false;
			this.issueGroupBox.Controls.Add(this.issuePictureBox);
			this.issueGroupBox.Controls.Add(this.issueNotesTextBox);
			this.issueGroupBox.Controls.Add(this.issueCategoryComboBox);
			this.issueGroupBox.Controls.Add(this.issueCategoryLabel);
			this.issueGroupBox.Controls.Add(this.issueNotesLabel);
			this.issueGroupBox.Location = new System.Drawing.Point(75, 496);
			this.issueGroupBox.Name = Interop.NativeLoader.DecodeStringById(19804);
			this.issueGroupBox.Size = new System.Drawing.Size(415, 145);
			this.issueGroupBox.TabIndex = 29;
			this.issueGroupBox.TabStop = false;
			this.issueGroupBox.Text = Interop.NativeLoader.DecodeStringById(19826);
			this.issuePictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19834));
			this.issuePictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19872));
			this.issuePictureBox.Location = new System.Drawing.Point(11, 19);
			this.issuePictureBox.Name = Interop.NativeLoader.DecodeStringById(19924);
			this.issuePictureBox.Size = new System.Drawing.Size(16, 16);
			this.issuePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.issuePictureBox.TabIndex = 25;
			this.issuePictureBox.TabStop = false;
			this.receiptGroupBox.Controls.Add(this.receiptPictureBox);
			this.receiptGroupBox.Controls.Add(this.receiptNotesTextBox);
			this.receiptGroupBox.Controls.Add(this.receiptCategoryComboBox);
			this.receiptGroupBox.Controls.Add(this.receiptCategoryLabel);
			this.receiptGroupBox.Controls.Add(this.receiptNotesLabel);
			this.receiptGroupBox.Location = new System.Drawing.Point(703, 496);
			this.receiptGroupBox.Name = Interop.NativeLoader.DecodeStringById(19950);
			this.receiptGroupBox.Size = new System.Drawing.Size(415, 145);
			this.receiptGroupBox.TabIndex = 30;
			this.receiptGroupBox.TabStop = false;
			this.receiptGroupBox.Text = Interop.NativeLoader.DecodeStringById(19972);
			this.receiptPictureBox.Image = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(19980));
			this.receiptPictureBox.InitialImage = (System.Drawing.Image)componentResourceManager.GetObject(Interop.NativeLoader.DecodeStringById(20018));
			this.receiptPictureBox.Location = new System.Drawing.Point(13, 19);
			this.receiptPictureBox.Name = Interop.NativeLoader.DecodeStringById(20070);
			this.receiptPictureBox.Size = new System.Drawing.Size(16, 16);
			this.receiptPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.receiptPictureBox.TabIndex = 29;
			this.receiptPictureBox.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(1194, 675);
			base.Controls.Add(this.receiptGroupBox);
			base.Controls.Add(this.issueGroupBox);
			base.Controls.Add(this.arrowPictureBox);
			base.Controls.Add(this.documentsLabel);
			base.Controls.Add(this.clearFiltersLinkLabel);
			base.Controls.Add(this.sameNotesCheckBox);
			base.Controls.Add(this.quantityGroupBox);
			base.Controls.Add(this.sameCategoryCheckBox);
			base.Controls.Add(this.swapButton);
			base.Controls.Add(this.targetProductsGroupBox);
			base.Controls.Add(this.sourceProductsGroupBox);
			base.Controls.Add(this.sourceWarehouseGroupBox);
			base.Controls.Add(this.statusStrip);
			base.Controls.Add(this.menuStrip);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.Name = Interop.NativeLoader.DecodeStringById(20096);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Interop.NativeLoader.DecodeStringById(20116);
			base.Load += new System.EventHandler(this.MainForm_Load);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.sourceWarehouseGroupBox.ResumeLayout(false);
			this.sourceWarehouseGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.sourceWarehousePictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sourceWarehouseBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dataSet).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sourceProductsGrid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.sourceProductsBindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.targetProductsGrid).EndInit();
			((System.ComponentModel.ISupportInitialize)this.targetProductsBindingSource).EndInit();
			this.sourceProductsGroupBox.ResumeLayout(false);
			this.sourceProductsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.sourceProductsPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.issueCategoryBindingSource).EndInit();
			this.targetProductsGroupBox.ResumeLayout(false);
			this.targetProductsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.targetProductsPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.receiptCategoryBindingSource).EndInit();
			this.quantityGroupBox.ResumeLayout(false);
			this.quantityGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.quantityPictureBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.arrowPictureBox).EndInit();
			this.issueGroupBox.ResumeLayout(false);
			this.issueGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.issuePictureBox).EndInit();
			this.receiptGroupBox.ResumeLayout(false);
			this.receiptGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.receiptPictureBox).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
