/*
 * Reads and writes the weighing database over OleDb. The connection string is built once from two
 * app settings, and each call opens a fresh connection that its using block closes on return. Most
 * weighmaster lookups join vehicle and material and turn each row into a WeighInfo, mapping empty
 * weight columns to 0. Serial numbers go through the lastserialno table: GetAddNewWeighInfo reads
 * the stored value for a new entry, and SaveWeighInfo overwrites it while inserting the weighing
 * and its billing row in one transaction. Vehicles are listed by GetVehicles and deleted, updated
 * or inserted by SaveVehicle.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.OleDb;

using WeighBill.BusinessObjects;


namespace WeighBill.Data
{
    public class DataAccess
    {
        /// <summary>
        /// These settings are read once, when the class is first used; a key absent from the
        /// settings yields null, which the concatenation below treats as empty text.
        /// </summary>
        public static readonly string provider = ConfigurationManager.AppSettings["Provider"];
        public static readonly string database = ConfigurationManager.AppSettings["AccessDB"];

        /// <summary>
        /// No separator is added after provider, so the Provider setting must carry its own
        /// trailing semicolon before Data Source. The database file is looked up relative to the
        /// application's base directory.
        /// </summary>
        public static readonly string connectionString = provider + "Data Source=" + AppContext.BaseDirectory + @"\" + database;
        /// <summary>
        /// Passed as a parameter value wherever a date is absent, so the column receives a database
        /// NULL rather than a .NET null.
        /// </summary>
        public static readonly object DBNullValue = DBNull.Value;
        public DataAccess() { }
        /// <summary>
        /// Runs the given SQL text exactly as passed, with no parameters, and discards the
        /// affected-row count.
        /// </summary>
        public void DeleteRecordsFromDB(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(connectionString))
            {
                con.Open();
                OleDbCommand command = new OleDbCommand(sql, con);
                command.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Fill copies the rows into a disconnected DataTable, so the returned table stays usable
        /// after the using block closes the connection.
        /// </summary>
        public System.Data.DataTable SelectRecordsFromDB(string sql)
        {
            using (OleDbConnection con = new OleDbConnection(connectionString))
            {
                con.Open();
                OleDbCommand command = new OleDbCommand(sql, con);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                System.Data.DataTable dtbl = new System.Data.DataTable();
                adapter.Fill(dtbl);
                return dtbl;
            }
        }



        private static string stringWhereClause = "";
        private static string baseSqlQuery = @"select wm.srno as [SerialNo], " +
           @" m.matname as [MaterialName], " +
           @" wm.grossweight, wm.tareweight, wm.netweight, " +
           @" wm.weighdate, wm.grossweightdate, wm.tareweightdate, " +
            @" wm.vehicleregno, wm.amount, wm.weighstatus, " +
           @" v.vehname as [VehicleName], wm.containerno as [ContainerNo] " +
           @" from (weighmaster wm " +
           @" left join vehicle v on wm.vehno = v.vehno) " +
           @" left join material m on wm.matno = m.matno " +
           @" " + stringWhereClause + @" order by wm.srno";

        /// <summary>
        /// Returns the first row whose srno equals the argument. When nothing matches, it returns a
        /// new WeighInfo with every property at its default. A null srno is searched as empty text.
        /// </summary>
        public WeighInfo SelectRecordForFindDataGrid(string srno)
        {
            using (OleDbConnection sqlconnection1 = new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                string strSQL = @"select wm.srno as [SerialNo], " +
                                @" m.matname as [MaterialName], " +
                                @" wm.grossweight, wm.tareweight, wm.netweight, " +
                                @" wm.weighdate, wm.grossweightdate, wm.tareweightdate, " +
                                @" wm.vehicleregno, wm.amount, wm.weighstatus, " +
                                @" v.vehname as [VehicleName], wm.containerno as [ContainerNo] " +
                                @" from (weighmaster wm " +
                                @" left join vehicle v on wm.vehno = v.vehno) " +
                                @" left join material m on wm.matno = m.matno " +
                                @" where srno = ? order by wm.srno";
                OleDbCommand command = new OleDbCommand(strSQL, sqlconnection1);
                command.Parameters.Add(new OleDbParameter("srno", srno ?? ""));
                // The reader is not closed on its own; closing the connection at the end of the
                // using block ends it.
                OleDbDataReader wm = command.ExecuteReader();
                while (wm.Read())
                {
                    // DBNull formats as empty text, so a NULL weight column becomes 0 before
                    // Convert.ToInt32 sees it. Only the first row is used, because the return
                    // leaves the loop at once.
                    return new WeighInfo()
                    {
                        SerialNo = wm["SerialNo"].ToString(),
                        MaterialName = wm["MaterialName"].ToString(),
                        GrossWeight = wm["GrossWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["GrossWeight"]),
                        TareWeight = wm["TareWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["TareWeight"]),
                        NetWeight = wm["NetWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["NetWeight"]),
                        WeighDate = (DateTime)wm["WeighDate"],
                        Amount = Convert.ToInt32(wm["Amount"]),
                        WeighStatus = wm["WeighStatus"].ToString(),
                        VehicleName = wm["VehicleName"].ToString(),
                        ContainerNo = wm["ContainerNo"].ToString()
                    };

                }
                // Reached when no row matches; SerialNo is then null, which is how a caller can
                // tell this apart from a found record.
                return new WeighInfo();
            }
        }

        /// <summary>
        /// Finds this vehicle's weighmaster row still in status N with the highest srno and returns
        /// only its serial and tare weight. For example, rows A00007 and A00012 both in status N
        /// give A00012.
        /// </summary>
        public WeighInfo GetRecentNewWeight(string vehicleregno)
        {
            using (OleDbConnection sqlconnection1 =
          new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                string strSQL = " select top 1 wm.srno as [SerialNo], wm.TareWeight " +
                         @" from weighmaster wm " +
                         @" where vehicleregno = ? and weighstatus = 'N' order by wm.srno desc";
                OleDbCommand command = new OleDbCommand(strSQL, sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehicleregno", vehicleregno ?? ""));
                OleDbDataReader wm = command.ExecuteReader();
                if (wm.Read())
                {
                    return new WeighInfo()
                    {
                        SerialNo = wm["SerialNo"].ToString(),
                        TareWeight = wm["TareWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["TareWeight"]),
                    };
                }
                else
                {
                    // No open row gives null here rather than an empty WeighInfo, unlike
                    // SelectRecordForFindDataGrid.
                    return null;
                }
            }
        }
        /// <summary>
        /// Uses the same filter as GetRecentNewWeight but returns every matching row, newest srno
        /// first, with the weights, dates, material name, amount, status, vehicle number and
        /// container. An empty list means the vehicle has no row in status N.
        /// </summary>
        public List<WeighInfo> GetRecentNewWeightOld(string vehicleregno)
        {
            using (OleDbConnection sqlconnection1 =
           new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                string strSQL = "select wm.srno as [SerialNo], " +
                         @" m.matname as [MaterialName], " +
                         @" wm.grossweight, wm.tareweight, wm.netweight, " +
                         @" wm.weighdate, wm.grossweightdate, wm.tareweightdate, " +
                         @" wm.vehicleregno, wm.amount, wm.weighstatus, " +
                         @" wm.vehno as [VehicleNo], v.vehname as [VehicleName], " +
                         @" wm.containerno as [ContainerNo] " +
                         @" from (weighmaster wm " +
                         @" left join vehicle v on wm.vehno = v.vehno) " +
                         @" left join material m on wm.matno = m.matno " +
                         @" where vehicleregno = ? and weighstatus = 'N' order by wm.srno desc";
                OleDbCommand command = new OleDbCommand(strSQL, sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehicleregno", vehicleregno ?? ""));
                OleDbDataReader wm = command.ExecuteReader();
                List<WeighInfo> weights = new List<WeighInfo>();
                while (wm.Read())
                {
                    weights.Add(new WeighInfo()
                    {
                        SerialNo = wm["SerialNo"].ToString(),
                        MaterialName = wm["MaterialName"].ToString(),
                        GrossWeight = wm["GrossWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["GrossWeight"]),
                        TareWeight = wm["TareWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["TareWeight"]),
                        NetWeight = wm["NetWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["NetWeight"]),
                        WeighDate = (DateTime)wm["WeighDate"],
                        Amount = Convert.ToInt32(wm["Amount"]),
                        WeighStatus = wm["WeighStatus"].ToString(),
                        VehicleNo = Convert.ToInt32(wm["VehicleNo"]),
                        ContainerNo = wm["ContainerNo"].ToString()
                    });
                }

                return weights;
            }
        }


        public void RemoveRecords()
        {
        }

        /// <summary>
        /// With no where clause, the update sets srno in every row of lastserialno to the given
        /// value, inside its own transaction.
        /// </summary>
        public void UpdateSerialNumber(string NewSerialNo)
        {
            using (OleDbConnection sqlconnection1 =
            new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                using (OleDbTransaction objTransaction = sqlconnection1.BeginTransaction())
                {
                    // OleDb binds parameters by position, not by name, so the single parameter
                    // added below fills @MY_VALUE even though it is named srno.
                    using (OleDbCommand sqlSaveRegister = new OleDbCommand("UPDATE lastserialno SET srno = @MY_VALUE", sqlconnection1, objTransaction))
                    {
                        sqlSaveRegister.Parameters.Add(new OleDbParameter("srno", NewSerialNo));
                        sqlSaveRegister.ExecuteNonQuery();
                    }
                    // Commit is reached only if the update did not throw; disposing an uncommitted
                    // transaction rolls it back.
                    objTransaction.Commit();
                }
            }
        }

        /// <summary>
        /// Lists one vehicle's rows whose basesrno equals srno, in ascending srno order, mapping
        /// empty weight columns to 0 as the other lookups do.
        /// </summary>
        public List<WeighInfo> GetWeightsByBaseSNoAndRegNo(string srno, string vehicleregno)
        {
            using (OleDbConnection sqlconnection1 =
             new OleDbConnection(connectionString))
            {
                string strSQL = @"select wm.srno as [SerialNo], " +
                                @" m.matname as [MaterialName], " +
                                @" wm.grossweight, wm.tareweight, wm.netweight, " +
                                @" wm.weighdate, wm.grossweightdate, wm.tareweightdate, " +
                                @" wm.vehicleregno, wm.amount, wm.weighstatus, " +
                                @" wm.vehno as [VehicleNo], v.vehname as [VehicleName], " +
                                @" wm.containerno as [ContainerNo] " +
                                @" from (weighmaster wm " +
                                @" left join vehicle v on wm.vehno = v.vehno) " +
                                @" left join material m on wm.matno = m.matno " +
                                @" where wm.vehicleregno = ? " +
                                @" and wm.basesrno = ? " +
                                @" order by wm.srno";
                sqlconnection1.Open();
                OleDbCommand command = new OleDbCommand(strSQL, sqlconnection1);
                // Placeholders are filled by position, so vehicleregno must be added before
                // basesrno to match the where clause; swapping these two Add calls would swap the
                // filters.
                command.Parameters.Add(new OleDbParameter("vehicleregno", vehicleregno ?? ""));
                command.Parameters.Add(new OleDbParameter("basesrno", srno ?? ""));
                OleDbDataReader wm = command.ExecuteReader();

                List<WeighInfo> weights = new List<WeighInfo>();
                while (wm.Read())
                {
                    weights.Add(new WeighInfo()
                    {
                        SerialNo = wm["SerialNo"].ToString(),
                        MaterialName = wm["MaterialName"].ToString(),
                        GrossWeight = wm["GrossWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["GrossWeight"]),
                        TareWeight = wm["TareWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["TareWeight"]),
                        NetWeight = wm["NetWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["NetWeight"]),
                        WeighDate = (DateTime)wm["WeighDate"],
                        Amount = Convert.ToInt32(wm["Amount"]),
                        WeighStatus = wm["WeighStatus"].ToString(),
                        VehicleNo = Convert.ToInt32(wm["VehicleNo"]),
                        ContainerNo = wm["ContainerNo"].ToString()
                    });
                }

                return weights;
            }

        }


        /// <summary>
        /// Returns the remarks of the first reminder row for the vehicle, or empty text when there
        /// is none; a NULL remarks value also comes back as empty text.
        /// </summary>
        public string GetReminder(string vehicleregno)
        {
            using (OleDbConnection sqlconnection1 =
          new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                OleDbCommand command = new OleDbCommand("select remarks from reminder where vehicleregno = ?", sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehicleregno", vehicleregno ?? ""));
                OleDbDataReader reader = command.ExecuteReader();
                return reader.Read() ? reader["remarks"].ToString() : "";
            }
        }
        /// <summary>
        /// Prefills a new entry whose serial is the value stored in lastserialno, unchanged. This
        /// method does not advance the serial; SaveWeighInfo later stores whatever NewSerialNo its
        /// caller supplies.
        /// </summary>
        public WeighInfo GetAddNewWeighInfo()
        {
            using (OleDbConnection sqlconnection1 =
             new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                // Only the first row returned is read, and the updates in this class set srno in
                // all rows of lastserialno alike.
                OleDbCommand command = new OleDbCommand("select srno from lastserialno", sqlconnection1);
                OleDbDataReader wdr = command.ExecuteReader();
                // An empty lastserialno gives the starting serial A00001. A new entry starts in
                // status N with zero weights and amount, vehicle number 1 and customer code 0, and
                // all its dates stay null.
                return new WeighInfo()
                {
                    SerialNo = wdr.Read() ? wdr["srno"].ToString() : "A00001",
                    VehicleRegNo = "",
                    Amount = 0,
                    WeighStatus = "N",
                    GrossWeight = 0,
                    TareWeight = 0,
                    NetWeight = 0,
                    ContainerNo = "",
                    MaterialNo = 0,
                    VehicleNo = 1,
                    CustomerCode = 0,
                };
            }
        }

        /// <summary>
        /// Works like GetWeightsByBaseSNoAndRegNo without the basesrno filter. It is the only list
        /// in this class that also fills VehicleRegNo on each WeighInfo.
        /// </summary>
        public List<WeighInfo> GetWeighInfosByVehRegNo(string vehicleregno)
        {
            using (OleDbConnection sqlconnection1 =
                new OleDbConnection(connectionString))
            {
                string strSQL = @"select wm.srno as [SerialNo], " +
                                @" m.matname as [MaterialName], " +
                                @" wm.grossweight, wm.tareweight, wm.netweight, " +
                                @" wm.weighdate, wm.grossweightdate, wm.tareweightdate, " +
                                @" wm.vehicleregno, wm.amount, wm.weighstatus, " +
                                @" wm.vehno as [VehicleNo], v.vehname as [VehicleName], " +
                                @" wm.containerno as [ContainerNo] " +
                                @" from (weighmaster wm " +
                                @" left join vehicle v on wm.vehno = v.vehno) " +
                                @" left join material m on wm.matno = m.matno " +
                                @" where wm.vehicleregno = ?" +
                                @" order by wm.srno";
                sqlconnection1.Open();
                OleDbCommand command = new OleDbCommand(strSQL, sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehicleregno", vehicleregno ?? ""));
                OleDbDataReader wm = command.ExecuteReader();

                List<WeighInfo> weights = new List<WeighInfo>();
                while (wm.Read())
                {
                    weights.Add(new WeighInfo()
                    {
                        VehicleRegNo = wm["vehicleregno"].ToString(),
                        SerialNo = wm["SerialNo"].ToString(),
                        MaterialName = wm["MaterialName"].ToString(),
                        GrossWeight = wm["GrossWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["GrossWeight"]),
                        TareWeight = wm["TareWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["TareWeight"]),
                        NetWeight = wm["NetWeight"].ToString() == "" ? 0 : Convert.ToInt32(wm["NetWeight"]),
                        WeighDate = (DateTime)wm["WeighDate"],
                        Amount = Convert.ToInt32(wm["Amount"]),
                        WeighStatus = wm["WeighStatus"].ToString(),
                        VehicleNo = Convert.ToInt32(wm["VehicleNo"]),
                        ContainerNo = wm["ContainerNo"].ToString()
                    });
                }

                return weights;
            }
        }

        /// <summary>
        /// weighttype 2 selects gross weight and gross date; any other value selects tare. A null
        /// date, as on a first weighing that has no tare, is left null.
        /// </summary>
        public List<OldWeight> GetOldWeights(string vehicleregno, int weighttype)
        {
            using (OleDbConnection sqlconnection1 =
                new OleDbConnection(connectionString))
            {
                // select * brings back both weights and both dates, so one query serves either
                // weighttype; rows come newest srno first.
                string strSQL = @"select * from weighmaster where vehicleregno = ? order by srno desc ";
                sqlconnection1.Open();
                OleDbCommand command = new OleDbCommand(strSQL, sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehicleregno", vehicleregno ?? ""));
                OleDbDataReader weight = command.ExecuteReader();
                List<OldWeight> oldWeights = new List<OldWeight>();
                while (weight.Read())
                {
                    // For example, weighttype 2 on a row with grossweight 15400 gives Weight 15400
                    // with grossweightdate, while weighttype 1 on the same row reads tareweight
                    // and tareweightdate instead.
                    oldWeights.Add(new OldWeight()
                    {
                        SerialNo = weight["srno"].ToString(),
                        Weight = weighttype == 2
                        ? Convert.ToInt32(weight["GrossWeight"])
                        : Convert.ToInt32(weight["TareWeight"]),
                        WeighDate = weighttype == 2
                        ? weight["GrossWeightDate"] as DateTime?
                        : weight["TareWeightDate"] as DateTime?,
                    });
                }
                return oldWeights;
            }
        }

        /// <summary>
        /// Saves one weighing as a unit. It sets lastserialno to NewSerialNo, inserts the
        /// WeighMaster row, then inserts the WeighBilling row, all on one transaction that every
        /// command below is enlisted in.
        /// </summary>
        public void SaveWeighInfo(SaveWeight weight)
        {
            using (OleDbConnection sqlconnection1 =
            new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                using (OleDbTransaction sqltrans = sqlconnection1.BeginTransaction())
                {
                    try
                    {
                        using (OleDbCommand sqlSaveRegister = new OleDbCommand("UPDATE lastserialno SET srno = @MY_VALUE", sqlconnection1, sqltrans))
                        {
                            sqlSaveRegister.Parameters.Add(new OleDbParameter("srno", weight.NewSerialNo));
                            sqlSaveRegister.ExecuteNonQuery();
                        }

                        // The placeholders @p1 to @p14 are matched to the Add calls below by
                        // order, not by the names given to the parameters, so the Add sequence
                        // must follow this column list exactly.
                        const string sqlSaveData = @"INSERT INTO WeighMaster " +
                        "([srno], [vehicleregno], [matno], [vehno], [grossweight], " +
                        " [tareweight], [netweight], [amount], [weighstatus], [basesrno], [containerno], " +
                        " [grossweightdate], [tareweightdate], [weighdate] ) " +
                        "VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14) ";
                        using (OleDbCommand sqlSaveData1 = new OleDbCommand(sqlSaveData, sqlconnection1, sqltrans))
                        {
                            sqlSaveData1.CommandType = System.Data.CommandType.Text;
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@srno", weight.SerialNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@vehicleregno", weight.VehicleRegNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@matno", weight.MaterialNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@vehno", weight.VehicleNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@grossweight", weight.GrossWeight));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@tareweight", weight.TareWeight));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@netweight", weight.NetWeight));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@amount", weight.Amount));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@weighstatus", weight.WeighStatus));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@basesrno", weight.BaseSerialNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@containerno", weight.ContainerNo));
                            // A null GrossTime stores NULL; a value is cut to whole seconds first,
                            // so 08:02:11.640 is stored as 08:02:11. TareTime is handled the same
                            // way, so a first weighing with only a gross reading leaves
                            // tareweightdate NULL.
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@grossweightdate",
                            weight.GrossTime == null ? DBNullValue : weight.GrossTime.Value.ToMSAccessDateTime()));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@tareweightdate",
                            weight.TareTime == null ? DBNullValue : weight.TareTime.Value.ToMSAccessDateTime()));
                            // The weighdate column is taken from the clock at save time, cut to
                            // whole seconds.
                            sqlSaveData1.Parameters.Add(new OleDbParameter("@weighdate",
                            DateTime.Now.ToMSAccessDateTime()));
                            sqlSaveData1.ExecuteNonQuery();
                        }

                        // The billing row repeats the serial, registration and amount and reads
                        // DateTime.Now again. Its weighdate can therefore be one second later than
                        // the master row's if a second boundary passes between the two reads.
                        const string sqlSaveBilling = "INSERT INTO WeighBilling (srno, vehicleregno, amount, weighdate, customercode) " +
                       " VALUES (@p1, @p2, @p3, @p4, @p5) ";
                        using (OleDbCommand sqlSaveData1 = new OleDbCommand(sqlSaveBilling,
                            sqlconnection1, sqltrans))
                        {
                            sqlSaveData1.CommandType = System.Data.CommandType.Text;
                            sqlSaveData1.Parameters.Add(new OleDbParameter("srno", weight.SerialNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("vehicleregno", weight.VehicleRegNo));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("amount", weight.Amount));
                            sqlSaveData1.Parameters.Add(new OleDbParameter("weighdate", DateTime.Now.ToMSAccessDateTime()));
                            // This parameter is bound fifth, so CustomerNo fills customercode
                            // whatever the parameter is named.
                            sqlSaveData1.Parameters.Add(new OleDbParameter("customerno", weight.CustomerNo));
                            sqlSaveData1.ExecuteNonQuery();
                        }
                        // Reached only when all three statements succeeded, so the new serial
                        // number, the master row and the billing row are committed together.
                        sqltrans.Commit();
                    }
                    catch (Exception exp)
                    {
                        // Any failure undoes all three statements. The exception text is shown in
                        // a message box and not rethrown, so the caller returns normally either
                        // way and cannot tell from the call whether anything was saved.
                        sqltrans.Rollback();
                        System.Windows.Forms.MessageBox.Show(exp.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// A vehicle whose description is "DELETE" is deleted by vehno; an existing vehno is
        /// updated; any other vehicle is inserted.
        /// </summary>
        public void SaveVehicle(Vehicle vehicle)
        {
            using (OleDbConnection sqlconnection1 =
               new OleDbConnection(connectionString))
            {
                sqlconnection1.Open();
                OleDbCommand command;
                if (vehicle.VehicleDescription == "DELETE")
                {
                    command = new OleDbCommand("delete from vehicle where vehno = ?", sqlconnection1);
                    command.Parameters.Add(new OleDbParameter("vehno", vehicle.VehicleNo));
                    command.ExecuteNonQuery();
                    return;
                }
                command = new OleDbCommand("select vehno from vehicle where vehno = ?", sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehno", vehicle.VehicleNo));
                // Only whether a row comes back matters; the value read is not used.
                bool exists = command.ExecuteReader().Read();
                // Both statements list vehno last, so the same five parameters added below, in
                // this order, serve as the update's where value and as the insert's last column.
                command = new OleDbCommand(exists
                    ? "update vehicle set vehname = ?, VehDescription = ?, GrossRate = ?, TareRate = ? where vehno = ?"
                    : "insert into vehicle (vehname, VehDescription, GrossRate, TareRate, vehno) values (?, ?, ?, ?, ?)",
                    sqlconnection1);
                command.Parameters.Add(new OleDbParameter("vehname", vehicle.VehicleName));
                command.Parameters.Add(new OleDbParameter("VehDescription", vehicle.VehicleDescription));
                command.Parameters.Add(new OleDbParameter("GrossRate", vehicle.GrossRate));
                command.Parameters.Add(new OleDbParameter("TareRate", vehicle.TareRate));
                command.Parameters.Add(new OleDbParameter("vehno", vehicle.VehicleNo));
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns every vehicle row in vehno order, with the rates read as integers; an empty
        /// table gives an empty list.
        /// </summary>
        public List<Vehicle> GetVehicles()
        {
            using (OleDbConnection sqlconnection1 =
               new OleDbConnection(connectionString))
            {
                string SQLQuery = "select * from vehicle order by vehno";
                sqlconnection1.Open();
                OleDbCommand command = new OleDbCommand(SQLQuery, sqlconnection1);
                OleDbDataReader reader = command.ExecuteReader();
                List<Vehicle> vehicles = new List<Vehicle>();
                while (reader.Read())
                {
                    vehicles.Add(new Vehicle()
                    {
                        VehicleNo = Convert.ToInt32(reader["vehno"]),
                        VehicleName = reader["vehname"].ToString(),
                        VehicleDescription = reader["VehDescription"].ToString(),
                        GrossRate = Convert.ToInt32(reader["GrossRate"]),
                        TareRate = Convert.ToInt32(reader["TareRate"])
                    });
                }
                return vehicles;
            }
        }
    }
}
