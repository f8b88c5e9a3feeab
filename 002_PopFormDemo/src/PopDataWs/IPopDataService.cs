#pragma warning disable 1591

namespace PopFormDemo.PopDataWs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PopDataWs.IPopDataService")]
    public interface IPopDataService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPopDataService/GetSqlCustomersData", ReplyAction="http://tempuri.org/IPopDataService/GetSqlCustomersDataResponse")]
        System.IAsyncResult BeginGetSqlCustomersData(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<PopFormDemo.PopDataWs.PopFormClass> EndGetSqlCustomersData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPopDataService/GetSqlEmployeesData", ReplyAction="http://tempuri.org/IPopDataService/GetSqlEmployeesDataResponse")]
        System.IAsyncResult BeginGetSqlEmployeesData(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<PopFormDemo.PopDataWs.PopFormClass> EndGetSqlEmployeesData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IPopDataService/GetSqlProductsData", ReplyAction="http://tempuri.org/IPopDataService/GetSqlProductsDataResponse")]
        System.IAsyncResult BeginGetSqlProductsData(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<PopFormDemo.PopDataWs.PopFormClass> EndGetSqlProductsData(System.IAsyncResult result);
    }

}

#pragma warning restore 1591
