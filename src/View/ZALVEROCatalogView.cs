/*
 * Hosts an embedded browser page and a parts grid in one dialog, with the tab strip hidden so that
 * a footer button switches between the two pages. The form keeps no parts list of its own.
 * Listeners receive events for transfer, view switching, row removal and page load, and push data
 * back through the grid data source, the item count, the button states and SetViewButton. Script
 * in the page calls OnCopyToWO through ObjectForScripting, which raises the browser-transfer event
 * and then replays a Transfer click. Grid handlers validate Qty edits, total the quantities after
 * each edit and custom-paint rows and Qty boxes, relying on the fixed column order set in
 * InitializeComponent.
 */
using Renrizo.Catalog.EltaNo.Interfaces;
using Renrizo.Catalog.EltaNo.Model;
using Renrizo.Catalog.EltaNo.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Renrizo.Catalog.EltaNo.View
{
    /// <summary>
    /// ComVisible(true) is what lets the WebBrowser accept this form as ObjectForScripting, so page
    /// script can call its public methods such as OnCopyToWO.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class ZALVEROCatalogView : Form
    {
        [SuppressMessage("Microsoft.Naming", "CA1704", Justification = "xmlString is the correct name for this string variable.")]
        public delegate void TransferEventHandler(string xmlString);

        #region Designer fields

        private IContainer components;
        private Button btnCancel;
        private Button btnTransfer;
        private Button buttonSwitchView;
        private BindingSource catalogItemBindingSource;
        private Label lblNumberOfItems;
        private Panel panelFooter;
        private Panel panelTabContainer;
        private TabControl tabControlContainer;
        private TabPage tabPageShoppingCart;
        private TabPage tabPageWebBrowser;
        private DataGridViewProductColumn Product;
        private DataGridViewTextBoxColumn perCarQuantityDataGridViewTextBoxColumn;
        private DataGridView dataGridViewParts;
        private DataGridViewProductColumn dataGridViewProductColumn1;
        private DataGridViewButtonColumn Remove;
        private DataGridViewProductColumn PartDescription;
        private DataGridViewTextBoxColumn unitListDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitCostDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn unitCoreDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Qty;
        private WebBrowser webBrowserEltaNo;

        #endregion

        #region Events
        /// <summary>
        /// Event to handle the Transfer button event.
        /// </summary>
        public event EventHandler TransferClicked;

        /// <summary>
        /// Event to handle the Switch View Button event.
        /// </summary>
        public event EventHandler SwitchViewClicked;

        /// <summary>
        /// Event for the Transfer button event on the browser.
        /// </summary>
        public event TransferEventHandler TransferBrowserButtonClicked;

        /// <summary>
        /// Event to handle the Remove button event.
        /// </summary>
        public event EventHandler<ZALVEROPartsEventArgs> PartsListRemoveEvent;

        /// <summary>
        /// Event to handle the web browser document completed event.
        /// </summary>
        public event WebBrowserDocumentCompletedEventHandler DocumentCompletedEvent;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the data source for the gridview.
        /// </summary>
        public IList<ZALVEROPartItem> ZALVEROGridViewDataSource
        {
            set
            {
                // An empty list is ignored and the grid keeps whatever it was bound to. After the
                // last row is removed, the grid therefore stays unbound rather than being rebound
                // to an empty list.
                if (value.Count > 0)
                {
                    // Clearing the source first forces the grid to rebind and rebuild its rows
                    // even when the same list instance is assigned again after it has changed.
                    dataGridViewParts.DataSource = null;
                    dataGridViewParts.DataSource = value;
                    dataGridViewParts.Invalidate();
                    dataGridViewParts.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets the currently selected part indexin the view.
        /// </summary>
        public int ZALVEROSelectedPartIndex
        {
            get
            {
                // Stays -1 when the grid has no current cell, for example when it has no rows.
                int selectedPart = -1;
                if (dataGridViewParts.CurrentCell != null)
                {
                    selectedPart = dataGridViewParts.CurrentCell.RowIndex;
                }

                return selectedPart;
            }
        }

        /// <summary>
        /// Sets the value on whether or not the transfer button is enabled.
        /// </summary>
        public bool TransferButtonEnabled
        {
            set
            {
                btnTransfer.Enabled = value;
                // Once enabled, Transfer also becomes the form's Enter-key button.
                if (value)
                {
                    this.AcceptButton = btnTransfer;
                }
            }
        }

        /// <summary>
        /// Sets the value on if the SwitchViewButton is enabled or not.
        /// </summary>
        public bool SwitchViewButtonEnabled
        {
            set
            {
                buttonSwitchView.Enabled = value;
            }
        }

        /// <summary>
        /// Sets the display value on number of items in the grid.
        /// </summary>
        public string NumberOfItems
        {
            set
            {
                // The label text is replaced whole, so callers pass the full caption, as
                // CellEndEdit does with "Number of Items: 3.5".
                lblNumberOfItems.Visible = true;
                lblNumberOfItems.Text = value;
            }
        }
        #endregion

        // Store index of current row & column.
        private int oldRowIndex = -1;

        public ZALVEROCatalogView()
        {
            InitializeComponent();

            // Indexes 2 to 4 are the List, Cost and Core columns in the order InitializeComponent
            // adds them. Their header text is shifted right by 20 pixels.
            for (int i = 2; i < 5; i++)
            {
                dataGridViewParts.Columns[i].HeaderCell.Style.Padding = new Padding(20, 0, 0, 0);
            }

            // Handle events from Transfer button
            btnTransfer.Click += BtnTransferClick;

            // Make this class accesible from the scripts.
            webBrowserEltaNo.ObjectForScripting = this;

            // Bind Grid to something here or it will be null if nothing has been added yet because the WO data does not have a part.
            dataGridViewParts.DataSource = new List<ZALVEROPartItem>();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Indexes used elsewhere depend on the AddRange order here: 0 Remove, 1 Description, 2
        /// List, 3 Cost, 4 Core, 5 Qty. With AutoGenerateColumns off, only these columns appear,
        /// each bound through its DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle removeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitListCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitCostCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitCoreCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle qtyCellStyle = new DataGridViewCellStyle();
            this.panelTabContainer = new Panel();
            this.tabControlContainer = new TabControl();
            this.tabPageWebBrowser = new TabPage();
            this.tabPageShoppingCart = new TabPage();
            this.dataGridViewParts = new DataGridView();
            this.Remove = new DataGridViewButtonColumn();
            this.PartDescription = new DataGridViewProductColumn();
            this.unitListDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.unitCostDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.unitCoreDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.Qty = new DataGridViewTextBoxColumn();
            this.catalogItemBindingSource = new BindingSource(this.components);
            this.panelFooter = new Panel();
            this.buttonSwitchView = new Button();
            this.lblNumberOfItems = new Label();
            this.btnTransfer = new Button();
            this.btnCancel = new Button();
            this.dataGridViewProductColumn1 = new DataGridViewProductColumn();
            this.webBrowserEltaNo = new WebBrowser();
            this.panelTabContainer.SuspendLayout();
            this.tabControlContainer.SuspendLayout();
            this.tabPageWebBrowser.SuspendLayout();
            this.tabPageShoppingCart.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewParts).BeginInit();
            ((ISupportInitialize)this.catalogItemBindingSource).BeginInit();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            //
            // panelTabContainer
            //
            this.panelTabContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelTabContainer.Controls.Add(this.tabControlContainer);
            this.panelTabContainer.Location = new Point(0, 0);
            this.panelTabContainer.Name = "panelTabContainer";
            this.panelTabContainer.Size = new Size(1084, 691);
            this.panelTabContainer.TabIndex = 21;
            //
            // tabControlContainer
            //
            this.tabControlContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControlContainer.Controls.Add(this.tabPageWebBrowser);
            this.tabControlContainer.Controls.Add(this.tabPageShoppingCart);
            this.tabControlContainer.Location = new Point(0, -20);
            this.tabControlContainer.Name = "tabControlContainer";
            this.tabControlContainer.SelectedIndex = 0;
            this.tabControlContainer.Size = new Size(1084, 708);
            this.tabControlContainer.TabIndex = 1;
            //
            // tabPageWebBrowser
            //
            this.tabPageWebBrowser.Controls.Add(this.webBrowserEltaNo);
            this.tabPageWebBrowser.Location = new Point(4, 22);
            this.tabPageWebBrowser.Margin = new Padding(0);
            this.tabPageWebBrowser.Name = "tabPageWebBrowser";
            this.tabPageWebBrowser.Size = new Size(1076, 682);
            this.tabPageWebBrowser.TabIndex = 0;
            this.tabPageWebBrowser.Text = "Web Browser";
            this.tabPageWebBrowser.UseVisualStyleBackColor = true;
            //
            // tabPageShoppingCart
            //
            this.tabPageShoppingCart.Controls.Add(this.dataGridViewParts);
            this.tabPageShoppingCart.Location = new Point(4, 22);
            this.tabPageShoppingCart.Name = "tabPageShoppingCart";
            this.tabPageShoppingCart.Padding = new Padding(3);
            this.tabPageShoppingCart.Size = new Size(1076, 682);
            this.tabPageShoppingCart.TabIndex = 1;
            this.tabPageShoppingCart.Text = "Shopping Cart";
            this.tabPageShoppingCart.UseVisualStyleBackColor = true;
            //
            // dataGridViewParts
            //
            this.dataGridViewParts.AllowUserToAddRows = false;
            this.dataGridViewParts.AllowUserToDeleteRows = false;
            this.dataGridViewParts.AllowUserToResizeColumns = false;
            this.dataGridViewParts.AllowUserToResizeRows = false;
            this.dataGridViewParts.AutoGenerateColumns = false;
            this.dataGridViewParts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewParts.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewParts.BackgroundColor = SystemColors.ControlDark;
            this.dataGridViewParts.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.dataGridViewParts.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = Color.Gold;
            columnHeadersCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewParts.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            this.dataGridViewParts.ColumnHeadersHeight = 34;
            this.dataGridViewParts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewParts.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Remove,
                this.PartDescription,
                this.unitListDataGridViewTextBoxColumn,
                this.unitCostDataGridViewTextBoxColumn,
                this.unitCoreDataGridViewTextBoxColumn,
                this.Qty
            });
            this.dataGridViewParts.DataSource = this.catalogItemBindingSource;
            this.dataGridViewParts.Dock = DockStyle.Fill;
            this.dataGridViewParts.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridViewParts.EnableHeadersVisualStyles = false;
            this.dataGridViewParts.GridColor = Color.FromArgb(255, 255, 128);
            this.dataGridViewParts.Location = new Point(3, 3);
            this.dataGridViewParts.Name = "dataGridViewParts";
            this.dataGridViewParts.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewParts.RowHeadersDefaultCellStyle = rowHeadersCellStyle;
            this.dataGridViewParts.RowHeadersVisible = false;
            this.dataGridViewParts.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewParts.RowTemplate.DefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
            this.dataGridViewParts.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.dataGridViewParts.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(226, 239, 241);
            this.dataGridViewParts.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.dataGridViewParts.RowTemplate.DividerHeight = 1;
            this.dataGridViewParts.RowTemplate.Height = 32;
            this.dataGridViewParts.RowTemplate.Resizable = DataGridViewTriState.True;
            this.dataGridViewParts.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewParts.ShowCellErrors = false;
            this.dataGridViewParts.ShowEditingIcon = false;
            this.dataGridViewParts.ShowRowErrors = false;
            this.dataGridViewParts.Size = new Size(1070, 676);
            this.dataGridViewParts.StandardTab = true;
            this.dataGridViewParts.TabIndex = 4;
            this.dataGridViewParts.CellContentClick += new DataGridViewCellEventHandler(this.DataGridViewPartsCellContentClick);
            this.dataGridViewParts.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridViewPartsCellEndEdit);
            this.dataGridViewParts.CellPainting += new DataGridViewCellPaintingEventHandler(this.DataGridViewPartsCellPainting);
            this.dataGridViewParts.CellValidating += new DataGridViewCellValidatingEventHandler(this.DataGridViewPartsCellValidating);
            this.dataGridViewParts.CurrentCellChanged += new EventHandler(this.DataGridViewPartsCurrentCellChanged);
            this.dataGridViewParts.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.DataGridViewPartsRowPrePaint);
            //
            // Remove
            //
            this.Remove.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            removeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            removeCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            removeCellStyle.Padding = new Padding(3);
            this.Remove.DefaultCellStyle = removeCellStyle;
            this.Remove.HeaderText = "";
            this.Remove.Name = "Remove";
            this.Remove.Text = "Remove";
            this.Remove.UseColumnTextForButtonValue = true;
            this.Remove.Width = 70;
            //
            // PartDescription
            //
            this.PartDescription.DataPropertyName = "Product";
            this.PartDescription.HeaderText = "Description";
            this.PartDescription.Name = "PartDescription";
            this.PartDescription.ReadOnly = true;
            //
            // unitListDataGridViewTextBoxColumn
            //
            this.unitListDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.unitListDataGridViewTextBoxColumn.DataPropertyName = "UnitList";
            unitListCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitListCellStyle.Format = "N2";
            unitListCellStyle.NullValue = "0.00";
            unitListCellStyle.Padding = new Padding(0, 0, 2, 0);
            this.unitListDataGridViewTextBoxColumn.DefaultCellStyle = unitListCellStyle;
            this.unitListDataGridViewTextBoxColumn.HeaderText = "List";
            this.unitListDataGridViewTextBoxColumn.Name = "unitListDataGridViewTextBoxColumn";
            this.unitListDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // unitCostDataGridViewTextBoxColumn
            //
            this.unitCostDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.unitCostDataGridViewTextBoxColumn.DataPropertyName = "UnitCost";
            unitCostCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitCostCellStyle.Format = "N2";
            unitCostCellStyle.NullValue = "0.00";
            unitCostCellStyle.Padding = new Padding(0, 0, 2, 0);
            this.unitCostDataGridViewTextBoxColumn.DefaultCellStyle = unitCostCellStyle;
            this.unitCostDataGridViewTextBoxColumn.HeaderText = "Cost";
            this.unitCostDataGridViewTextBoxColumn.Name = "unitCostDataGridViewTextBoxColumn";
            this.unitCostDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // unitCoreDataGridViewTextBoxColumn
            //
            this.unitCoreDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.unitCoreDataGridViewTextBoxColumn.DataPropertyName = "UnitCore";
            unitCoreCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unitCoreCellStyle.Format = "N2";
            unitCoreCellStyle.NullValue = "0.00";
            unitCoreCellStyle.Padding = new Padding(0, 0, 2, 0);
            this.unitCoreDataGridViewTextBoxColumn.DefaultCellStyle = unitCoreCellStyle;
            this.unitCoreDataGridViewTextBoxColumn.HeaderText = "Core";
            this.unitCoreDataGridViewTextBoxColumn.Name = "unitCoreDataGridViewTextBoxColumn";
            this.unitCoreDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // Qty
            //
            this.Qty.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Qty.DataPropertyName = "Quantity";
            qtyCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            qtyCellStyle.BackColor = Color.White;
            qtyCellStyle.Format = "N1";
            qtyCellStyle.NullValue = "0";
            qtyCellStyle.Padding = new Padding(3);
            qtyCellStyle.SelectionForeColor = Color.Silver;
            qtyCellStyle.WrapMode = DataGridViewTriState.False;
            this.Qty.DefaultCellStyle = qtyCellStyle;
            this.Qty.HeaderText = "Qty";
            this.Qty.Name = "Qty";
            this.Qty.Width = 75;
            //
            // catalogItemBindingSource
            //
            this.catalogItemBindingSource.DataSource = typeof(ZALVEROPartItem);
            this.catalogItemBindingSource.CurrentChanged += new EventHandler(this.catalogItemBindingSource_CurrentChanged);
            //
            // panelFooter
            //
            this.panelFooter.Controls.Add(this.buttonSwitchView);
            this.panelFooter.Controls.Add(this.lblNumberOfItems);
            this.panelFooter.Controls.Add(this.btnTransfer);
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Dock = DockStyle.Bottom;
            this.panelFooter.Location = new Point(0, 690);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new Size(1084, 40);
            this.panelFooter.TabIndex = 23;
            //
            // buttonSwitchView
            //
            this.buttonSwitchView.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonSwitchView.Enabled = false;
            this.buttonSwitchView.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonSwitchView.Location = new Point(50, 7);
            this.buttonSwitchView.Name = "buttonSwitchView";
            this.buttonSwitchView.Size = new Size(150, 26);
            this.buttonSwitchView.TabIndex = 29;
            this.buttonSwitchView.Text = "&Show Cart";
            this.buttonSwitchView.UseVisualStyleBackColor = true;
            this.buttonSwitchView.Click += new EventHandler(this.ButtonSwitchViewClick);
            //
            // lblNumberOfItems
            //
            this.lblNumberOfItems.AutoSize = true;
            this.lblNumberOfItems.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblNumberOfItems.Location = new Point(206, 14);
            this.lblNumberOfItems.Name = "lblNumberOfItems";
            this.lblNumberOfItems.Size = new Size(114, 13);
            this.lblNumberOfItems.TabIndex = 28;
            this.lblNumberOfItems.Text = "Number of Items: 0";
            //
            // btnTransfer
            //
            this.btnTransfer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnTransfer.DialogResult = DialogResult.OK;
            this.btnTransfer.Enabled = false;
            this.btnTransfer.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnTransfer.Location = new Point(953, 7);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new Size(80, 26);
            this.btnTransfer.TabIndex = 26;
            this.btnTransfer.Text = "&Transfer";
            this.btnTransfer.UseVisualStyleBackColor = true;
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCancel.Location = new Point(867, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // dataGridViewProductColumn1
            //
            this.dataGridViewProductColumn1.DataPropertyName = "PartDescription";
            this.dataGridViewProductColumn1.HeaderText = "Description";
            this.dataGridViewProductColumn1.Name = "dataGridViewProductColumn1";
            this.dataGridViewProductColumn1.ReadOnly = true;
            this.dataGridViewProductColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewProductColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewProductColumn1.Width = 948;
            //
            // webBrowserEltaNo
            //
            this.webBrowserEltaNo.Dock = DockStyle.Fill;
            this.webBrowserEltaNo.Location = new Point(0, 0);
            this.webBrowserEltaNo.MinimumSize = new Size(20, 20);
            this.webBrowserEltaNo.Name = "webBrowserEltaNo";
            this.webBrowserEltaNo.Size = new Size(1076, 682);
            this.webBrowserEltaNo.TabIndex = 6;
            this.webBrowserEltaNo.Url = new Uri("", UriKind.Relative);
            this.webBrowserEltaNo.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WebBrowserEltaNoDocumentCompleted);
            //
            // ZALVEROCatalogView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1084, 730);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelTabContainer);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1024, 726);
            this.Name = "ZALVEROCatalogView";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ZALVERO Catalog";
            this.WindowState = FormWindowState.Maximized;
            this.panelTabContainer.ResumeLayout(false);
            this.tabControlContainer.ResumeLayout(false);
            this.tabPageWebBrowser.ResumeLayout(false);
            this.tabPageShoppingCart.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewParts).EndInit();
            ((ISupportInitialize)this.catalogItemBindingSource).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the url value for the web browser.
        /// </summary>
        /// <param name="url">The url to set on the web browser.</param>
        public void SetWebBrowserUrl(string url)
        {
            // The Uri(string) constructor accepts only an absolute address and throws
            // UriFormatException on a relative or malformed one.
            webBrowserEltaNo.Url = new Uri(url);
        }

        /// <summary>
        /// Handler for when data is transfered to the WO.
        /// </summary>
        /// <param name="message">Empty string. Needs this to compatible with javascript. Actual data will be in quickparts grid and will have changed already.</param>
        public void OnCopyToWO(string message)
        {
            // The wait cursor covers both the listeners of the browser event and the replayed
            // Transfer click.
            Cursor.Current = Cursors.WaitCursor;

            if (TransferBrowserButtonClicked != null)
            {
                // The browser event runs before the Transfer click, so its listeners can update
                // the parts before TransferClicked listeners read them.
                TransferBrowserButtonClicked(message);
                // Goes through the normal button path, so TransferClicked fires and the OK result
                // closes a modal dialog. Button.PerformClick does nothing while the button is
                // disabled.
                btnTransfer.PerformClick(); // just run the same code as the transfer button
            }

            Cursor.Current = Cursors.Default;
        }

        // Handle the buttons events here.

        private void BtnTransferClick(object sender, EventArgs e)
        {
            if (TransferClicked != null)
            {
                TransferClicked(sender, e);
            }
        }

        private void ButtonSwitchViewClick(object sender, EventArgs e)
        {
            if (SwitchViewClicked != null)
            {
                SwitchViewClicked(sender, e);
            }
        }

        private void WebBrowserEltaNoDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Forwards the browser's load-complete notification, with the browser as sender.
            DocumentCompletedEvent(sender, e);
        }

        /// <summary>
        /// Sets the text on the switchView button, based on what view it will switch to.
        /// </summary>
        /// <param name="itemsRemaining">The number of items remaining. We use this to disable the button if the shopping cart is empty.</param>
        public void SetViewButton(int itemsRemaining)
        {
            // The selected tab index is cast to ViewTypes, so the enum's numeric values must match
            // the tab order, browser 0 and cart 1.
            ViewTypes currentView = (ViewTypes)this.tabControlContainer.SelectedIndex;
            switch (currentView)
            {
                // Leaving the catalog: the cart page is shown and the button offers the way back.
                case ViewTypes.Catalog:
                    buttonSwitchView.Text = "&Back to Catalog";
                    tabControlContainer.SelectedIndex = 1;
                    break;

                case ViewTypes.ShoppingCart:
                    buttonSwitchView.Text = "&Show Cart";
                    tabControlContainer.SelectedIndex = 0;
                    // Only on the way back to the catalog is the button disabled when the cart has
                    // no items left, so an empty cart cannot be reopened.
                    this.SwitchViewButtonEnabled = (itemsRemaining > 0);
                    break;
            }

            tabControlContainer.Refresh();
        }

        /// <summary>
        /// Updates the cell with our cell state.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Event args.</param>
        private void DataGridViewPartsCurrentCellChanged(object sender, EventArgs e)
        {
            // Repaint changed row. Old row first.
            if (oldRowIndex >= 0)
            {
                // Invalidating the row that was current makes RowPrePaint redraw it in the normal
                // back colour.
                dataGridViewParts.InvalidateRow(oldRowIndex);
            }

            //  Then new row.
            DataGridViewCell cell = dataGridViewParts.CurrentCell;
            // A null current cell resets the stored row to -1, so the next change has no old row
            // to repaint.
            oldRowIndex = (cell != null) ? cell.RowIndex : -1;

            if (oldRowIndex >= 0)
            {
                dataGridViewParts.InvalidateRow(oldRowIndex);
            }
        }

        /// <summary>
        /// Paints the row.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Event args.</param>
        private void DataGridViewPartsRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Cache styles.
            DataGridViewCell cell = dataGridViewParts.CurrentCell;
            // The row holding the current cell is filled with the row template's selection colour,
            // and every other row with its normal back colour, whatever cell selection the grid
            // reports.
            Color cellColor = cell != null && cell.RowIndex == e.RowIndex ? e.InheritedRowStyle.SelectionBackColor : e.InheritedRowStyle.BackColor;

            // Fill the row bounds with background color.
            using (var brush = new SolidBrush(cellColor))
            {
                e.Graphics.FillRectangle(brush, e.RowBounds);
            }

            // Request GridView to paint regular stuff except background.
            e.PaintParts = 
                DataGridViewPaintParts.Border |
                DataGridViewPaintParts.ContentBackground |
                DataGridViewPaintParts.ContentForeground |
                DataGridViewPaintParts.ErrorIcon |
                DataGridViewPaintParts.SelectionBackground;
        }

        /// <summary>
        /// Paints the cell.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Event args.</param>
        private void DataGridViewPartsCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Color text box border for QTY column.
            SetTextboxBorder(e);

            // Is current cell?
            if (dataGridViewParts.CurrentCell != null && e.ColumnIndex == dataGridViewParts.CurrentCell.ColumnIndex && e.RowIndex == dataGridViewParts.CurrentCell.RowIndex && dataGridViewParts.Focused)
            {
                // Paint background without focus border.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);

                // Draw modified border.
                Rectangle bounds = e.CellBounds;
                // Shrinking by one pixel keeps the right and bottom edges of the focus rectangle
                // inside the cell. A 75 by 32 cell yields a 74 by 31 rectangle.
                bounds.Width -= 1;
                bounds.Height -= 1;
                ControlPaint.DrawFocusRectangle(e.Graphics, bounds);

                // No need of default paint anymore.
                e.Handled = true;
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This is a high value method that we should clean up.")]        
        private void DataGridViewPartsCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Remove button was clicked.
            if (e.ColumnIndex == 0)
            {
                var removeColumn = dataGridViewParts.Columns["Remove"];
                if (removeColumn != null)
                {
                    if (PartsListRemoveEvent != null)
                    {
                        // With one row left, the grid is unbound before listeners remove the item.
                        // It stays empty because ZALVEROGridViewDataSource does not rebind an empty
                        // list.
                        if (dataGridViewParts.Rows.Count == 1)
                        {
                            dataGridViewParts.DataSource = null;
                        }

                        // Only the row index is passed on. Listeners own the parts list, do the
                        // removal and rebind the grid.
                        PartsListRemoveEvent(sender, new ZALVEROPartsEventArgs(e.RowIndex)); 
                    }
                }
            }
        }

        /// <summary>
        /// Sets the textbox border.
        /// </summary>
        /// <param name="e">The DataGridViewCellPaintingEventArgs event.</param>
        private static void SetTextboxBorder(DataGridViewCellPaintingEventArgs e)
        {
            var penColor = Color.Black;

            // Column 5 is Qty. The border is drawn 2 pixels inside the cell on every side, so a 75
            // by 32 cell gets a 71 by 28 box starting at (2, 2).
            if (e.ColumnIndex == 5)
            {
                // Draw modified border.
                Rectangle borderBounds = e.CellBounds;
                borderBounds.Width -= 4;
                borderBounds.Height -= 4;
                borderBounds.X += 2;
                borderBounds.Y += 2;

                ControlPaint.DrawBorder(
                    e.Graphics,
                    borderBounds,
                    penColor, 1, ButtonBorderStyle.Solid,
                    penColor, 1, ButtonBorderStyle.Solid,
                    penColor, 1, ButtonBorderStyle.Solid,
                    penColor, 1, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Validates the cell input.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Event args.</param>
        private void DataGridViewPartsCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The row's error text is cleared on every cell validation, so a corrected Qty removes
            // the earlier error.
            dataGridViewParts.Rows[e.RowIndex].ErrorText = String.Empty;

            if (e.ColumnIndex == 5)
            {
                decimal result;

                // Qty must parse as a decimal in the current culture and must not be negative.
                // "2.5" and "0" pass, while "-1", "abc" and an empty cell fail.
                if (!Decimal.TryParse(e.FormattedValue.ToString(), out result) ||
                    result < 0)
                {
                    // Cancelling keeps the editor open on the cell until a valid value is entered.
                    e.Cancel = true;
                    dataGridViewParts.Rows[e.RowIndex].ErrorText = Resource.ZALVEROCatalogViewErrorStr;
                    MessageBox.Show(dataGridViewParts.Rows[e.RowIndex].ErrorText);
                }
            }
        }

        /// <summary>
        /// Grid view cell end edit event handler, updates number of items in the grid.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Event args.</param>
        private void DataGridViewPartsCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Need to manually update the number of items field
            // the binding source events are not getting fired correctly from winforms
            var partItemList = (IList<ZALVEROPartItem>)dataGridViewParts.DataSource;

            // Quantities are summed rather than rows counted. Rows of 2 and 1.5 give 3.5, shown as
            // "Number of Items: 3.5" through the 0.0 format.
            decimal totalCartItems = (from lst in partItemList select lst.Quantity).Sum();
            this.NumberOfItems = string.Format("Number of Items: {0:0.0}", totalCartItems);
        }

        /// <summary>
        /// Occus when the current data source element has changed.
        /// We manually update the number of items in cell ended edit so nothing does anything here.
        /// </summary>
        /// <param name="sender">Source.</param>
        /// <param name="e">Event args.</param>
        private void catalogItemBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }
    }
}
