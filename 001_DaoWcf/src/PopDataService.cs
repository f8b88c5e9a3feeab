/*
 * Serves the three contract operations by passing a fixed SQL query to one shared helper, which
 * maps the first two columns of each result row into a PopFormClass ID and NAME. The constructor
 * reads the connection string once per service instance, and every query reuses it. Each query
 * orders by its first column, so results come back sorted by ID. PopFormClass is the data contract
 * that WCF serializes back to callers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace DaoWcf
{
    public class PopDataService : IPopDataService
    {
        string SqlConString;
        public PopDataService()
        {
            // If the configuration has no "NorthWindDb" entry, the indexer returns null and this
            // line throws, so the service cannot be constructed.
            this.SqlConString = System.Configuration.ConfigurationManager.ConnectionStrings["NorthWindDb"].ConnectionString;
        }
        public List<PopFormClass> GetSqlCustomersData()
        {
            List<PopFormClass> list = new List<PopFormClass>();
            try
            {
                list = GetPopData("select CustomerID, CompanyName from Customers order by 1");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        public List<PopFormClass> GetSqlProductsData()
        {
            List<PopFormClass> list = new List<PopFormClass>();
            try
            {
                list = GetPopData("select ProductID, ProductName from Products order by 1");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        public List<PopFormClass> GetSqlEmployeesData()
        {
            List<PopFormClass> list = new List<PopFormClass>();
            try
            {
                // Three columns are selected but GetPopData reads only the first two, so NAME
                // receives LastName and FirstName is not returned.
                list = GetPopData("select EmployeeID, LastName, FirstName from Employees order by 1");
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return list;
        }

        private List<PopFormClass> GetPopData(string strSql)
        {
            List<PopFormClass> list = new List<PopFormClass>();
            using (SqlConnection con = new SqlConnection(this.SqlConString))
            {
                con.Open();
                SqlCommand cmd = new SqlCommand(strSql, con);
                var reader = cmd.ExecuteReader();
                // Each row becomes one item; a query with no rows returns an empty list rather
                // than null.
                while (reader.Read())
                {
                    PopFormClass c = new PopFormClass();
                    c.ID = Convert.ToString(reader[0]);
                    c.NAME = Convert.ToString(reader[1]);
                    list.Add(c);
                }
            }
            return list;
        }
    }
    [DataContract]
    public class PopFormClass
    {
        private string id, name;

        [DataMember]
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        [DataMember]
        public string NAME
        {
            get { return name; }
            set { name = value; }
        }
    }
}
