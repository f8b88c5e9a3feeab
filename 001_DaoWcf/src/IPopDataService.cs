/*
 * Declares three WCF operations, each returning a list of ID and name pairs read from one database
 * table.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace DaoWcf
{
    [ServiceContract]
    public interface IPopDataService
    {
        [OperationContract]
        List<PopFormClass> GetSqlCustomersData();
        [OperationContract]
        List<PopFormClass> GetSqlEmployeesData();
        [OperationContract]
        List<PopFormClass> GetSqlProductsData();
    }
}
