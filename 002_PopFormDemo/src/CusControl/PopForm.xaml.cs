/*
 * Implements a pick-from-list input: an ID box and a name box, plus a popup (popBoder) holding a
 * grid (dgPop) of ID/NAME rows. When the grid loads, DataProvider picks one of three service
 * calls, and that call's completed handler copies the returned rows into popData and shows them.
 * The search button filters popData into the grid, where a % at the start or end of a term acts as
 * a wildcard. A double-click on a row or the enter button copies the selected row into txtId and
 * txtName and hides the popup. Leaving txtId looks its text up in popData to fill txtName, so the
 * lookup finds something only after a call has completed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using System.Linq;
using PopFormDemo.PopDataWs;

namespace PopFormDemo.CusControl
{
    public partial class PopForm : UserControl
    {
        /// <summary>
        /// Turns single row clicks into a DoubleClick event: dgPop_LoadingRow feeds it each row's
        /// left-button-up, and the constructor routes its DoubleClick to ResultSelected.
        /// </summary>
        private readonly MouseClickManager _gridClickManager;

        public PopForm()
        {
            InitializeComponent();
            // Opacity is applied on Loaded rather than here because properties such as
            // OpacityValue that are set in XAML are assigned only after the constructor has run.
            this.Loaded += new RoutedEventHandler(PopForm_Loaded);
            this._gridClickManager = new MouseClickManager(200);
            this._gridClickManager.DoubleClick += new MouseButtonEventHandler(ResultSelected);
        }
        //data provider
        private PopDataWs.PopDataServiceClient daoWcf;
        //provider type
        public string DataProvider { get; set; }
        //popform title
        public string TitleName { get; set; }
        /// <summary>
        /// Label texts for the popup's two search fields; dgPop_Loaded falls back to "ID: " and
        /// "NAME: " when they are null or empty.
        /// </summary>
        public string PopId { get; set; }
        public string PopName { get; set; }
        public string OpacityValue { get; set; }

        /// <summary>
        /// Every lookup, search and filter runs against this local copy. Completed service calls
        /// append to it and never replace it; while the grid shows it, appended rows show too.
        /// </summary>
        private ObservableCollection<PopFormClass> popData = new ObservableCollection<PopFormClass>();
        /// <summary>
        /// Runs once the control is in the tree, after the XAML-set properties are in place; a null
        /// or empty OpacityValue leaves the border's own opacity untouched.
        /// </summary>
        private void PopForm_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.popBoder != null)
            {
                if (!string.IsNullOrEmpty(this.OpacityValue))
                {
                    this.popBoder.Opacity = Convert.ToDouble(this.OpacityValue);
                }
            }
        }        
       
        /// <summary>
        /// Raised by _gridClickManager rather than by the grid, so it acts on whichever row is
        /// selected at that moment; it does the same as btnPopEnter_Click, and only while the popup
        /// is shown.
        /// </summary>
        private void ResultSelected(object sender, MouseButtonEventArgs e)
        {
            if (this.popBoder.Visibility == Visibility.Visible)
            { 
                // "as" gives null when nothing is selected or the item is not a PopFormClass; then,
                // as with the OK button, nothing changes.
                PopFormClass rowData = this.dgPop.SelectedItem as PopFormClass;
                if (rowData != null)
                {
                    this.txtId.Text = rowData.ID;
                    this.txtName.Text = rowData.NAME;
                    this.popBoder.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Only opens the popup; the grid keeps whatever it showed before, so the result of the
        /// last search is still on screen.
        /// </summary>
        private void btnPop_Click(object sender, RoutedEventArgs e)
        {
            if (this.popBoder.Visibility == Visibility.Collapsed)
            {
                this.popBoder.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Runs when the pointer leaves the box and looks up the typed ID by exact match: for
        /// example "C01" with a row {C01, Alpha} sets txtName to "Alpha". With duplicate IDs the
        /// earliest appended row wins, an unknown ID clears txtName, and an empty ID leaves txtName
        /// unchanged.
        /// </summary>
        private void txtId_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtId.Text))
            { 
                var fitDatas = popData.Where(eFilter => eFilter.ID == this.txtId.Text);
                // Count() and First() each run the filter over popData; before any service call
                // completes popData is empty, so every ID clears the name.
                if (fitDatas.Count() > 0)
                {
                    this.txtName.Text = fitDatas.First().NAME;
                }
                else
                {
                    this.txtName.Text = string.Empty;
                }
            }
        }
              

        /// <summary>
        /// Close and cancel both only hide the popup; txtId and txtName keep their values.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (this.popBoder.Visibility == Visibility.Visible)
            {
                this.popBoder.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Same effect as btnClose_Click.
        /// </summary>
        private void btnPopCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.popBoder.Visibility == Visibility.Visible)
            {
                this.popBoder.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// With no row selected the popup stays open and nothing changes, the same as in
        /// ResultSelected.
        /// </summary>
        private void btnPopEnter_Click(object sender, RoutedEventArgs e)
        {
            if (this.popBoder.Visibility == Visibility.Visible)
            {
                PopFormClass rowData = this.dgPop.SelectedItem as PopFormClass;
                if (rowData != null)
                {
                    this.txtId.Text = rowData.ID;
                    this.txtName.Text = rowData.NAME;
                    this.popBoder.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Filters popData by the popup's two search boxes. A % at the start means ends-with, at
        /// the end means starts-with, and at both ends means contains; a term with no % at either
        /// end must match exactly.
        /// </summary>
        private void btnPopSearch_Click(object sender, RoutedEventArgs e)
        {           
            // Guarantees at least one box has text; the three inner cases cover every combination
            // under that, so one of them always runs.
            if (!string.IsNullOrEmpty(this.txtPopId.Text) || !string.IsNullOrEmpty(this.txtPopName.Text))
            {
                #region Pop ID & Pop NAME
                // ID only. Replace removes every %, not just the edge ones, so "%A%B" becomes an
                // ends-with test for "AB".
                if (!string.IsNullOrEmpty(this.txtPopId.Text) && string.IsNullOrEmpty(this.txtPopName.Text))
                {
                    // Leading % only: for example "%01" keeps rows whose ID ends with "01".
                    if (this.txtPopId.Text.IndexOf('%') == 0 && this.txtPopId.Text.LastIndexOf('%') != this.txtPopId.Text.Length-1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.ID.EndsWith(this.txtPopId.Text.Replace("%", "")));
                        // The filter is a deferred query: Count() runs it once here, and the grid
                        // runs it again when it reads ItemsSource. Unlike popData it raises no
                        // change events, so rows appended later appear only after a new search or
                        // after a completed call rebinds the grid.
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            // Clearing the source leaves the grid empty instead of still showing
                            // the previous result under the message.
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }
                    else if (this.txtPopId.Text.LastIndexOf('%') == this.txtPopId.Text.Length - 1 && this.txtPopId.Text.IndexOf('%') != 0)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.ID.StartsWith(this.txtPopId.Text.Replace("%", "")));
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }
                    else if (this.txtPopId.Text.LastIndexOf('%') == this.txtPopId.Text.Length - 1 && this.txtPopId.Text.IndexOf('%') == 0)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.ID.Contains(this.txtPopId.Text.Replace("%", "")));
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }
                    else
                    {
                        // No % at either end, so the raw text is compared for equality and an
                        // inner % is matched literally.
                        var fitDatas = popData.Where(eFilter => eFilter.ID == this.txtPopId.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }       
                } 
                else if(string.IsNullOrEmpty(this.txtPopId.Text) && !string.IsNullOrEmpty(this.txtPopName.Text))
                {
                    if (this.txtPopName.Text.IndexOf('%') == 0 && this.txtPopName.Text.LastIndexOf('%') != this.txtPopName.Text.Length-1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME.EndsWith(this.txtPopName.Text.Replace("%", "")));
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                            
                        }
                    }
                    else if (this.txtPopName.Text.LastIndexOf('%') == this.txtPopName.Text.Length - 1 && this.txtPopName.Text.IndexOf('%') != 0)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME.StartsWith(this.txtPopName.Text.Replace("%", "")));
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                            
                        }
                    }
                    else if (this.txtPopName.Text.LastIndexOf('%') == this.txtPopName.Text.Length - 1 && this.txtPopName.Text.IndexOf('%') == 0)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME.Contains(this.txtPopName.Text.Replace("%", "")));
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                            
                        }
                    }
                    else
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME == this.txtPopName.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                            
                        }
                    }        
                }
                else if (!string.IsNullOrEmpty(this.txtPopId.Text) && !string.IsNullOrEmpty(this.txtPopName.Text))
                {
                    // For example ID "%01" with name "Alpha" keeps rows whose ID ends with "01"
                    // and whose NAME equals "Alpha".
                    if (this.txtPopId.Text.IndexOf('%') == 0 && this.txtPopId.Text.LastIndexOf('%') != this.txtPopId.Text.Length - 1 && this.txtPopName.Text.IndexOf('%') == -1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.ID.EndsWith(this.txtPopId.Text.Replace("%", "")) && eFilter.NAME == this.txtPopName.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                        
                        }
                    }
                    else if (this.txtPopId.Text.LastIndexOf('%') == this.txtPopId.Text.Length - 1 && this.txtPopId.Text.IndexOf('%') != 0 && this.txtPopName.Text.IndexOf('%') == -1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.ID.StartsWith(this.txtPopId.Text.Replace("%", "")) && eFilter.NAME == this.txtPopName.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }
                    else if (this.txtPopId.Text.LastIndexOf('%') == this.txtPopId.Text.Length - 1 && this.txtPopId.Text.IndexOf('%') == 0 && this.txtPopName.Text.IndexOf('%') == -1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.ID.Contains(this.txtPopId.Text.Replace("%", "")) && eFilter.NAME == this.txtPopName.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                            
                        }
                    }
                    else if (this.txtPopName.Text.IndexOf('%') == 0 && this.txtPopName.Text.LastIndexOf('%') != this.txtPopName.Text.Length - 1 && this.txtPopId.Text.IndexOf('%') == -1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME.EndsWith(this.txtPopName.Text.Replace("%", "")) && eFilter.ID == this.txtPopId.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                            
                        }
                    }
                    else if (this.txtPopName.Text.LastIndexOf('%') == this.txtPopName.Text.Length - 1 && this.txtPopName.Text.IndexOf('%') != 0 && this.txtPopId.Text.IndexOf('%') == -1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME.StartsWith(this.txtPopName.Text.Replace("%", "")) && eFilter.ID == this.txtPopId.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }
                    else if (this.txtPopName.Text.LastIndexOf('%') == this.txtPopName.Text.Length - 1 && this.txtPopName.Text.IndexOf('%') == 0 && this.txtPopId.Text.IndexOf('%') == -1)
                    {
                        var fitDatas = popData.Where(eFilter => eFilter.NAME.Contains(this.txtPopName.Text.Replace("%", "")) && eFilter.ID == this.txtPopId.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }
                    else
                    {
                        // Reached when both boxes contain a %, or when a % sits only inside a
                        // term. For example ID "C%" with name "%a%" compares both strings
                        // literally, so only a row whose ID is "C%" and whose NAME is "%a%"
                        // matches.
                        var fitDatas = popData.Where(eFilter => eFilter.NAME == this.txtPopName.Text && eFilter.ID == this.txtPopId.Text);
                        if (fitDatas.Count() > 0)
                        {
                            this.dgPop.ItemsSource = fitDatas;
                        }
                        else
                        {
                            this.dgPop.ItemsSource = null;
                            MessageBox.Show("No Records!!");                           
                        }
                    }                
                }
                #endregion
            }
            else
            {
                // Rebinds to the observable popData, so the full list shows and later appends
                // appear again.
                this.dgPop.ItemsSource = popData;
            }           
        }
               

        /// <summary>
        /// The grid reuses rows, so LoadingRow can fire again for a row that already has the
        /// handler. Removing first keeps it attached at most once: removal is a no-op when the
        /// handler is absent, and delegates to the same method and target compare equal.
        /// </summary>
        private void dgPop_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.MouseLeftButtonUp -= new MouseButtonEventHandler(this._gridClickManager.HandleClick);
            e.Row.MouseLeftButtonUp += new MouseButtonEventHandler(this._gridClickManager.HandleClick);
        }

        /// <summary>
        /// Sets the popup labels and then starts the data load; because this hangs on the grid's
        /// Loaded event, the call starts only once the grid is in the tree.
        /// </summary>
        private void dgPop_Loaded(object sender, RoutedEventArgs e)
        {
            //load data

            if (string.IsNullOrEmpty(TitleName))
                    this.lblPopTitle.Text = string.Empty;
                else this.lblPopTitle.Text = TitleName;
            if (string.IsNullOrEmpty(PopId))
                    this.lblPopId.Text = "ID: ";
                else this.lblPopId.Text = PopId;
            if (string.IsNullOrEmpty(PopName))
                    this.lblPopName.Text = "NAME: ";
                else this.lblPopName.Text = PopName;


            //connection
            if (!string.IsNullOrEmpty(DataProvider))
            {
                
                    #region Wcf provider
                    // Only these three names start a call; an empty or unknown DataProvider leaves
                    // popData empty, so searches and ID lookups find nothing.
                    switch (DataProvider)                    
                    {
                        case "GetSqlCustomersData":
                                // Creates a new client on each Loaded run. The call is
                                // asynchronous, so popData fills only when the matching Completed
                                // handler runs, and each run's rows are appended to what is
                                // already there.
                                this.daoWcf = new PopFormDemo.PopDataWs.PopDataServiceClient();
                                this.daoWcf.GetSqlCustomersDataCompleted += new EventHandler<PopFormDemo.PopDataWs.GetSqlCustomersDataCompletedEventArgs>(daoWcf_GetSqlCustomersDataCompleted);
                                this.daoWcf.GetSqlCustomersDataAsync();
                            break;
                        case "GetSqlProductsData":
                                this.daoWcf = new PopFormDemo.PopDataWs.PopDataServiceClient();
                                this.daoWcf.GetSqlProductsDataCompleted += new EventHandler<PopFormDemo.PopDataWs.GetSqlProductsDataCompletedEventArgs>(daoWcf_GetSqlProductsDataCompleted);
                                this.daoWcf.GetSqlProductsDataAsync();
                           break;
                        case "GetSqlEmployeesData":
                                this.daoWcf = new PopFormDemo.PopDataWs.PopDataServiceClient();
                                this.daoWcf.GetSqlEmployeesDataCompleted += new EventHandler<PopFormDemo.PopDataWs.GetSqlEmployeesDataCompletedEventArgs>(daoWcf_GetSqlEmployeesDataCompleted);
                                this.daoWcf.GetSqlEmployeesDataAsync();
                           break;
                    }
                    #endregion         
            }            
        }



        /// <summary>
        /// Copies each returned item from the service's PopFormClass into the local
        /// CusControl.PopFormClass, since the namespace's own type wins over the imported one. It
        /// appends each copy to popData and binds the grid to popData. The three completed handlers
        /// differ only in their event args type and message text.
        /// </summary>
        private void daoWcf_GetSqlEmployeesDataCompleted(object sender, PopFormDemo.PopDataWs.GetSqlEmployeesDataCompletedEventArgs e)
        {
            try
            {
                ObservableCollection<PopFormDemo.PopDataWs.PopFormClass> results = e.Result;

                // An empty result leaves popData and the grid unchanged; a null result throws
                // inside the try and is reported by the message box.
                if (results.Count > 0)
                {
                    foreach (var item in results)
                    {
                        PopFormClass pfClass = new PopFormClass();
                        pfClass.ID = item.ID;
                        pfClass.NAME = item.NAME;
                        popData.Add(pfClass);
                    }
                    // Rebinding to popData replaces any filtered search result with the full list.
                    this.dgPop.ItemsSource = popData;
                }
            }
            catch (Exception ex)
            {

                // If something fails part way through the loop, the rows already appended stay in
                // popData.
                MessageBox.Show("daoWcf_GetSqlEmployeesDataCompleted Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as daoWcf_GetSqlEmployeesDataCompleted, for the products call.
        /// </summary>
        private void daoWcf_GetSqlProductsDataCompleted(object sender, PopFormDemo.PopDataWs.GetSqlProductsDataCompletedEventArgs e)
        {
            try
            {
                ObservableCollection<PopFormDemo.PopDataWs.PopFormClass> results = e.Result;

                if (results.Count > 0)
                {
                    foreach (var item in results)
                    {
                        PopFormClass pfClass = new PopFormClass();
                        pfClass.ID = item.ID;
                        pfClass.NAME = item.NAME;
                        popData.Add(pfClass);
                    }
                    this.dgPop.ItemsSource = popData;
                }
            }

            catch (Exception ex)
            {

                MessageBox.Show("daoWcf_GetSqlProductsDataCompleted Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as daoWcf_GetSqlEmployeesDataCompleted, for the customers call.
        /// </summary>
        private void daoWcf_GetSqlCustomersDataCompleted(object sender, PopFormDemo.PopDataWs.GetSqlCustomersDataCompletedEventArgs e)
        {
            try
            {
                ObservableCollection<PopFormDemo.PopDataWs.PopFormClass> results = e.Result;

                if (results.Count > 0)
                {
                    foreach(var item in results)
                    {
                        PopFormClass pfClass = new PopFormClass();
                        pfClass.ID = item.ID;
                        pfClass.NAME = item.NAME;
                        popData.Add(pfClass);
                    }
                    this.dgPop.ItemsSource = popData;
                }
            }

            catch (Exception ex) {

                MessageBox.Show("daoWcf_GetSqlCustomersDataCompleted Exception: " + ex.Message);
            }
        }
        

    }
}
