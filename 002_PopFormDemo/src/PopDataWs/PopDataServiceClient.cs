#pragma warning disable 1591

namespace PopFormDemo.PopDataWs {
    using System.Collections.ObjectModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSqlCustomersDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSqlCustomersDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObservableCollection<PopFormClass> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<PopFormClass>)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSqlEmployeesDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSqlEmployeesDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObservableCollection<PopFormClass> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<PopFormClass>)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSqlProductsDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSqlProductsDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObservableCollection<PopFormClass> Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ObservableCollection<PopFormClass>)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PopDataServiceClient : System.ServiceModel.ClientBase<IPopDataService> {
        
        public PopDataServiceClient() {
        }
        
        public event System.EventHandler<GetSqlCustomersDataCompletedEventArgs> GetSqlCustomersDataCompleted;
        
        public event System.EventHandler<GetSqlEmployeesDataCompletedEventArgs> GetSqlEmployeesDataCompleted;
        
        public event System.EventHandler<GetSqlProductsDataCompletedEventArgs> GetSqlProductsDataCompleted;
        
        private System.IAsyncResult OnBeginGetSqlCustomersData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSqlCustomersData(callback, asyncState);
        }
        
        private object[] OnEndGetSqlCustomersData(System.IAsyncResult result) {
            return new object[] { base.Channel.EndGetSqlCustomersData(result) };
        }
        
        private void OnGetSqlCustomersDataCompleted(object state) {
            if ((this.GetSqlCustomersDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSqlCustomersDataCompleted(this, new GetSqlCustomersDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSqlCustomersDataAsync() {
            base.InvokeAsync(this.OnBeginGetSqlCustomersData, null, this.OnEndGetSqlCustomersData, this.OnGetSqlCustomersDataCompleted, null);
        }
        
        private System.IAsyncResult OnBeginGetSqlEmployeesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSqlEmployeesData(callback, asyncState);
        }
        
        private object[] OnEndGetSqlEmployeesData(System.IAsyncResult result) {
            return new object[] { base.Channel.EndGetSqlEmployeesData(result) };
        }
        
        private void OnGetSqlEmployeesDataCompleted(object state) {
            if ((this.GetSqlEmployeesDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSqlEmployeesDataCompleted(this, new GetSqlEmployeesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSqlEmployeesDataAsync() {
            base.InvokeAsync(this.OnBeginGetSqlEmployeesData, null, this.OnEndGetSqlEmployeesData, this.OnGetSqlEmployeesDataCompleted, null);
        }
        
        private System.IAsyncResult OnBeginGetSqlProductsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSqlProductsData(callback, asyncState);
        }
        
        private object[] OnEndGetSqlProductsData(System.IAsyncResult result) {
            return new object[] { base.Channel.EndGetSqlProductsData(result) };
        }
        
        private void OnGetSqlProductsDataCompleted(object state) {
            if ((this.GetSqlProductsDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSqlProductsDataCompleted(this, new GetSqlProductsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSqlProductsDataAsync() {
            base.InvokeAsync(this.OnBeginGetSqlProductsData, null, this.OnEndGetSqlProductsData, this.OnGetSqlProductsDataCompleted, null);
        }
        
        protected override IPopDataService CreateChannel() {
            return new PopDataServiceClientChannel(this);
        }
        
        private class PopDataServiceClientChannel : ChannelBase<IPopDataService>, IPopDataService {
            
            public PopDataServiceClientChannel(System.ServiceModel.ClientBase<IPopDataService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetSqlCustomersData(System.AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetSqlCustomersData", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<PopFormClass> EndGetSqlCustomersData(System.IAsyncResult result) {
                return ((ObservableCollection<PopFormClass>)(base.EndInvoke("GetSqlCustomersData", new object[0], result)));
            }
            
            public System.IAsyncResult BeginGetSqlEmployeesData(System.AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetSqlEmployeesData", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<PopFormClass> EndGetSqlEmployeesData(System.IAsyncResult result) {
                return ((ObservableCollection<PopFormClass>)(base.EndInvoke("GetSqlEmployeesData", new object[0], result)));
            }
            
            public System.IAsyncResult BeginGetSqlProductsData(System.AsyncCallback callback, object asyncState) {
                return base.BeginInvoke("GetSqlProductsData", new object[0], callback, asyncState);
            }
            
            public ObservableCollection<PopFormClass> EndGetSqlProductsData(System.IAsyncResult result) {
                return ((ObservableCollection<PopFormClass>)(base.EndInvoke("GetSqlProductsData", new object[0], result)));
            }
        }
    }
}

#pragma warning restore 1591
