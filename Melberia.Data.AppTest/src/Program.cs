/*
 * Points Command at the SQLite file named first and runs the schema script that sits beside the
 * program. It then stores any missing demographic groups before saving the customer, because
 * Persist expects the items of a many-to-many list to be stored already. The customer's Save
 * commits or rolls back as one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Melberia.Data.SqlBuilder;
using Melberia.Data.SqlTypes;
using Microsoft.Data.Sqlite;

namespace Melberia.Data.AppTest
{
    /// <summary>
    /// Saves a customer with its demographic groups in a SQLite file, then prints the customer read
    /// back by its key and every link row.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: Melberia.Data.AppTest <database file> <CustomerID> <CompanyName> [CustomerTypeID ...]");
                return 1;
            }
            // These statics must be set before any Command or Persist call, because every
            // connection is opened from them.
            Command.ProviderFactory = SqliteFactory.Instance;
            Command.ConnectionString = new SqliteConnectionStringBuilder { DataSource = args[0] }.ToString();
            SqlTypeFactory.Initialize();
            // The script runs through ExecuteQuery, and its DataTable result is dropped.
            new Command().ExecuteQuery(
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Melberia.Data.AppTest.sql")), ReturnType.DataTable);

            List<CustomerDemographics> groups = new List<CustomerDemographics>();
            for (int i = 3; i < args.Length; i++)
            {
                CustomerDemographics group = new CustomerDemographics();
                group.CustomerTypeID = args[i];
                // Get returns false when no row has this ID; the ID then doubles as the
                // description of a new group, so a type ID such as retail is stored with
                // CustomerDesc retail.
                if (!group.Get())
                {
                    group.CustomerDesc = args[i];
                    group.Save();
                }
                groups.Add(group);
            }

            Customer customer = new Customer(args[1]);
            customer.CompanyName = args[2];
            customer.CustomerCustomerDemo = groups;
            customer.Save();

            customer = new Customer(args[1]);
            Console.WriteLine("Customer " + customer.CustomerID + ": " + customer.CompanyName);

            SelectBuilder select = new SelectBuilder();
            // One entry holding both names works because ToString joins the entries with ", ".
            select.Select.Add("CustomerID, CustomerTypeID");
            select.TableName = "CustomerCustomerDemo";
            select.OrderBy = "CustomerID, CustomerTypeID";
            Command cmd = new Command();
            cmd.CommandText = select.ToString();
            foreach (DataRow row in ((DataTable)cmd.ExecuteQuery(ReturnType.DataTable)).Rows)
            {
                Console.WriteLine("CustomerCustomerDemo " + row["CustomerID"] + " " + row["CustomerTypeID"]);
            }
            return 0;
        }
    }
}
