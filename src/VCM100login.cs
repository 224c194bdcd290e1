/*
 * Runs PostgreSQL statements for the station. A DBHelperSQL constructor sets one static connection
 * string, and every execute, scalar or query call then opens its own connection, binds positional
 * @p parameters and closes it. vcmLogin uses these for the waiting-vehicle list, the per-station
 * serial counter, and detection and process-data records. It uses reflection to map model fields
 * to columns both when inserting and when reading a first row. Lookups return "-2" objects when no
 * row is found or an error occurs, while the write methods other than saveCarWait let exceptions
 * reach the caller.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Npgsql;
using SYS_MODEL;

namespace VCM100login
{
    /// <summary>
    /// 数据库连接：构造时设定之后所有查询共用的连接串
    /// </summary>
    public class DBHelperSQL
    {
        /// <summary>
        /// Shared by all calls and replaced by each new DBHelperSQL; it stays empty until one has
        /// been constructed.
        /// </summary>
        public static string connectionString = "";

        public DBHelperSQL(string server, string database, string user, string password)
        {
            connectionString = new NpgsqlConnectionStringBuilder { Host = server, Database = database, Username = user, Password = password }.ConnectionString;
        }

        // 参数依次命名为 @p0, @p1 …
        static T run<T>(string sql, object[] args, Func<NpgsqlCommand, T> f)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                conn.Open();
                return f(cmd);
            }
        }

        public static int execute(string sql, params object[] args)
        {
            return run(sql, args, c => c.ExecuteNonQuery());
        }

        public static object scalar(string sql, params object[] args)
        {
            return run(sql, args, c => c.ExecuteScalar());
        }

        /// <summary>
        /// 查询结果表，列名转为大写
        /// </summary>
        public static DataTable query(string sql, params object[] args)
        {
            DataTable t = new DataTable();
            run(sql, args, c => new NpgsqlDataAdapter(c).Fill(t));
            // Upper-casing lets callers index rows as "LSHDATE" and match the upper-case model
            // field names.
            foreach (DataColumn col in t.Columns)
                col.ColumnName = col.ColumnName.ToUpper();
            return t;
        }
    }

    /// <summary>
    /// 工位数据库操作；查不到或出错时返回CLID（流水号为COUNT）为"-2"的对象
    /// </summary>
    public class vcmLogin
    {
        const string waitColumns = "SELECT clid, clhp, hpzl, cllx, dlsj, zbzl, zzl FROM carwait";

        // 首行按同名字段填入对象，无记录或出错时返回CLID为"-2"的对象
        static T first<T>(string sql, params object[] args) where T : new()
        {
            try
            {
                DataTable t = DBHelperSQL.query(sql, args);
                if (t.Rows.Count > 0)
                {
                    T m = new T();
                    foreach (FieldInfo f in typeof(T).GetFields())
                        if (t.Columns.Contains(f.Name) && !(t.Rows[0][f.Name] is DBNull))
                            f.SetValue(m, t.Rows[0][f.Name]);
                    return m;
                }
            }
            catch (Exception) { }
            T none = new T();
            // Requires T to declare a public CLID field.
            typeof(T).GetField("CLID").SetValue(none, "-2");
            return none;
        }

        // 按字段名插入一行
        static void insert(string table, object m)
        {
            FieldInfo[] fs = m.GetType().GetFields();
            // Names and values come from the same fs array, so each @pi lines up with its column.
            // Example: carWaitModel gives columns clid, clhp, hpzl, cllx, zbzl, zzl, dlsj bound to
            // @p0..@p6.
            DBHelperSQL.execute("INSERT INTO " + table + " (" + string.Join(",", fs.Select(f => f.Name.ToLower()))
                + ") VALUES (" + string.Join(",", fs.Select((f, i) => "@p" + i)) + ")", fs.Select(f => f.GetValue(m)).ToArray());
        }

        public string getStationID()
        {
            try
            {
                object id = DBHelperSQL.scalar("SELECT id FROM station ORDER BY id LIMIT 1");
                // Takes the smallest id; no station row gives "-2".
                return id == null ? "-2" : id.ToString();
            }
            catch (Exception)
            {
                return "-2";
            }
        }

        public lshModel getLineLshInf(string stationid)
        {
            lshModel m = new lshModel { COUNT = "-2" };
            try
            {
                DataTable t = DBHelperSQL.query("SELECT lshdate, lshcount FROM stationlsh WHERE stationid = @p0", stationid);
                if (t.Rows.Count > 0)
                {
                    if (t.Rows[0]["LSHDATE"] is DateTime d) m.DATE = d;
                    // A null or non-string lshcount becomes "-2"; a non-DateTime lshdate leaves
                    // DATE at its default.
                    m.COUNT = t.Rows[0]["LSHCOUNT"] as string ?? "-2";
                }
            }
            catch (Exception) { }
            return m;
        }

        public void setLineLshDate(string stationid, string date)
        {
            // Upserts on stationid, which needs a unique constraint on that column. The date is
            // parsed with the current culture, and a bad value throws.
            DBHelperSQL.execute("INSERT INTO stationlsh (stationid, lshdate) VALUES (@p0, @p1) ON CONFLICT (stationid) DO UPDATE SET lshdate = EXCLUDED.lshdate",
                stationid, DateTime.Parse(date));
        }

        public void setLineLshCount(string stationid, string count)
        {
            DBHelperSQL.execute("INSERT INTO stationlsh (stationid, lshcount) VALUES (@p0, @p1) ON CONFLICT (stationid) DO UPDATE SET lshcount = EXCLUDED.lshcount",
                stationid, count);
        }

        public DataTable getAllCarWait()
        {
            return DBHelperSQL.query(waitColumns + " ORDER BY dlsj");
        }

        public DataTable getAllCarWaitNet()
        {
            return getAllCarWait();
        }

        public carWaitModel getCarInfatWaitList(string clhp, string hpzl)
        {
            return first<carWaitModel>(waitColumns + " WHERE clhp = @p0 AND hpzl = @p1 ORDER BY dlsj LIMIT 1", clhp, hpzl);
        }

        public carWaitModel getCarInfatWaitListNet(string clhp, string hpzl)
        {
            return getCarInfatWaitList(clhp, hpzl);
        }

        public bool saveCarWait(carWaitModel m)
        {
            try
            {
                insert("carwait", m);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void deleteCarAtWaitbyPlate(string clhp, string hpzl)
        {
            DBHelperSQL.execute("DELETE FROM carwait WHERE clhp = @p0 AND hpzl = @p1", clhp, hpzl);
        }

        public void saveCarDetect(recordModel m)
        {
            insert("cardetect", m);
        }

        public void saveProcessData(processData m)
        {
            insert("processdata", m);
        }

        public recordModel getCarInfatDetectListByCLID(string clid)
        {
            // Returns the latest record for this vehicle, by id.
            return first<recordModel>("SELECT * FROM cardetect WHERE clid = @p0 ORDER BY id DESC LIMIT 1", clid);
        }

        public processData getProcessDataByCLID(string clid)
        {
            return first<processData>("SELECT * FROM processdata WHERE clid = @p0 ORDER BY id DESC LIMIT 1", clid);
        }

        /// <summary>
        /// 按车牌（包含，空为全部）和检测时间（含两端）查检测记录，新的在前
        /// </summary>
        public DataTable getCarDetectList(string clhp, DateTime from, DateTime to)
        {
            // Example: clhp "A12" becomes "%A12%". An empty clhp matches every non-null plate, and
            // any _ or % inside clhp acts as a wildcard.
            return DBHelperSQL.query("SELECT * FROM cardetect WHERE clhp LIKE @p0 AND jcsj BETWEEN @p1 AND @p2 ORDER BY jcsj DESC, id DESC",
                "%" + clhp + "%", from, to);
        }
    }
}
