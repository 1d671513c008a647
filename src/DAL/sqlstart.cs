using System;
using System.Data;
using System.Data.Sql;
using System.Linq;
using System.ServiceProcess;

//Use this Class to Start MS SQL Server Instances running on your Local Machine.
//Retrieve the MS SQL Instance on the Machine via SqlDataSourceEnumerator Class. Then implement a check on the services list of the Machine and start all stopped instances.

namespace DAL
{
    class sqlstart
    {
        public void StartAllSQLServices(bool showErrorMessage)
        {
            //We need Instance Names...
            System.Data.DataTable dt = new System.Data.DataTable();

            // Copies instance names out of the enumerator result; nothing below reads this table.
            dt.Columns.Add("InstanceName", typeof(string));

            // Network enumeration of SQL Server sources: it can be slow and can miss instances.
            // The default instance reports an empty InstanceName.
            DataTable dtSources = SqlDataSourceEnumerator.Instance.GetDataSources();

            foreach (DataRow row in dtSources.Rows)
            {
                // Append findings to datatable
                dt.Rows.Add(new object[] { row["InstanceName"] });
            }

            ServiceController[] services = ServiceController.GetServices();
            int Services_Started = 0;
            int Services_Count = services.Count();

            foreach (ServiceController service in services)
            {
                if (service.Status == ServiceControllerStatus.Stopped)
                {
                    foreach (DataRow row in dtSources.Rows)
                    {
                        // Named instances run as the Windows service "MSSQL$<name>"; the default
                        // instance reports an empty name and runs as the service MSSQLSERVER.
                        string SourceInstance = row["InstanceName"]?.ToString();
                        string InstanceName = string.IsNullOrEmpty(SourceInstance) ? "MSSQLSERVER" : "MSSQL$" + SourceInstance;

                        //Instance Found. Now Start it!
                        if (service.ServiceName == InstanceName)
                        {
                            try
                            {
                                // Start only requests the start and does not wait for Running. It
                                // typically needs administrator rights.
                                service.Start();
                                Services_Started++;
                            }
                            catch (Exception ex)
                            {
                                // When showErrorMessage is false, start failures are silently
                                // ignored.
                                if (showErrorMessage)
                                {
                                    throw new Exception("Error in Class ServiceSwitch.StartAllSQLServices: " + ex.Message);
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
